/*
 * xUnit tests that drive the attachment dialog F_CMN_0101 against a server process, finding its
 * controls by name. Each test instance owns a temp folder for its local files and, in the "server"
 * subfolder, the server's files. Dispose disposes every form opened through Open, stops the server
 * and deletes the folder. Store seeds records through the service proxies, bypassing the dialog,
 * while Pick and Press click the dialog's buttons. The assertions compare grid rows, group box
 * state and the string lists that the Ui calls return with message texts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brisalin.IBOSS.PRD.Basics.BaseControls;
using Brisalin.IBOSS.PRD.Basics.BaseResources;
using Brisalin.IBOSS.PRD.Client.CommonModule;
using Brisalin.IBOSS.PRD.WCF.DataModels;
using Brisalin.IBOSS.PRD.WCF.Proxys;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The attachment dialog as the example opens it, against the stand-in server started as
    /// ./start starts it, on the loopback port that both App.config files name.
    /// </summary>
    public class AttachmentDialogTests : IDisposable
    {
        /// <summary>
        /// Unique per test, since xUnit builds a new instance for each test, so no test sees
        /// another's files.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "AttachmentDialogTests-" + Guid.NewGuid().ToString("N"));
        private readonly List<Form> _forms = new List<Form>();
        private Process _server;

        public AttachmentDialogTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            // Forms first, then the server, then the folder. StopServer waits for the process to
            // exit, so nothing still writes into the folder when it is deleted recursively.
            _forms.ForEach(form => form.Dispose());
            StopServer();
            Directory.Delete(_folder, true);
        }

        private void StopServer()
        {
            if (_server != null)
            {
                // Kill and then wait, so the port is free before the next test starts a server.
                // Setting _server to null makes a second call do nothing, as when Dispose follows
                // a test that already stopped it.
                _server.Kill();
                _server.WaitForExit();
                _server = null;
            }
        }

        private void StartServer()
        {
            _server = Ui.Mono("AttachmentServer.exe", Path.Combine(_folder, "server"));
            // Reads the first output line and requires it to start with "listening" before any
            // test talks to the server.
            Assert.StartsWith("listening", _server.StandardOutput.ReadLine());
        }

        private string LocalFile(string name, int size)
        {
            // Random seeded with size, so a given size always gives the same bytes; e.g.
            // LocalFile("big.pdf", 2 * 1024 * 1024) writes a fixed 2 MiB content.
            byte[] data = new byte[size];
            new Random(size).NextBytes(data);
            string path = Path.Combine(_folder, name);
            File.WriteAllBytes(path, data);
            return path;
        }

        /// <summary>
        /// Stores a file for the goods item through the service proxies.
        /// </summary>
        private void Store(int goodsId, string name)
        {
            // Uploads three fixed bytes, then records the returned server path under goodsId with
            // IsUpdateAdd 1.
            string filePath = CommonModuleProxy.Service.UpLoadFile("Goods", DateTime.Now, Path.GetExtension(name), new byte[] { 1, 2, 3 });
            SystemModuleProxy.Service.AddAttachment(new List<GoodsAttachmentEntity> { new GoodsAttachmentEntity { FileName = name, FilePath = filePath, GoodsID = goodsId, IsUpdateAdd = 1 } }, goodsId);
        }

        private F_CMN_0101 Open(int goodsId, List<string> shown = null)
        {
            F_CMN_0101 form = new F_CMN_0101(goodsId);
            _forms.Add(form);
            // The strings Ui.Run returns for Show are kept only when the caller passes a list, as
            // the server-down test does.
            List<string> boxes = Ui.Run(form.Show);
            if (shown != null)
            {
                shown.AddRange(boxes);
            }
            return form;
        }

        private static C_DataGridView Grid(F_CMN_0101 form, string name)
        {
            return Ui.Get<C_DataGridView>(form, name);
        }

        private static List<string> Names(F_CMN_0101 form)
        {
            // + "" turns a null FileName value into an empty string instead of throwing.
            return Grid(form, "dgvAttachmentNow").Rows.Cast<DataGridViewRow>().Select(row => row.Cells["FileName"].Value + "").ToList();
        }

        private static List<string> Press(F_CMN_0101 form, string button, FileDialog dialog = null, string fileName = null)
        {
            // PerformClick raises Click as a user click does; dialog and fileName go to Ui.Run
            // with it.
            return Ui.Run(Ui.Get<C_Button>(form, button).PerformClick, dialog, fileName);
        }

        private static void Pick(F_CMN_0101 form, string path)
        {
            Press(form, "btnUpload", Ui.Get<OpenFileDialog>(form, "odlgFile"), path);
        }

        [Fact]
        public void OpenListsTheGoodsItemsStoredAttachmentsWithTheUploadGroupHidden()
        {
            StartServer();
            // Goods 1002 is stored between the two 1001 files, so the list must hold only 1001's
            // files and keep their order.
            Store(1001, "a.pdf");
            Store(1002, "other.doc");
            Store(1001, "b.xlsx");

            F_CMN_0101 form = Open(1001);

            Assert.Equal(new[] { "a.pdf", "b.xlsx" }, Names(form));
            DataGridViewRow row = Grid(form, "dgvAttachmentNow").Rows[0];
            Assert.Equal("下载", row.Cells["fileDownLoad"].FormattedValue);
            Assert.Equal("删除", row.Cells["deleteFile"].FormattedValue);
            Assert.False(Ui.Get<C_GroupBox>(form, "gbxNews").Visible);
            // 370 with nothing picked, against 185 once a file is picked in the next test.
            Assert.Equal(370, Ui.Get<C_GroupBox>(form, "gbxNow").Height);
        }

        [Fact]
        public void UploadListsThePickedFileAndDeleteDropsIt()
        {
            StartServer();
            // A name with two dots checks that FileNameY keeps the whole name, spec.v2.pdf.
            string path = LocalFile("spec.v2.pdf", 10);
            F_CMN_0101 form = Open(1001);

            Pick(form, path);

            C_DataGridView picked = Grid(form, "dgvAttachment");
            Assert.Equal("spec.v2.pdf", picked.Rows[0].Cells["FileNameY"].Value);
            Assert.Equal(path, picked.Rows[0].Cells["LocalFilePath"].Value);
            Assert.True(Ui.Get<C_GroupBox>(form, "gbxNews").Visible);
            Assert.Equal(185, Ui.Get<C_GroupBox>(form, "gbxNow").Height);

            Ui.Click(picked, "fileDeleteNew", 0);

            Assert.Equal(0, picked.Rows.Count);
            Assert.False(Ui.Get<C_GroupBox>(form, "gbxNews").Visible);
        }

        [Fact]
        public void SaveUploadsEachPickedFileWholeAndReloadsTheList()
        {
            StartServer();
            // Large enough that the byte compare below checks that the upload arrived whole; the
            // second file is only 100 bytes.
            string big = LocalFile("big.pdf", 2 * 1024 * 1024);
            F_CMN_0101 form = Open(1001);
            Pick(form, big);
            Pick(form, LocalFile("small.docx", 100));

            List<string> shown = Press(form, "btnSave");

            Assert.Equal(new[] { "附件保存成功。" }, shown);
            Assert.Equal(new[] { "big.pdf", "small.docx" }, Names(form));
            string serverPath = Grid(form, "dgvAttachmentNow").Rows[0].Cells["FilePath"].Value.ToString();
            // Fetches the first row's stored file through the proxy and compares every byte with
            // the local original.
            Assert.Equal(File.ReadAllBytes(big), CommonModuleProxy.Service.DownloadFile(serverPath));
            Assert.False(Ui.Get<C_GroupBox>(form, "gbxNews").Visible);
        }

        [Fact]
        public void DeletedStoredAttachmentIsRemovedOnSaveTogetherWithNewFilesAndKeptWithoutSave()
        {
            StartServer();
            Store(1001, "old.pdf");
            Store(1001, "keep.pdf");

            F_CMN_0101 unsaved = Open(1001);
            C_DataGridView stored = Grid(unsaved, "dgvAttachmentNow");
            // A click on the column's header, handled as .NET raises it (Mono raises none), deletes nothing.
            Ui.Call(unsaved, "dgvAttachmentNow_CellContentClick", stored, new DataGridViewCellEventArgs(stored.Columns["deleteFile"].Index, -1));
            // Deletes old.pdf only in the dialog. After Cancel, a fresh dialog must still list
            // both records.
            Ui.Click(stored, "deleteFile", 0);
            Assert.Equal(new[] { "keep.pdf" }, Names(unsaved));
            Press(unsaved, "btnCancel");
            Assert.Equal(new[] { "old.pdf", "keep.pdf" }, Names(Open(1001)));

            F_CMN_0101 form = Open(1001);
            // One save carries a removal and an addition; reopened, the list is keep.pdf then
            // new.xls.
            Ui.Click(Grid(form, "dgvAttachmentNow"), "deleteFile", 0);
            Pick(form, LocalFile("new.xls", 10));
            Assert.Equal(new[] { "附件保存成功。" }, Press(form, "btnSave"));

            Assert.Equal(new[] { "keep.pdf", "new.xls" }, Names(Open(1001)));
        }

        [Fact]
        public void DeleteOfARowWithoutAttachmentIdQueuesNothing()
        {
            StartServer();
            Store(1001, "a.pdf");
            F_CMN_0101 form = Open(1001);
            ((DataTable)Grid(form, "dgvAttachmentNow").DataSource).Rows[0]["AttachmentID"] = DBNull.Value;

            // With AttachmentID cleared to DBNull the row still leaves the grid, yet Save has
            // nothing to send and fails, and the stored record survives.
            Ui.Click(Grid(form, "dgvAttachmentNow"), "deleteFile", 0);

            Assert.Empty(Names(form));
            Assert.Equal(new[] { string.Format(Messages.MSG_CMN_W001, "附件", "保存") }, Press(form, "btnSave"));
            Assert.Equal(new[] { "a.pdf" }, Names(Open(1001)));
        }

        [Fact]
        public void DownloadWritesTheStoredBytesWhereTheUserChose()
        {
            StartServer();
            F_CMN_0101 form = Open(1001);
            string local = LocalFile("report.pdf", 5000);
            Pick(form, local);
            Press(form, "btnSave");
            string target = Path.Combine(_folder, "downloaded.pdf");

            // The file written at target must equal the local original byte for byte.
            List<string> shown = Ui.Click(Grid(form, "dgvAttachmentNow"), "fileDownLoad", 0, Ui.Get<SaveFileDialog>(form, "sdlgFile"), target);

            Assert.Equal(new[] { "附件下载成功。" }, shown);
            Assert.Equal(File.ReadAllBytes(local), File.ReadAllBytes(target));
        }

        [Fact]
        public void DownloadOfAFileGoneFromTheServerSaysSo()
        {
            StartServer();
            Store(1001, "gone.pdf");
            // The record stays on the server while its file is gone, so DownloadFile has nothing
            // to return for it.
            Directory.Delete(Path.Combine(_folder, "server"), true);
            F_CMN_0101 form = Open(1001);
            string target = Path.Combine(_folder, "gone.pdf");

            List<string> shown = Ui.Click(Grid(form, "dgvAttachmentNow"), "fileDownLoad", 0, Ui.Get<SaveFileDialog>(form, "sdlgFile"), target);

            Assert.Equal(new[] { "该附件文件不存在。" }, shown);
            Assert.False(File.Exists(target));
        }

        [Fact]
        public void CancelClosesTheDialog()
        {
            StartServer();
            F_CMN_0101 form = Open(1001);

            Press(form, "btnCancel");

            // IsDisposed shows the dialog closed; a form shown with Show is disposed when it
            // closes.
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void SaveWithNothingPickedOrRemovedWarns()
        {
            StartServer();
            F_CMN_0101 form = Open(1001);

            // Nothing picked and nothing deleted: Save reports the W001 text for 附件/保存.
            Assert.Equal(new[] { "附件保存失败。" }, Press(form, "btnSave"));
        }

        [Fact]
        public void OpenOrSaveWithTheServerDownShowsTheConnectionMessage()
        {
            List<string> shown = new List<string>();
            // Nothing listens yet, so opening the dialog shows only MSG_CMN_E002.
            Open(1001, shown);
            Assert.Equal(new[] { Messages.MSG_CMN_E002 }, shown);

            StartServer();
            Store(1001, "a.pdf");
            shown.Clear();
            F_CMN_0101 form = Open(1001, shown);
            Assert.Empty(shown);
            Assert.Equal(new[] { "a.pdf" }, Names(form));

            Pick(form, LocalFile("b.pdf", 10));
            // With the server stopped after a pick, Save shows MSG_CMN_E002 and the picked row
            // stays in dgvAttachment.
            StopServer();
            Assert.Equal(new[] { Messages.MSG_CMN_E002 }, Press(form, "btnSave"));
            Assert.Equal(1, Grid(form, "dgvAttachment").Rows.Count);
        }
    }
}
