/*
 * Static wrappers send every operation on credit-short plans to the object returned by
 * Service.GetPluginService(), and the class keeps no state between calls. Outgoing DataSets are
 * packed into byte arrays with ZIP.CompressDS, and byte replies are unpacked with
 * ZIP.DecompressDS. Methods typed as DataTable then return only the first table of the unpacked
 * set. Scalar replies (an int, bool, string or decimal) pass through unchanged. GetExecCust
 * returns a table, but GetExecBill, GetConflictBill and Exec take customers as a DataSet plus a
 * date, so a caller wraps the chosen rows in a DataSet before passing them on.
 */
using System;
using System.Data;
using RegentZip;
using Torvoza.Plugin.Agent.PluginService;

namespace Torvoza.Plugin.Agent
{
    /// <summary>
    /// 客户缺省方案
    /// </summary>
    public class CreditShort
    {
        #region 设置单据置为失效
        public static void SetCreditShortInvalid(string creditShortNo)
        {
            // Nothing is returned, so the caller gets no result from this call to check.
            Service.GetPluginService().CreditShortSetCreditShortInvalid(creditShortNo);
        }
        #endregion

        #region 查询所有
        public static DataTable SelectAll()
        {
            // Only Tables[0] of the reply is kept; a reply DataSet with no tables makes that
            // indexer throw an IndexOutOfRangeException.
            byte[] bData = Service.GetPluginService().CreditShortSelectAll();
            DataSet dsReturn = ZIP.DecompressDS(bData);
            return dsReturn.Tables[0];
        }

        public static DataTable SelectAllByRight(string userNo, bool editRight)
        {
            // Same shape as SelectAll, but userNo and the editRight flag are passed through for
            // the service to apply when choosing rows.
            byte[] bData = Service.GetPluginService().CreditShortSelectAllByRight(userNo, editRight);
            DataSet dsReturn = ZIP.DecompressDS(bData);
            return dsReturn.Tables[0];
        }
        #endregion

        #region 按ID查询
        public static DataSet SelectByID(string creditShortNo)
        {
            // Unlike the list queries, the whole unpacked DataSet is returned, so every table in
            // the reply reaches the caller.
            byte[] bData = Service.GetPluginService().CreditShortSelectByID(creditShortNo);
            return ZIP.DecompressDS(bData);
        }
        #endregion

        #region 按ID判断记录是否存在
        public static bool ExistsByID(string creditShortNo)
        {
            return Service.GetPluginService().CreditShortExistsByID(creditShortNo);
        }
        #endregion

        #region 按ID删除
        public static int DeleteByID(string creditShortNo, string userNo)
        {
            // The int from the service is returned untouched; its meaning is set by the service,
            // not here.
            return Service.GetPluginService().CreditShortDeleteByID(creditShortNo, userNo);
        }
        #endregion

        #region 保存
        public static string Save(DataSet ds, bool isModify, string creditShortNo, string userNo)
        {
            // The DataSet is compressed inline as the first argument, isModify and creditShortNo
            // go alongside it, and the string reply is returned as is.
            return Service.GetPluginService().CreditShortSave(ZIP.CompressDS(ds), isModify, creditShortNo, userNo);
        }
        #endregion

        #region 综合查询
        public static DataTable Find(DataSet dsFindCondition)
        {
            // Search conditions travel as a compressed DataSet, and only the first table of the
            // reply is returned.
            byte[] bData = Service.GetPluginService().CreditShortFind(ZIP.CompressDS(dsFindCondition));
            DataSet dsReturn = ZIP.DecompressDS(bData);
            return dsReturn.Tables[0];
        }
        #endregion

        #region 过账
        public static int Post(string creditShortNo, string userNo)
        {
            // Post and Cancel have the same form: the plan number and user go through unchanged,
            // and the service's int comes straight back.
            return Service.GetPluginService().CreditShortPost(creditShortNo, userNo);
        }
        #endregion

        #region 取消过账
        public static int Cancel(string creditShortNo, string userNo)
        {
            return Service.GetPluginService().CreditShortCancel(creditShortNo, userNo);
        }
        #endregion

        #region 打印——取得打印数据
        public static DataSet GetPrintDataByID(string creditShortNo)
        {
            // Print data keeps every table of the reply, as SelectByID does.
            byte[] bData = Service.GetPluginService().CreditShortGetPrintDataByID(creditShortNo);
            return ZIP.DecompressDS(bData);
        }
        #endregion

