/*
 * Loads one client, firm or hotel record by id, and the prices that apply to a room, copying them
 * into objects with public fields. Each nested class does all its work in its constructor. It
 * builds a WHERE clause from an id passed through SqlId, fetches a DataTable from
 * Class_Hotel_GetData and copies the first row's columns. It then disposes the table. When no row
 * matches, the fields keep their initializer defaults. GetZeniRooms chains lookups: the room gives
 * its type, a price list is chosen by date, and detail and boarding prices are then read by that
 * list's id.
 */
using System;
using System.Data;
namespace BelnoVio
{
    class Class_Hotel_Get_Info
    {
        public Class_Hotel_Get_Info()
        {

        }
        /// <summary>
        /// Re-emits a caller id as a plain integer literal for splicing into WHERE text: "007"
        /// becomes "7", and " 12 " becomes "12" because the default integer style allows
        /// surrounding whitespace. A null or non-numeric id such as "12a" gives "NULL", so the
        /// query becomes "WHERE ID=NULL". That matches no rows, and the caller's fields keep their
        /// defaults.
        /// </summary>
        private static string SqlId(string id)
        {
            long value;
            if (id != null && long.TryParse(id, out value))
                return value.ToString();
            return "NULL";
        }
        #region ПОЛУЧАВАНЕ НА ИНФО.
        public class GetClientInfo
        {
            /// <summary>
            /// Lets callers tell a found client from a missing one, since every string field reads
            /// "" in both cases.
            /// </summary>
            public bool is_exist = false;
            public string EGN = "";
            public string GRAJDANSTVO = "";
            public string IS_NO_BG = "";
            public string NAME = "";
            /// <summary>
            /// Stays DateTime.MinValue when no row is found or the stored value cannot be parsed.
            /// </summary>
            public DateTime BORN;
            public string POL = "";
            public string DARJAVA = "";
            public string OBLAST = "";
            public string GRAD = "";
            public string ADDRESS = "";
            public string PHONE = "";
            public string LK_NO = "";
            public string LK_IZDADENA_OT = "";
            public DateTime LK_IZDADENA_NA;
            public int YEARS = 0;
            public GetClientInfo(string _ID)
            {
                is_exist = false;
                DataTable dt;
                dt = Class_Hotel_GetData.get_TABLE_Clients("WHERE ID=" + SqlId(_ID));
                if (dt.Rows.Count > 0)
                {
                    is_exist = true;
                    EGN = dt.Rows[0]["EGN"].ToString();
                    GRAJDANSTVO = dt.Rows[0]["GRAJDANSTVO"].ToString();
                    IS_NO_BG = dt.Rows[0]["IS_NO_BG"].ToString();
                    NAME = dt.Rows[0]["NAME"].ToString();
                    // A null or unparsable birth date is swallowed here, so BORN keeps
                    // DateTime.MinValue. YEARS below is then computed from that value.
                    try
                    {
                        // The column is converted through its string form, so parsing follows the
                        // current culture's date format.
                        BORN = Convert.ToDateTime(dt.Rows[0]["BORN"].ToString());
                    }
                    catch
                    {

                    }
                    POL = dt.Rows[0]["POL"].ToString();
                    DARJAVA = dt.Rows[0]["DARJAVA"].ToString();
                    OBLAST = dt.Rows[0]["OBLAST"].ToString();
                    GRAD = dt.Rows[0]["GRAD"].ToString();
                    ADDRESS = dt.Rows[0]["ADDRESS"].ToString();
                    PHONE = dt.Rows[0]["PHONE"].ToString();
                    LK_NO = dt.Rows[0]["LK_NO"].ToString();
                    LK_IZDADENA_OT = dt.Rows[0]["LK_IZDADENA_OT"].ToString();
                    try
                    {
                        LK_IZDADENA_NA = Convert.ToDateTime(dt.Rows[0]["LK_IZDADENA_NA"].ToString());
                    }
                    catch
                    {
                    }
                    // Age is measured against today's date with no time part, and only when a row
                    // exists.
                    YEARS = Class_Hotel_Utils.getYears(BORN, DateTime.Now.Date);
                }
                // Values have already been copied out as strings, so the table can be released
                // before the constructor returns.
                dt.Dispose();
            }
        }
        public class GetFirmInfo
        {
            public string NAME = "";
            public string EIK = "";
            /// <summary>
            /// Has no existence flag: a missing or non-numeric id leaves NAME and EIK as "".
            /// </summary>
            public GetFirmInfo(string _ID)
            {
                DataTable dt;
                dt = Class_Hotel_GetData.get_TABLE_Firms("WHERE ID=" + SqlId(_ID));
                if (dt.Rows.Count > 0)
                {
                    NAME = dt.Rows[0]["NAME"].ToString();
                    EIK = dt.Rows[0]["EIK"].ToString();
                }
                dt.Dispose();
            }
        }
        public class GetHotelInfo
        {
            public string HOTEL_NAME = "";
            public string HOTEL_ADDRESS = "";
            public string HOTEL_PHONE = "";
            public string HOTEL_TYPE = "";
            public GetHotelInfo(string _ID)
            {
                DataTable dt;
                dt = Class_Hotel_GetData.get_TABLE_Hotels("WHERE ID=" + SqlId(_ID));
                if (dt.Rows.Count > 0)
                {
                    HOTEL_NAME = dt.Rows[0]["NAME"].ToString();
                    HOTEL_ADDRESS = dt.Rows[0]["ADDRESS"].ToString();
                    HOTEL_PHONE = dt.Rows[0]["PHONE"].ToString();
                    // The hotel type is read from the TYPE_HOTEL column, not a column named like
                    // the field.
                    HOTEL_TYPE = dt.Rows[0]["TYPE_HOTEL"].ToString();
                }
                dt.Dispose();
            }
        }
        public class GetZeniRooms
        {
            public decimal M_ZENA_ALL = 0;
            public decimal M_ZENA_BIG = 0;
            public decimal M_ZENA_SMALL = 0;
            public decimal M_ZENA_DOP_LEG = 0;
            public decimal M_ZENA_HOUR = 0;
            public decimal T_ZENA_ALL = 0;
            public decimal T_ZENA_BIG = 0;
            public decimal T_ZENA_SMALL = 0;
            public decimal T_ZENA_DOP_LEG = 0;
            public decimal T_ZENA_HOUR = 0;
            public decimal M_ZAKUSKA = 0;
            public decimal M_OBED = 0;
            public decimal M_VECHERA = 0;
            public decimal T_ZAKUSKA = 0;
            public decimal T_OBED = 0;
            public decimal T_VECHERA = 0;
            /// <summary>
            /// The M_ and T_ fields come in matching pairs from the same row. All of them stay 0 if
            /// the room, its price list or its price rows are missing.
            /// </summary>
            public GetZeniRooms(DateTime date_ot, DateTime date_to,string _ID_HOTEL, string _ID_BUILDING, string _ID_ROOM)
            {
                DataTable dt;
                dt = Class_Hotel_GetData.get_TABLE_Room("WHERE ID=" + SqlId(_ID_ROOM));
                if (dt.Rows.Count > 0)
                {
                    // The room type picks the matching detail row within the chosen price list.
                    string ID_ROOM_TYPE = dt.Rows[0]["ID_ROOM_TYPE"].ToString();
                    string ID_ZENI_ROOM_START = "0";
                    DataTable dt2, dt_r, dt_b;
                    // A seasonal list matches when DATE_OT <= date_ot <= DATE_TO, with both ends
                    // inclusive. A list running from the first to the last day of a month
                    // therefore still applies to a stay starting on that last day. Only the stay's
                    // start date is tested. If lists overlap, the first returned row wins.
                    dt2 = Class_Hotel_GetData.get_TABLE_Zeni_Room_Start("WHERE IS_DEFAULT =0 AND ID_HOTEL=" + SqlId(_ID_HOTEL) + " AND ID_BUILDING=" + SqlId(_ID_BUILDING) + " AND DATE_OT<='" + date_ot.ToString(Form1.formatDate) + "' AND DATE_TO>='" + date_ot.ToString(Form1.formatDate) + "'");
                    if (dt2.Rows.Count > 0)
                    {
                        ID_ZENI_ROOM_START = dt2.Rows[0]["ID"].ToString();
                    }
                    else
                    {
                        DataTable dt3;
                        // Fallback when no seasonal list covers the date: the hotel/building
                        // default list (IS_DEFAULT=1). If neither exists, ID_ZENI_ROOM_START stays
                        // "0" and the detail and boarding queries below filter on start id 0.
                        dt3 = Class_Hotel_GetData.get_TABLE_Zeni_Room_Start("WHERE IS_DEFAULT =1 AND ID_HOTEL=" + SqlId(_ID_HOTEL) +" AND ID_BUILDING="+SqlId(_ID_BUILDING));
                        if (dt3.Rows.Count > 0)
                            ID_ZENI_ROOM_START = dt3.Rows[0]["ID"].ToString();
                        dt3.Dispose();
                    }
                    dt2.Dispose();
                    // ID_ZENI_ROOM_START and ID_ROOM_TYPE come from database rows rather than caller
                    // input, so they are concatenated without SqlId.
                    dt_r = Class_Hotel_GetData.get_TABLE_Zeni_Room_Detail("WHERE ID_ZENI_ROOM_START=" + ID_ZENI_ROOM_START + " AND ID_TYPE_ROOM=" + ID_ROOM_TYPE);
                    // Unlike the dates in GetClientInfo, price conversions are not wrapped in
                    // try/catch. A null column becomes "" and Convert.ToDecimal throws out of the
                    // constructor. Parsing also follows the current culture's decimal separator.
                    if (dt_r.Rows.Count > 0)
                    {
                        M_ZENA_ALL = Convert.ToDecimal(dt_r.Rows[0]["M_ZENA_ALL"].ToString());
                        M_ZENA_BIG = Convert.ToDecimal(dt_r.Rows[0]["M_ZENA_BIG"].ToString());
                        M_ZENA_SMALL = Convert.ToDecimal(dt_r.Rows[0]["M_ZENA_SMALL"].ToString());
                        M_ZENA_DOP_LEG = Convert.ToDecimal(dt_r.Rows[0]["M_ZENA_DOP_LEG"].ToString());
                        M_ZENA_HOUR = Convert.ToDecimal(dt_r.Rows[0]["M_ZENA_HOUR"].ToString());
                        T_ZENA_ALL = Convert.ToDecimal(dt_r.Rows[0]["T_ZENA_ALL"].ToString());
                        T_ZENA_BIG = Convert.ToDecimal(dt_r.Rows[0]["T_ZENA_BIG"].ToString());
                        T_ZENA_SMALL = Convert.ToDecimal(dt_r.Rows[0]["T_ZENA_SMALL"].ToString());
                        T_ZENA_DOP_LEG = Convert.ToDecimal(dt_r.Rows[0]["T_ZENA_DOP_LEG"].ToString());
                        T_ZENA_HOUR = Convert.ToDecimal(dt_r.Rows[0]["T_ZENA_HOUR"].ToString());
                    }
                    dt_r.Dispose();
                    // Boarding prices depend only on the price list, not on the room type, so
                    // every room under one list gets the same meal prices.
                    dt_b = Class_Hotel_GetData.get_TABLE_Zeni_Room_Bording("WHERE ID_ZENI_ROOM_START=" + ID_ZENI_ROOM_START);
                    if (dt_b.Rows.Count > 0)
                    {
                        M_ZAKUSKA = Convert.ToDecimal(dt_b.Rows[0]["M_ZAKUSKA"].ToString());
                        M_OBED = Convert.ToDecimal(dt_b.Rows[0]["M_OBED"].ToString());
                        M_VECHERA = Convert.ToDecimal(dt_b.Rows[0]["M_VECHERA"].ToString());
                        T_ZAKUSKA = Convert.ToDecimal(dt_b.Rows[0]["T_ZAKUSKA"].ToString());
                        T_OBED = Convert.ToDecimal(dt_b.Rows[0]["T_OBED"].ToString());
                        T_VECHERA = Convert.ToDecimal(dt_b.Rows[0]["T_VECHERA"].ToString());
                    }
                    dt_b.Dispose();
                }
                // When the room id matches nothing, no price queries run and every price field
                // remains 0.
                dt.Dispose();
            }
        }
        #endregion



    }
}
