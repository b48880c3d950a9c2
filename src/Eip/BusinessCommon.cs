/*
 * Builds condition DataSets whose first table has Field, Value and Type columns, and appends one
 * row per condition. The two-argument AddFilter hands over to the four-argument one with type 0.
 */
using System;
using System.Data;

namespace Torvoza.Eip
{
    /// <summary>
    /// 查询条件数据集：一行一个条件（字段、值、类型）
    /// </summary>
    public class BusinessCommon
    {
        #region 查询条件
        /// <summary>
        /// 取得空的查询条件数据集，条件表为 Tables[0]
        /// </summary>
        public static DataSet GetFilterDataSet()
        {
            DataSet ds = new DataSet("Filter");
            DataTable dt = ds.Tables.Add("Filter");
            dt.Columns.Add("Field", typeof(string));
            dt.Columns.Add("Value", typeof(string));
            dt.Columns.Add("Type", typeof(int));
            return ds;
        }

        /// <summary>
        /// 添加一个条件，类型为 0
        /// </summary>
        public static void AddFilter(string field, object value, DataTable filter)
        {
            AddFilter(field, value, 0, filter);
        }

        /// <summary>
        /// 添加一个条件；值为 null 或 DBNull 时存为空
        /// </summary>
        public static void AddFilter(string field, object value, int filterType, DataTable filter)
        {
            // Other values become text through Convert.ToString, which uses the current culture,
            // so 12.5 may be stored as "12.5" or "12,5"; null and DBNull both become DBNull.
            object text = value == null || value == DBNull.Value ? (object)DBNull.Value : Convert.ToString(value);
            // Arguments follow the column order Field, Value, Type, so the table passed in needs
            // those three columns, as GetFilterDataSet creates them.
            filter.Rows.Add(field, text, filterType);
        }
        #endregion
    }
}