        /// <summary>
        /// 根据执行日期获取能够执行结算的客户
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static DataTable GetExecCust(DateTime date, string userNo)
        {
            // The date is sent exactly as given, time of day included; only the first table of the
            // reply is returned.
            byte[] bData = Service.GetPluginService().CreditShortGetExecCust(date, userNo);
            DataSet dsRtn = ZIP.DecompressDS(bData);

            return dsRtn.Tables[0];

        }


        public static DataTable GetExecBill(DataSet dsCust, DateTime date)
        {
            // The customer set is compressed before the call and sent with the date; no user
            // number is passed here, unlike GetExecCust and Exec.
            byte[] bCustData = ZIP.CompressDS(dsCust);
            byte[] bData = Service.GetPluginService().CreditShortGetExecBill(bCustData, date);
            DataSet dsRtn = ZIP.DecompressDS(bData);

            return dsRtn.Tables[0];
        }

        /// <summary>
        /// 获取已过账且执行日期早于选定日期的客户缺省方案
        /// </summary>
        /// <param name="dsCust"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public static DataTable GetConflictBill(DataSet dsCust, DateTime date)
        {
            // Same inputs as GetExecBill; only the service call differs, and again just the first
            // result table is kept.
            byte[] bCustData = ZIP.CompressDS(dsCust);
            byte[] bData = Service.GetPluginService().CreditShortGetConflictBill(bCustData, date);
            DataSet dsRtn = ZIP.DecompressDS(bData);

            return dsRtn.Tables[0];
        }

        /// <summary>
        /// 执行基本设定
        /// </summary>
        /// <param name="dsCust"></param>
        /// <param name="date"></param>
        /// <param name="userNo"></param>
        public static void Exec(DataSet dsCust, DateTime date, string userNo)
        {
            byte[] bCust = ZIP.CompressDS(dsCust);
            // Nothing comes back; compared with GetExecBill, only userNo is added to the customers
            // and date.
            Service.GetPluginService().CreditShortExec(bCust, date, userNo);
        }


        /// <summary>
        /// 获取客户的执行标志中的缺省天数
        /// </summary>
        /// <param name="customer_id"></param>
        /// <returns></returns>
        public static decimal GetCreditShortExec(string customer_id)
        {
            // The decimal from the service is returned without rounding or conversion.
            return Service.GetPluginService().GetCreditShortExec(customer_id);
        }

        /// <summary>
        /// 查询是否存在以此日期为生效日期的客户缺省方案
        /// </summary>
        /// <param name="customer_id"></param>
        /// <param name="date"></param>
        /// <details>
        /// creditShortNo为空时为新增，只有在修改客户缺省方案中使用。
        /// </details>
        /// <returns></returns>
        public static bool CheckTakeEffectDate(string customer_id, DateTime date, string creditShortNo)
        {
            // All three arguments go through unchanged, so how an empty creditShortNo is treated
            // is decided by the service.
            return Service.GetPluginService().CreditShortCheckTakeEffectDate(customer_id, date, creditShortNo);

        }

        /// <summary>
        /// 查询当前客户缺省方案是否存在为过账的数据
        /// </summary>
        /// <param name="customer_id"></param>
        /// <returns></returns>
        public static DataSet GetNotExecData(string customer_id, DateTime date)
        {
            // The whole unpacked DataSet for the given date is returned, not just its first table.
            byte[] data = Service.GetPluginService().CreditShortGetNotExecData(customer_id, date);
            return ZIP.DecompressDS(data);
        }
        /// <summary>
        /// 查询当前客户缺省方案是否存在为过账的数据
        /// </summary>
        /// <param name="customer_id"></param>
        /// <returns></returns>
        public static DataSet GetNotExecData(string customer_id)
        {
            // DateTime.Now supplies the local clock time with its time of day rather than
            // midnight, so this overload equals calling the two-argument form with the current
            // moment.
            DateTime date = DateTime.Now;
            byte[] data = Service.GetPluginService().CreditShortGetNotExecData(customer_id, date);
            return ZIP.DecompressDS(data);
        }
        /// <summary>
        /// 批量更新客户缺省方案状态
        /// </summary>
        /// <param name="dsData">客户缺省表、客户缺省方案状态的DataSet</param>
        public static void BatchUpdateStatus(DataSet dsData)
        {
            // The whole DataSet, with whatever tables it holds, is compressed into one byte array
            // and sent in a single call with no reply.
            byte[] data = ZIP.CompressDS(dsData);
            Service.GetPluginService().CreditShortBatchUpdateStatus(data);
        }
    }
}
