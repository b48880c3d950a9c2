// Stand-in for the plug-in web service (the product's business server, which can't be had here).
// Every web method answers from one in-memory DataSet, loaded at start from Seed.xml beside it,
// and from its own arguments; what a call changes stays in memory while the process runs.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using RegentZip;
using Torvoza.Eip;
using Torvoza.Plugin.Agent.PluginService;

namespace PluginServer
{
    /// <summary>
    /// 插件 Web 服务的替身
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    public class PluginService : WebService
    {
        #region 共用
        private static DataSet store;
        private static int billCount;

        private static DataTable T(string name)
        {
            if (store == null)
            {
                store = new DataSet();
                store.ReadXml(HttpRuntime.AppDomainAppPath + "Seed.xml", XmlReadMode.ReadSchema);
            }
            return store.Tables[name];
        }

        /// <summary>
        /// 一个值的列表：只取该值相等的行（空值也不放宽）
        /// </summary>
        private static List<string> Is(string value)
        {
            return new List<string> { value ?? "" };
        }

        /// <summary>
        /// 表中各列等于给定值的行；参数为列、值成对；值为 null 或空时不限，为列表时取值在列表中的行
        /// </summary>
        private static List<DataRow> Rows(string table, params object[] pairs)
        {
            List<DataRow> rows = new List<DataRow>();
            foreach (DataRow row in T(table).Rows)
            {
                bool keep = true;
                for (int i = 0; i < pairs.Length; i += 2)
                {
                    string text = Convert.ToString(row[(string)pairs[i]]);
                    List<string> list = pairs[i + 1] as List<string>;
                    string value = pairs[i + 1] as string;
                    keep &= list != null ? list.Contains(text) : string.IsNullOrEmpty(value) || text == value;
                }
                if (keep)
                {
                    rows.Add(row);
                }
            }
            return rows;
        }

        /// <summary>
        /// 符合查询条件数据集的行：条件字段是表的列时按其值过滤，其他字段是服务器规则，此处不用
        /// </summary>
        private static List<DataRow> Match(string table, DataSet filter)
        {
            List<object> pairs = new List<object>();
            if (filter != null)
            {
                foreach (DataRow f in filter.Tables[0].Rows)
                {
                    if (T(table).Columns.Contains((string)f["Field"]))
                    {
                        pairs.Add((string)f["Field"]);
                        pairs.Add(f["Value"] as string);
                    }
                }
            }
            return Rows(table, pairs.ToArray());
        }

        private static List<DataRow> Match(string table, byte[] filter)
        {
            return Match(table, ZIP.DecompressDS(filter));
        }

        /// <summary>
        /// 数据集中含该列的表的各行之值；数据集为 null 时返回 null（不限）
        /// </summary>
        private static List<string> Keys(byte[] data, string column)
        {
            return Keys(ZIP.DecompressDS(data), column);
        }

        private static List<string> Keys(DataSet ds, string column)
        {
            if (ds == null)
            {
                return null;
            }
            return ds.Tables.Cast<DataTable>().Where(t => t.Columns.Contains(column))
                .SelectMany(t => t.Rows.Cast<DataRow>()).Select(r => Convert.ToString(r[column])).ToList();
        }

        private static List<string> Column(IEnumerable<DataRow> rows, string column)
        {
            return rows.Select(r => Convert.ToString(r[column])).Distinct().ToList();
        }

        private static DataTable Copy(string table, IEnumerable<DataRow> rows)
        {
            DataTable t = T(table).Clone();
            foreach (DataRow row in rows)
            {
                t.ImportRow(row);
            }
            return t;
        }

        private static DataSet Set(params DataTable[] tables)
        {
            DataSet ds = new DataSet();
            ds.Tables.AddRange(tables);
            return ds;
        }

        private static byte[] Pack(params DataTable[] tables)
        {
            return ZIP.CompressDS(Set(tables));
        }

        /// <summary>
        /// 按列名把行追加到同名的库表；key 不为 null 时该列置为 no
        /// </summary>
        private static void Add(string table, DataTable rows, string key, string no)
        {
            DataTable t = T(table);
            foreach (DataRow row in rows.Rows)
            {
                DataRow n = t.NewRow();
                foreach (DataColumn c in t.Columns)
                {
                    if (rows.Columns.Contains(c.ColumnName))
                    {
                        n[c] = row[c.ColumnName];
                    }
                }
                if (key != null)
                {
                    n[key] = no;
                }
                t.Rows.Add(n);
            }
        }

        private static void Remove(string table, IEnumerable<DataRow> rows)
        {
            foreach (DataRow row in rows.ToList())
            {
                T(table).Rows.Remove(row);
            }
        }

        /// <summary>
        /// 保存单据：第一张表为表头，其余同名表为明细；修改未存的单或新增已占用的单号时返回 FAIL
        /// </summary>
        private static string SaveBill(DataSet ds, bool isModify, string no, string table, string key, params string[] details)
        {
            if (string.IsNullOrEmpty(no))
            {
                no = Convert.ToString(ds.Tables[0].Rows[0][key]);
            }
            if (isModify != Rows(table, key, Is(no)).Any())
            {
                return "FAIL";
            }
            foreach (string name in details.Concat(new[] { table }))
            {
                Remove(name, Rows(name, key, Is(no)));
            }
            Add(table, ds.Tables[0], key, no);
            foreach (DataTable t in ds.Tables.Cast<DataTable>().Skip(1).Where(t => details.Contains(t.TableName)))
            {
                Add(t.TableName, t, key, no);
            }
            return no;
        }

        /// <summary>
        /// 把单据的标志列由 from 改为 to；找不到或状态不对时返回 0
        /// </summary>
        private static int SetFlag(string table, string key, string no, string column, int from, int to)
        {
            List<DataRow> rows = Rows(table, key, Is(no), column, from.ToString());
            foreach (DataRow row in rows)
            {
                row[column] = to;
            }
            return rows.Count > 0 ? 1 : 0;
        }

        /// <summary>
        /// 删除未过账的单据
        /// </summary>
        private static int DeleteBill(string table, string key, string no)
        {
            List<DataRow> rows = Rows(table, key, Is(no), "Posted", "0");
            Remove(table, rows);
            return rows.Count > 0 ? 1 : 0;
        }

        /// <summary>
        /// 按各行的键更新库中已有单据的其他列
        /// </summary>
        private static void UpdateByKey(string table, string key, DataSet ds)
        {
            foreach (DataRow row in ds.Tables.Cast<DataTable>().Where(t => t.Columns.Contains(key)).SelectMany(t => t.Rows.Cast<DataRow>()))
            {
                foreach (DataRow stored in Rows(table, key, Is(Convert.ToString(row[key]))))
                {
                    foreach (DataColumn c in row.Table.Columns)
                    {
                        if (c.ColumnName != key && T(table).Columns.Contains(c.ColumnName))
                        {
                            stored[c.ColumnName] = row[c];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 新单号：前缀加四位顺序号，每次取下一个库中未用的号
        /// </summary>
        private static string NewNo(string prefix, string table, string key)
        {
            string no;
            do
            {
                no = prefix + (++billCount).ToString("0000");
            }
            while (Rows(table, key, Is(no)).Any());
            return no;
        }

        private static List<DataRow> Until(IEnumerable<DataRow> rows, string column, DateTime date)
        {
            return rows.Where(r => (DateTime)r[column] <= date).ToList();
        }
        #endregion

        #region 缺省方案与代理应用冲减单共用
        /// <summary>
        /// 已过账、未作废、未执行且执行日期不晚于该日的单
        /// </summary>
        private static List<DataRow> Due(string table, List<string> customers, DateTime date)
        {
            return Until(Rows(table, "Customer_ID", customers, "Posted", "1", "Invalid", "0", "Executed", "0"), "TakeEffectDate", date);
        }

        private static byte[] ExecCust(string table, DateTime date)
        {
            return Pack(Copy("Customer", Rows("Customer", "Customer_ID", Column(Due(table, null, date), "Customer_ID"))));
        }

        private static byte[] ExecBill(string table, byte[] dsCust, DateTime date)
        {
            return Pack(Copy(table, Due(table, Keys(dsCust, "Customer_ID"), date)));
        }

        /// <summary>
        /// 已过账且执行日期早于选定日期的单
        /// </summary>
        private static byte[] ConflictBill(string table, byte[] dsCust, DateTime date)
        {
            return Pack(Copy(table, Rows(table, "Customer_ID", Keys(dsCust, "Customer_ID"), "Posted", "1").Where(r => (DateTime)r["TakeEffectDate"] < date)));
        }

        private static void Exec(string table, byte[] dsCust, DateTime date)
        {
            foreach (DataRow row in Due(table, Keys(dsCust, "Customer_ID"), date))
            {
                row["Executed"] = 1;
            }
        }

        private static bool CheckTakeEffectDate(string table, string key, string customer_id, DateTime date, string no)
        {
            return Rows(table, "Customer_ID", Is(customer_id)).Any(r => (DateTime)r["TakeEffectDate"] == date && Convert.ToString(r[key]) != (no ?? ""));
        }

        private static byte[] NotExecData(string table, string customer_id, DateTime date)
        {
            return Pack(Copy(table, Until(Rows(table, "Customer_ID", Is(customer_id), "Executed", "0"), "TakeEffectDate", date)));
        }

        private static byte[] PrintData(string table, string key, string no)
        {
            List<DataRow> rows = Rows(table, key, Is(no));
            return Pack(Copy(table, rows), Copy("Customer", Rows("Customer", "Customer_ID", Column(rows, "Customer_ID"))));
        }

        /// <summary>
        /// editRight 为真时只取该用户建立的单
        /// </summary>
        private static byte[] SelectAllByRight(string table, string userNo, bool editRight)
        {
            return Pack(Copy(table, Rows(table, "UserNo", editRight ? Is(userNo) : null)));
        }
        #endregion

        #region 单据查找
        [WebMethod]
        public byte[] SortingSearchContainsChannel(byte[] dsFindCondition)
        {
            DataTable t = Copy("Sorting", Match("Sorting", dsFindCondition));
            t.Columns.Add("ChannelID", typeof(string));
            foreach (DataRow row in t.Rows)
            {
                row["ChannelID"] = Rows("Warehouse", "Warehouse_No", Is(Convert.ToString(row["Warehouse_No"]))).Select(w => w["ChannelID"]).FirstOrDefault();
            }
            return Pack(t);
        }
        #endregion

        #region 客户缺省方案
        [WebMethod]
        public void CreditShortSetCreditShortInvalid(string creditShortNo)
        {
            SetFlag("CreditShort", "CreditShortNo", creditShortNo, "Invalid", 0, 1);
        }

        [WebMethod]
        public byte[] CreditShortSelectAll()
        {
            return Pack(Copy("CreditShort", Rows("CreditShort")));
        }

        [WebMethod]
        public byte[] CreditShortSelectAllByRight(string userNo, bool editRight)
        {
            return SelectAllByRight("CreditShort", userNo, editRight);
        }

        [WebMethod]
        public byte[] CreditShortSelectByID(string creditShortNo)
        {
            return Pack(Copy("CreditShort", Rows("CreditShort", "CreditShortNo", Is(creditShortNo))));
        }

        [WebMethod]
        public bool CreditShortExistsByID(string creditShortNo)
        {
            return Rows("CreditShort", "CreditShortNo", Is(creditShortNo)).Any();
        }

        [WebMethod]
        public int CreditShortDeleteByID(string creditShortNo, string userNo)
        {
            return DeleteBill("CreditShort", "CreditShortNo", creditShortNo);
        }

        [WebMethod]
        public string CreditShortSave(byte[] ds, bool isModify, string creditShortNo, string userNo)
        {
            return SaveBill(ZIP.DecompressDS(ds), isModify, creditShortNo, "CreditShort", "CreditShortNo");
        }

        [WebMethod]
        public byte[] CreditShortFind(byte[] dsFindCondition)
        {
            return Pack(Copy("CreditShort", Match("CreditShort", dsFindCondition)));
        }

        [WebMethod]
        public int CreditShortPost(string creditShortNo, string userNo)
        {
            return SetFlag("CreditShort", "CreditShortNo", creditShortNo, "Posted", 0, 1);
        }

        [WebMethod]
        public int CreditShortCancel(string creditShortNo, string userNo)
        {
            return SetFlag("CreditShort", "CreditShortNo", creditShortNo, "Posted", 1, 0);
        }

        [WebMethod]
        public byte[] CreditShortGetPrintDataByID(string creditShortNo)
        {
            return PrintData("CreditShort", "CreditShortNo", creditShortNo);
        }

        [WebMethod]
        public byte[] CreditShortGetExecCust(DateTime date, string userNo)
        {
            return ExecCust("CreditShort", date);
        }

        [WebMethod]
        public byte[] CreditShortGetExecBill(byte[] dsCust, DateTime date)
        {
            return ExecBill("CreditShort", dsCust, date);
        }

        [WebMethod]
        public byte[] CreditShortGetConflictBill(byte[] dsCust, DateTime date)
        {
            return ConflictBill("CreditShort", dsCust, date);
        }

        [WebMethod]
        public void CreditShortExec(byte[] dsCust, DateTime date, string userNo)
        {
            Exec("CreditShort", dsCust, date);
        }

        /// <summary>
        /// 客户最近执行的方案的缺省天数
        /// </summary>
        [WebMethod]
        public decimal GetCreditShortExec(string customer_id)
        {
            return Rows("CreditShort", "Customer_ID", Is(customer_id), "Executed", "1")
                .OrderBy(r => (DateTime)r["TakeEffectDate"]).Select(r => (decimal)r["Days"]).LastOrDefault();
        }

        [WebMethod]
        public bool CreditShortCheckTakeEffectDate(string customer_id, DateTime date, string creditShortNo)
        {
            return CheckTakeEffectDate("CreditShort", "CreditShortNo", customer_id, date, creditShortNo);
        }

        [WebMethod]
        public byte[] CreditShortGetNotExecData(string customer_id, DateTime date)
        {
            return NotExecData("CreditShort", customer_id, date);
        }

        [WebMethod]
        public void CreditShortBatchUpdateStatus(byte[] dsData)
        {
            UpdateByKey("CreditShort", "CreditShortNo", ZIP.DecompressDS(dsData));
        }
        #endregion

        #region 代理应用冲减单
        [WebMethod]
        public bool CreditShortBySortingCheckTakeEffectDate(string customer_id, DateTime date, string creditShortNo)
        {
            return CheckTakeEffectDate("CreditShortBySorting", "CreditShortBySortingNo", customer_id, date, creditShortNo);
        }

        [WebMethod]
        public void CreditShortBySortingSetCreditShortBySortingInvalid(string creditShortNo)
        {
            SetFlag("CreditShortBySorting", "CreditShortBySortingNo", creditShortNo, "Invalid", 0, 1);
        }

        [WebMethod]
        public byte[] CreditShortBySortingSelectAll()
        {
            return Pack(Copy("CreditShortBySorting", Rows("CreditShortBySorting")));
        }

        [WebMethod]
        public byte[] CreditShortBySortingSelectAllByRight(string userNo, bool editRight)
        {
            return SelectAllByRight("CreditShortBySorting", userNo, editRight);
        }

        [WebMethod]
        public byte[] CreditShortBySortingSelectByID(string creditShortBySortingNo)
        {
            return Pack(Copy("CreditShortBySorting", Rows("CreditShortBySorting", "CreditShortBySortingNo", Is(creditShortBySortingNo))));
        }

        [WebMethod]
        public bool CreditShortBySortingExistsByID(string creditShortBySortingNo)
        {
            return Rows("CreditShortBySorting", "CreditShortBySortingNo", Is(creditShortBySortingNo)).Any();
        }

        [WebMethod]
        public int CreditShortBySortingDeleteByID(string creditShortBySortingNo, string userNo)
        {
            return DeleteBill("CreditShortBySorting", "CreditShortBySortingNo", creditShortBySortingNo);
        }

        [WebMethod]
        public string CreditShortBySortingSave(byte[] ds, bool isModify, string creditShortBySortingNo, string userNo)
        {
            return SaveBill(ZIP.DecompressDS(ds), isModify, creditShortBySortingNo, "CreditShortBySorting", "CreditShortBySortingNo");
        }

        [WebMethod]
        public byte[] CreditShortBySortingFind(byte[] dsFindCondition)
        {
            return Pack(Copy("CreditShortBySorting", Match("CreditShortBySorting", dsFindCondition)));
        }

        [WebMethod]
        public int CreditShortBySortingPost(string creditShortBySortingNo, string userNo)
        {
            return SetFlag("CreditShortBySorting", "CreditShortBySortingNo", creditShortBySortingNo, "Posted", 0, 1);
        }

        [WebMethod]
        public int CreditShortBySortingCancel(string creditShortBySortingNo, string userNo)
        {
            return SetFlag("CreditShortBySorting", "CreditShortBySortingNo", creditShortBySortingNo, "Posted", 1, 0);
        }

        [WebMethod]
        public byte[] CreditShortBySortingGetPrintDataByID(string creditShortBySortingNo)
        {
            return PrintData("CreditShortBySorting", "CreditShortBySortingNo", creditShortBySortingNo);
        }

        [WebMethod]
        public byte[] CreditShortBySortingGetExecCust(DateTime date, string userNo)
        {
            return ExecCust("CreditShortBySorting", date);
        }

        [WebMethod]
        public byte[] CreditShortBySortingGetExecBill(byte[] dsCust, DateTime date)
        {
            return ExecBill("CreditShortBySorting", dsCust, date);
        }

        [WebMethod]
        public byte[] CreditShortBySortingGetConflictBill(byte[] dsCust, DateTime date)
        {
            return ConflictBill("CreditShortBySorting", dsCust, date);
        }

        [WebMethod]
        public void CreditShortBySortingExec(byte[] dsCust, DateTime date, string userNo)
        {
            Exec("CreditShortBySorting", dsCust, date);
        }

        /// <summary>
        /// 代理商已执行冲减单的合计额
        /// </summary>
        [WebMethod]
        public decimal GetCreditShortBySortingExec(string customer_id)
        {
            return Rows("CreditShortBySorting", "Customer_ID", Is(customer_id), "Executed", "1").Sum(r => (decimal)r["Amount"]);
        }

        [WebMethod]
        public byte[] CreditShortBySortingGetNotExecData(string customer_id, DateTime date)
        {
            return NotExecData("CreditShortBySorting", customer_id, date);
        }

        [WebMethod]
        public void CreditShortBySortingBatchUpdateStatus(byte[] dsData)
        {
            UpdateByKey("CreditShortBySorting", "CreditShortBySortingNo", ZIP.DecompressDS(dsData));
        }
        #endregion

        #region 代理商应用
        /// <summary>
        /// 截至结束日期的账目，不含排除的订单；countOffset 时另附已过账的冲减单
        /// </summary>
        private static byte[] CreditData(string customer_ID, DateTime endDate, string excludeSortingID, bool countOffset)
        {
            DataTable account = Copy("CustomerAccount", Until(Rows("CustomerAccount", "Customer_ID", Is(customer_ID)), "BillDate", endDate)
                .Where(r => string.IsNullOrEmpty(excludeSortingID) || Convert.ToString(r["SortingID"]) != excludeSortingID));
            if (!countOffset)
            {
                return Pack(account);
            }
            return Pack(account, Copy("CreditShortBySorting", Until(Rows("CreditShortBySorting", "Customer_ID", Is(customer_ID), "Posted", "1"), "TakeEffectDate", endDate)));
        }

        [WebMethod]
        public byte[] CustomerAccountGetCreditData(string customer_ID, DateTime endDate, string excludeSortingID)
        {
            return CreditData(customer_ID, endDate, excludeSortingID, false);
        }

        [WebMethod]
        public byte[] CustomerAccountGetCreditDataEx(string customer_ID, DateTime endDate, string excludeSortingID, bool isCalcSortingCreditShort)
        {
            return CreditData(customer_ID, endDate, excludeSortingID, isCalcSortingCreditShort);
        }

        [WebMethod]
        public decimal CustomerAccountGetCreditBalance(string customer_id, DateTime date)
        {
            return Until(Rows("CustomerAccount", "Customer_ID", Is(customer_id)), "BillDate", date).Sum(r => (decimal)r["Amount"]);
        }
        #endregion

        #region VIP代理商
        [WebMethod]
        public byte[] CustomerVipFind(byte[] dsCondition)
        {
            return Pack(Copy("CustomerVip", Match("CustomerVip", dsCondition)));
        }

        [WebMethod]
        public byte[] CustomerVipSelectByID(string vip)
        {
            return Pack(Copy("CustomerVip", Rows("CustomerVip", "VipId", Is(vip))));
        }

        /// <summary>
        /// autoNo 时由服务器给号：V 加四位顺序号
        /// </summary>
        [WebMethod]
        public string CustomerVipSave(byte[] ds, bool isModify, string vip, bool autoNo, string userNo)
        {
            if (autoNo && !isModify)
            {
                vip = "V" + (T("CustomerVip").Rows.Count + 1).ToString("0000");
            }
            return SaveBill(ZIP.DecompressDS(ds), isModify, vip, "CustomerVip", "VipId");
        }

        [WebMethod]
        public void CustomerVipImportVip(byte[] dsVip)
        {
            T("CustomerVip").Clear();
            Add("CustomerVip", ZIP.DecompressDS(dsVip).Tables[0], null, null);
        }

        [WebMethod]
        public void CustomerVipImportNewVip(byte[] dsVip)
        {
            DataTable vips = ZIP.DecompressDS(dsVip).Tables[0];
            List<string> stored = Column(Rows("CustomerVip"), "VipId");
            foreach (DataRow row in vips.Rows.Cast<DataRow>().Where(r => stored.Contains(Convert.ToString(r["VipId"]))).ToList())
            {
                vips.Rows.Remove(row);
            }
            Add("CustomerVip", vips, null, null);
        }
        #endregion

        #region 发货、退款、预约入库
        [WebMethod]
        public byte[] DeliveryFind(byte[] dsFilter)
        {
            return Pack(Copy("Delivery", Match("Delivery", dsFilter)));
        }

        [WebMethod]
        public byte[] SelectTableDataByID(string tableName, string columnNames, string idFieldName, string idValue)
        {
            DataTable t = Copy(tableName, Rows(tableName, idFieldName, Is(idValue)));
            if (string.IsNullOrEmpty(columnNames))
            {
                return Pack(t);
            }
            return Pack(t.DefaultView.ToTable(tableName, false, columnNames.Split(',').Select(c => c.Trim()).ToArray()));
        }

        [WebMethod]
        public byte[] PuReturnFind(byte[] dsFilter)
        {
            return Pack(Copy("PuReturn", Match("PuReturn", dsFilter)));
        }

        /// <summary>
        /// 已过账的退款：该客户及同一结算客户的各客户
        /// </summary>
        [WebMethod]
        public byte[] PuReturnGetPuReturnList(string customer_id, string puReturnID)
        {
            List<string> account = Column(Rows("Customer", "Customer_ID", Is(customer_id)), "AccountCustomer_ID");
            List<string> customers = Column(Rows("Customer", "AccountCustomer_ID", account), "Customer_ID");
            customers.Add(customer_id);
            return Pack(Copy("PuReturn", Rows("PuReturn", "Customer_ID", customers, "Posted", "1", "PuReturnID", puReturnID)));
        }

        [WebMethod]
        public byte[] RenoticeFind(byte[] dsFilter)
        {
            return Pack(Copy("Renotice", Match("Renotice", dsFilter)));
        }

        /// <summary>
        /// 仓库已过账、标志为 0 的预约入库单
        /// </summary>
        [WebMethod]
        public byte[] RenoticeGetRenoticeList(string warehouse_no, string renoticeID)
        {
            return Pack(Copy("Renotice", Rows("Renotice", "Warehouse_No", Is(warehouse_no), "Posted", "1", "Flag", "0", "RenoticeID", renoticeID)));
        }
        #endregion

        #region 积分
        [WebMethod]
        public DataSet IntegralAmountGetIntegralAmount(string customer_id)
        {
            return Set(Copy("IntegralAmount", Rows("IntegralAmount", "Customer_ID", Is(customer_id))));
        }

        [WebMethod]
        public DataSet IntegralAmountSelectAll()
        {
            return Set(Copy("IntegralAmount", Rows("IntegralAmount")));
        }

        /// <summary>
        /// 按客户替换积分行
        /// </summary>
        [WebMethod]
        public void IntegralAmountSave(DataSet dsData)
        {
            DataTable rows = dsData.Tables[0];
            Remove("IntegralAmount", Rows("IntegralAmount", "Customer_ID", Column(rows.Rows.Cast<DataRow>(), "Customer_ID")));
            Add("IntegralAmount", rows, null, null);
        }
        #endregion

        #region 报表
        /// <summary>
        /// 模块即库中的表；未知模块时 hr 为 -1
        /// </summary>
        private static DataTable Module(string module, ref int hr, ref string errDesc)
        {
            DataTable t = module == null ? null : T(module);
            hr = t == null ? -1 : 0;
            errDesc = t == null ? "Unknown module: " + module : "";
            return t;
        }

        [WebMethod]
        public DataSet GetModuleBaseDataSet(string module, string locale, string operatorNo, bool onlySchema, bool right, ref int hr, ref string errDesc)
        {
            DataTable t = Module(module, ref hr, ref errDesc);
            return t == null ? null : Set(onlySchema ? t.Clone() : t.Copy());
        }

        /// <summary>
        /// 模块中符合条件数据集及附加条件（DataTable 表达式）的行
        /// </summary>
        [WebMethod]
        public byte[] GetReportData(string locale, string module, string operatorNo, bool onlySchema, byte[] filter, bool right, string extWhere)
        {
            if (T(module) == null)
            {
                return null;
            }
            DataTable t = Copy(module, onlySchema ? new List<DataRow>() : Match(module, filter));
            return Pack(string.IsNullOrEmpty(extWhere) ? t : Copy(module, t.Select(extWhere)));
        }

        /// <summary>
        /// 模块的查询条件数据集：每列一个空条件
        /// </summary>
        [WebMethod]
        public DataSet GetFilterDataSet(string locale, string module, ref int hr, ref string errDesc)
        {
            DataTable t = Module(module, ref hr, ref errDesc);
            if (t == null)
            {
                return null;
            }
            DataSet filter = BusinessCommon.GetFilterDataSet();
            foreach (DataColumn c in t.Columns)
            {
                BusinessCommon.AddFilter(c.ColumnName, null, filter.Tables[0]);
            }
            return filter;
        }

        /// <summary>
        /// 以第一列的值替换该用户该模块的导出项
        /// </summary>
        [WebMethod]
        public void SaveExportItem(string module, string operatorNo, DataSet dataSet, ref int hr, ref string errDesc)
        {
            Remove("ExportItem", Rows("ExportItem", "Module", Is(module), "UserNo", Is(operatorNo)));
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                T("ExportItem").Rows.Add(module, operatorNo, Convert.ToString(row[0]));
            }
            hr = 0;
            errDesc = "";
        }

        private static DataTable ExportItems(string module, string userNo)
        {
            return Copy("ExportItem", Rows("ExportItem", "Module", Is(module), "UserNo", Is(userNo)));
        }

        [WebMethod]
        public DataSet GetExportItemDataSet(string locale, string module, string operatorNo, bool onlySchema, bool right, ref int hr, ref string errDesc)
        {
            hr = 0;
            errDesc = "";
            return Set(onlySchema ? T("ExportItem").Clone() : ExportItems(module, operatorNo));
        }

        [WebMethod]
        public DataSet GetSizeOfGoods(string goodsID, ref int hr, ref string errDesc)
        {
            hr = 0;
            errDesc = "";
            return Set(Copy("GoodsSize", Rows("GoodsSize", "Goods_No", Is(goodsID))));
        }

        /// <summary>
        /// goodsTable 中各货品的尺码，不重复
        /// </summary>
        [WebMethod]
        public DataSet GetSizeList(string goodsTable, ref int sizeCount, ref int hr, ref string errDesc)
        {
            if (Module(goodsTable, ref hr, ref errDesc) == null)
            {
                return null;
            }
            DataTable sizes = Copy("GoodsSize", Rows("GoodsSize", "Goods_No", Column(Rows(goodsTable), "Goods_No"))).DefaultView.ToTable(true, "Size");
            sizeCount = sizes.Rows.Count;
            return Set(sizes);
        }

        [WebMethod]
        public bool AllowToExcel(string userID)
        {
            return Rows("Users", "UserNo", Is(userID), "AllowToExcel", "1").Any();
        }

        [WebMethod]
        public bool IsHasRight(string userNo, string moduleID, RightType rightType)
        {
            return Rows("Rights", "UserNo", Is(userNo), "ModuleID", Is(moduleID), "RightType", Is(rightType.ToString())).Any();
        }

        [WebMethod]
        public DataTable ReportGetSavedOutItem(string userNo, string moduleName)
        {
            return ExportItems(moduleName, userNo);
        }

        [WebMethod]
        public DataSet GetRptData(string moduleName, DataSet dsConditon, string userNo)
        {
            return T(moduleName) == null ? null : Set(Copy(moduleName, Match(moduleName, dsConditon)));
        }
        #endregion

        #region 智能分货
        [WebMethod]
        public byte[] SmartSortingFindOrders(byte[] bConditionData)
        {
            return Pack(Copy("Sorting", Match("Sorting", bConditionData)));
        }

        /// <summary>
        /// 客户（含信用额度）及其订单；orders 不为 null 时只取这些订单，withLines 时附订单明细
        /// </summary>
        private static byte[] CreditInformation(List<string> customers, List<string> orders, bool withLines)
        {
            List<DataRow> sortings = Rows("Sorting", "Customer_ID", customers, "SortingID", orders);
            DataTable customer = Copy("Customer", Rows("Customer", "Customer_ID", customers));
            if (!withLines)
            {
                return Pack(customer, Copy("Sorting", sortings));
            }
            return Pack(customer, Copy("Sorting", sortings), Copy("SortingDetail", Rows("SortingDetail", "SortingID", Column(sortings, "SortingID"))));
        }

        private static List<string> CustomersOf(List<string> orders)
        {
            return Column(Rows("Sorting", "SortingID", orders), "Customer_ID");
        }

        [WebMethod]
        public byte[] SmartSortingGetCreditInformationByBatch(byte[] bCustomerData)
        {
            List<string> orders = Keys(bCustomerData, "SortingID");
            return CreditInformation(CustomersOf(orders), orders, false);
        }

        [WebMethod]
        public byte[] SmartSortingGetCreditInformation(string customer_id)
        {
            return CreditInformation(Is(customer_id), null, false);
        }

        [WebMethod]
        public byte[] SmartSortingGetCreditInformationForCustomerHorizontal(string customer_id)
        {
            return CreditInformation(Is(customer_id), null, true);
        }

        [WebMethod]
        public byte[] SmartSortingGetCreditInformationForMultipleCustomer(byte[] bCustomerData)
        {
            return CreditInformation(Keys(bCustomerData, "Customer_ID"), null, true);
        }

        [WebMethod]
        public byte[] SmartSortingGetCreditInformationForMultipleOrders(byte[] bOrdersData)
        {
            List<string> orders = Keys(bOrdersData, "SortingID");
            return CreditInformation(CustomersOf(orders), orders, true);
        }

        /// <summary>
        /// 订单明细与库存；goods 为 dsInformation 中的货品（null 不限），warehouses 为 null 时不限仓库
        /// </summary>
        private static byte[] GoodsInformation(List<string> orders, List<string> goods, List<string> warehouses, params object[] keys)
        {
            List<object> lineKeys = new List<object> { "SortingID", orders, "Goods_No", goods };
            lineKeys.AddRange(keys);
            List<object> stockKeys = new List<object> { "Warehouse_No", warehouses, "Goods_No", goods };
            stockKeys.AddRange(keys);
            return Pack(Copy("SortingDetail", Rows("SortingDetail", lineKeys.ToArray())), Copy("Stock", Rows("Stock", stockKeys.ToArray())));
        }

        [WebMethod]
        public byte[] SmartSortingGetGoodsInformationForCustomer(byte[] bInformationData, string orderId, string warehouse_no, string customer_id, string goods_No, string colorId, string goodsLong)
        {
            List<string> orders = Column(Rows("Sorting", "SortingID", orderId, "Customer_ID", customer_id), "SortingID");
            return GoodsInformation(orders, Keys(bInformationData, "Goods_No"), Is(warehouse_no), "Goods_No", goods_No, "ColorID", colorId, "Long", goodsLong);
        }

        [WebMethod]
        public byte[] SmartSortingGetGoodsInformationBatchForCustomer(string warehouse_no, byte[] bInformationData, byte[] bAnalyzeData)
        {
            return GoodsInformation(Keys(bAnalyzeData, "SortingID"), Keys(bInformationData, "Goods_No"), Is(warehouse_no), "Goods_No", Keys(bAnalyzeData, "Goods_No"));
        }

        [WebMethod]
        public byte[] SmartSortingGetGoodsInformationForCustomerHorizontal(byte[] bInformationData, byte[] bCustomerData, string goods_No, string colorId, string goodsLong, string size)
        {
            List<string> orders = Column(Rows("Sorting", "Customer_ID", Keys(bCustomerData, "Customer_ID")), "SortingID");
            return GoodsInformation(orders, Keys(bInformationData, "Goods_No"), null, "Goods_No", goods_No, "ColorID", colorId, "Long", goodsLong, "Size", size);
        }

        [WebMethod]
        public byte[] SmartSortingGetGoodsInformationBatchForCustomerHorizontal(byte[] bInformationData, byte[] bDsOrder, byte[] bAnalyzeData)
        {
            List<string> orders = Keys(bDsOrder, "SortingID");
            return GoodsInformation(orders, Keys(bInformationData, "Goods_No"), Column(Rows("Sorting", "SortingID", orders), "Warehouse_No"), "Goods_No", Keys(bAnalyzeData, "Goods_No"));
        }

        [WebMethod]
        public byte[] SmartSortingSelectSortingData(byte[] bOrdersData, byte[] bGoodsData)
        {
            return Pack(Copy("SortingDetail", Rows("SortingDetail", "SortingID", Keys(bOrdersData, "SortingID"), "Goods_No", Keys(bGoodsData, "Goods_No"))));
        }

        /// <summary>
        /// 只取该仓库的订单
        /// </summary>
        [WebMethod]
        public byte[] SmartSortingSelectSortingDataForCustomerHorizontal(string warehouse_no, byte[] bOrdersData, byte[] bGoodsData)
        {
            List<string> orders = Column(Rows("Sorting", "Warehouse_No", Is(warehouse_no), "SortingID", Keys(bOrdersData, "SortingID")), "SortingID");
            return Pack(Copy("SortingDetail", Rows("SortingDetail", "SortingID", orders, "Goods_No", Keys(bGoodsData, "Goods_No"))));
        }

        /// <summary>
        /// 新分货单：表头取仓库、日期等参数，客户取自 customers 的第一行，明细为 lines 的行
        /// </summary>
        private static string SaveSorting(string warehouse_no, DateTime sortingDate, DataSet customers, DataSet lines, string userNo, string manual_id, string remark)
        {
            string no = NewNo("SO", "Sorting", "SortingID");
            object customer = Keys(customers, "Customer_ID")?.FirstOrDefault();
            T("Sorting").Rows.Add(no, customer, warehouse_no, sortingDate, manual_id, remark, userNo);
            if (lines != null)
            {
                Add("SortingDetail", lines.Tables[0], "SortingID", no);
            }
            return no;
        }

        [WebMethod]
        public string SmartSortingSave(string warehouse_no, DateTime sortingDate, byte[] bData, string userNo, string manual_id, string remark)
        {
            DataSet lines = ZIP.DecompressDS(bData);
            return SaveSorting(warehouse_no, sortingDate, lines, lines, userNo, manual_id, remark);
        }

        [WebMethod]
        public string SmartSortingSaveForCustomerHorizontal(string warehouse_no, DateTime sortingDate, byte[] bOrdersData, byte[] bGoodsData, string userNo, string manual_id, string remark)
        {
            return SaveSorting(warehouse_no, sortingDate, ZIP.DecompressDS(bOrdersData), ZIP.DecompressDS(bGoodsData), userNo, manual_id, remark);
        }

        [WebMethod]
        public byte[] SmartSortingSelectSmartSortingList(string userNo)
        {
            return Pack(Copy("SmartSorting", Rows("SmartSorting", "UserNo", Is(userNo))));
        }

        [WebMethod]
        public byte[] SmartSortingSelectSmartSortingByID(string smartSortingID)
        {
            return Pack(Copy("SmartSorting", Rows("SmartSorting", "SmartSortingID", Is(smartSortingID))),
                Copy("SmartSortingDetail", Rows("SmartSortingDetail", "SmartSortingID", Is(smartSortingID))));
        }

        [WebMethod]
        public void SmartSortingDeleteByID(string smartSortingID)
        {
            Remove("SmartSorting", Rows("SmartSorting", "SmartSortingID", Is(smartSortingID)));
            Remove("SmartSortingDetail", Rows("SmartSortingDetail", "SmartSortingID", Is(smartSortingID)));
        }

        [WebMethod]
        public string SmartSortingGetNewBillNo()
        {
            return NewNo("SS", "SmartSorting", "SmartSortingID");
        }

        /// <summary>
        /// 表头（第一张表）与明细替换同号的已存行，返回单号
        /// </summary>
        [WebMethod]
        public string SmartSortingSaveSmartSorting(byte[] bsmartSorting)
        {
            DataSet ds = ZIP.DecompressDS(bsmartSorting);
            string no = Convert.ToString(ds.Tables[0].Rows[0]["SmartSortingID"]);
            return SaveBill(ds, Rows("SmartSorting", "SmartSortingID", Is(no)).Any(), no, "SmartSorting", "SmartSortingID", "SmartSortingDetail");
        }

        /// <summary>
        /// 订单数据集的各订单作为明细存入
        /// </summary>
        [WebMethod]
        public string SmartSortingSaveSmartSortingForCustomerHorizontal(byte[] bsmartSorting, byte[] bOrders)
        {
            string no = SmartSortingSaveSmartSorting(bsmartSorting);
            Add("SmartSortingDetail", ZIP.DecompressDS(bOrders).Tables[0], "SmartSortingID", no);
            return no;
        }
        #endregion

        #region 订货预估
        /// <summary>
        /// 客户在截止日有效的折扣：执行日期不晚于截止日的最近一次
        /// </summary>
        private static byte[] Receivable(string customer_ID, DateTime cutoff)
        {
            List<DataRow> rows = Until(Rows("Receivable", "Customer_ID", Is(customer_ID)), "ExecDate", cutoff);
            DateTime last = rows.Select(r => (DateTime)r["ExecDate"]).DefaultIfEmpty().Max();
            return Pack(Copy("Receivable", rows.Where(r => (DateTime)r["ExecDate"] == last)));
        }

        [WebMethod]
        public byte[] SortingSelectReceivableData(string customer_ID, DateTime date, string sortingID)
        {
            return Receivable(customer_ID, date);
        }

        /// <summary>
        /// 日期在单价执行日的一天前时取该执行日的折扣
        /// </summary>
        [WebMethod]
        public byte[] SortingSelectReceivableDataEx(string customer_ID, DateTime date, string sortingID)
        {
            return Receivable(customer_ID, date.AddDays(1));
        }
        #endregion

        #region VIP等级
        [WebMethod]
        public bool VipGradeCheckExistVipGrade(string vipGrade)
        {
            return Rows("VipGrade", "VipGrade", Is(vipGrade)).Any();
        }

        /// <summary>
        /// 各表按等级替换已存行
        /// </summary>
        [WebMethod]
        public void VipGradeSave(byte[] ds, string userNo)
        {
            foreach (DataTable t in ZIP.DecompressDS(ds).Tables)
            {
                Remove(t.TableName, Rows(t.TableName, "VipGrade", Column(t.Rows.Cast<DataRow>(), "VipGrade")));
                Add(t.TableName, t, null, null);
            }
        }

        /// <summary>
        /// 等级表只含所列的列（* 为全部），另附升级政策表
        /// </summary>
        [WebMethod]
        public byte[] VipGradeSelect(string columnNames, string userNo)
        {
            DataTable grades = T("VipGrade").Copy();
            if (columnNames != "*")
            {
                grades = grades.DefaultView.ToTable("VipGrade", false, columnNames.Split(',').Select(c => c.Trim()).ToArray());
            }
            return Pack(grades, T("VipGradeUpPolicy").Copy());
        }
        #endregion

        #region 出库、退货
        [WebMethod]
        public int WareLoadOutPost(string deliveryID, string userNo)
        {
            return SetFlag("Delivery", "DeliveryID", deliveryID, "Posted", 0, 1);
        }

        [WebMethod]
        public int WareOutPost(string deliveryID, string userNo)
        {
            return SetFlag("WareOut", "DeliveryID", deliveryID, "Posted", 0, 1);
        }

        [WebMethod]
        public decimal WareOutGetWareOutAmount(string billId)
        {
            return Rows("WareOutDetail", "DeliveryID", Is(billId)).Sum(r => (decimal)r["Quantity"]);
        }

        [WebMethod]
        public int WareReceiveReturnPost(string deliveryID, string userNo)
        {
            return SetFlag("WareReceiveReturn", "BillID", deliveryID, "Posted", 0, 1);
        }

        [WebMethod]
        public string WareReceiveReturnSave(DataSet dsData, bool isModify, string billID, string userNo)
        {
            return SaveBill(dsData, isModify, billID, "WareReceiveReturn", "BillID");
        }
        #endregion

        #region 仓库
        [WebMethod]
        public string WarehouseSave(byte[] ds, bool isModify, string warehouse_No, string userNo)
        {
            return SaveBill(ZIP.DecompressDS(ds), isModify, warehouse_No, "Warehouse", "Warehouse_No");
        }

        [WebMethod]
        public byte[] WarehouseSelectByID(string warehouseNo)
        {
            return Pack(Copy("Warehouse", Rows("Warehouse", "Warehouse_No", Is(warehouseNo))));
        }
        #endregion
    }
}
