/*
 * Tests of customer VIP members, VIP grades, integral amounts, delivery, purchase-return and
 * receipt lists, and postings, run against the shared server with the fixture's table and column
 * helpers. The expected ids and counts assume the server's starting data. For example, three
 * members after the first save imply two before it.
 */
using System.Data;
using Torvoza.Eip;
using Xunit;
using static Torvoza.Plugin.Agent.Tests.ServerFixture;

namespace Torvoza.Plugin.Agent.Tests
{
    [Collection("Server")]
    public class VipAndListTests
    {
        /// <summary>
        /// The column list shared by every CustomerVip table built in this class.
        /// </summary>
        private const string VipColumns = "VipId,VipName,Customer_ID,VipGrade";

        [Fact]
        public void VipMembersAreSavedFoundAndImported()
        {
            // An empty VipId leaves the number to Save, which is expected to assign V0003.
            string no = CustomerVip.Save(Set("CustomerVip", VipColumns, new object[] { "", "Zhao", "C003", "GOLD" }), false, "", true, "U01");
            Assert.Equal("V0003", no);
            Assert.Equal("Zhao", CustomerVip.SelectByID(no).Tables[0].Rows[0]["VipName"]);
            DataSet filter = BusinessCommon.GetFilterDataSet();
            BusinessCommon.AddFilter("VipGrade", "GOLD", filter.Tables[0]);
            // The GOLD filter matches the new member and V0001.
            Assert.Equal(new[] { "V0001", "V0003" }, Column(CustomerVip.Find(filter).Tables[0], "VipId"));
            Assert.Equal(3, CustomerVip.Find(null).Tables[0].Rows.Count);

            // ImportNewVip adds only members whose ids are new: V0001 keeps its name "Lee" while
            // V0100 is added, raising the count from 3 to 4.
            CustomerVip.ImportNewVip(Set("CustomerVip", VipColumns, new object[] { "V0001", "Renamed", "C001", "GOLD" }, new object[] { "V0100", "Sun", "C002", "SILVER" }));
            Assert.Equal("Lee", CustomerVip.SelectByID("V0001").Tables[0].Rows[0]["VipName"]);
            Assert.Equal(4, CustomerVip.Find(null).Tables[0].Rows.Count);

            // ImportAllVip replaces the whole list, leaving only V0200.
            CustomerVip.ImportAllVip(Set("CustomerVip", VipColumns, new object[] { "V0200", "Zhou", "C001", "GOLD" }));
            Assert.Equal(new[] { "V0200" }, Column(CustomerVip.Find(null).Tables[0], "VipId"));
        }

        [Fact]
        public void VipGradesAreSavedCheckedAndSelected()
        {
            DataSet grades = Set("VipGrade", "VipGrade,GradeName,Discount", new object[] { "BRONZE", "Bronze", 0.98m });
            // The grade and its up-policy travel as two tables in one DataSet and are saved
            // together.
            grades.Merge(Set("VipGradeUpPolicy", "VipGrade,UpIntegral", new object[] { "BRONZE", 100m }));
            VipGrade.Save(grades, "U01");

            Assert.True(VipGrade.CheckExistVipGrade("BRONZE"));
            Assert.False(VipGrade.CheckExistVipGrade("PLATINUM"));
            // The first argument names the columns to return, in that order.
            DataTable some = VipGrade.Select("VipGrade,Discount", "U01");
            Assert.Equal(new[] { "VipGrade", "Discount" }, new[] { some.Columns[0].ColumnName, some.Columns[1].ColumnName });
            Assert.Equal(2, some.Columns.Count);
            DataSet all = VipGrade.Select("U01");
            Assert.Equal(new[] { "BRONZE", "GOLD", "SILVER" }, Column(all.Tables["VipGrade"], "VipGrade"));
            // Column compares values as text, so they sort as strings: "100", "1000", "5000".
            Assert.Equal(new[] { "100", "1000", "5000" }, Column(all.Tables["VipGradeUpPolicy"], "UpIntegral"));
        }

        [Fact]
        public void IntegralAmountsAreSavedAndSelected()
        {
            // Saving C003's row adds a third customer to SelectAll and makes its integral 50
            // readable.
            IntegralAmount.Save(Set("IntegralAmount", "Customer_ID,Integral,Amount", new object[] { "C003", 50m, 500m }));

            Assert.Equal(50m, IntegralAmount.GetIntegralAmount("C003").Tables[0].Rows[0]["Integral"]);
            Assert.Equal(new[] { "C001", "C002", "C003" }, Column(IntegralAmount.SelectAll().Tables[0], "Customer_ID"));
        }

        [Fact]
        public void DeliveryListKeepsThePostedFlagZeroDeliveriesOfTheWarehouse()
        {
            // With a null id, W01 lists only D001. Passing D003 as the id gives no rows for W01.
            Assert.Equal(new[] { "D001" }, Column(Delivery.GetDeliveryList("W01", null), "DeliveryID"));
            Assert.Empty(Delivery.GetDeliveryList("W01", "D003").Rows);
        }

        [Fact]
        public void PuReturnListsKeepThePostedReturnsOfTheCustomer()
        {
            Assert.Equal(new[] { "PR001" }, Column(PuReturn.GetPuReturnListOld("C001", null), "PuReturnID"));
            // The newer list also returns PR002, which the old list leaves out; passing PR002 as
            // the id narrows the list to it.
            Assert.Equal(new[] { "PR001", "PR002" }, Column(PuReturn.GetPuReturnList("C001", null), "PuReturnID"));
            Assert.Equal(new[] { "PR002" }, Column(PuReturn.GetPuReturnList("C001", "PR002"), "PuReturnID"));
        }

        [Fact]
        public void RenoticeListsKeepTenColumnsOfTheWarehousesReceipts()
        {
            DataTable old = Renotice.GetRenoticeListOld("W01", null);
            Assert.Equal(new[] { "RN001" }, Column(old, "RenoticeID"));
            // The old receipt list keeps ten columns. An unknown warehouse gives an empty table
            // rather than an exception.
            Assert.Equal(10, old.Columns.Count);
            Assert.Equal(new[] { "RN003" }, Column(Renotice.GetRenoticeList("W02", null), "RenoticeID"));
            Assert.Empty(Renotice.GetRenoticeList("W09", null).Rows);
        }

        [Fact]
        public void PostingsPostOnceAndWareOutAmountSumsTheLines()
        {
            // Post returns 1 the first time and 0 when the same bill is posted again.
            Assert.Equal(1, WareLoadOut.Post("D004", "U01"));
            Assert.Equal(0, WareLoadOut.Post("D004", "U01"));
            Assert.Equal(1, WareOut.Post("WO001", "U01"));
            Assert.Equal(0, WareOut.Post("WO002", "U01"));
            // The amount of WO001 sums to 10.
            Assert.Equal(10m, WareOut.GetWareOutAmount("WO001"));

            DataSet bill = Set("WareReceiveReturn", "BillID,Warehouse_No,Customer_ID", new object[] { "RR002", "W01", "C001" });
            // Saving with the flag false returns the bill id. Saving the same data with the flag
            // true under RR009 returns "FAIL".
            Assert.Equal("RR002", WareReceiveReturn.Save(bill, false, "RR002", "U01"));
            Assert.Equal("FAIL", WareReceiveReturn.Save(bill, true, "RR009", "U01"));
            Assert.Equal(1, WareReceiveReturn.Post("RR002", "U01"));
            Assert.Equal(0, WareReceiveReturn.Post("RR002", "U01"));
        }
    }
}
