/*
 * Static wrappers pass smart-sorting requests to the plugin service. Condition, customer, order
 * and goods DataSets are each compressed to byte arrays and sent with any plain arguments, and the
 * byte reply is unpacked back into a DataSet. A null DataSet argument is sent as a null byte
 * array. Every method that unpacks a reply returns null when the service replies with null. Many
 * operations exist in a single-order form and in a form named Horizontal or Multiple for several
 * orders at once. Together they cover order search, customer purchase and goods lookups, loading
 * sorting data, saving, and reading, numbering and deleting sorting bills. No state is kept
 * between calls.
 */
using System;
using System.Data;
using Torvoza.Plugin.Agent.PluginService;
using RegentZip;

namespace Torvoza.Plugin.Agent
{
    public class SmartSorting
    {
        #region 查询单据
        public static DataSet FindOrders(DataSet dsCondition)
        {
            byte[] bConditionData = null;
            // A null condition set is sent as null rather than as an empty array, leaving its
            // meaning to the service.
            if (dsCondition != null)
            {
                bConditionData = ZIP.CompressDS(dsCondition);
            }
            byte[] bData = Service.GetPluginService().SmartSortingFindOrders(bConditionData);
            // The null check comes before DecompressDS, so callers receive null rather than an
            // empty DataSet when the service sends nothing.
            if (bData == null)
                return null;
            return ZIP.DecompressDS(bData);
        }
        #endregion

        #region 查询客户采购信息（按订单号查批次）
        /// <summary>
        /// This batch form takes a DataSet, while GetCreditInformation below takes a single
        /// customer id string.
        /// </summary>
        public static DataSet GetCreditInformationByBatch(DataSet dsCustomer)
        {
            byte[] bCustomerData = null;
            if (dsCustomer != null)
            {
                bCustomerData = ZIP.CompressDS(dsCustomer);
            }
            byte[] bData = Service.GetPluginService().SmartSortingGetCreditInformationByBatch(bCustomerData);
            if (bData == null)
                return null;
            return ZIP.DecompressDS(bData);
        }
        #endregion

        #region 查询客户采购信息（按客户查批次）
        public static DataSet GetCreditInformation(string customer_id)
        {
            byte[] bData = Service.GetPluginService().SmartSortingGetCreditInformation(customer_id);
            if (bData == null)
                return null;
            return ZIP.DecompressDS(bData);
        }
        #endregion
        
        #region 查询款色信息（ 按客户的订单明细查询）
        /// <summary>
        /// Only dsInformation is compressed; the order, warehouse, customer, goods, colour and
        /// goodsLong strings travel uncompressed in parameter order.
        /// </summary>
        public static DataSet GetGoodsInformationForCustomer(DataSet dsInformation, string orderId, string warehouse_no, string customer_id, string goods_No, string colorId, string goodsLong)
        {
            byte[] bInformationData = null;
            if (dsInformation != null)
            {
                bInformationData = ZIP.CompressDS(dsInformation);
            }
            byte[] bData = Service.GetPluginService().SmartSortingGetGoodsInformationForCustomer(bInformationData, orderId, warehouse_no, customer_id, goods_No, colorId, goodsLong);
            if (bData == null)
                return null;
            return ZIP.DecompressDS(bData);
        }
        #endregion
        #region 查询款色信息（ 按单据查询）
        /// <summary>
        /// dsDetailData is packed into the argument named bAnalyzeData, and warehouse_no goes first
        /// here, unlike the per-customer form where the DataSet leads.
        /// </summary>
        public static DataSet GetGoodsInformationBatchForCustomer(string warehouse_no, DataSet dsInformation, DataSet dsDetailData)
        {
            byte[] bInformationData = null;
            if (dsInformation != null)
            {
                bInformationData = ZIP.CompressDS(dsInformation);
            }
            byte[] bAnalyzeData = null;
            if (dsDetailData != null)
            {
                bAnalyzeData = ZIP.CompressDS(dsDetailData);
            }
            byte[] bData = Service.GetPluginService().SmartSortingGetGoodsInformationBatchForCustomer(warehouse_no, bInformationData, bAnalyzeData);
            if (bData == null)
                return null;
            return ZIP.DecompressDS(bData);
        }
        #endregion

        #region 加载数据

