using System;
using System.ServiceModel;
using Brisalin.IBOSS.PRD.Client.CommonModule;

namespace Tests
{
    /// <summary>
    /// The child process of the tests whose path ends the process: args[0] names the
    /// ExceptionManager method, args[1] is the exception's message. Prints each message box that
    /// it shows; exits 3 where the call returns.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            Ui.Run(() =>
            {
                if (args[0] == "AuthenticateFailRequest")
                {
                    ExceptionManager.AuthenticateFailRequest(new ProtocolException(args[1]));
                }
                else
                {
                    ExceptionManager.HandleEventException("Program", "Main", "标题", new Exception(args[1]));
                }
            }, icons: true, echo: true);
            return 3;
        }
    }
}
