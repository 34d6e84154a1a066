using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using Brisalin.IBOSS.PRD.WCF.DataModels;

namespace Brisalin.IBOSS.PRD.WCF.Proxys
{
    /// <summary>
    /// 系统模块服务
    /// </summary>
    [ServiceContract]
    public interface ISystemModuleService
    {
        /// <summary>
        /// 取得物品的有效附件（FileName、CreateTime、FilePath、AttachmentID）
        /// </summary>
        [OperationContract]
        DataSet GetAttachmentByGoodsId(int goodsId);

        /// <summary>
        /// 新增附件，返回写入的记录数
        /// </summary>
        [OperationContract]
        int AddAttachment(List<GoodsAttachmentEntity> attachments, int goodsId);

        /// <summary>
        /// 新增（IsUpdateAdd为1）或更新（IsUpdateAdd为0）附件，返回写入的记录数
        /// </summary>
        [OperationContract]
        int UpdateAttachment(List<GoodsAttachmentEntity> attachments, int goodsId);
    }
}
