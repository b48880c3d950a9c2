/*
 * Client-side calls for a customer's credit figures. Two overloads fetch a credit DataSet from the
 * plugin service and unpack it with ZipService.Decompress2DataSet, and a third returns the balance
 * at a date directly as a decimal.
 */
using System;
using System.Data;
using Torvoza.Core;

namespace Torvoza.Plugin.Agent
{
    public class CustomerAccount
    {
        /// <summary>
        /// 得到代理应用数据
        /// </summary>
        /// <param name="customer_ID">公司编号</param>
        /// <param name="endDate">结束日期</param>
        /// <param name="excludeSortingID">排除ID</param>
        /// <returns>代理应用数据</returns>
        public static DataSet GetCreditData(string customer_ID, DateTime endDate, string excludeSortingID)
        {
            // The three-argument form calls CustomerAccountGetCreditData; the four-argument
            // overload below calls CustomerAccountGetCreditDataEx instead and passes its flag on.
            return ZipService.Decompress2DataSet(Service.GetPluginService().CustomerAccountGetCreditData(customer_ID, endDate, excludeSortingID));
        }

        /// <summary>
        /// 计算代理应用
        /// </summary>
        /// <param name="customer_ID">公司编号</param>
        /// <param name="endDate">结束日期</param>
        /// <param name="excludeSortingID">排除ID</param>
        /// <param name="IsCalcSortingCreditShort">计算方法</param>
        public static DataSet GetCreditData(string customer_ID, DateTime endDate, string excludeSortingID, bool IsCalcSortingCreditShort)
        {
            return ZipService.Decompress2DataSet(Service.GetPluginService().CustomerAccountGetCreditDataEx(customer_ID, endDate, excludeSortingID, IsCalcSortingCreditShort));
        }

        /// <summary>
        /// 获取代理商至指定日期应用
        /// </summary>
        /// <param name="customer_id">客户编号</param>
        /// <param name="date">指定日期</param>
        /// <returns>应用</returns>
        public static decimal GetCreditBalance(string customer_id, DateTime date)
        {
            // There is no compression here: the decimal balance is returned exactly as the service
            // reports it.
            return Service.GetPluginService().CustomerAccountGetCreditBalance(customer_id, date);
        }
    }
}
