// Stand-in for SQL Server, which can't run on these machines. It speaks enough of the TDS
// protocol for Mono's System.Data.SqlClient (pre-login, login, SQL batches, sp_executesql RPCs,
// transactions) and runs each statement on a SQLite database file through Microsoft.Data.Sqlite.
//
// Usage: SqlServer [port] [dbfile] [schema.sql]
//   port        TCP port on 127.0.0.1 (default 1433)
//   dbfile      SQLite database file (default wms.db in the current folder)
//   schema.sql  SQL applied when the database file does not exist yet

using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : 1433;
            string dbFile = Path.GetFullPath(args.Length > 1 ? args[1] : "wms.db");
            string schemaFile = args.Length > 2 ? args[2] : null;
            string connectionString = new SqliteConnectionStringBuilder
            {
                DataSource = dbFile,
                DefaultTimeout = 30
            }.ToString();

            if (!File.Exists(dbFile))
            {
                try
                {
                    CreateDatabase(connectionString, schemaFile);
                }
                catch (Exception ex)
                {
                    SqliteConnection.ClearAllPools();
                    File.Delete(dbFile);
                    Console.Error.WriteLine("cannot create " + dbFile + ": " + ex.Message);
                    return 1;
                }
            }

            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Console.WriteLine("listening on 127.0.0.1:" + port.ToString(CultureInfo.InvariantCulture));
            Console.Out.Flush();

            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                var session = new TdsSession(client, connectionString);
                var thread = new Thread(session.Run);
                thread.IsBackground = true;
                thread.Start();
            }
        }

        private static void CreateDatabase(string connectionString, string schemaFile)
        {
            using (var db = new SqliteConnection(connectionString))
            {
                db.Open();
                if (schemaFile != null)
                {
                    using (var cmd = db.CreateCommand())
                    {
                        cmd.CommandText = File.ReadAllText(schemaFile);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>Opens a SQLite connection with getdate() registered and a busy timeout set.</summary>
        public static SqliteConnection OpenDatabase(string connectionString)
        {
            var db = new SqliteConnection(connectionString);
            db.Open();
            db.CreateFunction("getdate", () => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture));
            using (var cmd = db.CreateCommand())
            {
                cmd.CommandText = "PRAGMA busy_timeout = 30000";
                cmd.ExecuteNonQuery();
            }
            return db;
        }
    }
}
