/*
 * Walks a WinForms control tree, gives toolbars, toolbar items, grids and buttons a fixed style,
 * and hides controls the current user may not use. FormPermissionControl recurses through plain
 * containers until it reaches an IDKControl or a ToolStrip, which it treats as a leaf. A control
 * falls under permission control only if pFunction has a row with the form name and the control
 * name. It is then visible exactly when pUserRightData has a matching row. Both lookups build a
 * DataTable.Select filter on the FormName and ButtonName columns, with single quotes escaped
 * first.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Brisalin.IBOSS.PRD.Basics.BaseControls;
using BaseResources = Brisalin.IBOSS.PRD.Basics.BaseResources;

namespace Brisalin.IBOSS.PRD.Client.CommonModule
{
    /// <summary>
    /// 界面权限管理
    /// </summary>
    public class FormPermissionManager
    {
        #region 公有方法
        /// <summary>
        /// 界面权限控制
        /// </summary>
        /// <param name="pFormName">窗体名称</param>
        /// <param name="control">待控制窗体控件</param>
        /// <param name="pUserRightData">用户权限</param>
        /// <param name="pFunction">中央控制机需要控制的按钮</param>
        public static void FormPermissionControl( string pFormName, 
                                                  Control control, 
                                                  DataTable pUserRightData, 
                                                  DataTable pFunction )
        {
            // This guard runs on every recursive call, so when either table is empty or any input
            // is missing, nothing on the form is styled or hidden.
            if ((null == control) || ( string.IsNullOrEmpty(pFormName) ) 
                || ( null == pUserRightData) || (0 >= pUserRightData.Rows.Count )
                || null == pFunction )
                return;
            if ( pFunction.Rows.Count <= 0 )
            {
                return;
            }
            // IDKControl and ToolStrip are leaves: their child controls are never visited, so
            // anything nested inside them is neither styled nor checked.
            if ( (control is IDKControl) || (control is ToolStrip) )
            {
                if ( control is ToolStrip )
                {
                    ToolStrip tempToolStrip = control as ToolStrip;

                    SetCToolStripStyle(tempToolStrip);
                    // Only the direct Items collection is handled; items inside drop-downs are not
                    // visited. Separators are resized, but only ToolStripButtons can be hidden.
                    foreach ( ToolStripItem tempToolStripItem in tempToolStrip.Items )
                    {
                        SetToolStripButtonStyle( tempToolStripItem );
                        if (tempToolStripItem is ToolStripButton)
                        {
                            ToolStripButton tempBtn = tempToolStripItem as ToolStripButton;
                            // A Tag of exactly "[ALL]" exempts the button from permission control
                            // and leaves its visibility unchanged, though it has already been
                            // styled.
                            if ( ( null != tempBtn.Tag ) && ( "[ALL]" == tempBtn.Tag.ToString() ) )
                            {
                                continue;
                            }

                            // Example: if pFunction holds (FrmOrder, tsbtnSave) and pUserRightData
                            // has no such row, tsbtnSave is hidden. A button missing from
                            // pFunction keeps its designer visibility.
                            if ( GetFormIsPermission(pFormName, tempBtn.Name, pFunction) )
                            {
                                //界面适应和关闭按钮不需要控制
                                if ( tempBtn.Name != "tsbtnAdaptive" && tempBtn.Name != "tsbtnClose")
                                    tempBtn.Visible = GetUserRightDataState(pFormName, tempBtn.Name, pUserRightData);
                            }
                        }
                    }
                }
                else
                {
                    // Styling comes before the permission check, so a control that ends up hidden
                    // still receives the uniform style.
                    if ( control is C_DataGridView )
                    {
                        SetCDataGridViewStyle(control);
                    }
                    else if ( control is C_Button )
                    {
                        SetCButtonStyle(control);
                    }

                    // Other leaves follow the toolbar-button rule but have no Tag or name
                    // exemptions.
                    if ( GetFormIsPermission(pFormName, control.Name, pFunction) )
                    {
                        control.Visible = GetUserRightDataState(pFormName, control.Name, pUserRightData);
                    }
                }

            }
            else
            {
                // A control that is neither a leaf type nor has children ends the recursion here.
                if ( null == control.Controls || 0 == control.Controls.Count )
                {
                    return;
                }

                // Each child is visited depth-first with the same tables, and the guards are
                // checked again at every level.
                foreach ( Control item in control.Controls )
                {
                    FormPermissionControl(pFormName, item, pUserRightData, pFunction);                    
                }
            }
        }
        #endregion

        #region  私有方法
        /// <summary>
        /// 界面控件权限控制
        /// </summary>
        /// <param name="pFormName">窗体名称</param>
        /// <param name="pName">当前控件名称</param>
        /// <param name="pUserRightData">当前用户权限</param>
        /// <returns>权限状态</returns>
        private static bool GetUserRightDataState(string pFormName, string pName, DataTable pUserRightData)
        {
            // Returns true when at least one rights row matches both names, so duplicate rows
            // change nothing. The rights table must have FormName and ButtonName columns for the
            // filter to work.
            string strQuery = "FormName = '" + EscapeFilterValue(pFormName) + "' And ButtonName = '" + EscapeFilterValue(pName) + "'";
            DataRow[] dataRow = pUserRightData.Select(strQuery);
            if ( null != dataRow && dataRow.Count() > 0 )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 判断当前窗体是否有控制权限
        /// </summary>
        /// <param name="pFormName">窗体名称</param>
        /// <param name="pName">窗体控件名称</param>
        /// <param name="pFunction">需要控制的控件</param>
        /// <returns>是否控制状态</returns>
        private static bool GetFormIsPermission(string pFormName, string pName, DataTable pFunction)
        {
            // Same filter as GetUserRightDataState, but run against the table listing
            // permission-controlled controls; a match means the user's rights decide the control's
            // visibility.
            string strQuery = "FormName = '" + EscapeFilterValue(pFormName) + "' And ButtonName = '" + EscapeFilterValue(pName) + "'";
            DataRow[] dataRow = pFunction.Select(strQuery);
                      
            if (null != dataRow && dataRow.Count() > 0 )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 转义筛选条件中的单引号
        /// </summary>
        /// <param name="value">筛选值</param>
        /// <returns>转义后的值</returns>
        private static string EscapeFilterValue(string value)
        {
            // Doubling quotes keeps the filter literal closed: a name a'b becomes a''b inside the
            // quotes. Null is returned unchanged.
            return value == null ? value : value.Replace("'", "''");
        }
  
        #region 界面统一样式
        /// <summary>
        /// 界面统一工具栏样式
        /// </summary>
        /// <param name="pControl">页面工具栏</param>
        private static void SetCToolStripStyle(Control pControl)
        {
            // Only the C_ToolStrip subtype is restyled; a plain ToolStrip keeps its look, but its
            // buttons are still styled and checked.
            if ( pControl is C_ToolStrip )
            {
                C_ToolStrip pToolStrip = pControl as C_ToolStrip;
                pToolStrip.BackgroundImage = BaseResources.StyleImage.functionbackground;
                pToolStrip.Height = 35;
                pToolStrip.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(134)));
            }
        }

        /// <summary>
        /// 界面统一工具栏按钮样式
        /// </summary>
        /// <param name="pControl">工具栏按钮</param>
        private static void SetToolStripButtonStyle(ToolStripItem pControl)
        {
            if ( pControl is ToolStripButton )
            {
                ToolStripButton pToolStripButton = pControl as ToolStripButton;
                // AutoSize is turned off first so the fixed height of 25 is kept rather than
                // recomputed from the content.
                pToolStripButton.AutoSize = false;
                pToolStripButton.Height = 25;
                pToolStripButton.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(134)));
            }
            else if ( pControl is ToolStripSeparator )
            {
                ToolStripSeparator pToolStripSeparator = pControl as ToolStripSeparator;
                pToolStripSeparator.AutoSize = false;
                // Separators get the same 25-pixel height as buttons, with a width of 6.
                pToolStripSeparator.Size = new System.Drawing.Size(6,25);
            }
        }

        /// <summary>
        /// 界面统一按钮样式
        /// </summary>
        /// <param name="pControl">按钮</param>
        private static void SetCButtonStyle(Control pControl)
        {
            if ( pControl is C_Button)
            {
                C_Button pCBtn = pControl as C_Button;
                // Every C_Button the walk reaches gets a fixed size of 85 by 30, overriding
                // designer sizes.
                pCBtn.Height = 30;
                pCBtn.Width = 85;
                pCBtn.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(134)));
            }
        }

        /// <summary>
        /// 界面统一表格控件
        /// </summary>
        /// <param name="pControl">表格控件</param>
        private static void SetCDataGridViewStyle(Control pControl)
        {
            if ( pControl is C_DataGridView )
            {
                C_DataGridView pCDataGridView = pControl as C_DataGridView;
                // Grids get a fixed header height, full-row selection and a light grey alternate
                // row colour. AutoGenerateColumns is turned off so that binding a DataSource adds
                // no columns beyond those defined.
                pCDataGridView.ColumnHeadersHeight = 23;
                pCDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                pCDataGridView.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
                pCDataGridView.AutoGenerateColumns = false;
            }
        }
        #endregion
        #endregion
    }
}
