/*
 * Builds a filter DataSet for the delivery list from the arguments and from the warehouse's own
 * record, then sends it compressed to the plugin service. It returns the first table of the
 * result, or null when the service returns nothing.
 */
using RegentZip;
using Torvoza.Plugin.Agent.PluginService;
using Torvoza.Eip;
using Torvoza.Core;

namespace Torvoza.Plugin.Agent
{
    /// <summary>
    /// 添加发率验证时能选择的发货对象
    /// </summary>
    public class Delivery
    {
        #region 添加发率验证时能选择的发货对象

        /// <summary>
        /// 添加发率验证时能选择的发货对象
        /// </summary>
        /// <param name="warehouseNo">仓库编号</param>
        /// <param name="DeliveryID">null:全部,""：空字符串表示新增</param>
        /// <returns>Data</returns>
        public static System.Data.DataTable GetDeliveryList(string warehouseNo, string DeliveryID)
        {
            System.Data.DataSet dsFilter = BusinessCommon.GetFilterDataSet();

            #region 设置查询条件

            // The fixed conditions come first: Posted and IsEditRight are set to "1" and Flag to
            // "0". DeliveryID is added through the overload that takes an extra 1.
            BusinessCommon.AddFilter("Posted", "1", dsFilter.Tables[0]);
            BusinessCommon.AddFilter("IsEditRight", "1", dsFilter.Tables[0]);
            BusinessCommon.AddFilter("Flag", "0", dsFilter.Tables[0]);
            BusinessCommon.AddFilter("DeliveryID", DeliveryID, 1, dsFilter.Tables[0]);
            BusinessCommon.AddFilter("notpureceipt", "1", dsFilter.Tables[0]);
            BusinessCommon.AddFilter("warehouse_no", warehouseNo, dsFilter.Tables[0]);
            // Rows is read without a null check.
            System.Data.DataTable warehouse = Generic.SelectTableDataByID("Warehouse", "AccountCustomer_ID,ChannelID", "Warehouse_No", warehouseNo);
            // The two "same" conditions are added only when a warehouse row is found, taking the
            // first row's AccountCustomer_ID and ChannelID; otherwise they are left out.
            if (warehouse.Rows.Count > 0)
            {
                BusinessCommon.AddFilter("sameaccountreceive", warehouse.Rows[0]["AccountCustomer_ID"], dsFilter.Tables[0]);
                BusinessCommon.AddFilter("sameparentreceive", warehouse.Rows[0]["ChannelID"], dsFilter.Tables[0]);
            }
            byte[] bFilterData = null;
            #endregion

            if (dsFilter != null)
            {
                bFilterData = ZIP.CompressDS(dsFilter);
            }

            byte[] findData = Service.GetPluginService().DeliveryFind(bFilterData);
            if (findData == null)
            {
                return null;
            }

            System.Data.DataSet ret = ZIP.DecompressDS(findData);

            return ret.Tables[0];
        }

        #endregion
    }
}
