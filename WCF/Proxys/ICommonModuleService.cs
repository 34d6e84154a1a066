using System;
using System.ServiceModel;

namespace Brisalin.IBOSS.PRD.WCF.Proxys
{
    /// <summary>
    /// 公共模块服务
    /// </summary>
    [ServiceContract]
    public interface ICommonModuleService
    {
        /// <summary>
        /// 上传文件，返回服务器上的文件路径
        /// </summary>
        [OperationContract]
        string UpLoadFile(string module, DateTime time, string fileExt, byte[] data);

        /// <summary>
        /// 下载文件，文件不存在时返回null
        /// </summary>
        [OperationContract]
        byte[] DownloadFile(string serverFilePath);
    }
}
