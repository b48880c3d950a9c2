/*
 * Supplies the list of refund targets in two ways. The older method builds a filter DataSet
 * client-side, adding the customer's account customer when one is found, and sends it compressed
 * to PuReturnFind. The newer one passes the customer and refund ID straight to
 * PuReturnGetPuReturnList. Both return the first table of the decompressed reply, or null when the
 * service returns nothing.
 */
using System.Data;
using RegentZip;
using Torvoza.Plugin.Agent.PluginService;
using Torvoza.Eip;
using Torvoza.Core;

namespace Torvoza.Plugin.Agent
{
    /// <summary>
    /// 添加退款时能选择的退款对象
    /// </summary>
    public class PuReturn
    {
        #region  添加退款时能选择的退款对象

        /// <summary>
        /// 添加退款时能选择的退款对象
        /// </summary>
        /// <param name="customer_id">客户编号</param>
        /// <param name="PuReturnID">null:全部,""：空字符串表示新增</param>
        /// <returns>DataTable</returns>
        public static System.Data.DataTable GetPuReturnListOld(string customer_id, string PuReturnID)
        {
            System.Data.DataSet dsFilter = BusinessCommon.GetFilterDataSet();
            BusinessCommon.AddFilter("Posted", "1", dsFilter.Tables[0]);
            BusinessCommon.AddFilter("IsEditRight", "1", dsFilter.Tables[0]);
            // PuReturnID and Customer_ID go through the overload with the extra 1, unlike Posted
            // and IsEditRight.
            BusinessCommon.AddFilter("PuReturnID", PuReturnID, 1, dsFilter.Tables[0]);

            BusinessCommon.AddFilter("Customer_ID", customer_id, 1, dsFilter.Tables[0]);
            // Rows is read without a null check.
            DataTable customer = Generic.SelectTableDataByID("Customer", "AccountCustomer_ID", "Customer_ID", customer_id);
            // sameaccountreceive is added only when the customer row exists, taken from the first
            // row's AccountCustomer_ID.
            if (customer.Rows.Count > 0)
            {
                BusinessCommon.AddFilter("sameaccountreceive", customer.Rows[0]["AccountCustomer_ID"], dsFilter.Tables[0]);
            }

            byte[] bFilterData = null;
            if (dsFilter != null)
            {
                bFilterData = ZIP.CompressDS(dsFilter);
            }

            byte[] findData = Service.GetPluginService().PuReturnFind(bFilterData);
            if (findData == null)
            {
                return null;
            }
            DataSet ret = ZIP.DecompressDS(findData);
            return ret.Tables[0];
        }

        /// <summary>
        /// 调用存储过程得到列表
        /// </summary>
        public static DataTable GetPuReturnList(string customer_id, string PuReturnID)
        {
            // No filter DataSet is built here; both values are passed uncompressed, and the
            // selection happens on the service side.
            byte[] data = Service.GetPluginService().PuReturnGetPuReturnList(customer_id, PuReturnID);
            if (data == null)
                return null;

            DataSet ds = ZIP.DecompressDS(data);
            return ds.Tables[0];
        }
        #endregion
    }
}
