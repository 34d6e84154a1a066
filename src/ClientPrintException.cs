/*
 * Exception type for failures in client-side printing; ExceptionManager.HandleEventException
 * unwraps its inner exception and shows a dedicated print-error message.
 */
using System;

namespace Brisalin.IBOSS.PRD.Client.CommonModule
{
    /// <summary>
    /// 客户端打印异常
    /// </summary>
    public class ClientPrintException : Exception
    {
        public ClientPrintException()
        {

        }

        public ClientPrintException(string message) : base(message)
        {

        }

        public ClientPrintException(string message,Exception innerException) : base(message,innerException)
        {

        }
    }
}
