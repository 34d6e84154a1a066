/*
 * Message texts. The W008 to W022 texts announce that the system will exit. I001 and W001 are
 * format strings with the object in {0} and the action in {1}, e.g. ("附件", "保存") gives 附件保存成功。 or
 * 附件保存失败。.
 */
namespace Brisalin.IBOSS.PRD.Basics.BaseResources
{
    /// <summary>
    /// 提示信息
    /// </summary>
    public static class Messages
    {
        public const string MSG_CMN_W008 = "该用户已在其他地方登录，系统即将退出。";
        public const string MSG_CMN_W009 = "验证信息失败，系统即将退出。";
        public const string MSG_CMN_W010 = "登录信息错误，系统即将退出。";
        public const string MSG_CMN_W022 = "客户端时间与服务器时间不一致，系统即将退出。";
        public const string MSG_TITLE_W01 = "警告";
        public const string MSG_CMN_E001 = "系统发生错误，请联系系统管理员。";
        public const string MSG_CMN_E002 = "无法连接服务器，请确认网络或联系系统管理员。";
        public const string MSG_CMN_E004 = "服务器响应超时，请稍后再试。";
        public const string MSG_CMN_E005 = "内存不足，请关闭其他程序后再试。";
        public const string MSG_CMN_I001 = "{0}{1}成功。";
        public const string MSG_CMN_W001 = "{0}{1}失败。";
    }
}
