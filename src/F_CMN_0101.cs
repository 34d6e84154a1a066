/*
 * Lets the user manage file attachments for one goods item. On load, the server list fills the
 * upper grid, and the table that will hold new picks gets its two columns. Upload adds local paths
 * to that table. Delete on a server row only queues a deletion entry. Save then sends the file
 * bytes, builds entities and sends new and queued items in a single call. BindDGVSize reruns after
 * each change and shows the lower box only while new files are pending.
 */
using System;
using Brisalin.IBOSS.PRD.Basics.BaseControls;
using Brisalin.IBOSS.PRD.Basics.BaseResources;
using Brisalin.IBOSS.PRD.WCF.Proxys;
using System.Data;
using System.ServiceModel;
using System.Windows.Forms;
using Brisalin.IBOSS.PRD.WCF.DataModels;
using System.IO;
using Brisalin.IBOSS.PRD.Basics.Library;
using System.Reflection;
using System.Collections.Generic;

namespace Brisalin.IBOSS.PRD.Client.CommonModule
{
    #region 附件增加
    public partial class F_CMN_0101 : FormBase
    {
        /// <summary>
        /// Goods item whose attachments are shown; both the fetch and the save calls are keyed by
        /// it.
        /// </summary>
        private int _goodsId;

        /// <summary>
        /// 附件表(用于绑定已上传附件)
        /// </summary>
        private System.Data.DataTable _attachmentTable = new System.Data.DataTable("attachment");

        /// <summary>
        /// Scratch list rebuilt on every save: UpLoadAttachment clears it first, so a failed save
        /// leaves nothing stale behind.
        /// </summary>
        private List<GoodsAttachmentEntity> _attList = new List<GoodsAttachmentEntity>();

        /// <summary>
        /// Deletions of already-uploaded attachments queued by the upper grid; they reach the
        /// server only on Save and stay queued if that save fails.
        /// </summary>
        private List<GoodsAttachmentEntity> _updateAttList = new List<GoodsAttachmentEntity>();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="GoodsId">物品Id</param>
        public F_CMN_0101(int GoodsId)
        {
            // Must run first: the controls whose texts are set below are created here, and it also
            // hooks up the Load handler.
            InitializeComponent();
            this._goodsId = GoodsId;

            //初始化界面
            this.Text = FormTitles.F_CMN_0101;
            // Replaces the designer's literal button captions with the shared resource strings.
            btnUpload.Text = ButtonText.BTN_UPLOAD;
            btnSave.Text = ButtonText.BTN_SAVE;
            btnCancel.Text = ButtonText.BTN_CANCEL;
        }

        /// <summary>
        /// 加载界面时初始化数据
        /// </summary>
        private void F_CMN_0101_Load(object sender, EventArgs e)
        {
            try
            {
                //附件绑定
                dgvAttachmentNow.AutoGenerateColumns = false;
                // The server result is a DataSet whose first table is bound directly; the grid's
                // columns pick fields by DataPropertyName because auto-generation is off.
                DataSet goodsAttachment = GetGoodsAttachment();
                // No new files are pending yet, so this hides the lower box and stretches the
                // upper one.
                BindDGVSize();
                dgvAttachmentNow.DataSource = goodsAttachment.Tables[0];

                //新增加的附件绑定
                DataColumn fileName = new DataColumn("FileName");
                // Columns are added in this order because btnUpload_Click adds rows positionally:
                // name first, then path.
                DataColumn newFilePath = new DataColumn("LocalFilePath");
                _attachmentTable.Columns.Add(fileName);
                _attachmentTable.Columns.Add(newFilePath);
            }
            catch (Exception exp)
            {
                // Errors are reported through ExceptionManager, so a failed fetch leaves the form
                // open with an empty grid.
                ExceptionManager.HandleEventException(this.ToString(), MethodInfo.GetCurrentMethod().Name,
                     this.Text, exp);
            }
        }

        /// <summary>
        /// 上传文件事件
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            try
            {
                string fileName = string.Empty;
                // Only Word, Excel and PDF files can be picked, which also makes sure the name has
                // the extension UpLoadAttachment cuts out.
                odlgFile.Filter = "Word(*.doc/*.docx)|*.doc;*.docx|Excel(*.xls/*.xlsx)|*.xls;*.xlsx|PDF(*.pdf)|*.pdf";
                odlgFile.FilterIndex = 0;
                odlgFile.RestoreDirectory = true;
                odlgFile.Title = "选择附件";
                // Clears the name left by the previous pick or the designer's default.
                odlgFile.FileName = null;
                if (odlgFile.ShowDialog() == DialogResult.OK)
                {
                    txtUploadFile.Text = odlgFile.FileName;
                    // For example C:\docs\spec.pdf gives spec.pdf for display and for the upload.
                    fileName = Path.GetFileName(txtUploadFile.Text.Trim());
                    // Needs F_CMN_0101_Load to have added the columns first; picking the same file
                    // twice adds two rows.
                    _attachmentTable.Rows.Add(fileName, txtUploadFile.Text);
                    dgvAttachment.DataSource = _attachmentTable;
                }
                // Runs even when the dialog was cancelled; the layout then simply stays as it was.
                BindDGVSize();
            }
            catch (Exception exp)
            {
                ExceptionManager.HandleEventException(this.ToString(), MethodInfo.GetCurrentMethod().Name,
                       this.Text, exp);
            }
        }

