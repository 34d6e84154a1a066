using System.Drawing;
using System.Windows.Forms;

namespace Brisalin.IBOSS.PRD.Basics.BaseControls
{
    /// <summary>
    /// 文本框
    /// </summary>
    public class C_TextBox : TextBox, IDKControl
    {
        /// <summary>
        /// 背景色
        /// </summary>
        public Color BackgroundColor { get; set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// 文本值
        /// </summary>
        public string TextValue { get; set; }
    }
}
