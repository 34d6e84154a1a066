using System;
using System.IO;

namespace Brisalin.IBOSS.PRD.Basics.Library
{
    /// <summary>
    /// 通用方法
    /// </summary>
    public class Utility
    {
        /// <summary>
        /// 读取文件内容
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <returns>文件字节</returns>
        public static byte[] GetBytesByFilePath(string path)
        {
            return File.ReadAllBytes(path);
        }

        /// <summary>
        /// 将字节写入文件
        /// </summary>
        /// <param name="fileName">文件路径</param>
        /// <param name="data">文件字节</param>
        /// <returns>是否写入成功</returns>
        public static bool BinaryToFile(string fileName, byte[] data)
        {
            try
            {
                File.WriteAllBytes(fileName, data);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
