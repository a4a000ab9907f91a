// Raises a ticket through Logging and attaches a picture to it, as a library caller does.
// Usage: mono Tickets.exe [server address, default the JiraServerUrl setting]
using System;
using System.Drawing;
using Jalnelix.Support.Base;
using Jalnelix.Support.Logging;

namespace Tickets
{
    static class Program
    {
        static void Main(string[] args)
        {
            if (args.Length > 0)
                Jalnelix.Support.Logging.Properties.Settings.Default.JiraServerUrl = args[0];

            var logging = new Logging(TicketClientType.Jira, "TRR");
            ITicket ticket = logging.RaiseTicket(new Ticket
            {
                Summary = "Example ticket",
                Description = "Raised by the tickets example.",
                TicketType = TicketType.Task,
                AffectedVersion = "1.0.0",
            });

            using (var image = new Bitmap(64, 48))
            {
                using (Graphics g = Graphics.FromImage(image))
                    g.Clear(Color.SteelBlue);
                logging.AttachImage(ticket, image, "Example");
            }

            Console.WriteLine(ticket.IssueKey);
        }
    }
}
