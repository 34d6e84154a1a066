/*
 * Form base class whose constructor docks a StatusStrip along the bottom. StatusSizingGrip reads
 * and writes that strip's SizingGrip directly, and IsSaveFormSize only stores a flag.
 */
using System.Windows.Forms;

namespace Brisalin.IBOSS.PRD.Basics.BaseControls
{
    /// <summary>
    /// 窗体基类：底部带状态栏
    /// </summary>
    public class FormBase : Form
    {
        private StatusStrip _statusStrip = new StatusStrip();

        public FormBase()
        {
            _statusStrip.Dock = DockStyle.Bottom;
            this.Controls.Add(_statusStrip);
        }

        /// <summary>
        /// 是否保存窗体大小
        /// </summary>
        public bool IsSaveFormSize { get; set; }

        /// <summary>
        /// 状态栏是否显示大小调整手柄
        /// </summary>
        public bool StatusSizingGrip
        {
            get { return _statusStrip.SizingGrip; }
            set { _statusStrip.SizingGrip = value; }
        }
    }
}
