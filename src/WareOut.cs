/*
 * Posts a warehouse-out bill and reads its out quantity, each through a direct plugin service call
 * whose int or decimal result is returned unchanged.
 */
using RegentZip;


namespace Torvoza.Plugin.Agent
{
    public class WareOut
    {
       
        /// <summary>
        /// 过帐
        /// </summary>
        public static int Post(string deliveryID, string userNo)
        {
            return Service.GetPluginService().WareOutPost(deliveryID, userNo);
        }

        /// <summary>
        /// 获取出库数量
        /// </summary>
        /// <returns>数量</returns>
        public static decimal GetWareOutAmount(string billId)
        {
            return Service.GetPluginService().WareOutGetWareOutAmount(billId);
        }
    }
}
