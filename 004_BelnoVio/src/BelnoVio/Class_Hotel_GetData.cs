/*
 * Reads hotel, room, price, partner and lookup data from the database and returns it as text,
 * numbers or DataTables, and also builds two empty in-memory table layouts for bills. Most methods
 * build one SQL string and pass it to Class_Hotel_Utils.fillDataTable. The methods that take
 * params values pass those values, together with the SQL, to fillDataTableWith instead.
 * INSERT_NOM_IS_NOT_EXIST also writes through executeSQL. The class keeps no state of its own, but
 * several queries read static fields of Form1 (the current hotel, the current user and the VAT
 * settings) and options through Class_Hotel_Options, so those must be set before the calls.
 */
using System;
using System.Data;
using GalbeTix;
using FirebirdSql.Data.FirebirdClient;

namespace BelnoVio
{
    class Class_Hotel_GetData
    {
        /// <summary>
        /// Returns the ID_FIRM of the matching room as text, or "0" when no room has that ID. The
        /// ID goes into the SQL unquoted, so it must be numeric text.
        /// </summary>
        public static string getRoomFirmID(string _ID_ROOM)
        {
            string result = "0";
            DataTable dt = Class_Hotel_Utils.fillDataTable("SELECT ID_FIRM FROM H_ROOM WHERE ID="+_ID_ROOM);
            if (dt.Rows.Count > 0)
                result = dt.Rows[0][0].ToString();
            return result;
        }
        //--------------------
        public static string getRoomFirmNAME(string _ID_ROOM)
        {
            // Joins the room to H_FIRMS and returns the firm name. It returns "0", not empty text,
            // both when the room is missing and when the room's ID_FIRM has no row in H_FIRMS,
            // because the inner join then yields no rows.
            string result = "0";
            DataTable dt = Class_Hotel_Utils.fillDataTable("SELECT H_FIRMS.NAME FROM H_ROOM,H_FIRMS WHERE H_ROOM.ID_FIRM=H_FIRMS.ID AND H_ROOM.ID=" + _ID_ROOM);
            if (dt.Rows.Count > 0)
                result = dt.Rows[0][0].ToString();
            return result;
        }
        //--------------------
        public static string getVAT_ROOM(string _ID_HOTEL)
        {
            // Picks the default VAT group for room charges of one hotel from the H_VAT_DEFAULT row
            // whose OPT equals Form1._VAT_ROOM_OPT. Only the first returned row counts. The
            // starting empty result is never returned, because every branch assigns a value.
            string result = "";
            DataTable dt = Class_Hotel_Utils.fillDataTable("SELECT * FROM H_VAT_DEFAULT WHERE ID_HOTEL="+_ID_HOTEL+" AND OPT='"+Form1._VAT_ROOM_OPT+"'");
            if (dt.Rows.Count > 0)
            {
                // Only the four letters listed are accepted. A stored value that is anything else,
                // including empty, gives Form1._DEFAULT_VAT_GROUP, as does a missing row. For
                // example, a stored "А" is returned as is, while a stored "X" yields the default.
                if (dt.Rows[0]["VAT_GROUP"].ToString() == "А" || dt.Rows[0]["VAT_GROUP"].ToString() == "Б" || dt.Rows[0]["VAT_GROUP"].ToString() == "В" || dt.Rows[0]["VAT_GROUP"].ToString() == "Г")
                    result = dt.Rows[0]["VAT_GROUP"].ToString();
                else result = Form1._DEFAULT_VAT_GROUP;
            }
            else result = Form1._DEFAULT_VAT_GROUP;
            dt.Dispose();
            return result;
        }
        //--------------------
        public static string getVAT_USLUGI(string _ID_HOTEL)
        {
            // Same lookup and same fallback as getVAT_ROOM, keyed by Form1._VAT_USLUGI_OPT
            // instead. The accepted letters are checked here separately, so a change to the
            // accepted groups must be made in both methods.
            string result = "";
            DataTable dt = Class_Hotel_Utils.fillDataTable("SELECT * FROM H_VAT_DEFAULT WHERE ID_HOTEL=" + _ID_HOTEL + " AND OPT='" + Form1._VAT_USLUGI_OPT + "'");
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0]["VAT_GROUP"].ToString() == "А" || dt.Rows[0]["VAT_GROUP"].ToString() == "Б" || dt.Rows[0]["VAT_GROUP"].ToString() == "В" || dt.Rows[0]["VAT_GROUP"].ToString() == "Г")
                    result = dt.Rows[0]["VAT_GROUP"].ToString();
                else result = Form1._DEFAULT_VAT_GROUP;
            }
            else result = Form1._DEFAULT_VAT_GROUP;
            dt.Dispose();
            return result;
        }
        //------------ Номенклатури -------------
        public static DataTable getNom_Room_Type(bool is_0)
        {
            // Every getNom_ method that takes is_0 follows this pattern. By default the row with
            // ID 0 is left out, and passing is_0 = true drops the filter so that row is returned
            // too.
            string add_sql = " WHERE ID!=0";
            if (is_0) add_sql = "";
            // Of these lookups, only the room-type one sorts by ID. The others return rows in
            // whatever order the database gives.
            return Class_Hotel_Utils.fillDataTable("SELECT * FROM H_ROOM_TYPE" + add_sql+ " ORDER BY ID");
        }
        //--------------------
        public static DataTable getNom_Room_Legla_Type(bool is_0)
        {
            string add_sql = " WHERE ID!=0";
            if (is_0) add_sql = "";
            return Class_Hotel_Utils.fillDataTable("SELECT * FROM H_ROOM_LEGLA_TYPE" + add_sql);
        }
        //--------------------
        public static DataTable getNom_TYPE_RESERVATION(bool is_0)
        {
            string add_sql = " WHERE ID!=0";
            if (is_0) add_sql = "";
            return Class_Hotel_Utils.fillDataTable("SELECT * FROM H_TYPE_RESERVATION" + add_sql);
        }
        //--------------------
        public static DataTable getNom_TYPE_DOCS(bool is_0)
        {
            string add_sql = " WHERE ID!=0";
            if (is_0) add_sql = "";
            return Class_Hotel_Utils.fillDataTable("SELECT * FROM H_TYPE_DOCS" + add_sql);
        }
        //--------------------
        public static DataTable getNom_TYPE_USLUGA(bool is_0)
        {
            string add_sql = " WHERE ID!=0";
            if (is_0) add_sql = "";
            return Class_Hotel_Utils.fillDataTable("SELECT * FROM H_TYPE_USLUGA" + add_sql);
        }
        //--------------------
        public static DataTable getNom_TYPE_POSESHTENIE(bool is_0)
        {
            string add_sql = " WHERE ID!=0";
            if (is_0) add_sql = "";
            return Class_Hotel_Utils.fillDataTable("SELECT * FROM H_TYPE_POSESHTENIE" + add_sql);
        }
        //--------------------
        public static DataTable getNom_TYPE_INVENTAR(bool is_0)
        {
            string add_sql = " WHERE ID!=0";
            if (is_0) add_sql = "";
            return Class_Hotel_Utils.fillDataTable("SELECT * FROM H_TYPE_INVENTAR" + add_sql);
        }
        //--------------------
        public static DataTable getNom_TYPE_DARJAVI(bool is_0)
        {
            string add_sql = " WHERE ID!=0";
            if (is_0) add_sql = "";
            return Class_Hotel_Utils.fillDataTable("SELECT * FROM H_TYPE_DARJAVI" + add_sql);
        }
        //--------------------
        public static DataTable getNom_TYPE_OBLAST(bool is_0)
        {
            string add_sql = " WHERE ID!=0";
            if (is_0) add_sql = "";
            return Class_Hotel_Utils.fillDataTable("SELECT * FROM H_TYPE_OBLAST" + add_sql);
        }
        //--------------------
        public static DataTable getNom_TYPE_CLIENTS(bool is_0)
        {
            string add_sql = " WHERE ID!=0";
            if (is_0) add_sql = "";
            return Class_Hotel_Utils.fillDataTable("SELECT * FROM H_TYPE_CLIENTS" + add_sql);
        }
        //--------------------
        public static DataTable getNom_TYPE_GRAD(bool is_0)
        {
            string add_sql = " WHERE ID!=0";
            if (is_0) add_sql = "";
            return Class_Hotel_Utils.fillDataTable("SELECT * FROM H_TYPE_GRAD" + add_sql);
        }
        //--------------------
        public static DataTable getNom_TYPE_NARODNOST(bool is_0)
        {
            string add_sql = " WHERE ID!=0";
            if (is_0) add_sql = "";
            return Class_Hotel_Utils.fillDataTable("SELECT * FROM H_TYPE_NARODNOST" + add_sql);
        }
        //--------------------
        public static DataTable getNom_TYPE_MERNI(bool is_0)
        {
            string add_sql = " WHERE ID!=0";
            if (is_0) add_sql = "";
            return Class_Hotel_Utils.fillDataTable("SELECT * FROM H_TYPE_MERNI" + add_sql);
        }
        //--------------------
        public static DataTable getNom_TYPE_PARTNER(bool is_0)
        {
            string add_sql = " WHERE ID!=0";
            if (is_0) add_sql = "";
            return Class_Hotel_Utils.fillDataTable("SELECT * FROM H_TYPE_PARTNER" + add_sql);
        }
        //--------------------
        public static bool INSERT_NOM_IS_NOT_EXIST(string nomTable, string value)
        {
            // Empty text counts as success without touching the database. Null is not caught here;
            // EscapeSql turns it into empty text, so the query then looks for an empty NAME.
            if (value != "")
            {
                string sqlValue = Class_Hotel_Options.EscapeSql(value);
                // The existence check is an exact match on NAME against the escaped value. If any
                // row matches, nothing is inserted and the method reports success.
                DataTable dt_res = Class_Hotel_Utils.fillDataTable("SELECT NAME FROM " + nomTable + " WHERE NAME='" + sqlValue + "'");
                if (dt_res.Rows.Count > 0)
                    return true;
                else
                {
                    // The new ID comes from a generator whose name is "H_GEN_" plus the table
                    // name. For example, nomTable "H_TYPE_GRAD" uses H_GEN_H_TYPE_GRAD, so each
                    // nomenclature table needs a generator named this way. The return value is
                    // whatever executeSQL reports.
                    return Class_Hotel_Utils.executeSQL("INSERT INTO " + nomTable + " (ID,NAME) VALUES (NEXT VALUE FOR H_GEN_" + nomTable + ",'" + sqlValue + "')", "Грешка при въвеждането на новата номенклатура");
                }
            }
            else return true;
        }
        //--------------------
        public static DataTable get_TABLE_Hotels(string where)
        {
            // The where text is appended directly after the table name. It must either be empty or
            // start with the WHERE keyword itself.
            return Class_Hotel_Utils.fillDataTable("SELECT * FROM H_HOTEL "+where);
        }
        //--------------------
        public static DataTable get_TABLE_Buildings(string where, params object[] values)
        {
            // The values are handed to fillDataTableWith together with the SQL, so the where text
            // can refer to them instead of embedding them.
            return Class_Hotel_Utils.fillDataTableWith("SELECT * FROM H_BUILDING " + where, values);
        }
        //--------------------
        public static DataTable get_TABLE_Etaj(string where, params object[] values)
        {
            return Class_Hotel_Utils.fillDataTableWith("SELECT * FROM H_FLOAR " + where, values);
        }
        //--------------------
        public static DataTable get_TABLE_Room(string where, params object[] values)
        {
            return Class_Hotel_Utils.fillDataTableWith("SELECT * FROM H_ROOM " + where, values);
        }
        //--------------------
        public static DataTable get_TABLE_Room_And_Type(string where, params object[] values)
        {
            // The query already contains a WHERE with the join conditions, so the where text must
            // begin with AND. Rooms whose type or firm row is missing are dropped by the inner
            // join. ROOM_TYPE and FIRM hold names, not IDs.
            return Class_Hotel_Utils.fillDataTableWith("SELECT H_ROOM.ID AS ID, H_ROOM.ID_HOTEL AS ID_HOTEL, H_ROOM.ID_BUILDING AS ID_BUILDING,H_ROOM.ID_FLOAR AS ID_FLOAR,H_ROOM.NOMER AS NOMER,H_ROOM.NAME AS NAME,H_ROOM.KARTA_NO AS KARTA_NO,H_ROOM_TYPE.NAME AS ROOM_TYPE,H_ROOM_TYPE.BROI_GOSTI AS BROI_GOSTI,H_ROOM.PHONE AS PHONE,H_ROOM.PIC_FILE AS PIC_FILE,H_ROOM.IS_BLOKED AS IS_BLOKED,H_ROOM.IS_FOR_CLEAR AS IS_FOR_CLEAR,H_FIRMS.NAME AS FIRM,H_ROOM.OPISANIE AS OPISANIE,H_ROOM.IS_ZAETA AS IS_ZAETA FROM H_ROOM,H_ROOM_TYPE,H_FIRMS WHERE H_ROOM.ID_ROOM_TYPE=H_ROOM_TYPE.ID AND H_ROOM.ID_FIRM=H_FIRMS.ID " + where, values);
        }
        //--------------------
        public static int get_NEXT_ROOM_NUMBER(string id_hotel, string id_building, string id_floar)
        {
            // MAX over no rows yields NULL. That NULL converts to empty text, and the conversion
            // below then throws.
            DataTable dt = Class_Hotel_Utils.fillDataTable("SELECT MAX(NOMER) FROM H_ROOM WHERE ID_HOTEL=" + id_hotel + " AND ID_BUILDING=" + id_building + " AND ID_FLOAR=" + id_floar);
            int result = 100;
            try
            {
                // The next number is one above the highest existing one. For example, rooms 101 to
                // 105 on a floor give 106.
                result = Convert.ToInt32(dt.Rows[0][0].ToString());
                result++;
            }
            catch
            {
                // An empty floor, or a NOMER that is not a whole number, gives 100 without
                // incrementing.
                result = 100;
            }
            return result;
        }
        //--------------------
        public static int get_NEXT_TAG_ETAJ(string id_hotel, string id_building)
        {
            // Unlike the room number, this returns the current maximum TAG_ROOM unchanged. For
            // example, a maximum of 3 returns 3.
            DataTable dt = Class_Hotel_Utils.fillDataTable("SELECT MAX(TAG_ROOM) FROM H_FLOAR WHERE ID_HOTEL=" + id_hotel + " AND ID_BUILDING=" + id_building);
            int result = 0;
            try
            {
                result = Convert.ToInt32(dt.Rows[0][0].ToString());
            }
            catch
            {
                // With no floors in the building, the result is 0.
                result = 0;
            }
            dt.Dispose();
            return result;
        }
        //---------------------
        public static DataTable get_TABLE_Firms(string where)
        {
            return Class_Hotel_Utils.fillDataTable("SELECT * FROM H_FIRMS " + where);
        }
        //---------------------
        public static DataTable get_TABLE_Clients(string where)
        {
            return Class_Hotel_Utils.fillDataTable("SELECT * FROM H_CLIENTS " + where);
        }
        //--------------------
        public static string get_Firm_Name(string _ID_FIRM)
        {
            string result = "";
            // Unlike getRoomFirmNAME, a missing firm gives empty text here rather than "0".
            DataTable dt = Class_Hotel_Utils.fillDataTable("SELECT NAME FROM H_FIRMS WHERE ID="+_ID_FIRM);
            if (dt.Rows.Count > 0)
                result = dt.Rows[0][0].ToString();
            return result;
        }
        //--------------------
        public static DataTable get_USERS(string where)
        {
            return Class_Hotel_Utils.fillDataTable("SELECT * FROM H_USERS " + where);
        }
        //--------------------
        public static DataTable get_TABLE_Zeni_Uslugi(string where, params object[] values)
        {
            return Class_Hotel_Utils.fillDataTableWith("SELECT * FROM H_ZENI_USLUGI " + where, values);
        }
        //--------------------
        public static DataTable get_TABLE_Otstapki(string where, params object[] values)
        {
            return Class_Hotel_Utils.fillDataTableWith("SELECT * FROM H_OTSTAPKI " + where, values);
        }
        //--------------------
        public static DataTable get_TABLE_Kasi(string where, params object[] values)
        {
            return Class_Hotel_Utils.fillDataTableWith("SELECT * FROM H_KASI " + where, values);
        }
        //--------------------
        public static DataTable get_TABLE_Zeni_Room_Start(string where, params object[] values)
        {
            return Class_Hotel_Utils.fillDataTableWith("SELECT * FROM H_ZENI_ROOM_START " + where, values);
        }
        //--------------------
        public static DataTable get_TABLE_Zeni_Room_Detail(string where)
        {
            return Class_Hotel_Utils.fillDataTable("SELECT * FROM H_ZENI_ROOM_DETAIL " + where);
        }
        //--------------------
        public static DataTable get_TABLE_Zeni_Room_Detail_Type(string where, params object[] values)
        {
            // Like the room query, this already has a WHERE clause, so the where text must start
            // with AND. H_TYPE_ROOM carries the room type's name, while ID_TYPE_ROOM keeps the ID.
            return Class_Hotel_Utils.fillDataTableWith("SELECT H_ZENI_ROOM_DETAIL.ID AS ID,H_ZENI_ROOM_DETAIL.ID_ZENI_ROOM_START AS ID_ZENI_ROOM_START,H_ZENI_ROOM_DETAIL.ID_HOTEL AS ID_HOTEL,H_ZENI_ROOM_DETAIL.ID_BUILDING AS ID_BUILDING,H_ROOM_TYPE.NAME AS H_TYPE_ROOM,H_ZENI_ROOM_DETAIL.M_ZENA_ALL AS M_ZENA_ALL,H_ZENI_ROOM_DETAIL.M_ZENA_BIG AS M_ZENA_BIG,H_ZENI_ROOM_DETAIL.M_ZENA_SMALL AS M_ZENA_SMALL,H_ZENI_ROOM_DETAIL.M_ZENA_DOP_LEG AS M_ZENA_DOP_LEG,H_ZENI_ROOM_DETAIL.M_ZENA_HOUR AS M_ZENA_HOUR,H_ZENI_ROOM_DETAIL.T_ZENA_ALL AS T_ZENA_ALL,H_ZENI_ROOM_DETAIL.T_ZENA_BIG AS T_ZENA_BIG,H_ZENI_ROOM_DETAIL.T_ZENA_SMALL AS T_ZENA_SMALL,H_ZENI_ROOM_DETAIL.T_ZENA_DOP_LEG AS T_ZENA_DOP_LEG, H_ZENI_ROOM_DETAIL.T_ZENA_HOUR AS T_ZENA_HOUR, H_ZENI_ROOM_DETAIL.ID_TYPE_ROOM AS ID_TYPE_ROOM, H_ROOM_TYPE.BROI_GOSTI AS BROI_GOSTI  FROM H_ZENI_ROOM_DETAIL,H_ROOM_TYPE WHERE H_ZENI_ROOM_DETAIL.ID_TYPE_ROOM=H_ROOM_TYPE.ID " + where, values);
        }
        //--------------------
        public static DataTable get_TABLE_Zeni_Room_Bording(string where, params object[] values)
        {
            return Class_Hotel_Utils.fillDataTableWith("SELECT * FROM H_ZENI_ROOM_BORDING " + where, values);
        }
        //--------------------
        public static DataTable get_TABLE_Room_Legla(string _ID_ROOM)
        {
            // Returns only the bed number and bed type columns for one room.
            return Class_Hotel_Utils.fillDataTable("SELECT NOMER,TIP_LEGLA FROM H_ROOM_LEGLA WHERE ID_ROOM="+_ID_ROOM);
        }
        //--------------------
        public static DataTable get_TABLE_Room_Inventar(string _ID_ROOM)
        {
            return Class_Hotel_Utils.fillDataTable("SELECT TIP_INVENTAR,KOL FROM H_ROOM_INVENTAR WHERE ID_ROOM="+_ID_ROOM);
        }
        //--------------------
        public static DataTable getNom_TYPE_PAYS(string where)
        {
            // Unlike the other getNom_ methods, this takes raw where text rather than is_0, so the
            // ID 0 row is not filtered out automatically.
            return Class_Hotel_Utils.fillDataTable("SELECT * FROM H_TYPE_PAYS " + where);
        }
        //--------------------
        public static int getNextReservationNomer(string _ID_HOTEL)
        {
            int result = 0;
            // Reservation numbers run per hotel, taken as the highest NOMER_RESERVATION in
            // H_NASTANI for that hotel.
            DataTable dt = Class_Hotel_Utils.fillDataTable("SELECT MAX(NOMER_RESERVATION) FROM H_NASTANI WHERE ID_HOTEL="+_ID_HOTEL);
            try
            {
                result = Convert.ToInt32(dt.Rows[0][0].ToString());
            }
            catch { }
            // The increment comes after the empty catch, so a hotel with no reservations gets 1. A
            // maximum of 41 gives 42.
            result++;
            return result;
        }
        //--------------------
        public static DataTable get_TABLE_Reservation(string where, params object[] values)
        {
            // Only rows with IS_RESERVATION=1 whose room, firm and client rows all exist are
            // returned. The where text must begin with AND.
            return Class_Hotel_Utils.fillDataTableWith("SELECT H_NASTANI.ID AS ID,H_NASTANI.NOMER_RESERVATION AS NOMER_RESERVATION,H_NASTANI.NAME_RESERVATION AS NAME_RESERVATION,H_NASTANI.ID_ROOM AS ID_ROOM,H_ROOM.NOMER AS NOMER,H_NASTANI.TYPE_RESERVATION AS TYPE_RESERVATION,H_NASTANI.OT_DATA AS OT_DATA,H_NASTANI.DAYS AS DAYS,H_NASTANI.DO_DATA AS DO_DATA,H_NASTANI.ID_FIRM AS ID_FIRM,H_FIRMS.NAME AS FIRM_NAME,H_NASTANI.ID_CLIENT AS ID_CLIENT,H_CLIENTS.NAME AS CLIENT_NAME,H_NASTANI.SUMA AS SUMA,H_NASTANI.ID_HOTEL AS ID_HOTEL,H_NASTANI.ID_BUILDING AS ID_BUILDING,H_NASTANI.SUMA_ALL AS SUMA_ALL,H_NASTANI.BEL_RESERVATION AS BEL_RESERVATION FROM H_NASTANI,H_FIRMS,H_CLIENTS,H_ROOM WHERE  H_NASTANI.ID_ROOM = H_ROOM.ID AND H_NASTANI.ID_FIRM = H_FIRMS.ID AND H_NASTANI.IS_RESERVATION=1 AND H_NASTANI.ID_CLIENT = H_CLIENTS.ID "+ where, values);
        }
        //--------------------
        public static BRAVOVIOSys.struct_Partner GetPartnerRow(object Id, object isFirma, FbConnection db)
        {
            // With isFirma "1", partners with IS_HOTEL_FIRM 0 or 1 are matched. Any other value
            // matches only IS_HOTEL_FIRM 2.
            string addSql = " AND IS_HOTEL_FIRM=2";
            if (isFirma.ToString() == "1") addSql = " AND (IS_HOTEL_FIRM = 0 OR IS_HOTEL_FIRM=1)";
            BRAVOVIOSys.struct_Partner _struct;
            _struct = new BRAVOVIOSys.struct_Partner();
            // When no row matches, the returned value is whatever init_structPartner set.
            BRAVOVIOSys.init_structPartner(_struct);

            DataTable dt = Class_Hotel_Utils.fillDataTable("SELECT * FROM H_FIRMS WHERE ID=" + Id + addSql);
            // Each row overwrites every field, so if several rows share the ID, the last one wins.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                _struct.Id = dt.Rows[i]["ID"].ToString();
                _struct.Name = dt.Rows[i]["NAME"].ToString();
                _struct.City = dt.Rows[i]["GRAD"].ToString();
                _struct.Adress = dt.Rows[i]["ADDRESS"].ToString();
                _struct.Mol = dt.Rows[i]["MOL"].ToString();
                _struct.EIK = dt.Rows[i]["EIK"].ToString();
                _struct.bancName = dt.Rows[i]["BANK_NAME"].ToString();
                _struct.bancBIC = dt.Rows[i]["BANK_BIC"].ToString();
                _struct.bancIBAN = dt.Rows[i]["BANK_IBAN"].ToString();
                _struct.ddsNomer = dt.Rows[i]["DDS_N"].ToString();
                // These fields are always set to empty text, whatever the row holds.
                _struct.Tel = "";
                _struct.Id_TypePartner = "";
                _struct.TypePartner = dt.Rows[i]["TYPE_PARTNER"].ToString();
                _struct.Id_PriceList = "";
                _struct.Pricelist = "";
                int _isDDS = 0;
                // IsDDS becomes "1" whenever DDS_N is non-empty, and "0" otherwise.
                if (dt.Rows[i]["DDS_N"].ToString() != "") _isDDS = 1;
                _struct.IsDDS = _isDDS.ToString();
                _struct.IsFirma = "";
                _struct.FacturaNo = dt.Rows[i]["FACT_N"].ToString();
                _struct.ProFormaFacturaNo = dt.Rows[i]["FACT_N_PRO"].ToString();
                // Only for partner ID 0, and only when the IS_FACT_DIAPAZON option is "1", are the
                // invoice numbers replaced from H_FACT_BROI.
                if (Id.ToString() == "0")
                {
                    string IS_FACT_DIAPAZON = Class_Hotel_Options.GetOption("IS_FACT_DIAPAZON", true);
                    if (IS_FACT_DIAPAZON == "1")
                    {
                        string _fact = "0";
                        string _factPro = "0";
                        // Rows[0] is read without a count check. The current hotel and user must
                        // each have a row here, or an IndexOutOfRangeException is thrown.
                        DataTable _dt_hotel = Class_Hotel_Utils.fillDataTable("SELECT * FROM H_HOTEL WHERE ID=" + Form1._ID_HOTEL);
                        if (_dt_hotel.Rows[0]["TO_FACT_BROIACH"].ToString() != "0") _fact = _dt_hotel.Rows[0]["TO_FACT_BROIACH"].ToString();
                        if (_dt_hotel.Rows[0]["TO_FACT_BROIACH_PRO"].ToString() != "0") _factPro = _dt_hotel.Rows[0]["TO_FACT_BROIACH_PRO"].ToString();
                        DataTable dt_user = Class_Hotel_Utils.fillDataTable("SELECT * FROM H_USERS WHERE ID=" + Form1._ID_USER);
                        // A non-zero user setting overrides the hotel's. For example, hotel 5 with
                        // user 0 selects range 5, and hotel 5 with user 7 selects range 7.
                        if (dt_user.Rows[0]["TO_FACT_BROIACH"].ToString() != "0") _fact = dt_user.Rows[0]["TO_FACT_BROIACH"].ToString();
                        if (dt_user.Rows[0]["TO_FACT_BROIACH_PRO"].ToString() != "0") _factPro = dt_user.Rows[0]["TO_FACT_BROIACH_PRO"].ToString();
                        dt_user.Dispose();
                        _dt_hotel.Dispose();
                        // "0" means no range is chosen, so the number read from H_FIRMS is kept.
                        // Otherwise the H_FACT_BROI row with that ID must exist.
                        if (_fact != "0")
                        {
                            DataTable dsFirm = Class_Hotel_Utils.fillDataTable("SELECT NOMER FROM H_FACT_BROI WHERE ID=" + _fact);
                            _struct.FacturaNo = dsFirm.Rows[0]["NOMER"].ToString();
                            dsFirm.Dispose();
                        }
                        if (_factPro != "0")
                        {
                            DataTable dsFirm = Class_Hotel_Utils.fillDataTable("SELECT NOMER FROM H_FACT_BROI WHERE ID=" + _factPro);
                            _struct.ProFormaFacturaNo = dsFirm.Rows[0]["NOMER"].ToString();
                            dsFirm.Dispose();
                        }
                    }
                }
                _struct.Def = "";
            }
            dt.Dispose();
            return _struct;
        }
        //--------------------
        public static DataTable CREATE_SMETKA_TABLE()
        {
            // Returns an empty bill table of 13 string columns. Callers fill it and read it by
            // column name, so renaming a column affects them.
            DataTable _dt = new DataTable();
            DataColumn column = new DataColumn("NAME", System.Type.GetType("System.String"));
            _dt.Columns.Add(column);
            DataColumn column1 = new DataColumn("MERNA", System.Type.GetType("System.String"));
            _dt.Columns.Add(column1);
            DataColumn column2 = new DataColumn("BROI", System.Type.GetType("System.String"));
            _dt.Columns.Add(column2);
            DataColumn column3 = new DataColumn("SUMA", System.Type.GetType("System.String"));
            _dt.Columns.Add(column3);
            DataColumn column4 = new DataColumn("VAT_GROUP", System.Type.GetType("System.String"));
            _dt.Columns.Add(column4);
            DataColumn column5 = new DataColumn("OTSTAPKA", System.Type.GetType("System.String"));
            _dt.Columns.Add(column5);
            DataColumn column6 = new DataColumn("PAY_SUM", System.Type.GetType("System.String"));
            _dt.Columns.Add(column6);
            DataColumn column7 = new DataColumn("SUM_TYPE_1", System.Type.GetType("System.String"));
            _dt.Columns.Add(column7);
            DataColumn column8 = new DataColumn("SUM_TYPE_2", System.Type.GetType("System.String"));
            _dt.Columns.Add(column8);
            DataColumn column9 = new DataColumn("SUM_TYPE_3", System.Type.GetType("System.String"));
            _dt.Columns.Add(column9);
            DataColumn column10 = new DataColumn("SUM_TYPE_4", System.Type.GetType("System.String"));
            _dt.Columns.Add(column10);
            DataColumn column11 = new DataColumn("SUM_TYPE_5", System.Type.GetType("System.String"));
            _dt.Columns.Add(column11);
            DataColumn column12 = new DataColumn("SUM_TYPE_6", System.Type.GetType("System.String"));
            _dt.Columns.Add(column12);
            return _dt;
        }
        //------------------------------
        public static DataTable CREATE_FREE_SMETKA_TABLE()
        {
            // A shorter empty bill layout with five string columns. It has no MERNA, VAT_GROUP or
            // SUM_TYPE columns.
            DataTable _dt = new DataTable();
            DataColumn column = new DataColumn("NAME", System.Type.GetType("System.String"));
            _dt.Columns.Add(column);
            DataColumn column2 = new DataColumn("BROI", System.Type.GetType("System.String"));
            _dt.Columns.Add(column2);
            DataColumn column3 = new DataColumn("SUMA", System.Type.GetType("System.String"));
            _dt.Columns.Add(column3);
            DataColumn column5 = new DataColumn("OTSTAPKA", System.Type.GetType("System.String"));
            _dt.Columns.Add(column5);
            DataColumn column6 = new DataColumn("PAY_SUM", System.Type.GetType("System.String"));
            _dt.Columns.Add(column6);
            return _dt;
        }
    }
}
