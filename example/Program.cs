/*
 * Builds a one-row Warehouse table in a DataSet and saves it through Warehouse.Save. It then reads
 * the row back by its number and through the generic two-column lookup. Last, it repeats a
 * modify-save and a lookup with a number that has no stored row, printing each result to the
 * console.
 */
using System;
using System.Data;
using Torvoza.Plugin.Agent;

namespace Example
{
    /// <summary>
    /// Saves a warehouse through the library and reads it back; the stand-in server must be running
    /// at the PluginServiceUrl of App.config.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            DataSet ds = new DataSet();
            DataTable t = ds.Tables.Add("Warehouse");
            foreach (string column in new[] { "Warehouse_No", "Warehouse_Na", "AccountCustomer_ID", "ChannelID" })
            {
                t.Columns.Add(column);
            }
            // The number is W plus the clock time, so 14:05:09 gives W140509; two runs within the
            // same second reuse one number.
            string no = "W" + DateTime.Now.ToString("HHmmss");
            t.Rows.Add(no, "Example Store", "A01", "CH01");

            Console.WriteLine("Save: " + Warehouse.Save(ds, false, no, "U01"));
            Console.WriteLine("Saved warehouse: " + string.Join(", ", Warehouse.SelectByID(no).Tables[0].Rows[0].ItemArray));
            DataTable lookup = Generic.SelectTableDataByID("Warehouse", "AccountCustomer_ID,ChannelID", "Warehouse_No", no);
            Console.WriteLine("Lookup: " + string.Join(", ", lookup.Rows[0].ItemArray));
            Console.WriteLine("Save with isModify of a warehouse not stored: " + Warehouse.Save(ds, true, "W-NONE", "U01"));
            Console.WriteLine("Lookup of an unknown number, rows: " + Generic.SelectTableDataByID("Warehouse", "AccountCustomer_ID,ChannelID", "Warehouse_No", "W-NONE").Rows.Count);
        }
    }
}
