using System;
using System.IO;
using System.Text;

namespace Brisalin.IBOSS.PRD.Basics.Library
{
    /// <summary>
    /// 日志输出
    /// </summary>
    public class OutputLog
    {
        private static readonly object _lock = new object();

        /// <summary>
        /// 写入日志：每天一个文件，放在程序目录下的Log文件夹
        /// </summary>
        /// <param name="priority">日志级别</param>
        /// <param name="fileName">文件名</param>
        /// <param name="eventName">事件名</param>
        /// <param name="message">日志内容</param>
        public static void Trace(LogPriority priority, string fileName, string eventName, string message)
        {
            DateTime now = DateTime.Now;
            string logFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
            // Tab-separated fields in a fixed order: time, priority, fileName, eventName, message,
            // then a newline. ExceptionManagerTests searches the log for exactly this layout.
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss}\t{1}\t{2}\t{3}\t{4}{5}",
                now, priority, fileName, eventName, message, Environment.NewLine);
            // The lock is static to this process, so threads here can't interleave directory
            // creation and appends.
            lock (_lock)
            {
                Directory.CreateDirectory(logFolder);
                // The file name and the line share one timestamp, so an entry's day and its file
                // always agree.
                File.AppendAllText(Path.Combine(logFolder, now.ToString("yyyyMMdd") + ".log"), line, Encoding.UTF8);
            }
        }
    }
}
