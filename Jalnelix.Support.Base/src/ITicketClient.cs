/*
 * Declares how tickets are created, exceptions reported, and bitmaps attached to tickets.
 */
using System.Drawing;

namespace Jalnelix.Support.Base
{
    public interface ITicketClient
    {
        ITicket CreateTicket(ITicket issue);

        ITicket ReportException(LoggingBaseException exception);

        void AttachImageToIssue(ITicket ticket, Bitmap image, string attachmentPrefix);
    }
}
