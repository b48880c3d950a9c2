/*
 * Report-side calls to the plugin service that read the locale and operator from the static
 * Regent.Report.Define.ReportHelper state instead of taking them as arguments. Methods that use hr
 * and errDesc throw an Exception carrying errDesc when hr comes back negative. Methods that
 * exchange compressed data return null for a null reply instead. GetReportDataSet with a ref
 * column name also prepares the table for row selection before returning it.
 */
using System;
using System.Data;
using System.Web.Services.Protocols;
using RegentZip;
using Torvoza.Plugin.Agent.PluginService;

namespace Torvoza.Plugin.Agent.Report
{
    public class ReportBusiness
    {
        public static System.Data.PropertyCollection GetStrings(string module)
        {
            // Util.ResetBaseLocale loads the shared base-locale collection only while it is still
            // null, and that one instance is returned whatever module is asked for.
            if (Regent.Report.Define.ReportHelper.PropertyForBaseLocale == null)
            {
                Util.ResetBaseLocale();
            }
            return Regent.Report.Define.ReportHelper.PropertyForBaseLocale;
        }

        public static System.Data.DataSet GetReportDataSet(string module, bool onlySchema, bool right, ref string selectedColumnName)
        {
            PluginService.PluginService serv = Service.GetPluginService();
            // hr starts at -1, so the call reads as a failure unless the service writes a
            // non-negative value back.
            int hr = -1;
            string errDesc = "";

            DataSet ds = null;

            // The selection column is named with a single space, and this name is handed back
            // through the ref parameter so the caller can find the column.
            selectedColumnName = " ";
            ds = serv.GetModuleBaseDataSet(module
                , Regent.Report.Define.ReportHelper.Locale
                , Regent.Report.Define.ReportHelper.Operator
                , onlySchema
                , right
                , ref hr
                , ref errDesc
                );

            if (ds != null && ds.Tables.Count >= 1)
            {
                // The column is added and filled even when hr is negative, because the exception
                // is only thrown after this block.
                ds.Tables[0].Columns.Add(selectedColumnName, typeof(System.Boolean));
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // Every row starts unselected, so a fresh table has no checked rows.
                    row[selectedColumnName] = false;
                }
                // Ordinal 0 puts the checkbox column first, ahead of the service's columns.
                ds.Tables[0].Columns[selectedColumnName].SetOrdinal(0);

                // AcceptChanges marks the added values as original, so the rows are Unchanged and
                // a later GetChanges reports only edits made afterwards.
                ds.Tables[0].AcceptChanges();
            }

            if (hr < 0)
                throw new Exception(errDesc);

            return ds;
        }

        public static System.Data.DataSet GetReportDataSet2(string module, bool onlySchema, DataSet filter)
        {
            // An empty extWhere is passed when none is given.
            return GetReportDataSet2(module, onlySchema, filter, System.String.Empty);
        }

        public static System.Data.DataSet GetReportDataSet2(string module, bool onlySchema, DataSet filter, string extWhere)
        {
            PluginService.PluginService serv = Service.GetPluginService();
            byte[] params_filter = filter == null ? null : RegentZip.ZIP.CompressDS(filter);
            // The filter is compressed only when present, and null is sent otherwise. The only
            // difference from GetReportDataSet is the false passed before extWhere.
            byte[] data = serv.GetReportData(Regent.Report.Define.ReportHelper.Locale, module, Regent.Report.Define.ReportHelper.Operator, onlySchema, params_filter, false, extWhere);
            if (data == null)
            {
                return null;
            }
            return RegentZip.ZIP.DecompressDS(data);
        }

        public static System.Data.DataSet GetReportDataSet(string module, bool onlySchema, DataSet filter)
        {
            return GetReportDataSet(module, onlySchema, filter, System.String.Empty);
        }

