/*
 * Client-side calls for credit-short bills, each forwarding to one plugin service method and
 * keeping no state of its own. Outgoing DataSets are packed with ZIP.CompressDS and byte replies
 * are unpacked with ZIP.DecompressDS, while scalar arguments and results cross unchanged. The list
 * and search methods return only the first table of the reply, whereas SelectByID,
 * GetPrintDataByID and GetNotExecData return the whole DataSet. The automatic-generation group
 * works on a customer DataSet and a date.
 */
using System;
using System.Data;
using RegentZip;
using Torvoza.Plugin.Agent.PluginService;

namespace Torvoza.Plugin.Agent
{
    /// <summary>
    /// 代理应用冲减单
    /// </summary>
    public class CreditShortBySorting
    {
        #region 公开方法

        /// <summary>
        /// 检查是否已过代理应用冲减所设定的执行日期
        /// </summary>
        /// <param name="customer_id">代理商编号</param>
        /// <param name="date">日期</param>
        public static bool CheckTakeEffectDate(string customer_id, System.DateTime date, string creditShortNo)
        {
            // The customer, date and bill number are passed through as given, and the service's
            // boolean is returned without further checks.
            return Service.GetPluginService().CreditShortBySortingCheckTakeEffectDate(customer_id, date, creditShortNo);
        }

        /// <summary>
        /// 代理应用冲减单作废
        /// </summary>
        public static void SetCreditShortBySortingInvalid(string creditShortNo)
        {
            // Returns nothing, so a failure reaches the caller only as an exception from the
            // service call.
            Service.GetPluginService().CreditShortBySortingSetCreditShortBySortingInvalid(creditShortNo);
        }

