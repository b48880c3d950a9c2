using System.Data;
using System.IO;
using System.IO.Compression;

namespace RegentZip
{
    /// <summary>
    /// 数据集压缩：DataSet 连同架构写成 XML，再用 GZip 压缩成字节数组；解压时反过来。
    /// </summary>
    public class ZIP
    {
        #region 压缩
        /// <summary>
        /// A null set gives a null payload.
        /// </summary>
        public static byte[] CompressDS(DataSet ds)
        {
            if (ds == null)
            {
                return null;
            }
            using (MemoryStream ms = new MemoryStream())
            {
                using (GZipStream zip = new GZipStream(ms, CompressionMode.Compress))
                {
                    ds.WriteXml(zip, XmlWriteMode.WriteSchema);
                }
                return ms.ToArray();
            }
        }
        #endregion

        #region 解压
        /// <summary>
        /// A null payload gives a null set.
        /// </summary>
        public static DataSet DecompressDS(byte[] data)
        {
            if (data == null)
            {
                return null;
            }
            DataSet ds = new DataSet();
            using (GZipStream zip = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
            {
                ds.ReadXml(zip, XmlReadMode.ReadSchema);
            }
            return ds;
        }
        #endregion
    }
}
