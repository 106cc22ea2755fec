/*
 * Stores and reads named settings in H_OPTIONS, one VALUE_OPT per NAME_OPT. Every name and value
 * passes through EscapeSql before it enters SQL.
 */
using System;
using System.Data;

namespace BelnoVio
{
    class Class_Hotel_Options
    {
        public static void SetOption(string OPT_NAME, string VALUE_OPT)
        {
            // Deleting first means a name saved here ends up with a single row.
            Class_Hotel_Utils.executeSQL("DELETE FROM H_OPTIONS WHERE NAME_OPT='" + EscapeSql(OPT_NAME) + "'", "Грешка при изтриването на опцията!");
            Class_Hotel_Utils.executeSQL("INSERT INTO H_OPTIONS (NAME_OPT,VALUE_OPT) VALUES ('" + EscapeSql(OPT_NAME) + "','" + EscapeSql(VALUE_OPT) + "')", "Грешка при въвеждането на опцията!");
        }
        //---------------------
        public static string GetOption(string OPT_NAME, bool IS_INT)
        {
            string result = "";
            DataTable dt = Class_Hotel_Utils.fillDataTable("SELECT VALUE_OPT FROM H_OPTIONS WHERE NAME_OPT='" + EscapeSql(OPT_NAME) + "'");
            if (dt.Rows.Count > 0)
                result = dt.Rows[0]["VALUE_OPT"].ToString();
            dt.Dispose();
            // A missing or empty option reads as "0" when IS_INT is set.
            if (result == "" && IS_INT) result = "0";
            return result;
        }
        //---------------------
        internal static string EscapeSql(string value)
        {
            if (value == null) return "";
            // Doubles each quote: it's becomes it''s, and null becomes empty text.
            return value.Replace("'", "''");
        }
    }
}