        /// <summary>
        /// Orders and goods are compressed independently, so either may be null while the other is
        /// still sent.
        /// </summary>
        public static DataSet SelectSortingData(DataSet dsOrders, DataSet dsGoods)
        {
            byte[] bOrdersData = null;
            if (dsOrders != null)
            {
                bOrdersData = ZIP.CompressDS(dsOrders);
            }
            byte[] bGoodsData = null;
            if (dsGoods != null)
            {
                bGoodsData = ZIP.CompressDS(dsGoods);
            }
            byte[] bData = Service.GetPluginService().SmartSortingSelectSortingData(bOrdersData, bGoodsData);
            if (bData == null)
                return null;
            return ZIP.DecompressDS(bData);
        }

        #endregion


        #region 横向多订单获取客户采购信息
        /// <summary>
        /// Horizontal counterpart of GetCreditInformation, keyed by one customer id string with no
        /// DataSet argument.
        /// </summary>
        public static DataSet GetCreditInformationForCustomerHorizontal(string customer_id)
        {
            byte[] bData = Service.GetPluginService().SmartSortingGetCreditInformationForCustomerHorizontal(customer_id);
            if (bData == null)
                return null;
            return ZIP.DecompressDS(bData);
        }
        #endregion 

        #region 横向多订单查询款色信息（按客户的订单明细查询）
        /// <summary>
        /// Adds a size argument that the single-order form lacks, and replaces its order, warehouse
        /// and customer strings with a customer DataSet.
        /// </summary>
        public static DataSet GetGoodsInformationForCustomerHorizontal(DataSet dsInformation, DataSet dsCustomer, string goods_No, string colorId, string goodsLong, string size)
        {
            byte[] bInformationData = null;
            if (dsInformation != null)
            {
                bInformationData = ZIP.CompressDS(dsInformation);
            }
            byte[] bCustomerData = null;
            if (dsCustomer != null)
            {
                bCustomerData = ZIP.CompressDS(dsCustomer);
            }
            byte[] bData = Service.GetPluginService().SmartSortingGetGoodsInformationForCustomerHorizontal(bInformationData, bCustomerData, goods_No, colorId, goodsLong, size);
            if (bData == null)
                return null;
            return ZIP.DecompressDS(bData);
        }
        #endregion 

        #region 横向多订单查询款色信息（按客户的订单明细查询）按单据查询

        /// <summary>
        /// Three DataSets are each null-checked and compressed on their own and sent in the order
        /// information, order, detail; unlike the single-order batch form, no warehouse number is
        /// sent.
        /// </summary>
        public static DataSet GetGoodsInformationBatchForCustomerHorizontal(DataSet dsInformation, DataSet dsOrder, DataSet dsDetailData)
        {
            byte[] bInformationData = null;
            if (dsInformation != null)
            {
                bInformationData = ZIP.CompressDS(dsInformation);
            }
            byte[] bDsOrder = null;
            if (dsOrder != null)
            {
                bDsOrder = ZIP.CompressDS(dsOrder);
            }
            byte[] bAnalyzeData = null;
            if (dsDetailData != null)
            {
                bAnalyzeData = ZIP.CompressDS(dsDetailData);
            }
            byte[] bData = Service.GetPluginService().SmartSortingGetGoodsInformationBatchForCustomerHorizontal(bInformationData, bDsOrder, bAnalyzeData);
            if (bData == null)
                return null;
            return ZIP.DecompressDS(bData);
        }

        #endregion

        #region 横向多订单加载数据

        /// <summary>
        /// Same as SelectSortingData, except that the warehouse number is sent first.
        /// </summary>
        public static DataSet SelectSortingDataForCustomerHorizontal(string warehouse_no, DataSet dsOrders, DataSet dsGoods)
        {
            byte[] bOrdersData = null;
            if (dsOrders != null)
            {
                bOrdersData = ZIP.CompressDS(dsOrders);
            }
            byte[] bGoodsData = null;
            if (dsGoods != null)
            {
                bGoodsData = ZIP.CompressDS(dsGoods);
            }
            byte[] bData = Service.GetPluginService().SmartSortingSelectSortingDataForCustomerHorizontal(warehouse_no, bOrdersData, bGoodsData);
            if (bData == null)
                return null;
            return ZIP.DecompressDS(bData);
        }
        #endregion

        #region  横向多订单按客户查询货品信息
        /// <summary>
        /// Takes one customer DataSet; GetCreditInformationForMultipleOrders below has the same
        /// form but takes orders and calls a different service method.
        /// </summary>
        public static DataSet GetCreditInformationForMultipleCustomer(DataSet dsCustomer)
        {
            byte[] bCustomerData = null;
            if (dsCustomer != null)
            {
                bCustomerData = ZIP.CompressDS(dsCustomer);
            }
            byte[] bData = Service.GetPluginService().SmartSortingGetCreditInformationForMultipleCustomer(bCustomerData);
            if (bData == null)
                return null;
            return ZIP.DecompressDS(bData);
        }
        #endregion

