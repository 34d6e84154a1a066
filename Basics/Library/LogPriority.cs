/*
 * Two log severity levels for the library, Error and Warning.
 */
namespace Brisalin.IBOSS.PRD.Basics.Library
{
    /// <summary>
    /// 日志级别
    /// </summary>
    public enum LogPriority
    {
        /// <summary>
        /// The first member, so its underlying value is 0 and Warning's is 1.
        /// </summary>
        Error,
        Warning
    }
}
