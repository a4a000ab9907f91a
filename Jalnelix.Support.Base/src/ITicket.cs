/*
 * Ticket kinds, workflow statuses and resolutions, plus the fields a ticket carries between a
 * caller and an ITicketClient implementation.
 */
using System;

namespace Jalnelix.Support.Base
{
    /// <summary>
    /// Every enum here starts at 1, so a default zero value matches no named member.
    /// </summary>
    public enum TicketType
    {
        Bug = 1,
        NewFeature = 2,
        Task = 3,
        Improvement = 4,
    }

    public enum IssueStatus
    {
        Open = 1,
        InProgress = 2,
        ReOpened = 3,
        Resolved = 4,
        Closed = 5,
    }

    public enum ResolutionStatus
    {
        Fixed = 1,
        WontFix = 2,
        Duplicate = 3,
        Incomplete = 4,
        CantReproduce = 5,
    }

    public interface ITicket
    {
        string ProjectKey { get; set; }

        string IssueKey { get; set; }

        string Summary { get; set; }

        string Description { get; set; }

        string Reporter { get; set; }

        string AffectedVersion { get; set; }

        TicketType TicketType { get; set; }

        IssueStatus Status { get; set; }

        ResolutionStatus Resolution { get; set; }
        
        /// <summary>
        /// Nullable, so a ticket not yet created or updated can leave these unset.
        /// </summary>
        DateTime? CreatedOn { get; set; }

        DateTime? UpdatedOn { get; set; }
    }
}
