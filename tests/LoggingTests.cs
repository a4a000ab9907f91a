using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using Jalnelix.Support.Base;
using Jalnelix.Support.Logging;
using Xunit;

namespace Tests
{
    public class LoggingTests
    {
        private static Dictionary<string, object> StoredFields(StandIn jira, string key)
        {
            var issue = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(File.ReadAllText(Path.Combine(jira.Folder, key + ".json")));
            return (Dictionary<string, object>)issue["fields"];
        }

        [Fact]
        public void RaiseTicketAndAttachImageReachTheServer()
        {
            using (var jira = new StandIn("JiraServer.exe"))
            {
                Jalnelix.Support.Logging.Properties.Settings.Default.JiraServerUrl = jira.Url;
                var logging = new Logging(TicketClientType.Jira, "TRR");

                // The ticket names project OTHER, but the key given to Logging wins: the issue is
                // stored as TRR-1.
                ITicket ticket = logging.RaiseTicket(new Ticket { ProjectKey = "OTHER", Summary = "A test ticket", TicketType = TicketType.NewFeature });
                using (var image = new Bitmap(30, 20))
                    logging.AttachImage(ticket, image, "Shot");

                Assert.Equal("TRR-1", ticket.IssueKey);
                var fields = StoredFields(jira, "TRR-1");
                Assert.Equal("TRR", ((Dictionary<string, object>)fields["project"])["key"]);
                Assert.Equal("A test ticket", fields["summary"]);
                Assert.Equal("New Feature", ((Dictionary<string, object>)fields["issuetype"])["name"]);
                // The stored name is the issue key, an underscore, and then the attachment name,
                // which starts with the name given.
                string png = Directory.GetFiles(jira.Folder, "TRR-1_Shot*.png").Single();
                using (var stored = Image.FromFile(png))
                    Assert.Equal(new Size(30, 20), stored.Size);
            }
        }

        [Fact]
        public void ReportExceptionSendsABugWithScreenshotOnlyWhenTheUserSends()
        {
            using (var jira = new StandIn("JiraServer.exe"))
            using (var mainWindow = new Form { Text = "Main" })
            {
                Jalnelix.Support.Logging.Properties.Settings.Default.JiraServerUrl = jira.Url;
                mainWindow.Show();
                var logging = new Logging(TicketClientType.Jira, "TRR");
                var error = new LoggingBaseException(new InvalidOperationException("Disk gone"), "Test Recorder", "1.0.0");

                // The lambda reads this variable, so changing it between the two reports changes
                // how the next Error Report is answered.
                DialogResult answer = DialogResult.Cancel;
                string details = null;
                using (var dialogs = new Dialogs(form =>
                {
                    var exceptionForm = form as ExceptionForm;
                    if (exceptionForm == null)
                        return DialogResult.OK;
                    details = exceptionForm.MessageContent;
                    return answer;
                }))
                {
                    logging.ReportException(error);
                    // When the user cancels, no ticket is kept and nothing reaches the server.
                    Assert.Null(logging.LastTicketCreated);
                    Assert.Empty(Directory.GetFiles(jira.Folder));

                    answer = DialogResult.OK;
                    logging.ReportException(error);

                    // The notice appears only after the report that was sent.
                    Assert.Equal(new[] { "Error Report", "Error Report", "Error Details Sent" }, dialogs.Shown);
                }

                Assert.StartsWith("*Exception*: System.InvalidOperationException\r\n*Message*: Disk gone\r\n", details);
                Assert.Equal("TRR-1", logging.LastTicketCreated.IssueKey);
                var fields = StoredFields(jira, "TRR-1");
                Assert.Equal("Bug", ((Dictionary<string, object>)fields["issuetype"])["name"]);
                Assert.Equal("Test Recorder: Disk gone", fields["summary"]);
                Assert.StartsWith("*Exception*: System.InvalidOperationException", (string)fields["description"]);
                // The screenshot is named after the application name given to the exception.
                Assert.Single(Directory.GetFiles(jira.Folder, "TRR-1_Test Recorder_Screenshot*.png"));
            }
        }
    }
}
