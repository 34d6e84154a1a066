/*
 * A DataGridView subclass that changes two things. OnCellFormatting copies a link column's
 * UseColumnTextForLinkValue onto each cell it formats and shows the column's Text.
 * CreateRowsInstance installs BoundRowCollection, so that Rows.RemoveAt on a bound grid removes
 * the item from the data source. The other properties only hold values for callers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Brisalin.IBOSS.PRD.Basics.BaseControls
{
    /// <summary>
    /// 表格控件
    /// </summary>
    public class C_DataGridView : DataGridView, IDKControl
    {
        /// <summary>
        /// 右键菜单显示项
        /// </summary>
        [Flags]
        public enum ContextMenuVisibleFlags
        {
            All = 1
        }

        public bool AllowUserToModifyRows { get; set; }
        public Color CellBackColorNochanged { get; set; }
        public Color CellBackColorReadOnly { get; set; }
        public int CellHeight { get; set; }
        public string ChildNodeColumnName { get; set; }
        public string ChildNodeColumnText { get; set; }
        public int ColumnDeep { get; set; }
        public TreeView ColumnTreeView { get; set; }
        public ContextMenuVisibleFlags ContextMenuVisible { get; set; }
        public string DynamicColumnName { get; set; }
        public string HorizontalMergeColumn { get; set; }
        public bool IsAutoCountSum { get; set; }
        public bool IsAutoResizeColumns { get; set; }
        public bool IsClickF12 { get; set; }
        public bool IsOpenMergeCellFlag { get; set; }
        public bool IsSubTotalFlag { get; set; }
        public bool IsTopDeep { get; set; }
        public List<string> MergeColumnNames { get; set; }
        public List<string> MergeDetailColumnNames { get; set; }
        public string MergeDetailOnlyColumn { get; set; }
        public string MergeOnlyColumn { get; set; }
        public bool RefreshAtHscroll { get; set; }
        public string SortOrderColumnName { get; set; }
        public List<string> TotalSumColumns { get; set; }
        public string ViewRowFilter { get; set; }

        /// <summary>
        /// 链接单元格沿用所在列的UseColumnTextForLinkValue：Mono不会把它带入新行，
        /// 链接显示为空且点击不触发CellContentClick
        /// </summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            // A negative ColumnIndex, the row header, gives null, so only real link columns go on.
            DataGridViewLinkColumn column = e.ColumnIndex >= 0 ? Columns[e.ColumnIndex] as DataGridViewLinkColumn : null;
            // RowIndex -1 is the column header, which has no cell in Rows, so it is skipped.
            if (column != null && column.UseColumnTextForLinkValue && e.RowIndex >= 0)
            {
                ((DataGridViewLinkCell)Rows[e.RowIndex].Cells[e.ColumnIndex]).UseColumnTextForLinkValue = true;
                // The formatted value becomes the column's Text, so every cell of a link column
                // shows the same caption, e.g. 下载 in each fileDownLoad cell.
                e.Value = column.Text;
            }
            // Called last so that CellFormatting handlers already see the substituted value.
            base.OnCellFormatting(e);
        }

        protected override DataGridViewRowCollection CreateRowsInstance()
        {
            // Gives this grid's Rows the collection below, so every Rows.RemoveAt here goes
            // through its override.
            return new BoundRowCollection(this);
        }

        /// <summary>
        /// 绑定数据源时，Rows.RemoveAt经数据源删除该行：Mono只从表格上移除，数据源中的行仍在
        /// </summary>
        private class BoundRowCollection : DataGridViewRowCollection
        {
            public BoundRowCollection(DataGridView dataGridView) : base(dataGridView)
            {
            }

            public override void RemoveAt(int index)
            {
                if (DataGridView.DataSource != null)
                {
                    // The currency manager for DataSource and DataMember removes the list item at
                    // index. The grid then drops the row when the list reports the change, so
                    // index must be the item's position in the bound list.
                    DataGridView.BindingContext[DataGridView.DataSource, DataGridView.DataMember].RemoveAt(index);
                }
                else
                {
                    base.RemoveAt(index);
                }
            }
        }
    }
}
