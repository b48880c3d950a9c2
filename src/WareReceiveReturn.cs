/*
 * Posts and saves goods-receive returns through the plugin service, returning its int or string
 * result unchanged.
 */
using System.Data;
using RegentZip;
using Torvoza.Plugin.Agent.PluginService;

namespace Torvoza.Plugin.Agent
{
    public class WareReceiveReturn
    {
        /// <summary>
        /// 过帐
        /// </summary>
        public static int Post(string deliveryID, string userNo)
        {
            return Service.GetPluginService().WareReceiveReturnPost(deliveryID, userNo);
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="dsData">数据集</param>
        /// <param name="isModify">是否修改</param>
        /// <param name="billID">订单号</param>
        /// <param name="userNo">用户编号</param>
        /// <returns>SUCCESS / FAIL</returns>
        public static string Save(DataSet dsData, bool isModify, string billID, string userNo)
        {
            // Unlike Warehouse.Save, this passes the DataSet uncompressed, and the service's
            // string is returned as is.
            return Service.GetPluginService().WareReceiveReturnSave(dsData, isModify, billID, userNo);
        }

    }
}
