using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Web.Script.Serialization;
using Jalnelix.Support.Base;
using Jalnelix.Support.Logging.Properties;

namespace Jalnelix.Support.Logging.Jira
{
    /// <summary>
    /// Creates tickets through Jira's REST API v2 at the server that Settings.JiraServerUrl names.
    /// </summary>
    public class JiraClient : ITicketClient
    {
        private readonly JavaScriptSerializer _serializer = new JavaScriptSerializer();

        public ITicket CreateTicket(ITicket issue)
        {
            var fields = new Dictionary<string, object>
            {
                { "project", new { key = issue.ProjectKey } },
                { "summary", issue.Summary },
                { "description", issue.Description },
                // Jira names the type "New Feature" with a space; the other names match the enum.
                { "issuetype", new { name = issue.TicketType == TicketType.NewFeature ? "New Feature" : issue.TicketType.ToString() } },
            };
            // Versions and reporter are left out when empty rather than sent as blank names.
            if (!string.IsNullOrEmpty(issue.AffectedVersion))
                fields["versions"] = new[] { new { name = issue.AffectedVersion } };
            if (!string.IsNullOrEmpty(issue.Reporter))
                fields["reporter"] = new { name = issue.Reporter };

            // The create call takes the fields wrapped as {"fields": {...}}, and the anonymous
            // type's member name gives that key.
            string answer = Post("issue", new StringContent(_serializer.Serialize(new { fields }), Encoding.UTF8, "application/json"));
            // The returned key is what the attachment path uses later. An answer without "key"
            // throws here.
            issue.IssueKey = (string)_serializer.Deserialize<Dictionary<string, object>>(answer)["key"];
            return issue;
        }

        public ITicket ReportException(LoggingBaseException exception)
        {
            return CreateTicket(new Ticket
            {
                ProjectKey = exception.ProjectKey,
                Summary = exception.ApplicationName + ": " + exception.Message,
                Description = exception.FullDescription,
                AffectedVersion = exception.AffectedVersion,
                TicketType = TicketType.Bug,
            });
        }

        public void AttachImageToIssue(ITicket ticket, Bitmap image, string attachmentPrefix)
        {
            using (var png = new MemoryStream())
            {
                image.Save(png, ImageFormat.Png);
                var content = new MultipartFormDataContent();
                // Local time is appended as _yyyyMMdd_HHmmss, so two uploads with one prefix in
                // the same second share a name.
                content.Add(new ByteArrayContent(png.ToArray()), "file", attachmentPrefix + DateTime.Now.ToString("_yyyyMMdd_HHmmss") + ".png");
                Post("issue/" + ticket.IssueKey + "/attachments", content);
            }
        }

        private static string Post(string resource, HttpContent content)
        {
            using (var client = new HttpClient())
            {
                // Jira refuses attachment uploads without this header.
                client.DefaultRequestHeaders.Add("X-Atlassian-Token", "no-check");
                // JiraServerUrl must end with "/", as the default does, because "rest/api/2/" is
                // appended directly. .Result blocks the calling thread until the answer comes.
                HttpResponseMessage response = client.PostAsync(Settings.Default.JiraServerUrl + "rest/api/2/" + resource, content).Result;
                // A non-success status throws HttpRequestException here, so the caller gets no
                // ticket.
                response.EnsureSuccessStatusCode();
                return response.Content.ReadAsStringAsync().Result;
            }
        }
    }
}