        /// <summary>
        /// 获取记录集
        /// </summary>
        /// <returns>返回记录集DataTable</returns>
        public static System.Data.DataTable SelectAll()
        {
            byte[] myBytes = Service.GetPluginService().CreditShortBySortingSelectAll();
            DataSet myDataSet = ZIP.DecompressDS(myBytes);
            return myDataSet.Tables[0];
        }
        /// <summary>
        /// 代理应用冲减单：获取记录集
        /// </summary>
        /// <param name="userNo">登录用户编号</param>
        /// <param name="editRight">是否编辑权</param>
        /// <returns>返回记录集DataTable</returns>
        public static System.Data.DataTable SelectAllByRight(string userNo, bool editRight)
        {
            // The user number and edit-right flag are sent uncompressed. The rows the service
            // selects for them come back zipped, and only the first table is returned.
            byte[] myBytes = Service.GetPluginService().CreditShortBySortingSelectAllByRight(userNo, editRight);
            DataSet myDataSet = ZIP.DecompressDS(myBytes);
            return myDataSet.Tables[0];
        }
        /// <summary>
        /// 代理应用冲减单：根据ID查询
        /// </summary>
        /// <param name="CreditShortBySortingNo">代理应用冲减单编号</param>
        public static DataSet SelectByID(string CreditShortBySortingNo)
        {
            byte[] bData = Service.GetPluginService().CreditShortBySortingSelectByID(CreditShortBySortingNo);
            // Unlike the list methods, this returns the whole decompressed DataSet, so every table
            // the service sends back reaches the caller.
            return ZIP.DecompressDS(bData);
        }

        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="CreditShortBySortingNo">代理应用冲减单编号</param>
        /// <returns>TRUE/FALSE</returns>
        public static bool ExistsByID(string CreditShortBySortingNo)
        {
            return Service.GetPluginService().CreditShortBySortingExistsByID(CreditShortBySortingNo);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <returns>SUCCESS / FAIL</returns>
        public static int DeleteByID(string CreditShortBySortingNo, string userNo)
        {
            // The documented SUCCESS / FAIL outcome arrives as the service's int and is passed
            // through unchanged; Post and Cancel follow the same shape.
            return Service.GetPluginService().CreditShortBySortingDeleteByID(CreditShortBySortingNo, userNo);
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="ds">数据集</param>
        /// <param name="isModify">是否修改</param>
        /// <param name="CreditShortBySortingNo">代理应用冲减单编号</param>
        /// <param name="userNo">用户编号</param>
        /// <returns>SUCCESS / FAIL</returns>
        public static string Save(DataSet ds, bool isModify, string CreditShortBySortingNo, string userNo)
        {
            // Only the DataSet is compressed; isModify, the bill number and the user number travel
            // as plain arguments, and the service's string result is returned as is.
            return Service.GetPluginService().CreditShortBySortingSave(ZIP.CompressDS(ds), isModify, CreditShortBySortingNo, userNo);
        }

        /// <summary>
        /// 数据查询
        /// </summary>
        /// <param name="dsFindCondition">查询条件</param>
        /// <returns>查询返回的DataTable</returns>
        public static System.Data.DataTable Find(DataSet dsFindCondition)
        {
            // This is the same round trip as the order search: the condition DataSet goes out
            // compressed, and the first table of the decompressed reply comes back.
            byte[] bData = Service.GetPluginService().CreditShortBySortingFind(ZIP.CompressDS(dsFindCondition));
            DataSet dsReturn = ZIP.DecompressDS(bData);
            return dsReturn.Tables[0];
        }

        /// <summary>
        /// 过帐
        /// </summary>
        /// <param name="userNo">用户编号</param>
        /// <returns>SUCCESS / FAIL</returns>
        public static int Post(string CreditShortBySortingNo, string userNo)
        {
            return Service.GetPluginService().CreditShortBySortingPost(CreditShortBySortingNo, userNo);
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="userNo">用户编号</param>
        /// <returns>SUCCESS / FAIL</returns>
        public static int Cancel(string CreditShortBySortingNo, string userNo)
        {
            return Service.GetPluginService().CreditShortBySortingCancel(CreditShortBySortingNo, userNo);
        }
        /// <summary>
        /// 获取标签打印用数据
        /// </summary>
        public static DataSet GetPrintDataByID(string CreditShortBySortingNo)
        {
            byte[] zData = Service.GetPluginService().CreditShortBySortingGetPrintDataByID(CreditShortBySortingNo);
            // Returns the whole DataSet, so all tables the service prepares for the print reach
            // the caller.
            return ZIP.DecompressDS(zData);
        }
        #endregion

        #region 代理应用冲减自动生成
        /// <summary>
        /// 获取适用执行的代理商
        /// </summary>
        /// <param name="date">日期</param>
        public static DataTable GetExecCust(DateTime date, string userNo)
        {
            // Takes the date and user number and returns the first table of the reply as a bare
            // DataTable.
            byte[] bData = Service.GetPluginService().CreditShortBySortingGetExecCust(date, userNo);
            DataSet dsReturn = ZIP.DecompressDS(bData);
            return dsReturn.Tables[0];
        }
        /// <summary>
        /// 获取适用执行的单
        /// </summary>
        /// <param name="dsCust">符合条件的公司</param>
        /// <param name="date">日期</param>
        public static DataTable GetExecBill(DataSet dsCust, DateTime date)
        {
            // The customer set must be a DataSet because it is compressed whole with
            // ZIP.CompressDS, so a table such as the one GetExecCust returns has to be placed in a
            // DataSet first.
            byte[] bData = Service.GetPluginService().CreditShortBySortingGetExecBill(ZIP.CompressDS(dsCust), date);
            DataSet dsReturn = ZIP.DecompressDS(bData);
            return dsReturn.Tables[0];
        }
        /// <summary>
        /// 获取冲突的单
        /// </summary>
        /// <param name="dsCust">符合条件的公司</param>
        /// <param name="date">日期</param>
        public static DataTable GetConflictBill(DataSet dsCust, DateTime date)
        {
            // Sends the same compressed customer DataSet and date as GetExecBill, but to the
            // conflict query, and returns its first table.
            byte[] bData = Service.GetPluginService().CreditShortBySortingGetConflictBill(ZIP.CompressDS(dsCust), date);
            DataSet dsReturn = ZIP.DecompressDS(bData);
            return dsReturn.Tables[0];
        }
        /// <summary>
        /// 执行执行
        /// </summary>
        /// <param name="dsCust">适用的公司</param>
        /// <param name="date">生成日期</param>
        public static void Exec(DataSet dsCust, DateTime date, string userNo)
        {
            // Returns nothing: the compressed customer set, the date and the user number are
            // handed over, and any failure shows only as an exception.
            Service.GetPluginService().CreditShortBySortingExec(ZIP.CompressDS(dsCust), date, userNo);
        }

        /// <summary>
        /// 代理应用冲减已生成合计额
        /// </summary>
        /// <param name="customer_id">代理商编号</param>
        public static decimal GetCreditShortBySortingExec(string customer_id)
        {
            // The total comes back as a decimal straight from the service, with no compression
            // step.
            return Service.GetPluginService().GetCreditShortBySortingExec(customer_id);
        }

        /// <summary>
        /// 取得待运费冲减的记录
        /// </summary>
        /// <param name="customer_id">代理商编号</param>
        /// <param name="date">日期</param>
        public static DataSet GetNotExecData(string customer_id, DateTime date)
        {
            byte[] bData = Service.GetPluginService().CreditShortBySortingGetNotExecData(customer_id, date);
            return ZIP.DecompressDS(bData);
        }
        /// <summary>
        /// 取得待运费冲减的记录
        /// </summary>
        /// <param name="customer_id">代理商编号</param>
        public static DataSet GetNotExecData(string customer_id)
        {
            // DateTime.Now is local time including the time of day. This overload therefore passes
            // the current moment, not midnight, to the same service method as the two-argument
            // overload.
            DateTime date = System.DateTime.Now;
            byte[] bData = Service.GetPluginService().CreditShortBySortingGetNotExecData(customer_id, date);
            return ZIP.DecompressDS(bData);
        }
        #endregion

        #region 批量修改状态
        /// <summary>
        /// 批量修改状态
        /// </summary>
        /// <param name="dsData">数据集</param>
        public static void BatchUpdateStatus(DataSet dsData)
        {
            byte[] data = ZIP.CompressDS(dsData);
            // The DataSet is compressed before the call, and nothing comes back to show how many
            // rows changed.
            Service.GetPluginService().CreditShortBySortingBatchUpdateStatus(data);
        }


        #endregion

    }
}
