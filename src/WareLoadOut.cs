/*
 * Posts a delivery notice by passing its ID and user number to the plugin service and returning
 * the service's integer unchanged.
 */
using RegentZip;

namespace Torvoza.Plugin.Agent
{
    public class WareLoadOut
    {
        /// <summary>
        /// 出库通知单过账
        /// </summary>
        /// <param name="deliveryID"></param>
        /// <param name="userNo"></param>
        public static int Post(string deliveryID, string userNo)
        {
            return Service.GetPluginService().WareLoadOutPost(deliveryID, userNo);
        }
    }
}
