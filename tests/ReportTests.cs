/*
 * Tests of ReportBusiness and Util report helpers, run against the server started by the shared
 * "Server" collection fixture. The constructor sets the locale and operator before each test. The
 * tests then check locale label lookup, report data sets that start with a selection column,
 * filtering, saving export items, size lists and rights. The one test that switches to "en-US"
 * sets the locale back to "zh-CN" and resets the base locale at its end, so later tests see
 * Chinese labels again.
 */
using System;
using System.Data;
using System.Linq;
using Regent.Report.Define;
using Torvoza.Plugin.Agent.PluginService;
using Torvoza.Plugin.Agent.Report;
using Xunit;
using static Torvoza.Plugin.Agent.Tests.ServerFixture;

namespace Torvoza.Plugin.Agent.Tests
{
    [Collection("Server")]
    public class ReportTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so these static settings are reset before
        /// every test, whatever an earlier test left behind.
        /// </summary>
        public ReportTests()
        {
            ReportHelper.Locale = "zh-CN";
            ReportHelper.Operator = "U01";
        }

        [Fact]
        public void LocaleLabelsComeFromTnLocaleForTheLocale()
        {
            // While the locale is "zh-CN", the "Sorting" labels come back in Chinese.
            PropertyCollection labels = ReportBusiness.GetStrings("Sorting");
            Assert.Equal("查询", labels["Query"]);

            ReportHelper.Locale = "en-US";
            Util.ResetBaseLocale();
            // After switching the locale and resetting the base locale, GetStrings returns the
            // same PropertyCollection instance with English contents, so the earlier reference now
            // reads "Query".
            Assert.Same(labels, ReportBusiness.GetStrings("Sorting"));
            Assert.Equal("Query", labels["Query"]);

            // Rpt_Generic holds exactly three entries. GetItem returns the stored value for a
            // known key and the given default "none" otherwise. An unknown table gives an empty
            // collection, not an exception.
            PropertyCollection generic = Util.GetLocaleStrings("Rpt_Generic");
            Assert.Equal(3, generic.Count);
            Assert.Equal("Export", Util.GetItem(generic, "Export", "none"));
            Assert.Equal("none", Util.GetItem(generic, "Missing", "none"));
            Assert.Empty(Util.GetLocaleStrings("NoSuchTable"));
            // Restore the Chinese locale so later tests in the collection do not run in English.
            ReportHelper.Locale = "zh-CN";
            Util.ResetBaseLocale();
        }

        [Fact]
        public void ReportDataSetPutsAnUnchangedFalseSelectionColumnFirst()
        {
            string selected = null;
            // False asks for data rows. The ref string receives the name of the selection column,
            // which is expected to be a single space.
            DataTable t = ReportBusiness.GetReportDataSet("Warehouse", false, true, ref selected).Tables[0];

            Assert.Equal(" ", selected);
            Assert.Equal(" ", t.Columns[0].ColumnName);
            Assert.True(t.Rows.Count >= 2);
            // Every selection cell is false and the table has no pending changes, so adding the
            // column did not mark any rows as modified.
            Assert.All(t.Rows.Cast<DataRow>(), r => Assert.Equal(false, r[" "]));
            Assert.Null(t.GetChanges());
            // Passing true returns only the schema: the selection column still comes first, but
            // there are no rows.
            DataTable schema = ReportBusiness.GetReportDataSet("Warehouse", true, true, ref selected).Tables[0];
            Assert.Equal(" ", schema.Columns[0].ColumnName);
            Assert.Empty(schema.Rows);
            // An unknown module throws a plain Exception whose message names the module.
            Exception e = Assert.Throws<Exception>(() => ReportBusiness.GetReportDataSet("NoSuchModule", false, true, ref selected));
            Assert.Contains("NoSuchModule", e.Message);
        }

