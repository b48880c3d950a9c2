/*
 * Starts the PluginServer executable under mono at the scheme, host and port of PluginServiceUrl
 * and waits until that port accepts TCP connections. On disposal it kills the process.
 * ServerCollection binds this fixture to the "Server" collection, so every test class marked with
 * that collection shares one server process. The static helpers build single-table DataSets for
 * test input and turn a column into a sorted string array, so comparisons ignore row order.
 */
using System;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Torvoza.Plugin.Agent.Tests
{
    /// <summary>
    /// Starts the stand-in server (stubs/PluginServer) at the address of PluginServiceUrl and stops it.
    /// </summary>
    public class ServerFixture : IDisposable
    {
        private readonly Process server;

        public ServerFixture()
        {
            Uri url = new Uri(ConfigurationManager.AppSettings["PluginServiceUrl"]);
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Climb from the test output directory toward the root until a folder containing
            // "stubs" is found.
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            string exe = Path.Combine(dir, "stubs", "PluginServer", "bin", "PluginServer.exe");
            server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + url.GetLeftPart(UriPartial.Authority) + "/") { UseShellExecute = false });
            // Poll up to 100 times with 200 ms pauses, about 20 seconds in all, returning as soon
            // as a connection succeeds.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new TcpClient(url.Host, url.Port).Close();
                    return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(200);
                }
            }
            throw new Exception("The stand-in server did not start.");
        }

        public void Dispose()
        {
            // WaitForExit blocks until the killed process has actually ended.
            server.Kill();
            server.WaitForExit();
        }

        /// <summary>
        /// A set of one table; each column's type is that of its value in the first row.
        /// </summary>
        public static DataSet Set(string table, string columns, params object[][] rows)
        {
            DataSet ds = new DataSet();
            DataTable t = ds.Tables.Add(table);
            string[] names = columns.Split(',');
            for (int i = 0; i < names.Length; i++)
            {
                // The column type comes from the first row's value; for example, 3m gives a
                // decimal column. With no rows, or a null first value, the column is a string
                // column.
                t.Columns.Add(names[i], rows.Length > 0 && rows[0][i] != null ? rows[0][i].GetType() : typeof(string));
            }
            foreach (object[] row in rows)
            {
                t.Rows.Add(row);
            }
            return ds;
        }

        /// <summary>
        /// A set of one string column, one row a value.
        /// </summary>
        public static DataSet Keys(string table, string column, params string[] values)
        {
            return Set(table, column, values.Select(v => new object[] { v }).ToArray());
        }

        public static string[] Column(DataTable t, string column)
        {
            // Each value becomes a string through Convert.ToString, and the array is sorted, so
            // tests compare contents regardless of row order.
            return t.Rows.Cast<DataRow>().Select(r => Convert.ToString(r[column])).OrderBy(v => v).ToArray();
        }
    }

    [CollectionDefinition("Server")]
    public class ServerCollection : ICollectionFixture<ServerFixture>
    {
    }
}
