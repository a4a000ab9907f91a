using System;
using Jalnelix.Support.Base;
using Xunit;

namespace Tests
{
    public class DescriptionTests
    {
        [Fact]
        public void FullDescriptionHoldsEachExceptionThenTheMachine()
        {
            // The exception is thrown and caught so that its StackTrace is set. One that is never
            // thrown has a null StackTrace.
            Exception original;
            try { throw new InvalidOperationException("outer", new ArgumentException("inner")); }
            catch (Exception ex) { original = ex; }

            string text = new LoggingBaseException(original, "App", "2.0.1").FullDescription;

            Assert.StartsWith("*Exception*: System.InvalidOperationException\r\n*Message*: outer\r\n*Stack Trace*:\r\n", text);
            Assert.Contains(original.StackTrace, text);
            Assert.Contains("*Inner Exception*:\r\n*Exception*: System.ArgumentException\r\n*Message*: inner", text);
            // The machine's description comes last, after the whole exception chain.
            Assert.EndsWith(new SystemDescription().GetFullDescription(), text);
        }

        [Fact]
        public void SystemDescriptionListsTheMachineInTicketMarkup()
        {
            // The frameworks are set by hand, so the closing lines are the same on any machine.
            var description = new SystemDescription { DotNetFrameworks = { "32 bit - 4.0.30319" } };

            string text = description.GetFullDescription();

            Assert.StartsWith("*OS*: " + description.WindowsVersion + "\r\n*OS Name*: ", text);
            Assert.Contains("\r\n*No. CPUs*: " + Environment.ProcessorCount + "\r\n", text);
            Assert.Contains("\r\n*Installed Memory*: " + description.InstalledMemory + "\r\n", text);
            Assert.Contains("\r\n*User Domain/Name*: " + Environment.UserDomainName + "/" + Environment.UserName + "\r\n", text);
            Assert.EndsWith("\r\n\r\n*Installed Dot Net Frameworks*:\r\n\t32 bit - 4.0.30319\r\n", text);
        }
    }
}
