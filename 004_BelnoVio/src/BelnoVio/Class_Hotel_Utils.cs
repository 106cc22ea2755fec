using System;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace BelnoVio
{
    /// <summary>
    /// Database access on the program's connection Form1.mainConn, and the licence helpers.
    /// </summary>
    class Class_Hotel_Utils
    {
        /// <summary>
        /// Opens a connection with these settings and makes it Form1.mainConn. On failure the old
        /// connection stays and false is returned.
        /// </summary>
        public static bool dbConn(string host, string user, string pass, string basepath, string port)
        {
            FbConnectionStringBuilder cs = new FbConnectionStringBuilder();
            cs.DataSource = host;
            cs.Database = basepath;
            cs.UserID = user;
            cs.Password = pass;
            cs.Charset = "UTF8";
            cs.Pooling = false;
            FbConnection con = new FbConnection();
            try
            {
                cs.Port = int.Parse(port);
                con.ConnectionString = cs.ToString();
                con.Open();
            }
            catch (Exception)
            {
                con.Dispose();
                return false;
            }
            if (Form1.mainConn != null)
                Form1.mainConn.Dispose();
            Form1.mainConn = con;
            return true;
        }

        public static DataTable fillDataTable(string sql)
        {
            return fillDataTable(sql, Form1.mainConn);
        }

        /// <summary>
        /// An error is shown and gives an empty table.
        /// </summary>
        public static DataTable fillDataTable(string sql, FbConnection con)
        {
            return fill(new FbCommand(sql, con));
        }

        /// <summary>
        /// sql whose values are the parameters @p0, @p1, ... in the order of values.
        /// </summary>
        public static DataTable fillDataTableWith(string sql, params object[] values)
        {
            return fill(command(sql, null, values));
        }

        private static FbCommand command(string sql, FbTransaction tr, object[] values)
        {
            FbCommand cmd = new FbCommand(sql, Form1.mainConn, tr);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            return cmd;
        }

        private static DataTable fill(FbCommand cmd)
        {
            DataTable dt = new DataTable();
            try
            {
                using (FbDataAdapter da = new FbDataAdapter(cmd))
                    da.Fill(dt);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Грешка");
            }
            return dt;
        }

        public static bool executeSQL(string sql, string errorMessage)
        {
            return executeSQLBigWith(errorMessage, new object[] { sql });
        }

        /// <summary>
        /// sql whose values are the parameters @p0, @p1, ... in the order of values.
        /// </summary>
        public static bool executeSQLWith(string sql, string errorMessage, params object[] values)
        {
            object[] st = new object[values.Length + 1];
            st[0] = sql;
            values.CopyTo(st, 1);
            return executeSQLBigWith(errorMessage, st);
        }

        /// <summary>
        /// Runs the statements in one transaction; empty slots are skipped. On an error nothing is
        /// kept and errorMessage is shown.
        /// </summary>
        public static bool executeSQLBig(string[] sql, string errorMessage)
        {
            object[][] st = new object[sql.Length][];
            for (int i = 0; i < sql.Length; i++)
                st[i] = new object[] { sql[i] };
            return executeSQLBigWith(errorMessage, st);
        }

        /// <summary>
        /// As executeSQLBig, each statement given as { sql, @p0, @p1, ... }.
        /// </summary>
        public static bool executeSQLBigWith(string errorMessage, params object[][] statements)
        {
            FbTransaction tr = null;
            try
            {
                tr = Form1.mainConn.BeginTransaction();
                foreach (object[] s in statements)
                {
                    if (string.IsNullOrEmpty((string)s[0])) continue;
                    object[] values = new object[s.Length - 1];
                    Array.Copy(s, 1, values, 0, values.Length);
                    using (FbCommand cmd = command((string)s[0], tr, values))
                        cmd.ExecuteNonQuery();
                }
                tr.Commit();
                return true;
            }
            catch (Exception ex)
            {
                if (tr != null) tr.Rollback();
                MessageBox.Show(errorMessage + "\n" + ex.Message, "Грешка");
                return false;
            }
        }

        /// <summary>
        /// Lets through digits, control keys and one decimal point.
        /// </summary>
        public static KeyPressEventArgs isDOUBLE(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
                return e;
            if (e.KeyChar == '.' && !(sender as Control).Text.Contains("."))
                return e;
            e.Handled = true;
            return e;
        }

        /// <summary>
        /// Whole years from born to the date to.
        /// </summary>
        public static int getYears(DateTime born, DateTime to)
        {
            int years = to.Year - born.Year;
            if (to.Month < born.Month || (to.Month == born.Month && to.Day < born.Day))
                years--;
            return years;
        }

        public static int getDatabaseVersion()
        {
            DataTable dt = fillDataTable("SELECT VERSION_DB FROM H_VERSION");
            if (dt.Rows.Count == 0) return 0;
            return Convert.ToInt32(dt.Rows[0][0]);
        }

        #region Licence
        /// <summary>
        /// The licence key bytes of this registration version (scr).
        /// </summary>
        public static void GenBytesKey(string scr)
        {
            using (SHA256 sha = SHA256.Create())
                Form1.bytesKey = sha.ComputeHash(Encoding.UTF8.GetBytes(scr));
        }

        /// <summary>
        /// This installation's public key: derived from the machine, shown to the user for
        /// registration.
        /// </summary>
        public static string get_publicKey()
        {
            using (SHA1 sha = SHA1.Create())
                return Group(sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + Form1.programName)), 8);
        }

        /// <summary>
        /// True only when glk is the key issued for the public key gpk with bytesKey.
        /// </summary>
        public static bool Avn(string gpk, string glk, byte[] bytesKey)
        {
            if (string.IsNullOrEmpty(glk) || bytesKey == null) return false;
            using (HMACSHA256 h = new HMACSHA256(bytesKey))
                return Group(h.ComputeHash(Encoding.UTF8.GetBytes(gpk)), 10) == glk.Trim().ToUpperInvariant();
        }

        private static string Group(byte[] b, int count)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < count; i++)
            {
                if (i > 0 && i % 2 == 0) sb.Append('-');
                sb.Append(b[i].ToString("X2"));
            }
            return sb.ToString();
        }
        #endregion
    }
}
