using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using FirebirdSql.Data.Isql;

namespace BelnoVio
{
    /// <summary>
    /// Brings the database to the program's version: an empty database gets the schema, the seed
    /// rows and version 106 (Class_Hotel_Update.sql); a database that has H_VERSION is left as it is.
    /// </summary>
    class Class_Hotel_Update
    {
        public static void UpdateDb()
        {
            if (Form1.mainConn == null) return;
            DataTable dt = Class_Hotel_Utils.fillDataTable("SELECT 1 FROM RDB$RELATIONS WHERE RDB$RELATION_NAME='H_VERSION'");
            if (dt.Rows.Count > 0) return;
            try
            {
                string sql;
                using (StreamReader r = new StreamReader(typeof(Class_Hotel_Update).Assembly.GetManifestResourceStream("BelnoVio.Class_Hotel_Update.sql")))
                    sql = r.ReadToEnd();
                FbScript script = new FbScript(sql);
                script.Parse();
                FbBatchExecution batch = new FbBatchExecution(Form1.mainConn);
                batch.AppendSqlStatements(script);
                batch.Execute(true);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Грешка при създаването на базата данни!\n" + ex.Message, "Грешка");
            }
        }
    }
}
