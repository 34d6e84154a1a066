/*
 * Window titles keyed by form id; F_CMN_0101 is the attachment dialog.
 */
namespace Brisalin.IBOSS.PRD.Basics.BaseResources
{
    /// <summary>
    /// 窗体标题
    /// </summary>
    public static class FormTitles
    {
        public const string F_CMN_0101 = "附件";
    }
}
