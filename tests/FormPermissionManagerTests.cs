/*
 * Tests build a shown form of Basics controls: a tool strip, a grid inside a group box, a button
 * inside a panel and two buttons placed directly on the form. They then pass it to
 * FormPermissionManager.FormPermissionControl with a rights table and a functions table. One test
 * checks the styling and which controls stay visible; the other checks that empty or null tables
 * leave the form unchanged. Each test gets a new form from the constructor, and Dispose closes it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Brisalin.IBOSS.PRD.Basics.BaseControls;
using Brisalin.IBOSS.PRD.Client.CommonModule;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A form built of the Basics controls, as a client form hands it to FormPermissionControl.
    /// </summary>
    public class FormPermissionManagerTests : IDisposable
    {
        private readonly Form _form = new Form();
        private readonly C_ToolStrip _toolStrip = new C_ToolStrip();
        private readonly C_DataGridView _grid = new C_DataGridView { Name = "dgvGoods" };
        private readonly C_Button _save = new C_Button { Name = "btnSave" };
        /// <summary>
        /// Together with the form name F_O'NE, this name makes the first test require matches on
        /// names that contain a quote mark.
        /// </summary>
        private readonly C_Button _print = new C_Button { Name = "btnPr'int" };
        private readonly C_Button _unlisted = new C_Button { Name = "btnOther" };

        public FormPermissionManagerTests()
        {
            foreach (string name in new[] { "tsbtnAdd", "tsbtnDelete", "tsbtnExport", "tsbtnAdaptive", "tsbtnHelp" })
            {
                _toolStrip.Items.Add(new ToolStripButton(name) { Name = name });
            }
            // With this "[ALL]" tag, the first test expects the item to stay shown even though
            // functions lists it and rights do not.
            _toolStrip.Items["tsbtnExport"].Tag = "[ALL]";
            // The separator is the last item, so the first test's height check on the last item
            // covers it.
            _toolStrip.Items.Add(new ToolStripSeparator());
            GroupBox group = new C_GroupBox();
            group.Controls.Add(_grid);
            Panel panel = new Panel();
            panel.Controls.Add(_print);
            _form.Controls.AddRange(new Control[] { _toolStrip, group, panel, _save, _unlisted });
            // The form is shown because a control's Visible reads false while its parent is
            // hidden, and the tests' Visible asserts depend on that.
            _form.Show();
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        /// <summary>
        /// Adds one row per button name, each paired with formName; with no names the table has
        /// columns but no rows.
        /// </summary>
        private static DataTable Table(string formName, params string[] buttonNames)
        {
            DataTable table = new DataTable();
            table.Columns.Add("FormName");
            table.Columns.Add("ButtonName");
            foreach (string name in buttonNames)
            {
                table.Rows.Add(formName, name);
            }
            return table;
        }

        /// <summary>
        /// Reads Available rather than Visible, because an item's own setting is reported by
        /// Available whatever the tool strip's shown state is.
        /// </summary>
        private bool Shown(string item)
        {
            return _toolStrip.Items[item].Available;
        }

        [Fact]
        public void StylesTheControlsAndShowsListedOnesByTheUsersRights()
        {
            DataTable functions = Table("F_O'NE", "tsbtnAdd", "tsbtnDelete", "tsbtnExport", "tsbtnAdaptive", "dgvGoods", "btnSave", "btnPr'int");
            // The duplicate row and the rights row for F_OTHER must not matter: the grid is still
            // expected hidden, and Delete, missing from rights, is hidden too.
            DataTable rights = Table("F_O'NE", "tsbtnAdd", "btnPr'int", "btnPr'int", "btnSave");
            rights.Rows.Add("F_OTHER", "dgvGoods");

            FormPermissionManager.FormPermissionControl("F_O'NE", _form, rights, functions);

            Assert.Equal(35, _toolStrip.Height);
            Assert.NotNull(_toolStrip.BackgroundImage);
            Assert.Equal("宋体", _toolStrip.Font.OriginalFontName);
            Assert.Equal(25, _toolStrip.Items["tsbtnAdd"].Height);
            Assert.False(_toolStrip.Items["tsbtnAdd"].AutoSize);
            Assert.Equal(25, _toolStrip.Items[_toolStrip.Items.Count - 1].Height);
            Assert.Equal(23, _grid.ColumnHeadersHeight);
            Assert.Equal(DataGridViewSelectionMode.FullRowSelect, _grid.SelectionMode);
            Assert.Equal(Color.FromArgb(235, 235, 235), _grid.AlternatingRowsDefaultCellStyle.BackColor);
            Assert.False(_grid.AutoGenerateColumns);
            Assert.Equal(new Size(85, 30), _save.Size);
            Assert.Equal(new Size(85, 30), _print.Size);

            Assert.True(Shown("tsbtnAdd"));
            Assert.False(Shown("tsbtnDelete"));
            Assert.True(Shown("tsbtnExport"));
            Assert.True(Shown("tsbtnAdaptive"));
            Assert.True(Shown("tsbtnHelp"));
            Assert.False(_grid.Visible);
            Assert.True(_save.Visible);
            Assert.True(_print.Visible);
            Assert.True(_unlisted.Visible);
        }

        [Fact]
        public void EmptyOrMissingTablesChangeNothing()
        {
            DataTable functions = Table("F_ONE", "tsbtnAdd", "btnSave");
            Size before = _save.Size;

            // Covers empty rights, null rights, null functions and empty functions in turn. The
            // final height check shows that no styling was applied either.
            FormPermissionManager.FormPermissionControl("F_ONE", _form, Table("F_ONE"), functions);
            FormPermissionManager.FormPermissionControl("F_ONE", _form, null, functions);
            FormPermissionManager.FormPermissionControl("F_ONE", _form, Table("F_ONE", "btnOther"), null);
            FormPermissionManager.FormPermissionControl("F_ONE", _form, Table("F_ONE", "btnOther"), Table("F_ONE"));

            Assert.True(Shown("tsbtnAdd"));
            Assert.True(_save.Visible);
            Assert.Equal(before, _save.Size);
            Assert.NotEqual(35, _toolStrip.Height);
        }
    }
}
