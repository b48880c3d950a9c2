/*
 * Two order-estimate lookups that send a customer, a date and a sorting ID to the plugin service
 * and return the first table of the decompressed reply.
 */
using System;
using System.Data;
using RegentZip;
using Torvoza.Plugin.Agent.PluginService;

namespace Torvoza.Plugin.Agent
{
    /// <summary>
    /// 订货预估
    /// </summary>
    public class Sorting
    {
        #region 订货预估
        /// <summary>
        /// 日期在单价执行日的一天前时自动提取前一天的执行的折扣
        /// 使用本功能的用户在买卖参数中必须启用日期在单价执行日的一天前时自动提取前一天的执行的折扣
        /// </summary>
        /// <param name="customer_ID">代理商编号</param>
        /// <param name="date">要判断的日期</param>
        /// <param name="sortingID">自动生成返回过来的订单号</param>
        public static System.Data.DataTable SelectReceivableData(string customer_ID, System.DateTime date, string sortingID)
        {
            // This form calls SortingSelectReceivableData, and the Ex form below calls
            // SortingSelectReceivableDataEx with the same arguments. Client-side handling is
            // identical, so any difference lies in what the service returns.
            byte[] bData = Service.GetPluginService().SortingSelectReceivableData(customer_ID, date, sortingID);
            DataSet dsReturn = ZIP.DecompressDS(bData);
            // Further tables in the reply are discarded.
            return dsReturn.Tables[0];
        }

        /// <summary>
        /// 日期在单价执行日的一天前时自动提取前一天的执行的折扣
        /// 使用本功能的用户在买卖参数中必须启用日期在单价执行日的一天前时自动提取前一天的执行的折扣
        /// </summary>
        /// <param name="customer_ID">代理商编号</param>
        /// <param name="date">要判断的日期</param>
        /// <param name="sortingID">自动生成返回过来的订单号</param>
        public static System.Data.DataTable SelectReceivableDataEx(string customer_ID, System.DateTime date, string sortingID)
        {
            byte[] bData = Service.GetPluginService().SortingSelectReceivableDataEx(customer_ID, date, sortingID);
            DataSet dsReturn = ZIP.DecompressDS(bData);
            return dsReturn.Tables[0];
        }
        #endregion
    }
}
