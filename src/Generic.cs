/*
 * Generic lookup through the plugin service. It fetches rows of a named table whose ID field
 * equals a value, limited to the listed columns, and returns the first table of the decompressed
 * reply.
 */
using System.Data;
using RegentZip;
using Torvoza.Plugin.Agent.PluginService;

namespace Torvoza.Plugin.Agent
{
    public class Generic
    {

        #region 公开方法
        /// <summary>
        /// 按照Id列新获取指定表里的数据
        /// </summary>
        /// <param name="tableName">表名称</param>
        /// <param name="columnNames">要返回的列，多列使用逗号分割,如果不想返回可以不传</param>
        /// <param name="idFieldName">ID数据项</param>
        /// <param name="idValue">Id值</param>
        public static System.Data.DataTable SelectTableDataByID(string tableName, string columnNames, string idFieldName, string idValue)
        {
            byte[] myBytes = Service.GetPluginService().SelectTableDataByID(tableName, columnNames, idFieldName, idValue);
            // Both a null reply and a null decompressed DataSet yield null, so callers get null
            // rather than an empty table.
            if (myBytes == null)
            {
                return null;
            }
            DataSet dataSet = ZIP.DecompressDS(myBytes);
            if (dataSet == null)
            {
                return null;
            }
            return dataSet.Tables[0];
        }

        #endregion
    }
}
