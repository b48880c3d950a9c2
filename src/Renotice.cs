/*
 * Fetches the list of reserved stock-in notices for a warehouse in two ways that both end in the
 * same ten-column table. The older form builds a filter DataSet locally and calls the generic
 * find, while the newer form lets the service build the query from the warehouse and notice ID.
 */
using System.Data;
using System.Data.SqlTypes;
using RegentZip;
using Torvoza.Eip;

namespace Torvoza.Plugin.Agent
{
    public class Renotice
    {
        //获取预约入库单列表
      
       
        public static DataTable GetRenoticeListOld(string warehouse_no, string renoticeID)
        {
            // Posted and IsEditRight are filtered to 1 and Flag to 0; the RenoticeID entry uses an
            // AddFilter overload with an extra argument of 1.
            DataSet dsFilter = BusinessCommon.GetFilterDataSet();
            BusinessCommon.AddFilter("Posted", "1", dsFilter.Tables[0]);
            BusinessCommon.AddFilter("IsEditRight", "1", dsFilter.Tables[0]);
            BusinessCommon.AddFilter("Flag", "0", dsFilter.Tables[0]);
            BusinessCommon.AddFilter("RenoticeID", renoticeID, 1, dsFilter.Tables[0]);
            BusinessCommon.AddFilter("Warehouse_No", warehouse_no, dsFilter.Tables[0]);

            DataTable dtWareHouseRelation = Generic.SelectTableDataByID("Warehouse", "AccountCustomer_ID,ChannelID", "Warehouse_No", warehouse_no);
            // The two extra filters come from the warehouse's first row; if the warehouse has no
            // row, they are left out and the search is not narrowed by account customer or
            // channel.
            if (dtWareHouseRelation.Rows.Count != 0)
            {
                BusinessCommon.AddFilter("sameaccountcustomer_id", dtWareHouseRelation.Rows[0]["AccountCustomer_ID"], dsFilter.Tables[0]);
                BusinessCommon.AddFilter("sameparentchannelid", dtWareHouseRelation.Rows[0]["ChannelID"], dsFilter.Tables[0]);
            }
            byte[] bFilterData = null;
            if (dsFilter != null)
            {
                bFilterData = ZIP.CompressDS(dsFilter);
            }
            byte[] bData = Service.GetPluginService().RenoticeFind(bFilterData);
            // A null reply yields null rather than an empty table.
            if (bData == null)
                return null;
            DataSet dsRenoticeList = ZIP.DecompressDS(bData);
            DataTable dtRenoticeList = dsRenoticeList.Tables[0];
            DataView dv = dtRenoticeList.DefaultView;
            // ToTable with distinct set to false keeps duplicate rows and projects to exactly
            // these ten columns in this order; a reply lacking any of them makes ToTable throw.
            dtRenoticeList = dv.ToTable(false, new string[] { "RenoticeID", "Customer_ID", "Abbrev", "Warehouse_No", "Warehouse_Na", "Esti_Date", "Manual_ID", "Posted", "Quantity", "Remark" });
            return dtRenoticeList;
        }
        public static DataTable GetRenoticeList(string warehouse_no, string renoticeID)
        {
            // The reply is reshaped to the same ten columns as GetRenoticeListOld, so callers see
            // one shape from both.
            byte[] bData = Service.GetPluginService().RenoticeGetRenoticeList(warehouse_no, renoticeID);
            if (bData == null)
                return null;
            DataSet dsRenoticeList = ZIP.DecompressDS(bData);
            DataTable dtRenoticeList = dsRenoticeList.Tables[0];
            DataView dv = dtRenoticeList.DefaultView;
            dtRenoticeList = dv.ToTable(false, new string[] { "RenoticeID", "Customer_ID", "Abbrev", "Warehouse_No", "Warehouse_Na", "Esti_Date", "Manual_ID", "Posted", "Quantity", "Remark" });

            return dtRenoticeList;
        }

    }
}