        /// <summary>
        /// 初始化附件信息
        /// </summary>
        private DataSet GetGoodsAttachment()
        {
            // Used both on load and after a successful save to reload the uploaded list.
            return SystemModuleProxy.Service.GetAttachmentByGoodsId(_goodsId);
        }

        #region 上传附件
        /// <summary>
        /// 上传附件
        /// </summary>
        /// <param name="attachmentTable">数据表</param>
        ///<returns>保存数量</returns>
        private int UpLoadAttachment(DataTable attachmentTable)
        {
            try
            {
                int num = 0;
                _attList.Clear();
                #region 保存未提交的附件
                // Entered when there are new files, queued deletions, or both; with deletions
                // only, the loop below does nothing and just the update call is made.
                if ((attachmentTable != null && attachmentTable.Rows.Count > 0) ||   
                    (_updateAttList.Count != 0) )
                {
                    //保存附件文件
                    foreach (DataRow attachment in attachmentTable.Rows)
                    {
                        // The file is read from disk at save time, not at pick time, so it must
                        // still exist at the chosen path.
                        byte[] mstFile = Utility.GetBytesByFilePath(attachment["LocalFilePath"].ToString());
                        string fileName = attachment["FileName"].ToString();
                        // The extension keeps its dot, e.g. spec.pdf gives ".pdf".
                        string fileExt = fileName.Substring(fileName.LastIndexOf("."));
                        // The returned server path is stored as FilePath and later passed back to
                        // DownloadFile in the upper grid.
                        string filePath = CommonModuleProxy.Service.UpLoadFile("Goods", System.DateTime.Now, fileExt, mstFile);

                        //绑定附件新建实体类
                        GoodsAttachmentEntity attachmentEntity = new GoodsAttachmentEntity();
                        attachmentEntity.FileName = fileName;
                        attachmentEntity.FilePath = filePath;
                        attachmentEntity.GoodsID = _goodsId;
                        // 1 marks a new entry; queued deletions carry 0 (see
                        // dgvAttachmentNow_CellContentClick).
                        attachmentEntity.IsUpdateAdd = 1;
                        _attList.Add(attachmentEntity);
                    }


                    //如果有已经上传过的附件，则走更新
                    if (_updateAttList.Count != 0)
                    {
                        foreach (var item in _updateAttList)
                        {
                            _attList.Add(item);
                        }
                        // With any queued deletion the whole mixed list goes to UpdateAttachment;
                        // e.g. two new files plus one deletion send three entities in one call.
                        num = SystemModuleProxy.Service.UpdateAttachment(this._attList, this._goodsId);
                    }
                    else  //反之只走增加
                    {
                        num = SystemModuleProxy.Service.AddAttachment(this._attList, this._goodsId);
                    }
                }
                #endregion
                // Stays 0 when nothing was pending, which btnSave_Click reports as a warning.
                return num;
            }
            catch (Exception exp)
            {
                // Passes the error up to btnSave_Click, whose handler reports it.
                throw exp;
            }
        }
        #endregion

