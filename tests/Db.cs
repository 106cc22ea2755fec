using System;
using FirebirdSql.Data.FirebirdClient;
using BelnoVio;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Test databases on the Firebird server that .ci/run starts: HOTEL_DB_HOST, HOTEL_DB_PASS
    /// and HOTEL_DB_DIR (a folder the server can write) override the defaults.
    /// </summary>
    public static class Db
    {
        public static readonly string Host = Env("HOTEL_DB_HOST", "localhost");
        public static readonly string Pass = Env("HOTEL_DB_PASS", "masterkey");
        public static readonly string Dir = Env("HOTEL_DB_DIR", "/var/lib/firebird/3.0/data");

        static string Env(string name, string def)
        {
            return Environment.GetEnvironmentVariable(name) ?? def;
        }

        public static string ConnString(string path)
        {
            return new FbConnectionStringBuilder { DataSource = Host, Database = path, UserID = "SYSDBA", Password = Pass, Charset = "UTF8", Pooling = false }.ToString();
        }

        /// <summary>
        /// An empty database, and the program connected to it (Form1.mainConn).
        /// </summary>
        public static string ConnectEmpty()
        {
            string path = Dir + "/test_" + Guid.NewGuid().ToString("N") + ".fdb";
            FbConnection.CreateDatabase(ConnString(path), 4096, true, true);
            Assert.True(Class_Hotel_Utils.dbConn(Host, "SYSDBA", Pass, path, "3050"));
            return path;
        }

        /// <summary>
        /// A new database as the program's start leaves it: UpdateDb has run.
        /// </summary>
        public static string ConnectNew()
        {
            string path = ConnectEmpty();
            Class_Hotel_Update.UpdateDb();
            return path;
        }

        public static object Scalar(string sql, params object[] values)
        {
            return Class_Hotel_Utils.fillDataTableWith(sql, values).Rows[0][0];
        }

        public static int Count(string sql, params object[] values)
        {
            return Convert.ToInt32(Scalar(sql, values));
        }
    }
}
