/*
 * Checks and seeds hotel room data in a Firebird database by building SQL text. Every incoming id
 * first passes through SqlId, so only an integer or NULL is spliced into the SQL.
 * Room_Type_Insert_Check and Create_Default_Zena_List add rows to H_ZENI_ROOM_DETAIL, linking room
 * types to price-list headers in H_ZENI_ROOM_START. The remaining methods read H_ROOM and
 * H_NASTANI and return a boolean. All queries go through Class_Hotel_GetData and
 * Class_Hotel_Utils, and no state is kept between calls.
 */
using System;
using System.Data;
using System.Globalization;
using FirebirdSql.Data.FirebirdClient;

namespace BelnoVio
{
    class Class_Hotel_Check
    {
        /// <summary>
        /// Reparses the value as a long in invariant culture and writes it back, e.g. " 42" becomes
        /// "42"; text such as "12a", an empty string or null becomes "NULL".
        /// </summary>
        private static string SqlId(string value)
        {
            long number;
            if (long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                return number.ToString(CultureInfo.InvariantCulture);
            return "NULL";
        }

        /// <summary>
        /// Makes sure every price-list header has a detail row for the given room type, adding only
        /// the ones that are missing.
        /// </summary>
        public static void Room_Type_Insert_Check(string idType)
        {
            idType = SqlId(idType);
            DataTable DTable = Class_Hotel_GetData.get_TABLE_Zeni_Room_Start("");

            for (int i = 0; i < DTable.Rows.Count; i++)
            {
                DataTable DT = Class_Hotel_GetData.get_TABLE_Zeni_Room_Detail("WHERE ID_TYPE_ROOM=" + idType + " AND ID_ZENI_ROOM_START=" + DTable.Rows[i]["ID"].ToString());
                // A detail row already exists for this header and type, so nothing is inserted.
                if (DT.Rows.Count > 0)
                {

                }
                else
                {
                    string SQLStr = "INSERT INTO H_ZENI_ROOM_DETAIL (ID,ID_ZENI_ROOM_START,ID_HOTEL,ID_BUILDING,ID_TYPE_ROOM) values " +
                     "(NEXT VALUE FOR H_GEN_H_ZENI_ROOM_DETAIL," + DTable.Rows[i]["ID"].ToString() + "," + DTable.Rows[i]["ID_HOTEL"].ToString() + "," + DTable.Rows[i]["ID_BUILDING"].ToString() + "," + idType + ")";

                    // The result of executeSQL is ignored here, so a failed insert does not stop
                    // the loop over the remaining headers.
                    Class_Hotel_Utils.executeSQL(SQLStr, "Грешка при въвеждането в ценовата листа на новата стая!");
                }
                DT.Dispose();
            }           
            DTable.Dispose();

        }


        public static bool Create_Default_Zena_List(string id_hotel, string id_building)
        {
            id_hotel = SqlId(id_hotel);
            id_building = SqlId(id_building);
            // Inserts a header marked IS_DEFAULT=1 with a fixed date range; detail rows are added
            // only if this insert succeeds.
            bool Flag = Class_Hotel_Utils.executeSQL("INSERT INTO H_ZENI_ROOM_START (ID,ID_HOTEL,ID_BUILDING,NAME,DATE_OT,DATE_TO,IS_DEFAULT) " +
                                        "VALUES (NEXT VALUE FOR H_GEN_H_ZENI_ROOM_START," +
                                        id_hotel + "," + id_building + ",'Основна ценова листа','01.01.2009','31.12.2009',1)", "Грешка при въвеждането на основна ценова листа!");

            if (Flag == true)
            {
                DataTable dt = Class_Hotel_GetData.getNom_Room_Type(false);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Once any insert fails, Flag stays false, the remaining room types are
                    // skipped and the method returns false.
                    if (Flag == true)
                    {
                        Flag = Class_Hotel_Utils.executeSQL("INSERT INTO H_ZENI_ROOM_DETAIL (ID,ID_ZENI_ROOM_START,ID_HOTEL,ID_BUILDING,ID_TYPE_ROOM) " +
                                                            "VALUES (NEXT VALUE FOR H_GEN_H_ZENI_ROOM_DETAIL," +
                                                            Class_Hotel_Get_GEN.Get_Zena_List_Gen() + "," + id_hotel + "," + id_building + "," + dt.Rows[i]["ID"].ToString() + ")", "Грешка при въвеждането на основна ценова листа - детайли!");
                    }
                }
            }
            return Flag;
        }
        

        public static bool Check_Room_Type_Exist(string ID_ROOM)
        {
            bool Flag = false;

            DataTable dt = Class_Hotel_Utils.fillDataTable("SELECT ID_ROOM_TYPE FROM H_ROOM WHERE ID=" + SqlId(ID_ROOM));
            if (dt.Rows.Count > 0)
            {
                int id_room_type = 0;
                // A value that cannot be converted, such as an empty string, is treated as 0.
                try
                {
                    id_room_type = Convert.ToInt32(dt.Rows[0]["ID_ROOM_TYPE"].ToString());
                }
                catch
                {
                    id_room_type = 0;
                }

                // Returns true only for a positive room-type id; a room with no row in H_ROOM
                // gives false.
                if (id_room_type > 0)
                    Flag = true;
                else
                    Flag = false;
            }
            else
                Flag = false;

            return Flag;
        }

        public static bool Check_Room_Is_Bloked(string ID_ROOM)
        {
            bool Flag = false;

            DataTable dt = Class_Hotel_Utils.fillDataTable("SELECT IS_BLOKED FROM H_ROOM WHERE ID=" + SqlId(ID_ROOM));
            if (dt.Rows.Count > 0)
            {
                int is_bloked = 0;
                try
                {
                    is_bloked = Convert.ToInt32(dt.Rows[0]["IS_BLOKED"].ToString());
                }
                catch
                {
                    is_bloked = 0;
                }

                // Only exactly 1 counts as blocked; any other value, an unconvertible value or a
                // missing room gives false.
                if (is_bloked == 1)
                    Flag = true;
                else
                    Flag = false;
            }
            else
                Flag = false;

            return Flag;
        }

        public static bool Check_If_Room_Zaeta(string _ID_ROOM)
        {
            bool _result = false;            

            // The room counts as occupied when at least one H_NASTANI row for it has
            // IS_RESERVATION=0; rows that are only reservations do not count.
            DataTable tbl = Class_Hotel_Utils.fillDataTable("SELECT ID FROM H_NASTANI WHERE ID_ROOM=" + SqlId(_ID_ROOM) + " AND IS_RESERVATION=0");

            if (tbl.Rows.Count > 0)
                _result = true;

            tbl.Dispose();

            return _result;
        }
    }    
}
