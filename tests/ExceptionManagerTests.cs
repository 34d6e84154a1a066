/*
 * Tests of ExceptionManager that check both the text shown for each kind of exception and the line
 * written to the day's log file. The login-marker cases run in a child process of this program.
 * The child's whole output must be the single expected text, and its log line is found by a unique
 * message.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Brisalin.IBOSS.PRD.Basics.BaseResources;
using Brisalin.IBOSS.PRD.Client.CommonModule;
using Xunit;

namespace Tests
{
    public class ExceptionManagerTests
    {
        private static string Log()
        {
            // Reads the log from the same path OutputLog.Trace writes: the Log folder under the
            // base directory, with today's date as the file name.
            return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", DateTime.Now.ToString("yyyyMMdd") + ".log"));
        }

        /// <summary>
        /// Runs Program.Main of this assembly as a child process; returns its exit code and output.
        /// </summary>
        private static Tuple<int, string> Child(string method, string message)
        {
            using (Process child = Ui.Mono("tests.exe", method, message))
            {
                string output = child.StandardOutput.ReadToEnd();
                // Output is read to the end before waiting, so a full stdout pipe can't block the
                // child; the wait is capped at 60 seconds.
                Assert.True(child.WaitForExit(60000));
                return Tuple.Create(child.ExitCode, output);
            }
        }

        /// <summary>
        /// Connection, timeout and memory exceptions give the E002, E004 and E005 warnings. A
        /// ClientPrintException is judged by its inner exception when it has one and gets its own
        /// error text without one. Anything else gets E001 as an error.
        /// </summary>
        public static readonly TheoryData<Exception, string> Kinds = new TheoryData<Exception, string>
        {
            { new EndpointNotFoundException("down"), "Warning: " + Messages.MSG_CMN_E002 },
            { new TimeoutException("slow"), "Warning: " + Messages.MSG_CMN_E004 },
            { new OutOfMemoryException("full"), "Warning: " + Messages.MSG_CMN_E005 },
            { new ClientPrintException("print", new TimeoutException("slow")), "Warning: " + Messages.MSG_CMN_E004 },
            { new ClientPrintException("print"), "Error: 客户端打印异常，请联系系统管理员。" },
            { new InvalidOperationException("bug"), "Error: " + Messages.MSG_CMN_E001 },
        };

        [Theory]
        [MemberData(nameof(Kinds))]
        public void HandleEventExceptionShowsTheMessageForTheKindAndLogsAWarning(Exception exception, string expected)
        {
            // A fresh event name makes the log match only this case's line.
            string eventName = "Event" + Guid.NewGuid().ToString("N");

            Assert.Equal(new[] { expected }, Ui.Run(() => ExceptionManager.HandleEventException("Form", eventName, "标题", exception), icons: true));

            // The logged exception is the inner one when present, e.g. the TimeoutException inside
            // the ClientPrintException, and the level is Warning even for cases shown as errors.
            Assert.Contains("\tWarning\tForm\t" + eventName + "\t" + (exception.InnerException ?? exception), Log());
        }

        /// <summary>
        /// The same five markers through both entry points; only LicInfoError differs, shown as an
        /// error by one and as a warning by the other.
        /// </summary>
        [Theory]
        [InlineData("HandleEventException", "RepeatLogin", "Warning: " + Messages.MSG_CMN_W008)]
        [InlineData("HandleEventException", "ValidationKey", "Warning: " + Messages.MSG_CMN_W009)]
        [InlineData("HandleEventException", "LoginInfoError", "Warning: " + Messages.MSG_CMN_W010)]
        [InlineData("HandleEventException", "SystemDateTimeError", "Warning: " + Messages.MSG_CMN_W022)]
        [InlineData("HandleEventException", "LicInfoError", "Error: 授权信息错误，请联系管理员。")]
        [InlineData("AuthenticateFailRequest", "RepeatLogin", "Warning: " + Messages.MSG_CMN_W008)]
        [InlineData("AuthenticateFailRequest", "ValidationKey", "Warning: " + Messages.MSG_CMN_W009)]
        [InlineData("AuthenticateFailRequest", "LoginInfoError", "Warning: " + Messages.MSG_CMN_W010)]
        [InlineData("AuthenticateFailRequest", "SystemDateTimeError", "Warning: " + Messages.MSG_CMN_W022)]
        [InlineData("AuthenticateFailRequest", "LicInfoError", "Warning: 授权信息错误，请联系管理员。")]
        public void ALoginMarkerShowsItsWarningLogsAndEndsTheProcess(string method, string marker, string expected)
        {
            // The marker sits inside ordinary text; the unique suffix lets Single find exactly
            // this run's log line.
            string message = "server says " + marker + " " + Guid.NewGuid().ToString("N");

            Tuple<int, string> child = Child(method, message);

            Assert.Equal(0, child.Item1);
            Assert.Equal(expected, child.Item2.Trim());
            // Whatever the entry point, the line is logged at Error level under Authorization and
            // Authorization().
            Assert.Contains("\tError\tAuthorization\tAuthorization()\t", Log().Split('\n').Single(line => line.Contains(message)));
        }

        [Fact]
        public void AuthenticateFailRequestRethrowsAnythingElse()
        {
            // A plain Exception carrying a marker word and a ProtocolException without one must
            // both come back as the same object, unwrapped.
            Exception plain = new Exception("RepeatLogin");
            Exception protocol = new ProtocolException("no marker");

            Assert.Same(plain, Assert.Throws<Exception>(() => ExceptionManager.AuthenticateFailRequest(plain)));
            Assert.Same(protocol, Assert.Throws<ProtocolException>(() => ExceptionManager.AuthenticateFailRequest(protocol)));
        }
    }
}
