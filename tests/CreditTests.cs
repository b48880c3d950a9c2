/*
 * Tests the credit-short plans, the sorting-based credit-short bills, customer credit data,
 * receivable discounts and sorting search against the shared "Server" fixture and the data seeded
 * in it: customers C001 to C003, plans CS001 to CS003, bills CB001 to CB003 and orders SO001 to
 * SO003. Each test builds its input DataSets with the fixture's Set and Keys helpers and reads the
 * results back through Column. Several tests change shared rows, so later assertions in a test
 * depend on its earlier calls. For example, CS001 leaves the due list only after Exec has run.
 */
using System;
using System.Data;
using Torvoza.Eip;
using Xunit;
using static Torvoza.Plugin.Agent.Tests.ServerFixture;

namespace Torvoza.Plugin.Agent.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection share one fixture instance and are not run in parallel
    /// with each other.
    /// </summary>
    [Collection("Server")]
    public class CreditTests
    {
        /// <summary>
        /// This take-effect date lies after the 2026 dates used by the exec and balance tests.
        /// </summary>
        private static readonly DateTime Later = new DateTime(2027, 5, 1);

        /// <summary>
        /// Builds a one-row DataSet whose table name is the key with "No" removed. For example,
        /// "CreditShortNo" gives "CreditShort" and "CreditShortBySortingNo" gives
        /// "CreditShortBySorting". Every saved plan is for customer C003, takes effect on Later and
        /// belongs to userNo.
        /// </summary>
        private static DataSet Plan(string key, string no, string userNo)
        {
            return Set(key.Replace("No", ""), key + ",Customer_ID,TakeEffectDate,UserNo", new object[] { no, "C003", Later, userNo });
        }

        /// <summary>
        /// Every filter made here also carries IsEditRight set to "1" besides the requested field
        /// condition.
        /// </summary>
        private static DataSet Filter(string field, string value)
        {
            DataSet filter = BusinessCommon.GetFilterDataSet();
            BusinessCommon.AddFilter(field, value, filter.Tables[0]);
            BusinessCommon.AddFilter("IsEditRight", "1", filter.Tables[0]);
            return filter;
        }

        /// <summary>
        /// Passes the ids to Keys under table Customer and column Customer_ID, the shape the exec
        /// queries take.
        /// </summary>
        private static DataSet Customers(params string[] ids)
        {
            return Keys("Customer", "Customer_ID", ids);
        }

        [Fact]
        public void CreditShortPlansAreSavedFoundPrintedInvalidatedAndDeleted()
        {
            Assert.Equal("CS090", CreditShort.Save(Plan("CreditShortNo", "CS090", "U09"), false, "CS090", "U09"));
            // Saving the same number a second time without the flag returns "FAIL" instead of the
            // number.
            Assert.Equal("FAIL", CreditShort.Save(Plan("CreditShortNo", "CS090", "U09"), false, "CS090", "U09"));
            Assert.True(CreditShort.ExistsByID("CS090"));
            Assert.Equal(Later, CreditShort.SelectByID("CS090").Tables[0].Rows[0]["TakeEffectDate"]);
            Assert.Contains("CS090", Column(CreditShort.SelectAll(), "CreditShortNo"));
            // With true, only the plans of U09 come back; with false, the seeded CS001 of another
            // user is included too.
            Assert.Equal(new[] { "CS090" }, Column(CreditShort.SelectAllByRight("U09", true), "CreditShortNo"));
            Assert.Contains("CS001", Column(CreditShort.SelectAllByRight("U09", false), "CreditShortNo"));
            Assert.Equal(new[] { "CS090" }, Column(CreditShort.Find(Filter("UserNo", "U09")), "CreditShortNo"));
            // The second table of the print data carries Abbrev "Gamma" for customer C003.
            Assert.Equal("Gamma", CreditShort.GetPrintDataByID("CS090").Tables[1].Rows[0]["Abbrev"]);

            CreditShort.SetCreditShortInvalid("CS090");
            Assert.Equal(1, CreditShort.SelectByID("CS090").Tables[0].Rows[0]["Invalid"]);
            // DeleteByID on the seeded CS001 by U01 reports 0 rows, while the plan saved by U09 is
            // deleted by U09 with 1.
            Assert.Equal(0, CreditShort.DeleteByID("CS001", "U01"));
            Assert.Equal(1, CreditShort.DeleteByID("CS090", "U09"));
            Assert.False(CreditShort.ExistsByID("CS090"));
            // Deleting a plan that no longer exists reports 0.
            Assert.Equal(0, CreditShort.DeleteByID("CS090", "U09"));
        }

        [Fact]
        public void CreditShortPostingAndStatusFollowTheBillState()
        {
            CreditShort.Save(Plan("CreditShortNo", "CS091", "U01"), false, "CS091", "U01");

            // Cancel before any Post gives 0. Post gives 1 the first time and 0 when repeated.
            // Cancel after a Post gives 1.
            Assert.Equal(0, CreditShort.Cancel("CS091", "U01"));
            Assert.Equal(1, CreditShort.Post("CS091", "U01"));
            Assert.Equal(0, CreditShort.Post("CS091", "U01"));
            Assert.Equal(1, CreditShort.Cancel("CS091", "U01"));

            // The batch table pairs each plan number with its new Invalid value.
            CreditShort.BatchUpdateStatus(Set("CreditShort", "CreditShortNo,Invalid", new object[] { "CS091", 1 }));
            Assert.Equal(1, CreditShort.SelectByID("CS091").Tables[0].Rows[0]["Invalid"]);
        }

        [Fact]
        public void CreditShortExecRunsTheDuePlansOnce()
        {
            DateTime date = new DateTime(2026, 2, 15);
            // Passing an empty third argument gives true, while passing CS001 for the same
            // customer and date gives false.
            Assert.True(CreditShort.CheckTakeEffectDate("C001", new DateTime(2026, 1, 10), ""));
            Assert.False(CreditShort.CheckTakeEffectDate("C001", new DateTime(2026, 1, 10), "CS001"));
            // On 2026-02-15 both C001 and C002 have due plans, CS001 and CS002. Only CS001
            // conflicts when checked at 2026-02-01.
            Assert.Equal(new[] { "C001", "C002" }, Column(CreditShort.GetExecCust(date, "U01"), "Customer_ID"));
            Assert.Equal(new[] { "CS001", "CS002" }, Column(CreditShort.GetExecBill(Customers("C001", "C002"), date), "CreditShortNo"));
            Assert.Equal(new[] { "CS001" }, Column(CreditShort.GetConflictBill(Customers("C001", "C002"), new DateTime(2026, 2, 1)), "CreditShortNo"));

            // Only C001 is executed, so CS001 drops out of the due bills while CS002 of C002
            // stays.
            CreditShort.Exec(Customers("C001"), date, "U01");

            Assert.Equal(new[] { "CS002" }, Column(CreditShort.GetExecBill(Customers("C001", "C002"), date), "CreditShortNo"));
            // C001's executed credit-short amount is 30. CS003 stays unexecuted whether or not a
            // date is given.
            Assert.Equal(30m, CreditShort.GetCreditShortExec("C001"));
            Assert.Equal(new[] { "CS003" }, Column(CreditShort.GetNotExecData("C001", new DateTime(2026, 12, 1)).Tables[0], "CreditShortNo"));
            Assert.Equal(new[] { "CS003" }, Column(CreditShort.GetNotExecData("C001").Tables[0], "CreditShortNo"));
        }

        [Fact]
        public void CreditShortBySortingBillsAreSavedFoundPrintedInvalidatedAndDeleted()
        {
            Assert.Equal("CB090", CreditShortBySorting.Save(Plan("CreditShortBySortingNo", "CB090", "U09"), false, "CB090", "U09"));
            // With the flag true and a number not yet stored, Save returns "FAIL".
            Assert.Equal("FAIL", CreditShortBySorting.Save(Plan("CreditShortBySortingNo", "CB099", "U09"), true, "CB099", "U09"));
            Assert.True(CreditShortBySorting.ExistsByID("CB090"));
            Assert.Equal("C003", CreditShortBySorting.SelectByID("CB090").Tables[0].Rows[0]["Customer_ID"]);
            Assert.Contains("CB090", Column(CreditShortBySorting.SelectAll(), "CreditShortBySortingNo"));
            Assert.Equal(new[] { "CB090" }, Column(CreditShortBySorting.SelectAllByRight("U09", true), "CreditShortBySortingNo"));
            Assert.Equal(new[] { "CB090" }, Column(CreditShortBySorting.Find(Filter("UserNo", "U09")), "CreditShortBySortingNo"));
            Assert.Equal("Gamma", CreditShortBySorting.GetPrintDataByID("CB090").Tables[1].Rows[0]["Abbrev"]);

            CreditShortBySorting.SetCreditShortBySortingInvalid("CB090");
            Assert.Equal(1, CreditShortBySorting.SelectByID("CB090").Tables[0].Rows[0]["Invalid"]);
            Assert.Equal(0, CreditShortBySorting.DeleteByID("CB001", "U01"));
            Assert.Equal(1, CreditShortBySorting.DeleteByID("CB090", "U09"));
            Assert.False(CreditShortBySorting.ExistsByID("CB090"));
        }

        [Fact]
        public void CreditShortBySortingPostingAndStatusFollowTheBillState()
        {
            CreditShortBySorting.Save(Plan("CreditShortBySortingNo", "CB091", "U01"), false, "CB091", "U01");

            // The same post and cancel sequence as for plans: 0, 1, 0, then 1.
            Assert.Equal(0, CreditShortBySorting.Cancel("CB091", "U01"));
            Assert.Equal(1, CreditShortBySorting.Post("CB091", "U01"));
            Assert.Equal(0, CreditShortBySorting.Post("CB091", "U01"));
            Assert.Equal(1, CreditShortBySorting.Cancel("CB091", "U01"));

            CreditShortBySorting.BatchUpdateStatus(Set("CreditShortBySorting", "CreditShortBySortingNo,Invalid", new object[] { "CB091", 1 }));
            Assert.Equal(1, CreditShortBySorting.SelectByID("CB091").Tables[0].Rows[0]["Invalid"]);
        }

        [Fact]
        public void CreditShortBySortingExecGeneratesTheDueBillsOnce()
        {
            DateTime date = new DateTime(2026, 2, 15);
            // Null is accepted as the third argument here, where the plan test passes an empty
            // string.
            Assert.True(CreditShortBySorting.CheckTakeEffectDate("C002", new DateTime(2026, 2, 1), null));
            Assert.False(CreditShortBySorting.CheckTakeEffectDate("C002", new DateTime(2026, 2, 1), "CB002"));
            Assert.Equal(new[] { "C001", "C002" }, Column(CreditShortBySorting.GetExecCust(date, "U01"), "Customer_ID"));
            Assert.Equal(new[] { "CB001" }, Column(CreditShortBySorting.GetConflictBill(Customers("C001"), date), "CreditShortBySortingNo"));

            // Executing both customers leaves no due bills for them on that date. C002's executed
            // amount becomes 150.
            CreditShortBySorting.Exec(Customers("C001", "C002"), date, "U01");

            Assert.Empty(CreditShortBySorting.GetExecBill(Customers("C001", "C002"), date).Rows);
            Assert.Equal(150m, CreditShortBySorting.GetCreditShortBySortingExec("C002"));
            Assert.Equal(new[] { "CB003" }, Column(CreditShortBySorting.GetNotExecData("C001", new DateTime(2026, 12, 1)).Tables[0], "CreditShortBySortingNo"));
            Assert.Equal(new[] { "CB003" }, Column(CreditShortBySorting.GetNotExecData("C001").Tables[0], "CreditShortBySortingNo"));
        }

        [Fact]
        public void CustomerAccountCreditDataAndBalanceRunToTheDate()
        {
            DateTime end = new DateTime(2026, 2, 10);
            // For C001 up to 2026-02-10 with SO001 passed, the rows carry SortingIDs "" and
            // "SO002", and only one table is returned.
            DataSet data = CustomerAccount.GetCreditData("C001", end, "SO001");
            Assert.Equal(new[] { "", "SO002" }, Column(data.Tables[0], "SortingID"));
            Assert.Single(data.Tables);

            // With the fourth argument true, the first table has three rows and a second table
            // lists CB001. With false, only one table is returned.
            DataSet withOffset = CustomerAccount.GetCreditData("C001", end, "", true);
            Assert.Equal(3, withOffset.Tables[0].Rows.Count);
            Assert.Equal(new[] { "CB001" }, Column(withOffset.Tables[1], "CreditShortBySortingNo"));
            Assert.Single(CustomerAccount.GetCreditData("C001", end, "", false).Tables);

            // The balance falls from 1500 at 2026-01-31 to 1200 at 2026-02-10, a drop of 300.
            Assert.Equal(1500m, CustomerAccount.GetCreditBalance("C001", new DateTime(2026, 1, 31)));
            Assert.Equal(1200m, CustomerAccount.GetCreditBalance("C001", end));
        }

        [Fact]
        public void ReceivableDataIsTheDiscountInForceAndExTakesTheNextDaysDiscount()
        {
            // On 2026-01-31 the plain query gives 0.9 and the Ex query gives 0.8. On 2026-01-30 Ex
            // gives 0.9, so Ex reads the discount of the following day.
            Assert.Equal(0.9m, Sorting.SelectReceivableData("C001", new DateTime(2026, 1, 31), "SO001").Rows[0]["Discount"]);
            Assert.Equal(0.8m, Sorting.SelectReceivableDataEx("C001", new DateTime(2026, 1, 31), "SO001").Rows[0]["Discount"]);
            Assert.Equal(0.9m, Sorting.SelectReceivableDataEx("C001", new DateTime(2026, 1, 30), "SO001").Rows[0]["Discount"]);
            // No discount is in force for C001 on 2025-12-31, so no row comes back.
            Assert.Empty(Sorting.SelectReceivableData("C001", new DateTime(2025, 12, 31), "SO001").Rows);
        }

        [Fact]
        public void SortingSearchReturnsTheMatchingOrdersWithTheirChannel()
        {
            // Filtering on customer C002 matches only SO003, and the result includes its channel
            // column, CH02.
            DataTable orders = BillSearch.SortingSearchContainsChannel(Filter("Customer_ID", "C002"));

            Assert.Equal(new[] { "SO003" }, Column(orders, "SortingID"));
            Assert.Equal("CH02", orders.Rows[0]["ChannelID"]);
        }
    }
}
