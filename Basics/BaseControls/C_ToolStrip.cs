using System.Windows.Forms;

namespace Brisalin.IBOSS.PRD.Basics.BaseControls
{
    /// <summary>
    /// 工具栏
    /// </summary>
    public class C_ToolStrip : ToolStrip
    {
    }
}
