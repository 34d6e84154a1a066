using System.Runtime.Serialization;

namespace Brisalin.IBOSS.PRD.WCF.DataModels
{
    /// <summary>
    /// 物品附件
    /// </summary>
    [DataContract]
    public class GoodsAttachmentEntity
    {
        /// <summary>
        /// 附件ID
        /// </summary>
        [DataMember]
        public int AttachmentID { get; set; }

        /// <summary>
        /// 物品ID
        /// </summary>
        [DataMember]
        public int GoodsID { get; set; }

        /// <summary>
        /// 附件名称
        /// </summary>
        [DataMember]
        public string FileName { get; set; }

        /// <summary>
        /// 服务器上的附件路径
        /// </summary>
        [DataMember]
        public string FilePath { get; set; }

        /// <summary>
        /// 1：新增，0：更新
        /// </summary>
        [DataMember]
        public int IsUpdateAdd { get; set; }

        /// <summary>
        /// 1：有效，0：删除
        /// </summary>
        [DataMember]
        public int ValueFlag { get; set; }
    }
}
