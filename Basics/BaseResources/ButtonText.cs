/*
 * Button captions; "&U" makes Alt+U the upload button's access key.
 */
namespace Brisalin.IBOSS.PRD.Basics.BaseResources
{
    /// <summary>
    /// 按钮文字
    /// </summary>
    public static class ButtonText
    {
        public const string BTN_UPLOAD = "上传(&U)";
        public const string BTN_SAVE = "保存";
        public const string BTN_CANCEL = "取消";
    }
}
