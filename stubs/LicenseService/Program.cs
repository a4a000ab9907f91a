// Stand-in for the licence service, which cannot be had here. It refuses every request: no licence
// value is valid to it, whatever is asked.
// Usage: mono LicenseService.exe <port>
using System;
using System.Net;
using System.Text;

namespace LicenseService
{
    static class Program
    {
        static void Main(string[] args)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("License service stand-in listening on port " + args[0]);

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                byte[] body = Encoding.UTF8.GetBytes("Refused: the license is not valid.");
                context.Response.StatusCode = 403;
                context.Response.ContentType = "text/plain";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }
    }
}
