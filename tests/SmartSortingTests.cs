/*
 * Tests of SmartSorting against the shared server. They cover finding orders through
 * BusinessCommon filters and reading credit and goods information for customers and orders. They
 * also cover selecting order lines, saving sorting bills, and numbering, saving, listing and
 * deleting smart-sorting bills. Orders wraps order ids in a one-column Sorting table, the shape
 * the batch methods take as input. Results are compared through Column, so the row order returned
 * by the server does not matter.
 */
using System;
using System.Data;
using Torvoza.Eip;
using Xunit;
using static Torvoza.Plugin.Agent.Tests.ServerFixture;

namespace Torvoza.Plugin.Agent.Tests
{
    [Collection("Server")]
    public class SmartSortingTests
    {
        /// <summary>
        /// Builds a "Sorting" table with one SortingID row per id; for example, Orders("SO001",
        /// "SO003") gives two rows.
        /// </summary>
        private static DataSet Orders(params string[] ids)
        {
            return Keys("Sorting", "SortingID", ids);
        }

        [Fact]
        public void FindOrdersKeepsTheMatchingOrdersAndNullFindsAll()
        {
            // Start from an empty filter set and add a Customer_ID condition, so only C002's order
            // SO003 comes back.
            DataSet filter = BusinessCommon.GetFilterDataSet();
            BusinessCommon.AddFilter("Customer_ID", "C002", filter.Tables[0]);

            Assert.Equal(new[] { "SO003" }, Column(SmartSorting.FindOrders(filter).Tables[0], "SortingID"));
            // A null filter returns all orders, so SO001 is among them.
            Assert.Contains("SO001", Column(SmartSorting.FindOrders(null).Tables[0], "SortingID"));
        }

        [Fact]
        public void CreditInformationGivesTheCustomersAndTheirOrders()
        {
            // Table 0 holds the customer's credit row and table 1 the customer's orders.
            DataSet info = SmartSorting.GetCreditInformation("C001");
            Assert.Equal(10000m, info.Tables[0].Rows[0]["CreditAmount"]);
            Assert.Equal(new[] { "SO001", "SO002" }, Column(info.Tables[1], "SortingID"));

            // The batch form starts from orders rather than a customer: table 0 holds the owning
            // customer and table 1 the orders.
            DataSet batch = SmartSorting.GetCreditInformationByBatch(Orders("SO003"));
            Assert.Equal(new[] { "C002" }, Column(batch.Tables[0], "Customer_ID"));
            Assert.Equal(new[] { "SO003" }, Column(batch.Tables[1], "SortingID"));

            // The horizontal variant puts the orders in table 2.
            Assert.Equal(new[] { "SO003" }, Column(SmartSorting.GetCreditInformationForCustomerHorizontal("C002").Tables[2], "SortingID"));
            DataSet customers = Set("Customer", "Customer_ID", new object[] { "C002" });
            Assert.Equal(new[] { "C002" }, Column(SmartSorting.GetCreditInformationForMultipleCustomer(customers).Tables[0], "Customer_ID"));
            // For several orders, table 2 carries their goods; SO001 has G01 and G02.
            DataSet orders = SmartSorting.GetCreditInformationForMultipleOrders(Orders("SO001"));
            Assert.Equal(new[] { "SO001" }, Column(orders.Tables[1], "SortingID"));
            Assert.Equal(new[] { "G01", "G02" }, Column(orders.Tables[2], "Goods_No"));
        }

        [Fact]
        public void GoodsInformationGivesTheOrderLinesAndStockOfTheGoods()
        {
            // For C001, the first table holds one size (M) and the second two (L and M). The same
            // call for C002 returns nothing in the first table, so that table depends on the
            // customer.
            DataSet one = SmartSorting.GetGoodsInformationForCustomer(null, "SO001", "W01", "C001", "G01", "RED", "L1");
            Assert.Equal(new[] { "M" }, Column(one.Tables[0], "Size"));
            Assert.Equal(new[] { "L", "M" }, Column(one.Tables[1], "Size"));
            Assert.Empty(SmartSorting.GetGoodsInformationForCustomer(null, "SO001", "W01", "C002", "G01", "RED", "L1").Tables[0].Rows);

            // The detail row picks SO001's goods G02. The batch result holds that goods in table 0
            // and a quantity of 30 in table 1.
            DataSet detail = Set("SortingDetail", "SortingID,Goods_No", new object[] { "SO001", "G02" });
            DataSet batch = SmartSorting.GetGoodsInformationBatchForCustomer("W01", null, detail);
            Assert.Equal(new[] { "G02" }, Column(batch.Tables[0], "Goods_No"));
            Assert.Equal(new[] { "30" }, Column(batch.Tables[1], "Quantity"));

            DataSet customers = Set("Customer", "Customer_ID", new object[] { "C001" });
            // For C001 and goods G01, the horizontal query returns order SO002 with quantity 50.
            DataSet horizontal = SmartSorting.GetGoodsInformationForCustomerHorizontal(null, customers, "G01", "RED", "L1", "L");
            Assert.Equal(new[] { "SO002" }, Column(horizontal.Tables[0], "SortingID"));
            Assert.Equal(new[] { "50" }, Column(horizontal.Tables[1], "Quantity"));

            DataSet goods = Set("Goods", "Goods_No", new object[] { "G01" });
            // For order SO003 and goods G01, table 1 is expected to hold warehouse W02.
            DataSet orders = SmartSorting.GetGoodsInformationBatchForCustomerHorizontal(null, Orders("SO003"), goods);
            Assert.Equal(new[] { "SO003" }, Column(orders.Tables[0], "SortingID"));
            Assert.Equal(new[] { "W02" }, Column(orders.Tables[1], "Warehouse_No"));
        }

