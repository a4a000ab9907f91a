using System;

namespace Jalnelix.Support.Base
{
    /// <summary>
    /// Wraps an exception that is to be reported as a ticket, with the application it came from.
    /// </summary>
    public class LoggingBaseException : Exception
    {
        public string ApplicationName { get; private set; }

        public string AffectedVersion { get; set; }

        public string ProjectKey { get; set; }

        /// <summary>
        /// The start of the screenshot's file name, for example "Test Recorder_Screenshot".
        /// </summary>
        public string AttachmentPrefix
        {
            get { return ApplicationName + "_Screenshot"; }
        }

        public LoggingBaseException(Exception exception, string applicationName, string version)
            : base(exception.Message, exception)
        {
            ApplicationName = applicationName;
            AffectedVersion = version;
        }

        /// <summary>
        /// The original exception and each inner one, in the ticket markup of SystemDescription,
        /// followed by the description of this machine.
        /// </summary>
        public string FullDescription
        {
            get
            {
                string msg = "";
                for (Exception ex = InnerException; ex != null; ex = ex.InnerException)
                {
                    if (msg != "")
                        msg += "\r\n*Inner Exception*:\r\n";
                    msg += "*Exception*: " + ex.GetType().FullName;
                    msg += "\r\n*Message*: " + ex.Message;
                    msg += "\r\n*Stack Trace*:\r\n" + ex.StackTrace + "\r\n";
                }

                return msg + "\r\n" + new SystemDescription().GetFullDescription();
            }
        }
    }
}
