using System.Windows.Forms;

namespace Brisalin.IBOSS.PRD.Basics.BaseControls
{
    /// <summary>
    /// 分组框
    /// </summary>
    public class C_GroupBox : GroupBox
    {
        /// <summary>
        /// 是否可展开
        /// </summary>
        public bool CanExpand { get; set; }

        /// <summary>
        /// 是否必须输入
        /// </summary>
        public bool IsMustInput { get; set; }

        /// <summary>
        /// 原始高度
        /// </summary>
        public int OriginalHeight { get; set; }
    }
}
