/*
 * Turns exceptions into user-facing message boxes and decides whether the client must terminate.
 * Both methods match the exception message against the four constant markers plus the
 * "LicInfoError" literal. A match logs the exception, shows a message and exits the process with
 * code 0. AuthenticateFailRequest handles only ProtocolException and rethrows any other type or
 * any unmatched message to its caller. HandleEventException never rethrows. It sorts unmatched
 * exceptions by type into connection, timeout, memory, client print or general errors, logs them
 * at Warning priority and shows them under the caller's form title without exiting.
 */
using System;
using System.Linq;
using Brisalin.IBOSS.PRD.Basics.Library;
using Brisalin.IBOSS.PRD.Basics.BaseResources;
using System.ServiceModel;
using System.Windows.Forms;
using System.Diagnostics;

namespace Brisalin.IBOSS.PRD.Client.CommonModule
{
    public class ExceptionManager
    {
        /// <summary>
        /// Substrings searched for in exception messages with case-sensitive Contains, so the fault
        /// text must carry them exactly as written.
        /// </summary>
        private const string REPEAT_LOGIN = "RepeatLogin";
        private const string VALIDATION_KEY = "ValidationKey";
        private const string LOGININFO_ERROR = "LoginInfoError";
        private const string SYSTEMDATETIMEERROR = "SystemDateTimeError";
        /// <summary>
        /// 验证信息发生异常
        /// </summary>
        /// <param name="ex">异常对象</param>
        public static void AuthenticateFailRequest(Exception ex)
        {
            string msg;
            bool shutDown = false;

            // Only protocol faults may carry the authentication markers here; every other
            // exception type, and a ProtocolException whose message matches no marker, is rethrown
            // for the caller to handle.
            if (ex is ProtocolException)
            {
                if (ex.Message.Contains(REPEAT_LOGIN))
                {
                    msg = Messages.MSG_CMN_W008;
                    shutDown = true;
                }
                else if (ex.Message.Contains(VALIDATION_KEY))
                {
                    msg = Messages.MSG_CMN_W009;
                    shutDown = true;
                }
                else if (ex.Message.Contains(LOGININFO_ERROR))
                {
                    msg = Messages.MSG_CMN_W010;
                    shutDown = true;
                }
                else if (ex.Message.Contains(SYSTEMDATETIMEERROR))
                {
                    msg = Messages.MSG_CMN_W022;
                    shutDown = true;
                }
                else if(ex.Message.Contains("LicInfoError"))
                {
                    msg = "授权信息错误，请联系管理员。";
                    shutDown = true;
                }
                else
                {
                    throw ex;
                }
            }
            else
            {
                throw ex;
            }
            // Reached only after a marker matched, so msg is always assigned and shutDown is true
            // on every path that gets here.
            OutputLog.Trace(LogPriority.Error, "Authorization", "Authorization()", ex.ToString());
            MessageBox.Show(msg, Messages.MSG_TITLE_W01,MessageBoxButtons.OK,MessageBoxIcon.Warning);
            if (shutDown)
            {
                //关闭该进程
                Process.GetCurrentProcess().Close();
                //退出系统
                System.Environment.Exit(0);
            }
        }

        /// <summary>
        /// 事件异常处理
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="eventName"></param>
        /// <param name="ex">异常对象</param>
        public static void HandleEventException(string fileName, string eventName, string formTitle, Exception ex)
        {
            string msg = string.Empty;
            MessageBoxIcon iconType = MessageBoxIcon.Warning;
            bool isShowMsg = false;

            // Same marker order as AuthenticateFailRequest but for any exception type; the first
            // match wins, so a message holding several markers shows the earliest one's text.
            if (ex.Message.Contains(REPEAT_LOGIN))
            {
                msg = Messages.MSG_CMN_W008;
                isShowMsg = true;
            }
            else if (ex.Message.Contains(VALIDATION_KEY))
            {
                msg = Messages.MSG_CMN_W009;
                isShowMsg = true;
            }
            else if (ex.Message.Contains(LOGININFO_ERROR))
            {
                msg = Messages.MSG_CMN_W010;
                isShowMsg = true;
            }
            else if (ex.Message.Contains(SYSTEMDATETIMEERROR))
            {
                msg = Messages.MSG_CMN_W022;
                isShowMsg = true;
            }
            else if (ex.Message.Contains("LicInfoError"))
            {
                msg = "授权信息错误，请联系管理员。";
                // Only this marker uses the error icon; the other four keep the warning icon.
                iconType = MessageBoxIcon.Error;
                isShowMsg = true;
            }

            if (isShowMsg)
            {
                OutputLog.Trace(LogPriority.Error, "Authorization", "Authorization()", ex.ToString());
                MessageBox.Show(msg, Messages.MSG_TITLE_W01, MessageBoxButtons.OK, iconType);
                // The process ends here, so for marker matches nothing after this call runs.
                Process.GetCurrentProcess().Close();
                Environment.Exit(0);
            }
            else
            {
                bool isError = false;
                bool isClientError = false;

                // A print failure is replaced by its inner exception when one exists, so an
                // endpoint, timeout or memory error raised while printing still gets its specific
                // message; isClientError keeps the print origin for the fallback branch. Example:
                // a ClientPrintException wrapping a TimeoutException shows MSG_CMN_E004 with a
                // warning icon.
                if (ex is ClientPrintException)
                {
                    ex = ex.InnerException ?? ex;
                    isClientError = true;
                }

                if (ex is EndpointNotFoundException)
                {
                    msg = Messages.MSG_CMN_E002;
                }
                else if (ex is TimeoutException)
                {
                    msg = Messages.MSG_CMN_E004;
                }
                else if (ex is OutOfMemoryException)
                {
                    msg = Messages.MSG_CMN_E005;
                }
                else if (isClientError)
                {
                    msg = "客户端打印异常，请联系系统管理员。";
                    isError = true;
                }
                else
                {
                    msg = Messages.MSG_CMN_E001;
                    isError = true;
                }
                // The unwrapped exception is logged; the Error icon is used only for print and
                // unclassified failures, the Warning icon for the three specific cases.
                OutputLog.Trace(LogPriority.Warning, fileName, eventName, ex.ToString());
                MessageBox.Show(msg, formTitle, MessageBoxButtons.OK, isError ? MessageBoxIcon.Error : MessageBoxIcon.Warning);
            }
        }
    }
}
