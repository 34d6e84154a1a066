/*
 * Each read of functionbackground builds a new blank 1×35 bitmap that the caller then owns.
 */
using System.Drawing;

namespace Brisalin.IBOSS.PRD.Basics.BaseResources
{
    /// <summary>
    /// 界面样式图片
    /// </summary>
    public static class StyleImage
    {
        /// <summary>
        /// 工具栏背景（空白占位图）
        /// </summary>
        public static Image functionbackground
        {
            get { return new Bitmap(1, 35); }
        }
    }
}
