/*
 * Wraps the ZIP library's DataSet packing in two static calls, so bytes from CompressFromDataSet
 * read back through Decompress2DataSet.
 */
using System.Data;
using RegentZip;

namespace Torvoza.Core
{
    /// <summary>
    /// 数据集压缩服务，与 RegentZip.ZIP 同一格式
    /// </summary>
    public class ZipService
    {
        public static byte[] CompressFromDataSet(DataSet ds)
        {
            return ZIP.CompressDS(ds);
        }

        public static DataSet Decompress2DataSet(byte[] data)
        {
            return ZIP.DecompressDS(data);
        }
    }
}