        #region 横向多订单按单据查询货品信息
        public static DataSet GetCreditInformationForMultipleOrders(DataSet dsOrders)
        {
            byte[] bOrdersData = null;
            if (dsOrders != null)
            {
                bOrdersData = ZIP.CompressDS(dsOrders);
            }
            byte[] bData = Service.GetPluginService().SmartSortingGetCreditInformationForMultipleOrders(bOrdersData);
            if (bData == null)
                return null;
            return ZIP.DecompressDS(bData);
        }
        #endregion 

        #region 保存数据
        /// <summary>
        /// A null dsData sends a null byte array alongside the date, user, manual id and remark,
        /// and the service's string reply is handed back unchanged.
        /// </summary>
        public static string Save(string warehouse_no,DateTime sortingDate, DataSet dsData, string userNo, string manual_id, string remark)
        {
            byte[] bData = null;
            if (dsData != null)
            {
                bData = ZIP.CompressDS(dsData);
            }
            return Service.GetPluginService().SmartSortingSave(warehouse_no, sortingDate, bData, userNo, manual_id, remark);

        }
        #endregion

        #region 横向多订单保存数据
        /// <summary>
        /// Orders and goods are compressed separately and passed in that order, between the sorting
        /// date and the user number.
        /// </summary>
        public static string SaveForCustomerHorizontal(string warehouse_no, DateTime sortingDate, DataSet dsOrders, DataSet dsData, string userNo, string manual_id, string remark)
        {
            byte[] bOrdersData = null;
            if (dsOrders != null)
            {
                bOrdersData = ZIP.CompressDS(dsOrders);
            }
            byte[] bGoodsData = null;
            if (dsData != null)
            {
                bGoodsData = ZIP.CompressDS(dsData);
            }
            return Service.GetPluginService().SmartSortingSaveForCustomerHorizontal(warehouse_no, sortingDate, bOrdersData, bGoodsData, userNo, manual_id, remark);

        }
        #endregion

        #region 查询智能分货单
        /// <summary>
        /// The list is scoped by the user number passed to the service and comes back as a whole
        /// DataSet or null.
        /// </summary>
        public static DataSet SelectSmartSortingList(string userNo)
        {
            byte[] bData = Service.GetPluginService().SmartSortingSelectSmartSortingList(userNo);
            if (bData == null)
                return null;
            return ZIP.DecompressDS(bData);
        }
        #endregion


        #region 按智能分货单ID查询智能分货单
        public static DataSet SelectSmartSortingByID(string smartSortingID)
        {
            byte[] bData = Service.GetPluginService().SmartSortingSelectSmartSortingByID(smartSortingID);
            if (bData == null)
                return null;
            return ZIP.DecompressDS(bData);
        }
        #endregion

        #region 按智能分货单ID删除智能分货单
        public static void DeleteByID(string smartSortingID)
        {
            // No result comes back, so this method gives no sign of whether anything was removed.
            Service.GetPluginService().SmartSortingDeleteByID(smartSortingID);
        }
        #endregion

        #region 获取单据号码
        public static string GetNewBillNo()
        {
            // Takes no input; the bill number string is produced entirely by the service.
            return Service.GetPluginService().SmartSortingGetNewBillNo();
        }
        #endregion

        #region 保存智能分货单数据
        /// <summary>
        /// Unlike Save, only the DataSet is sent, with no warehouse, date or user arguments.
        /// </summary>
        public static string SaveSmartSorting(DataSet dsSmartSorting)
        {
            byte[] bsmartSorting = null;
            if (dsSmartSorting != null)
            {
                bsmartSorting = ZIP.CompressDS(dsSmartSorting);
            }
            return Service.GetPluginService().SmartSortingSaveSmartSorting(bsmartSorting);
        }
        #endregion

        #region 横向多订单保存智能分货单数据
        public static string SaveSmartSortingForCustomerHorizontal(DataSet dsSmartSorting, DataSet dsOrders)
        {
            // The orders set is compressed first, but the service receives the sorting bytes first
            // and the order bytes second, matching the parameter order.
            byte[] bOrders = null;
            if (dsOrders != null)
            {
                bOrders = ZIP.CompressDS(dsOrders);
            }
            byte[] bsmartSorting = null;
            if (dsSmartSorting != null)
            {
                bsmartSorting = ZIP.CompressDS(dsSmartSorting);
            }
            return Service.GetPluginService().SmartSortingSaveSmartSortingForCustomerHorizontal(bsmartSorting, bOrders);
        }
        #endregion

    }
}