        /// <summary>
        /// 保存事件
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                int result = UpLoadAttachment(_attachmentTable);
                if (result > 0)
                {
                    // Clear keeps the two columns, so later uploads still fit the table.
                    _attachmentTable.Clear();
                    _attList.Clear();
                    _updateAttList.Clear();
                    DataSet attachment = GetGoodsAttachment();
                    // The lower grid is still bound to the now-empty table, so this hides the
                    // lower box again.
                    BindDGVSize();
                    dgvAttachmentNow.DataSource = attachment.Tables[0];
                    txtUploadFile.Text = "";
                    MessageBox.Show(string.Format(Messages.MSG_CMN_I001, "附件", "保存"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Pending files and deletions are kept, so the user can press Save again.
                    MessageBox.Show(string.Format(Messages.MSG_CMN_W001, "附件", "保存"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception exp)
            {
                ExceptionManager.HandleEventException(this.ToString(), MethodInfo.GetCurrentMethod().Name,
                   this.Text, exp);
            }
        }

        /// <summary>
        /// 点击取消按钮
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Esc also reaches this button, because the designer makes it the form's CancelButton.
            this.Close();
        }

        /// <summary>
        /// 点击附件Grid事件
        /// </summary>
        private void dgvAttachmentNow_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // RowIndex below 0 is a header click and is ignored.
                if (dgvAttachmentNow.CurrentRow != null && e.RowIndex >= 0)
                {
                    if (e.ColumnIndex == dgvAttachmentNow.CurrentRow.Cells["fileDownLoad"].ColumnIndex)
                    {
                        string fileName = string.Empty;
                        sdlgFile.Filter = "Word(*.doc/*.docx)|*.doc;*.docx|Excel(*.xls/*.xlsx)|*.xls;*.xlsx|PDF(*.pdf)|*.pdf";
                        sdlgFile.FilterIndex = 0;
                        sdlgFile.RestoreDirectory = true;
                        sdlgFile.Title = "保存附件";
                        // Offers the stored attachment name; appending "" turns a null cell into
                        // an empty name.
                        sdlgFile.FileName = dgvAttachmentNow.CurrentRow.Cells["FileName"].Value + "";
                        sdlgFile.AddExtension = true;
                        if (sdlgFile.ShowDialog() == DialogResult.OK)
                        {
                            fileName = sdlgFile.FileName;
                        }
                        else
                        {
                            // A cancelled dialog downloads nothing.
                            return;
                        }
                        string serverFilePath = dgvAttachmentNow.CurrentRow.Cells["FilePath"].Value.ToString();
                        byte[] mstFile = CommonModuleProxy.Service.DownloadFile(serverFilePath);

                        // A null result is treated as the file being absent on the server.
                        if (mstFile != null)
                        {
                            if (Utility.BinaryToFile(fileName, mstFile))
                            {
                                MessageBox.Show("附件下载成功。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show("附件下载失败。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            MessageBox.Show("该附件文件不存在。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    //删除附件
                    if (e.ColumnIndex == dgvAttachmentNow.CurrentRow.Cells["deleteFile"].ColumnIndex)
                    {

                        // Rows without an ID get no deletion entry and are only removed from view.
                        if (dgvAttachmentNow.CurrentRow.Cells["AttachmentID"].Value != null
                            && dgvAttachmentNow.CurrentRow.Cells["AttachmentID"].Value != DBNull.Value)
                        {
                            //绑定实体类
                            GoodsAttachmentEntity entity = new GoodsAttachmentEntity();
                            entity.AttachmentID = Convert.ToInt32(dgvAttachmentNow.CurrentRow.Cells["AttachmentID"].Value);
                            // Both flags at 0 tell UpdateAttachment that this entry is a deletion
                            // rather than a new file.
                            entity.ValueFlag = 0;
                            entity.IsUpdateAdd = 0;
                            _updateAttList.Add(entity);
                        }
                        // The row disappears at once, but the server keeps the attachment until
                        // Save succeeds.
                        dgvAttachmentNow.Rows.RemoveAt(dgvAttachmentNow.CurrentRow.Index);
                    }
                }
            }
            catch (Exception exp)
            {
                ExceptionManager.HandleEventException(this.ToString(), MethodInfo.GetCurrentMethod().Name,
                   this.Text, exp);
            }
        }

        /// <summary>
        /// 点击附件Grid事件
        /// </summary>
        private void dgvAttachment_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only clicks on the delete link column of a data row remove anything.
                if (e.RowIndex >= 0 && e.ColumnIndex == dgvAttachment.CurrentRow.Cells["fileDeleteNew"].ColumnIndex)
                {
                    // The grid is bound to _attachmentTable, so the removed row leaves the set
                    // that Save uploads.
                    dgvAttachment.Rows.RemoveAt(dgvAttachment.CurrentRow.Index);
                }
                // Removing the last pending file hides the lower box again.
                BindDGVSize();
            }
            catch (Exception exp)
            {
                ExceptionManager.HandleEventException(this.ToString(), MethodInfo.GetCurrentMethod().Name,
                   this.Text, exp);
            }
        }

        /// <summary>
        /// 绑定附件Grid 大小宽度
        /// </summary>
        private void BindDGVSize()
        {
            // Layout depends only on pending new files: none means the lower box is hidden and the
            // upper one grows from 185 to 370 to fill the space it left.
            if (dgvAttachment.Rows.Count == 0)
            {
                gbxNews.Visible = false;
                gbxNow.Height = 370;
            }
            else
            {
                gbxNews.Visible = true;
                gbxNow.Height = 185;
            }
        }
    }
    #endregion
}
