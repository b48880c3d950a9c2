/*
 * Forwards an order-search condition DataSet to the plugin service as ZIP-compressed bytes,
 * decompresses the reply and hands back only its first table.
 */
using System.Data;
using RegentZip;
using Torvoza.Plugin.Agent.PluginService;

namespace Torvoza.Plugin.Agent
{
    /// <summary>单据查找</summary>
    public class BillSearch
    {
        #region SortingSearch
        /// <summary>
        /// 订单查找的查询
        /// </summary>
        /// <param name="dsFindCondition">订单查找的查询条件数据集</param>
        /// <returns>返回订单查找的查询记录集</returns>
        public static System.Data.DataTable SortingSearchContainsChannel(DataSet dsFindCondition)
        {
            byte[] bData = Service.GetPluginService().SortingSearchContainsChannel(ZIP.CompressDS(dsFindCondition));
            DataSet dsReturn = ZIP.DecompressDS(bData);
            // Any further tables in the reply are dropped.
            return dsReturn.Tables[0];
        }
        #endregion
    }
}