        [Fact]
        public void ReportDataByFilterKeepsTheMatchingRows()
        {
            DataSet filter = ReportBusiness.GetFilterDataSet("Warehouse");
            Assert.Equal(4, filter.Tables[0].Rows.Count);
            // Setting the Value of the Warehouse_No filter row to W01 narrows both
            // GetReportDataSet and GetReportDataSet2 to that warehouse.
            filter.Tables[0].Select("Field = 'Warehouse_No'")[0]["Value"] = "W01";

            Assert.Equal(new[] { "W01" }, Column(ReportBusiness.GetReportDataSet("Warehouse", false, filter).Tables[0], "Warehouse_No"));
            Assert.Equal(new[] { "W01" }, Column(ReportBusiness.GetReportDataSet2("Warehouse", false, filter).Tables[0], "Warehouse_No"));
            // A null filter plus a condition string keeps only W02, the CH02 warehouse. The W01
            // filter together with the same condition leaves no rows, because both must hold.
            Assert.Equal(new[] { "W02" }, Column(ReportBusiness.GetReportDataSet("Warehouse", false, null, "ChannelID = 'CH02'").Tables[0], "Warehouse_No"));
            Assert.Empty(ReportBusiness.GetReportDataSet2("Warehouse", false, filter, "ChannelID = 'CH02'").Tables[0].Rows);
            // Schema-only mode with no filter gives the four Warehouse columns and no rows.
            DataTable schema = ReportBusiness.GetReportDataSet2("Warehouse", true, null).Tables[0];
            Assert.Equal(4, schema.Columns.Count);
            Assert.Empty(schema.Rows);
            Assert.Equal(new[] { "W01" }, Column(ReportBusiness.GetRptData("Warehouse", filter, "U01").Tables[0], "Warehouse_No"));
            Assert.Throws<Exception>(() => ReportBusiness.GetFilterDataSet("NoSuchModule"));
        }

        [Fact]
        public void ExportItemsKeepTheFirstColumnOfTheSelection()
        {
            DataSet selection = Set("Items", "Item,Caption", new object[] { "SortingID", "No" }, new object[] { "Customer_ID", "Customer" });
            // Saving null after the two-row selection does not clear it: both saved items still
            // come back below.
            Util.SaveExportItem("Sorting", selection.Tables[0]);
            Util.SaveExportItem("Sorting", null);

            // Column sorts its values, so the expected order is alphabetical, not the order of
            // saving.
            Assert.Equal(new[] { "Customer_ID", "SortingID" }, Column(ReportBusiness.GetExportItemDataSet("Sorting", false, true).Tables[0], "Item"));
            Assert.Equal(new[] { "Customer_ID", "SortingID" }, Column(ReportBusiness.ReportGetSavedOutItem("U01", "Sorting"), "Item"));
            // Saving leaves the caller's table with its original two columns.
            Assert.Equal(2, selection.Tables[0].Columns.Count);
            // Excel export is allowed for U01 and refused for U02.
            Assert.True(ReportBusiness.AllowToExcel("U01"));
            Assert.False(ReportBusiness.AllowToExcel("U02"));
        }

        [Fact]
        public void SizesComeFromTheGoods()
        {
            Assert.Equal(new[] { "L", "M" }, Column(ReportBusiness.GetSizeOfGoods("G01").Tables[0], "Size"));
            int count = 0;
            // GetSizeList also reports the number of sizes through its ref argument, here 2 for L
            // and M.
            Assert.Equal(new[] { "L", "M" }, Column(ReportBusiness.GetSizeList("Stock", ref count).Tables[0], "Size"));
            Assert.Equal(2, count);
            Assert.Throws<Exception>(() => ReportBusiness.GetSizeList("NoSuchTable", ref count));
        }

        [Fact]
        public void IsHasRightAnswersFromTheUsersRights()
        {
            // U01 holds the export right on Sorting and U02 does not.
            Assert.True(ReportBusiness.IsHasRight("U01", "Sorting", RightType.Export));
            Assert.False(ReportBusiness.IsHasRight("U02", "Sorting", RightType.Export));
        }
    }
}
