// Stand-in for a Jira server, since none can be had here. It answers only the two calls of
// Jira's REST API v2 that Jalnelix.Support.Logging.Jira.JiraClient makes: creating an issue and
// attaching a file to it. Each issue is kept as KEY-N.json and each attachment as
// KEY-N_<file name> in the folder given at its start, so that a user can read what arrived.
// Usage: mono JiraServer.exe <port> <folder>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;

namespace JiraServer
{
    static class Program
    {
        static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        static void Main(string[] args)
        {
            string folder = Directory.CreateDirectory(args[1]).FullName;
            var listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("Jira stand-in listening on port " + args[0] + ", storing in " + folder);

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string answer;
                try
                {
                    answer = Answer(context.Request, folder, out int status);
                    context.Response.StatusCode = status;
                }
                catch (Exception ex)
                {
                    context.Response.StatusCode = 400;
                    answer = new JavaScriptSerializer().Serialize(new { errorMessages = new[] { ex.Message } });
                }
                byte[] body = Encoding.UTF8.GetBytes(answer);
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        static string Answer(HttpListenerRequest request, string folder, out int status)
        {
            string[] path = request.Url.AbsolutePath.Trim('/').Split('/');
            byte[] body;
            using (var memory = new MemoryStream())
            {
                request.InputStream.CopyTo(memory);
                body = memory.ToArray();
            }
            var serializer = new JavaScriptSerializer();
            status = 404;
            if (request.HttpMethod != "POST" || path.Length < 4 || string.Join("/", path.Take(4)) != "rest/api/2/issue")
                return serializer.Serialize(new { errorMessages = new[] { "Not found" } });

            if (path.Length == 4)
            {
                string json = Encoding.UTF8.GetString(body);
                var fields = (Dictionary<string, object>)serializer.Deserialize<Dictionary<string, object>>(json)["fields"];
                string project = (string)((Dictionary<string, object>)fields["project"])["key"];
                string key = project + "-" + (Directory.GetFiles(folder, project + "-*.json").Length + 1);
                File.WriteAllText(Path.Combine(folder, key + ".json"), json);
                Console.WriteLine("Created " + key + ": " + fields["summary"]);
                status = 201;
                return serializer.Serialize(new { id = key, key, self = request.Url.GetLeftPart(UriPartial.Authority) + "/rest/api/2/issue/" + key });
            }

            string issueKey = path[4];
            if (path.Length != 6 || path[5] != "attachments" || !File.Exists(Path.Combine(folder, issueKey + ".json")))
                return serializer.Serialize(new { errorMessages = new[] { "Issue does not exist" } });

            // The multipart body is read as Latin-1, which maps each byte to one character, so
            // the file's bytes come back unchanged.
            string boundary = "--" + request.ContentType.Split(new[] { "boundary=" }, StringSplitOptions.None)[1].Trim('"');
            string text = Latin1.GetString(body);
            int start = text.IndexOf(boundary, StringComparison.Ordinal);
            int dataStart = text.IndexOf("\r\n\r\n", start, StringComparison.Ordinal) + 4;
            int dataEnd = text.IndexOf("\r\n" + boundary, dataStart, StringComparison.Ordinal);
            string headers = text.Substring(start, dataStart - start);
            string fileName = Path.GetFileName(headers.Split(new[] { "filename=" }, StringSplitOptions.None)[1].Split(';', '\r')[0].Trim('"'));
            File.WriteAllBytes(Path.Combine(folder, issueKey + "_" + fileName), Latin1.GetBytes(text.Substring(dataStart, dataEnd - dataStart)));
            Console.WriteLine("Attached " + fileName + " to " + issueKey);
            status = 200;
            return serializer.Serialize(new[] { new { filename = fileName, size = dataEnd - dataStart } });
        }
    }
}