        public static System.Data.DataSet GetReportDataSet(string module, bool onlySchema, DataSet filter, string extWhere)
        {
            PluginService.PluginService serv = Service.GetPluginService();
            byte[] params_filter = filter == null ? null : RegentZip.ZIP.CompressDS(filter);
            // This is the same call as GetReportDataSet2 except for true in that position.
            byte[] data = serv.GetReportData(Regent.Report.Define.ReportHelper.Locale, module, Regent.Report.Define.ReportHelper.Operator, onlySchema, params_filter, true, extWhere);
            if (data == null)
            {
                return null;
            }
            return RegentZip.ZIP.DecompressDS(data);
        }

        public static System.Data.DataSet GetFilterDataSet(string module)
        {
            PluginService.PluginService serv = Service.GetPluginService();
            int hr = -1;
            string errDesc = "";
            DataSet ds = serv.GetFilterDataSet(Regent.Report.Define.ReportHelper.Locale, module, ref hr, ref errDesc);

            if (hr < 0)
                throw new Exception(errDesc);

            return ds;
        }

        public static void SaveExportItem(string module, DataSet dataSet)
        {
            PluginService.PluginService serv = Service.GetPluginService();
            int hr = -1;
            string errDesc = "";
            // The DataSet goes to the service uncompressed, along with the current operator but
            // not the locale.
            serv.SaveExportItem(module, Regent.Report.Define.ReportHelper.Operator, dataSet, ref hr, ref errDesc);

            if (hr < 0)
                throw new Exception(errDesc);
        }

        public static System.Data.DataSet GetExportItemDataSet(string module, bool onlySchema, bool right)
        {
            PluginService.PluginService serv = Service.GetPluginService();
            int hr = -1;
            string errDesc = "";

            DataSet ds = serv.GetExportItemDataSet(Regent.Report.Define.ReportHelper.Locale, module, Regent.Report.Define.ReportHelper.Operator, onlySchema, right, ref hr, ref errDesc);

            if (hr < 0)
                throw new Exception(errDesc);

            return ds;
        }

        public static System.Data.DataSet GetSizeOfGoods(string goodsID)
        {
            PluginService.PluginService serv = Service.GetPluginService();
            int hr = -1;
            string errDesc = "";

            DataSet ds = serv.GetSizeOfGoods(goodsID, ref hr, ref errDesc);

            if (hr < 0)
                throw new Exception(errDesc);

            return ds;
        }

        public static System.Data.DataSet GetSizeList(string goodsTable, ref int sizeCount)
        {
            PluginService.PluginService serv = Service.GetPluginService();
            int hr = -1;
            string errDesc = "";

            // sizeCount is passed by reference and holds whatever value the service writes back.
            DataSet ds = serv.GetSizeList(goodsTable, ref sizeCount, ref hr, ref errDesc);

            if (hr < 0)
                throw new Exception(errDesc);

            return ds;
        }


        public static bool AllowToExcel(string userID)
        {
            PluginService.PluginService serv = Service.GetPluginService();

            // The service's boolean is returned unchanged, with nothing cached locally.
            return serv.AllowToExcel(userID);
        }

        public static bool IsHasRight(string userNo, string moduleID, RightType rightType)
        {
            PluginService.PluginService serv = Service.GetPluginService();

            return serv.IsHasRight(userNo, moduleID, rightType);
        }

        /// <summary>
        /// 报表单据导出项保存
        /// </summary>
        /// <param name="moduleName">模块GUID</param>
        public static System.Data.DataTable ReportGetSavedOutItem(string userNo, string moduleName)
        {
            PluginService.PluginService serv = Service.GetPluginService();
            // The saved export items come back directly as a DataTable, with no decompression.
            return serv.ReportGetSavedOutItem(userNo, moduleName);
        }

        /// <summary>
        /// 得到报表数据集
        /// </summary>
        /// <param name="moduleName">模块GUID</param>
        /// <param name="dsConditon">报表查询条件</param>
        /// <param name="userNo">用户编号</param>
        public static System.Data.DataSet GetRptData(string moduleName, DataSet dsConditon, string userNo)
        {
            PluginService.PluginService serv = Service.GetPluginService();
            // Both the condition DataSet and the result pass uncompressed.
            return serv.GetRptData(moduleName, dsConditon, userNo);
        }
    }
}
