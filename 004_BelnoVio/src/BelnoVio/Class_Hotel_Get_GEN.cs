/*
 * Each method reads the current value of one Firebird generator by passing a GEN_ID query to
 * Class_Hotel_Utils.fillDataTable and returning the single result cell as a string.
 */
using System.Data;
using System.Windows.Forms;

namespace BelnoVio
{
    class Class_Hotel_Get_GEN
    {

        public static string Get_Nastani_Gen()
        {
            // An increment of 0 makes GEN_ID return the generator's current value without
            // advancing it. RDB$DATABASE has exactly one row, so the result is one row with one
            // column.
            DataTable dt_gen = Class_Hotel_Utils.fillDataTable("SELECT GEN_ID(H_GEN_H_NASTANI,0) FROM RDB$DATABASE");
            return dt_gen.Rows[0][0].ToString();
        }

        public static string Get_Hotel_Gen()
        {
            DataTable dt_gen = Class_Hotel_Utils.fillDataTable("SELECT GEN_ID(H_GEN_HOTEL,0) FROM RDB$DATABASE");
            return dt_gen.Rows[0][0].ToString();
        }

        public static string Get_Building_Gen()
        {
            DataTable dt_gen = Class_Hotel_Utils.fillDataTable("SELECT GEN_ID(H_GEN_BUILDING,0) FROM RDB$DATABASE");
            return dt_gen.Rows[0][0].ToString();
        }

        public static string Get_Zena_List_Gen()
        {
            DataTable dt_gen = Class_Hotel_Utils.fillDataTable("SELECT GEN_ID(H_GEN_H_ZENI_ROOM_START,0) FROM RDB$DATABASE");
            return dt_gen.Rows[0][0].ToString();
        }

        public static string Get_Firm_Gen()
        {
            DataTable dt_gen = Class_Hotel_Utils.fillDataTable("SELECT GEN_ID(H_GEN_FIRM,0) FROM RDB$DATABASE");
            return dt_gen.Rows[0][0].ToString();
        }

        public static string Get_Client_Gen()
        {
            // This reads the last value issued rather than reserving a new one, so callers reading
            // at the same time get the same number.
            DataTable dt_gen = Class_Hotel_Utils.fillDataTable("SELECT GEN_ID(H_GEN_H_CLIENTS,0) FROM RDB$DATABASE");
            return dt_gen.Rows[0][0].ToString();
        }




    }
}
