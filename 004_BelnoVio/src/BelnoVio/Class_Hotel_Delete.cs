/*
 * Removes hotel-system records by ID and handles the rows that point to them. Those dependent rows
 * are either deleted or have their reference column set to a fixed placeholder ID. Each public
 * method first normalises its ID through SafeId, builds an array of DELETE and UPDATE statements
 * that all filter on that ID, and passes the array to Class_Hotel_Utils.executeSQLBig, returning
 * its bool. Delete_Floar also reads the floor's room IDs with Class_Hotel_Utils.fillDataTable and
 * calls Delete_Room for each before running its own statement. Delete_Client_Karta sends a single
 * statement through Class_Hotel_Utils.executeSQL.
 */
using System;
using System.Data;
using System.Globalization;

namespace BelnoVio
{
	class Class_Hotel_Delete
	{
        /// <summary>
        /// Turns the caller's ID into a string that is either a decimal integer or the literal
        /// NULL, because every method pastes the result straight into SQL text. For example, " 42 "
        /// becomes "42" and "-7" stays "-7", while null, "", "4x" or a number beyond the long range
        /// all yield "NULL".
        /// </summary>
        private static string SafeId(string _ID)
        {
            long id;
            // Invariant culture keeps both parsing and output independent of the machine's
            // regional settings, so no group separators or local digit forms reach the SQL.
            if (_ID != null && long.TryParse(_ID.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
                return id.ToString(CultureInfo.InvariantCulture);
            // With NULL, each clause reads like WHERE ID=NULL, which under standard SQL comparison
            // matches no row, so the statements run but change nothing.
            return "NULL";
        }

        #region User
        public static bool Delete_User(string _ID)
        {
            _ID = SafeId(_ID);
            // The array length has to equal the number of statements filled in below, since the
            // whole array is handed on.
            string[] s = new string[10];

            // Only the user row and its H_USERS_SET rows are deleted. The operator reference in
            // the stay, room, payment, service, archive and reservation tables is set to 0, so
            // those records outlive the user.
            s[0] = "DELETE FROM H_USERS WHERE ID="+_ID;
            s[1] = "DELETE FROM H_USERS_SET WHERE ID_USER="+_ID;
            s[2] = "UPDATE H_NASTANI SET ID_OPERATOR=0 WHERE ID_OPERATOR=" + _ID;
            s[3] = "UPDATE H_NASTANI_ROOMS SET ID_OPERATOR=0 WHERE ID_OPERATOR=" + _ID;
            s[4] = "UPDATE H_NASTANI_PAYS SET ID_OPERATOR=0 WHERE ID_OPERATOR=" + _ID;
            s[5] = "UPDATE H_NASTANI_USLUGI SET ID_OPERATOR=0 WHERE ID_OPERATOR=" + _ID;
            s[6] = "UPDATE H_NASTANI_OLD SET ID_OPERATOR=0 WHERE ID_OPERATOR=" + _ID;
            s[7] = "UPDATE H_NASTANI_OLD_ROOMS SET ID_OPERATOR=0 WHERE ID_OPERATOR=" + _ID;
            s[8] = "UPDATE H_NASTANI_OLD_USLUGI SET ID_OPERATOR=0 WHERE ID_OPERATOR=" + _ID;
            s[9] = "UPDATE H_RESERVATION_NULL SET ID_OPERATOR=0 WHERE ID_OPERATOR=" + _ID;

            // Returns whatever executeSQLBig reports for the whole batch, passing the message
            // string along with it.
            return Class_Hotel_Utils.executeSQLBig(s, "Грешка при изтриването!");
        }
        #endregion

        #region Room Type
        public static bool Delete_Room_Type(string _ID)
        {
            _ID = SafeId(_ID);
            string[] s = new string[2];

            // Price details for the room type are deleted, and rooms of that type have
            // ID_ROOM_TYPE reset to 0 so they remain.
            s[0] = "DELETE FROM H_ZENI_ROOM_DETAIL WHERE ID_TYPE_ROOM=" + _ID;
            s[1] = "UPDATE H_ROOM SET ID_ROOM_TYPE=0 WHERE ID_ROOM_TYPE=" + _ID;

            return Class_Hotel_Utils.executeSQLBig(s, "Грешка при изтриването!");
        }
        #endregion

        #region Firms
        public static bool Delete_Partnet(string _ID)
        {
            _ID = SafeId(_ID);
            string[] s = new string[7];

            // Stays, payments, services, archived stays and reservations of this firm are moved to
            // firm ID 1. Delete_Hotel_Firm, which deletes from the same H_FIRMS table, resets its
            // references to 0 instead.
            s[0] = "DELETE FROM H_FIRMS WHERE ID=" + _ID;
            s[1] = "UPDATE H_NASTANI SET ID_FIRM=1 WHERE ID_FIRM=" + _ID;
            s[2] = "UPDATE H_NASTANI_PAYS SET ID_FIRM=1 WHERE ID_FIRM=" + _ID;
            s[3] = "UPDATE H_NASTANI_USLUGI SET ID_FIRM=1 WHERE ID_FIRM=" + _ID;
            s[4] = "UPDATE H_NASTANI_OLD SET ID_FIRM=1 WHERE ID_FIRM=" + _ID;
            s[5] = "UPDATE H_NASTANI_OLD_USLUGI SET ID_FIRM=1 WHERE ID_FIRM=" + _ID;
            s[6] = "UPDATE H_RESERVATION_NULL SET ID_FIRM=1 WHERE ID_FIRM=" + _ID;

            return Class_Hotel_Utils.executeSQLBig(s, "Грешка при изтриването!");
        }
        public static bool Delete_Hotel_Firm(string _ID)
        {
            _ID = SafeId(_ID);
            string[] s = new string[4];

            // Hotel, building and room rows linked to this firm keep existing, with ID_FIRM
            // cleared to 0.
            s[0] = "DELETE FROM H_FIRMS WHERE ID=" + _ID;
            s[1] = "UPDATE H_HOTEL SET ID_FIRM=0 WHERE ID_FIRM=" + _ID;
            s[2] = "UPDATE H_BUILDING SET ID_FIRM=0 WHERE ID_FIRM=" + _ID;
            s[3] = "UPDATE H_ROOM SET ID_FIRM=0 WHERE ID_FIRM=" + _ID;

            return Class_Hotel_Utils.executeSQLBig(s, "Грешка при изтриването!");
        }
        #endregion

        #region Cenovi listi
        public static bool Delete_Zena_List(string _ID)
        {
            _ID = SafeId(_ID);
            string[] s = new string[3];
            // The price list header and its detail and boarding rows are all matched by the list's
            // ID.
            s[0] = "DELETE FROM H_ZENI_ROOM_START WHERE ID=" + _ID;
            s[1] = "DELETE FROM H_ZENI_ROOM_DETAIL WHERE ID_ZENI_ROOM_START=" + _ID;
            s[2] = "DELETE FROM H_ZENI_ROOM_BORDING WHERE ID_ZENI_ROOM_START=" + _ID;

            return Class_Hotel_Utils.executeSQLBig(s, "Грешка при изтриването!");
        }
        #endregion

        #region Kasi
        public static bool Delete_Kasa(string _ID)
        {
            _ID = SafeId(_ID);
            string[] s = new string[7];
            s[0] = "DELETE FROM H_KASI WHERE ID=" + _ID;
            s[1] = "UPDATE H_NASTANI SET ID_KASA=0 WHERE ID_KASA=" + _ID;
            s[2] = "UPDATE H_NASTANI_ROOMS SET ID_KASA=0 WHERE ID_KASA=" + _ID;
            s[3] = "UPDATE H_NASTANI_PAYS SET ID_KASA=0 WHERE ID_KASA=" + _ID;
            s[4] = "UPDATE H_NASTANI_OLD SET ID_KASA=0 WHERE ID_KASA=" + _ID;
            s[5] = "UPDATE H_NASTANI_OLD_ROOMS SET ID_KASA=0 WHERE ID_KASA=" + _ID;
            // Besides the stay and payment tables, users whose TO_KASA points at this cash desk
            // are reset to 0.
            s[6] = "UPDATE H_USERS SET TO_KASA=0 WHERE TO_KASA=" + _ID;

            return Class_Hotel_Utils.executeSQLBig(s, "Грешка при изтриването!");
        }
        #endregion

        #region Hotel
        public static bool Delete_Hotel(string _ID)
        {
            _ID = SafeId(_ID);
            string[] s = new string[25];
            // Everything scoped to the hotel is deleted outright by ID_HOTEL, with no references
            // reset. The exception is invoices, which are matched by ID_OBECT holding the hotel
            // ID.
            s[0] = "DELETE FROM H_HOTEL WHERE ID=" + _ID;
            s[1] = "DELETE FROM H_BUILDING WHERE ID_HOTEL="+_ID;
            s[2] = "DELETE FROM H_FLOAR WHERE ID_HOTEL=" + _ID;
            s[3] = "DELETE FROM H_ROOM WHERE ID_HOTEL=" + _ID;
            s[4] = "DELETE FROM H_ZENI_USLUGI WHERE ID_HOTEL=" + _ID;
            s[5] = "DELETE FROM H_ZENI_ROOM_START WHERE ID_HOTEL=" + _ID;
            s[6] = "DELETE FROM H_ZENI_ROOM_DETAIL WHERE ID_HOTEL=" + _ID;
            s[7] = "DELETE FROM H_ZENI_ROOM_BORDING WHERE ID_HOTEL=" + _ID;
            s[8] = "DELETE FROM H_OTSTAPKI WHERE ID_HOTEL=" + _ID;
            s[9] = "DELETE FROM H_KASI WHERE ID_HOTEL=" + _ID;
            s[10] = "DELETE FROM H_FINANS_OPERATION WHERE ID_HOTEL=" + _ID;
            s[11] = "DELETE FROM H_NASTANI WHERE ID_HOTEL=" + _ID;
            s[12] = "DELETE FROM H_NASTANI_ROOMS WHERE ID_HOTEL=" + _ID;
            s[13] = "DELETE FROM H_NASTANI_PAYS WHERE ID_HOTEL=" + _ID;
            s[14] = "DELETE FROM H_NASTANI_USLUGI WHERE ID_HOTEL=" + _ID;
            s[15] = "DELETE FROM H_NASTANI_OLD WHERE ID_HOTEL=" + _ID;
            s[16] = "DELETE FROM H_NASTANI_OLD_ROOMS WHERE ID_HOTEL=" + _ID;
            s[17] = "DELETE FROM H_NASTANI_OLD_USLUGI WHERE ID_HOTEL=" + _ID;
            s[18] = "DELETE FROM H_RESERVATION_NULL WHERE ID_HOTEL=" + _ID;
            s[19] = "DELETE FROM H_PERIOD_ZADACHI WHERE ID_HOTEL=" + _ID;
            s[20] = "DELETE FROM H_VAT_DEFAULT WHERE ID_HOTEL=" + _ID;
            s[21] = "DELETE FROM H_AK_CLIENTS WHERE ID_HOTEL=" + _ID;
            s[22] = "DELETE FROM H_PHONE_KOD WHERE ID_HOTEL=" + _ID;
            s[23] = "DELETE FROM H_FACTURI WHERE ID_OBECT=" + _ID;
            s[24] = "DELETE FROM H_FACTURI_SDR WHERE ID_OBECT=" + _ID;

            return Class_Hotel_Utils.executeSQLBig(s, "Грешка при изтриването!");
        }

        public static bool Delete_Building(string _ID)
        {
            _ID = SafeId(_ID);
            string[] s = new string[17];
            // The same cascade as Delete_Hotel, but keyed on ID_BUILDING and over a shorter list
            // of tables.
            s[1] = "DELETE FROM H_BUILDING WHERE ID=" + _ID;
            s[2] = "DELETE FROM H_FLOAR WHERE ID_BUILDING=" + _ID;
            s[3] = "DELETE FROM H_ROOM WHERE ID_BUILDING=" + _ID;
            s[4] = "DELETE FROM H_ZENI_USLUGI WHERE ID_BUILDING=" + _ID;
            s[5] = "DELETE FROM H_ZENI_ROOM_START WHERE ID_BUILDING=" + _ID;
            s[6] = "DELETE FROM H_ZENI_ROOM_DETAIL WHERE ID_BUILDING=" + _ID;
            s[7] = "DELETE FROM H_ZENI_ROOM_BORDING WHERE ID_BUILDING=" + _ID;
            s[8] = "DELETE FROM H_OTSTAPKI WHERE ID_BUILDING=" + _ID;
            s[9] = "DELETE FROM H_NASTANI WHERE ID_BUILDING=" + _ID;
            s[10] = "DELETE FROM H_NASTANI_ROOMS WHERE ID_BUILDING=" + _ID;
            s[11] = "DELETE FROM H_NASTANI_PAYS WHERE ID_BUILDING=" + _ID;
            s[12] = "DELETE FROM H_NASTANI_USLUGI WHERE ID_BUILDING=" + _ID;
            s[13] = "DELETE FROM H_NASTANI_OLD WHERE ID_BUILDING=" + _ID;
            s[14] = "DELETE FROM H_NASTANI_OLD_ROOMS WHERE ID_BUILDING=" + _ID;
            s[15] = "DELETE FROM H_NASTANI_OLD_USLUGI WHERE ID_BUILDING=" + _ID;
            s[16] = "DELETE FROM H_RESERVATION_NULL WHERE ID_BUILDING=" + _ID;

            return Class_Hotel_Utils.executeSQLBig(s, "Грешка при изтриването!");
        }

        public static bool Delete_Floar(string _ID)
        {
            _ID = SafeId(_ID);
            string[] s = new string[1];

            // The floor row is deleted only in the final batch, after its rooms have been handled
            // below.
            s[0] = "DELETE FROM H_FLOAR WHERE ID=" + _ID;

            // Room IDs on the floor are read first, so each room is removed through Delete_Room.
            // That way its beds, inventory and stays are treated exactly as in a single-room
            // delete, and each ID passes through SafeId again there.
            DataTable dt = Class_Hotel_Utils.fillDataTable("SELECT ID FROM H_ROOM WHERE ID_FLOAR=" + _ID);
            if (dt.Rows.Count > 0)
            {
                for (int x = 0; x < dt.Rows.Count; x++)
                {
                    Delete_Room(dt.Rows[x]["ID"].ToString());
                }
            }
            dt.Dispose();

            // The returned bool reflects only the floor statement, because the results of the
            // per-room calls are not collected.
            return Class_Hotel_Utils.executeSQLBig(s, "Грешка при изтриването!");
        }

        public static bool Delete_Room(string _ID)
        {
            _ID = SafeId(_ID);
            string[] s = new string[10];

            // Current data tied to the room (beds, inventory, stays, stay rooms, services) is
            // deleted. Payments and archived records are kept with ID_ROOM set to 0, so history
            // outlives the room.
            s[0] = "DELETE FROM H_ROOM WHERE ID=" + _ID;
            s[1] = "DELETE FROM H_ROOM_LEGLA WHERE ID_ROOM=" + _ID;
            s[2] = "DELETE FROM H_ROOM_INVENTAR WHERE ID_ROOM=" + _ID;
            s[3] = "DELETE FROM H_NASTANI WHERE ID_ROOM=" + _ID;
            s[4] = "DELETE FROM H_NASTANI_ROOMS WHERE ID_ROOM=" + _ID;
            s[5] = "UPDATE H_NASTANI_PAYS SET ID_ROOM=0 WHERE ID_ROOM=" + _ID;
            s[6] = "DELETE FROM H_NASTANI_USLUGI WHERE ID_ROOM=" + _ID;
            s[7] = "UPDATE H_NASTANI_OLD SET ID_ROOM=0 WHERE ID_ROOM=" + _ID;
            s[8] = "UPDATE H_NASTANI_OLD_ROOMS SET ID_ROOM=0 WHERE ID_ROOM=" + _ID;
            s[9] = "UPDATE H_NASTANI_OLD_USLUGI SET ID_ROOM=0 WHERE ID_ROOM=" + _ID;

            return Class_Hotel_Utils.executeSQLBig(s, "Грешка при изтриването!");
        }
        #endregion

        #region Client
        public static bool Delete_Client(string _ID)
        {
            _ID = SafeId(_ID);
            string[] s = new string[10];

            // The client row and its H_AK_CLIENTS links are deleted. Every stay, payment, service,
            // archive and reservation row stays, with ID_CLIENT reset to 0.
            s[0] = "DELETE FROM H_CLIENTS WHERE ID=" + _ID;
            s[1] = "DELETE FROM H_AK_CLIENTS WHERE ID_CLIENT=" + _ID;
            s[2] = "UPDATE H_NASTANI SET ID_CLIENT=0 WHERE ID_CLIENT=" + _ID;
            s[3] = "UPDATE H_NASTANI_ROOMS SET ID_CLIENT=0 WHERE ID_CLIENT=" + _ID;
            s[4] = "UPDATE H_NASTANI_PAYS SET ID_CLIENT=0 WHERE ID_CLIENT=" + _ID;
            s[5] = "UPDATE H_NASTANI_USLUGI SET ID_CLIENT=0 WHERE ID_CLIENT=" + _ID;
            s[6] = "UPDATE H_NASTANI_OLD SET ID_CLIENT=0 WHERE ID_CLIENT=" + _ID;
            s[7] = "UPDATE H_NASTANI_OLD_ROOMS SET ID_CLIENT=0 WHERE ID_CLIENT=" + _ID;
            s[8] = "UPDATE H_NASTANI_OLD_USLUGI SET ID_CLIENT=0 WHERE ID_CLIENT=" + _ID;
            s[9] = "UPDATE H_RESERVATION_NULL SET ID_CLIENT=0 WHERE ID_CLIENT=" + _ID;

            return Class_Hotel_Utils.executeSQLBig(s, "Грешка при изтриването!");
        }

        public static bool Delete_Client_Karta(string _ID)
        {
            // All card rows of the client are removed by ID_CLIENT in one statement via executeSQL
            // rather than the batch helper, with its own message string.
            return Class_Hotel_Utils.executeSQL("DELETE FROM H_CLIENT_KARTA WHERE ID_CLIENT=" + SafeId(_ID), "Грешка при премахването на картата!");
        }
        #endregion

    }
}
