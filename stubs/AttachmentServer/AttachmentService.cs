// Stand-in for the product's application server: it serves the two WCF contracts that the
// attachment dialog calls, keeps the attachment records in memory and the files in a folder.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Brisalin.IBOSS.PRD.WCF.DataModels;
using Brisalin.IBOSS.PRD.WCF.Proxys;

namespace AttachmentServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class AttachmentService : ISystemModuleService, ICommonModuleService
    {
        private class Record
        {
            public int AttachmentID;
            public int GoodsID;
            public string FileName;
            public string FilePath;
            public DateTime CreateTime;
            public int ValueFlag;
        }

        private readonly string _folder;
        private readonly List<Record> _records = new List<Record>();

        public AttachmentService(string folder)
        {
            _folder = folder;
        }

        public string UpLoadFile(string module, DateTime time, string fileExt, byte[] data)
        {
            string serverFilePath = Path.Combine(module, time.ToString("yyyyMMdd"), Guid.NewGuid().ToString("N") + fileExt);
            string fullPath = Path.Combine(_folder, serverFilePath);
            Directory.CreateDirectory(Path.GetDirectoryName(fullPath));
            File.WriteAllBytes(fullPath, data);
            return serverFilePath;
        }

        public byte[] DownloadFile(string serverFilePath)
        {
            string fullPath = Path.Combine(_folder, serverFilePath);
            return File.Exists(fullPath) ? File.ReadAllBytes(fullPath) : null;
        }

        public DataSet GetAttachmentByGoodsId(int goodsId)
        {
            DataTable table = new DataTable("Attachment");
            table.Columns.Add("FileName", typeof(string));
            table.Columns.Add("CreateTime", typeof(DateTime));
            table.Columns.Add("FilePath", typeof(string));
            table.Columns.Add("AttachmentID", typeof(int));
            foreach (Record record in _records.Where(r => r.GoodsID == goodsId && r.ValueFlag == 1))
            {
                table.Rows.Add(record.FileName, record.CreateTime, record.FilePath, record.AttachmentID);
            }
            DataSet set = new DataSet();
            set.Tables.Add(table);
            return set;
        }

        public int AddAttachment(List<GoodsAttachmentEntity> attachments, int goodsId)
        {
            attachments.ForEach(entity => Insert(entity, goodsId));
            return attachments.Count;
        }

        public int UpdateAttachment(List<GoodsAttachmentEntity> attachments, int goodsId)
        {
            int written = 0;
            foreach (GoodsAttachmentEntity entity in attachments)
            {
                if (entity.IsUpdateAdd == 1)
                {
                    Insert(entity, goodsId);
                    written++;
                }
                else
                {
                    Record record = _records.FirstOrDefault(r => r.AttachmentID == entity.AttachmentID);
                    if (record != null)
                    {
                        record.ValueFlag = entity.ValueFlag;
                        written++;
                    }
                }
            }
            return written;
        }

        private void Insert(GoodsAttachmentEntity entity, int goodsId)
        {
            _records.Add(new Record
            {
                AttachmentID = _records.Count + 1,
                GoodsID = goodsId,
                FileName = entity.FileName,
                FilePath = entity.FilePath,
                CreateTime = DateTime.Now,
                ValueFlag = 1
            });
        }
    }
}