        [Fact]
        public void SelectSortingDataGivesTheLinesOfTheOrdersAndGoods()
        {
            DataSet goods = Set("Goods", "Goods_No", new object[] { "G01" });

            // Restricting to goods G01 leaves one of SO001's two lines; passing null for goods
            // keeps both.
            Assert.Single(SmartSorting.SelectSortingData(Orders("SO001"), goods).Tables[0].Rows);
            Assert.Equal(2, SmartSorting.SelectSortingData(Orders("SO001"), null).Tables[0].Rows.Count);
            // The warehouse argument keeps only W02 orders, so of SO001 and SO003 only SO003
            // remains.
            Assert.Equal(new[] { "SO003" }, Column(SmartSorting.SelectSortingDataForCustomerHorizontal("W02", Orders("SO001", "SO003"), null).Tables[0], "SortingID"));
        }

        [Fact]
        public void SaveStoresANewSortingBillWithTheRowsSent()
        {
            // Quantity is the decimal 3m, so the saved value reads back below as 3m.
            DataSet lines = Set("SortingDetail", "Customer_ID,Goods_No,Quantity", new object[] { "C003", "G01", 3m });
            // Save returns the new bill number, which is used below to read the order back.
            string no = SmartSorting.Save("W01", new DateTime(2026, 6, 1), lines, "U05", "M9", "first");
            string other = SmartSorting.SaveForCustomerHorizontal("W02", new DateTime(2026, 6, 2), Set("Customer", "Customer_ID", new object[] { "C003" }), lines, "U05", "M10", "second");

            // The two saves yield distinct numbers.
            Assert.NotEqual(no, other);
            // Reading back through the credit batch call checks that the warehouse, customer and
            // manual id were stored from the Save arguments and rows.
            DataRow order = SmartSorting.GetCreditInformationByBatch(Orders(no)).Tables[1].Rows[0];
            Assert.Equal(new object[] { "W01", "C003", "M9" }, new[] { order["Warehouse_No"], order["Customer_ID"], order["Manual_ID"] });
            Assert.Equal(3m, SmartSorting.SelectSortingData(Orders(no), null).Tables[0].Rows[0]["Quantity"]);
            // Of the two bills, only the one saved through SaveForCustomerHorizontal with
            // warehouse W02 is returned for W02.
            Assert.Equal(new[] { other }, Column(SmartSorting.SelectSortingDataForCustomerHorizontal("W02", Orders(no, other), null).Tables[0], "SortingID"));
        }

        [Fact]
        public void SmartSortingBillsAreNumberedSavedListedAndDeleted()
        {
            // Two successive calls give different numbers, and both serve as bill ids below.
            string no = SmartSorting.GetNewBillNo();
            string no2 = SmartSorting.GetNewBillNo();
            Assert.NotEqual(no, no2);

            DataSet bill = Set("SmartSorting", "SmartSortingID,Warehouse_No,UserNo", new object[] { no, "W01", "U07" });
            // Merge adds the detail table beside the header table, so one DataSet carries both.
            bill.Merge(Set("SmartSortingDetail", "SmartSortingID,SortingID,Goods_No,Quantity", new object[] { no, "SO002", "G01", 4m }));
            Assert.Equal(no, SmartSorting.SaveSmartSorting(bill));
            DataSet bill2 = Set("SmartSorting", "SmartSortingID,Warehouse_No,UserNo", new object[] { no2, "W01", "U07" });
            // The horizontal save takes the orders as a separate argument, and its detail then
            // lists SO001.
            Assert.Equal(no2, SmartSorting.SaveSmartSortingForCustomerHorizontal(bill2, Orders("SO001")));

            // Both bills are listed under U07, the UserNo in their headers.
            Assert.Equal(new[] { no, no2 }, Column(SmartSorting.SelectSmartSortingList("U07").Tables[0], "SmartSortingID"));
            Assert.Equal(new[] { "SO002" }, Column(SmartSorting.SelectSmartSortingByID(no).Tables[1], "SortingID"));
            Assert.Equal(new[] { "SO001" }, Column(SmartSorting.SelectSmartSortingByID(no2).Tables[1], "SortingID"));

            // After deletion the bill reads back with no header row, and the list keeps only no2.
            SmartSorting.DeleteByID(no);
            Assert.Empty(SmartSorting.SelectSmartSortingByID(no).Tables[0].Rows);
            Assert.Equal(new[] { no2 }, Column(SmartSorting.SelectSmartSortingList("U07").Tables[0], "SmartSortingID"));
        }
    }
}
