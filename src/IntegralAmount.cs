/*
 * Points-accumulation calls that pass DataSets to and from the plugin service directly, with no
 * ZIP compression, unlike most other classes here.
 */
using System.Data;
namespace Torvoza.Plugin.Agent
{
    /// <summary>
    /// 积分累计
    /// </summary>
    public class IntegralAmount
    {
        /// <summary>
        /// Returns the service's DataSet for one customer unchanged.
        /// </summary>
        public static DataSet GetIntegralAmount(string customer_id)
        {
            return Service.GetPluginService().IntegralAmountGetIntegralAmount(customer_id);
        }

        /// <summary>
        /// 得到积分数据集
        /// </summary>
        /// <returns>积分数据集</returns>
        public static DataSet SelectAll()
        {
            return Service.GetPluginService().IntegralAmountSelectAll();
        }

        /// <summary>
        /// 保存积分数据
        /// </summary>
        /// <param name="dsData">积分数据集</param>
        public static void Save(DataSet dsData)
        {
            Service.GetPluginService().IntegralAmountSave(dsData);
        }
    }
}
