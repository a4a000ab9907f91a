/*
 * Holds the fields of one issue as plain settable properties, with no checks or defaults of its
 * own. An instance can be handed to RaiseTicket in Logging, which fills in ProjectKey before the
 * ticket client creates the issue.
 */
using System;
using Jalnelix.Support.Base;

namespace Jalnelix.Support.Logging
{
    #region Ticket
    public class Ticket: ITicket
    {
        #region Property Members

        #region AffectedVersion
        public string AffectedVersion 
        { 
            get; 
            set; 
        }
        #endregion

        /// <summary>
        /// Whatever is set here is replaced by the project name given to the Logging constructor
        /// when the ticket goes through RaiseTicket.
        /// </summary>
        public string ProjectKey { get; set; }

        #region TicketType
        public TicketType TicketType
        {
            get;
            set;
        }
        #endregion

        #region IssueKey
        public string IssueKey
        {
            get;
            set;
        }
        #endregion

        #region Summary
        public string Summary
        {
            get;
            set;
        }
        #endregion

        #region Description
        public string Description
        {
            get;
            set;
        }
        #endregion

        #region Reporter
        public string Reporter
        {
            get;
            set;
        }
        #endregion

        #region Status
        public IssueStatus Status
        {
            get;
            set;
        }
        #endregion

        #region Resolution
        public ResolutionStatus Resolution
        {
            get;
            set;
        }
        #endregion

        #region CreatedOn
        /// <summary>
        /// Nullable, so null means no time was assigned, and nothing in this class fills it in.
        /// </summary>
        public DateTime? CreatedOn
        {
            get;
            set;
        }
        #endregion

        #region UpdatedOn
        public DateTime? UpdatedOn
        {
            get;
            set;
        }
        #endregion

        #endregion
    }
    #endregion
}
