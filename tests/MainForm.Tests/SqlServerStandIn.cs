/*
 * Runs server.py with python3 from the repository root on a free loopback port with a fresh temp
 * data folder, and returns only once that port accepts connections. Tests then use ServerName,
 * Settings and Query to reach the server with SQL Server login details. Hold pauses or resumes the
 * server process, and Dispose kills it and deletes its data folder. Through SqlServerCollection,
 * xUnit makes one instance shared by every test class in the "SqlServer" collection and disposes
 * it after them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using LorriZa;
using Xunit;

namespace MainForm.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in (stubs/sqlserver/server.py) on a free port with an empty
    /// data folder, and stops it after the tests.
    /// </summary>
    public class SqlServerStandIn : IDisposable
    {
        /// <summary>
        /// Resolved once, when the class is first used, by walking up from the test build output.
        /// </summary>
        public static readonly string RepositoryRoot = FindRepositoryRoot();

        public readonly int Port;
        /// <summary>
        /// The "N" format gives 32 hex digits with no dashes, so each instance gets its own folder
        /// name.
        /// </summary>
        private readonly string DataFolder = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
        private readonly Process Server;

        public SqlServerStandIn()
        {
            // Binding port 0 makes the OS pick an unused port; the listener is stopped so the
            // server can bind that port itself.
            TcpListener Free = new TcpListener(IPAddress.Loopback, 0);
            Free.Start();
            Port = ((IPEndPoint)Free.LocalEndpoint).Port;
            Free.Stop();
            Server = Process.Start(new ProcessStartInfo("python3", "stubs/sqlserver/server.py --port " + Port + " --data " + DataFolder)
            {
                WorkingDirectory = RepositoryRoot,
                UseShellExecute = false
            });
            // Tries up to 100 times, 100 ms apart, which is about ten seconds; the first
            // connection that succeeds shows the server is listening.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", Port).Close();
                    return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new Exception("The SQL Server stand-in did not start");
        }

        public string ServerName
        {
            // SqlClient reads "host,port" as a TCP address with an explicit port.
            get { return "127.0.0.1," + Port; }
        }

        public SqlServerSettings Settings(string Database, string Table)
        {
            return new SqlServerSettings
            {
                ServerName = ServerName,
                UserName = "exporter",
                Password = "secret",
                DatabaseName = Database,
                TableName = Table,
                Authentication = new SqlAuthenticationList().GetSqlAuthenticationByMode(SqlAuthenticationModes.SqlServer)
            };
        }

        public DataTable Query(string Database, string Sql)
        {
            DataTable Rows = new DataTable();
            // The table name is left empty because only the database is needed to connect; Fill
            // opens and closes the connection on its own.
            using (SqlConnection Conn = new SqlConnection(Settings(Database, "").ConnectionString))
            {
                new SqlDataAdapter(Sql, Conn).Fill(Rows);
            }
            return Rows;
        }

        /// <summary>
        /// Holds the stand-in back (stops its process) or lets it go on, as a busy server would.
        /// </summary>
        public void Hold(bool Held)
        {
            // Sends SIGSTOP or SIGCONT with the Unix kill command. While stopped, the process
            // keeps its port but runs no code until it is resumed.
            Process.Start("kill", (Held ? "-STOP " : "-CONT ") + Server.Id).WaitForExit();
        }

        public void Dispose()
        {
            // The process is awaited before the delete, so it has ended before its data folder is
            // removed.
            Server.Kill();
            Server.WaitForExit();
            Directory.Delete(DataFolder, true);
        }

        private static string FindRepositoryRoot()
        {
            string Folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(Folder, "stubs", "sqlserver", "server.py")))
            {
                Folder = Path.GetDirectoryName(Folder.TrimEnd(Path.DirectorySeparatorChar));
            }
            return Folder;
        }
    }

    /// <summary>
    /// Test classes marked with the "SqlServer" collection share the one SqlServerStandIn fixture.
    /// </summary>
    [CollectionDefinition("SqlServer")]
    public class SqlServerCollection : ICollectionFixture<SqlServerStandIn>
    {
    }
}
