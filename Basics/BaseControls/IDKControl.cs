namespace Brisalin.IBOSS.PRD.Basics.BaseControls
{
    /// <summary>
    /// 标记接口：界面权限与统一样式按叶子控件处理
    /// </summary>
    public interface IDKControl
    {
    }
}
