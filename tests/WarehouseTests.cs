/*
 * Tests of Warehouse.Save and SelectByID round trips, and of column selection through
 * Generic.SelectTableDataByID, run against the shared server.
 */
using System.Data;
using Xunit;
using static Torvoza.Plugin.Agent.Tests.ServerFixture;

namespace Torvoza.Plugin.Agent.Tests
{
    [Collection("Server")]
    public class WarehouseTests
    {
        [Fact]
        public void SaveStoresANewWarehouseThatSelectByIDReadsBack()
        {
            DataSet ds = Set("Warehouse", "Warehouse_No,Warehouse_Na,AccountCustomer_ID,ChannelID", new object[] { "W90", "East Store", "A09", "CH09" });

            // The first save of W90 returns its id. Repeating the same save returns "FAIL", as
            // does saving with the flag true under W91.
            Assert.Equal("W90", Warehouse.Save(ds, false, "W90", "U01"));

            DataRow row = Warehouse.SelectByID("W90").Tables[0].Rows[0];
            Assert.Equal(new object[] { "W90", "East Store", "A09", "CH09" }, row.ItemArray);
            Assert.Equal("FAIL", Warehouse.Save(ds, false, "W90", "U01"));
            Assert.Equal("FAIL", Warehouse.Save(ds, true, "W91", "U01"));
        }

        [Fact]
        public void SelectTableDataByIDReturnsTheNamedColumnsOfTheRow()
        {
            // Only the listed columns come back, in the given order, for the row whose
            // Warehouse_No matches. An unknown key gives an empty table rather than an exception.
            DataTable t = Generic.SelectTableDataByID("Warehouse", "AccountCustomer_ID,ChannelID", "Warehouse_No", "W01");

            Assert.Equal(2, t.Columns.Count);
            Assert.Equal(new object[] { "A01", "CH01" }, t.Rows[0].ItemArray);
            Assert.Empty(Generic.SelectTableDataByID("Warehouse", "AccountCustomer_ID,ChannelID", "Warehouse_No", "W99").Rows);
        }
    }
}
