/*
 * Shared helpers for a desktop booking, stay and invoicing program. The factory methods build
 * DataTables whose column names and captions print layouts bind to; each can add one placeholder
 * row. Plain record structs come with reset routines, alongside small converters between null,
 * empty string, DBNull, bool, char and int. FindColValue runs an incremental keyboard search over
 * a bound grid, and the caller keeps the typed text between calls. Static fields at the end hold
 * the report folder paths, which are worked out from the startup folder.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GalbeTix
{
    /// <summary>
    /// Holds no state except the five path strings at the end, so every method can be called in any
    /// order without setup.
    /// </summary>
    public static class BRAVOVIOSys
    {
        /// <summary>
        /// Values are implicit, 0 to 3 in declared order: ktCash 0, ktCredit 1, ktCheck 2, ktDebit
        /// 3.
        /// </summary>
        public enum KasiType
        {
            ktCash,
            ktCredit,
            ktCheck,
            ktDebit
        }

        /// <summary>
        /// Bulgarian labels for the payment kinds. Being private, they are used only by
        /// LoadTypeKasiInList below.
        /// </summary>
        private const string conKT_Cash = "в брой";
        private const string conKT_Credit = "кредит";
        private const string conKT_Check = "чек";
        private const string conKT_Debit = "дебитна карта";

        /// <summary>
        /// Builds the invoice-line print table: six text columns, so quantities and prices must be
        /// formatted as strings before they are stored. With bolAddDefRow false the table comes
        /// back with columns only and no rows.
        /// </summary>
        public static DataTable CreatePrintTableFacturaRows(bool bolAddDefRow)
        {
		    DataTable tbl = new DataTable();

            tbl.TableName = "FacturaRows";

            DataColumn col_D_NOMER = new DataColumn("D_NOMER", typeof(String));
            col_D_NOMER.Caption = "Услуга номер";
            tbl.Columns.Add(col_D_NOMER);
            DataColumn col_D_USLUGA = new DataColumn("D_USLUGA", typeof(String));
            col_D_USLUGA.Caption = "Услуга/Стока";
            tbl.Columns.Add(col_D_USLUGA);
            DataColumn col_MIARKA = new DataColumn("MIARKA", typeof(String));
            col_MIARKA.Caption = "Мярка";
            tbl.Columns.Add(col_MIARKA);
            DataColumn col_KOL = new DataColumn("KOL", typeof(String));
            col_KOL.Caption = "Количество";
            tbl.Columns.Add(col_KOL);
            DataColumn col_ED_ZENA = new DataColumn("ED_ZENA", typeof(String));
            col_ED_ZENA.Caption = "Ед.цена";
            tbl.Columns.Add(col_ED_ZENA);
            DataColumn col_STOINOST = new DataColumn("STOINOST", typeof(String));
            col_STOINOST.Caption = "Стойност";
            tbl.Columns.Add(col_STOINOST);

            // The placeholder row sets only D_USLUGA, to an empty string; every other cell in it
            // stays DBNull.
            if (bolAddDefRow)
            {
                DataRow row = tbl.NewRow();
                row["D_USLUGA"] = "";

                tbl.Rows.Add(row);
            }

            return tbl;
        }
        /// <summary>
        /// Builds one flat table for a finance printout: ten header columns (document, holder,
        /// firm, hotel), then line columns and two totals. The header values have to be repeated on
        /// every row, because nothing links them to the lines. That makes 18 string columns.
        /// </summary>
        public static DataTable CreatePrintTableFinans(bool bolAddDefRow)
        {
		    DataTable tbl = new DataTable();

            tbl.TableName = "Nastani";

            DataColumn col_DOC_NOMER = new DataColumn("DOC_NOMER", typeof(String));
            col_DOC_NOMER.Caption = "Документ Номер";
            tbl.Columns.Add(col_DOC_NOMER);
            DataColumn col_DOC_TYPE = new DataColumn("DOC_TYPE", typeof(String));
            col_DOC_TYPE.Caption = "Тип документ";
            tbl.Columns.Add(col_DOC_TYPE);
            DataColumn col_DOC_DATA = new DataColumn("DOC_DATA", typeof(String));
            col_DOC_DATA.Caption = "Документ дата";
            tbl.Columns.Add(col_DOC_DATA);
            DataColumn col_T_CLIENT_NAME = new DataColumn("T_CLIENT_NAME", typeof(String));
            col_T_CLIENT_NAME.Caption = "Титуляр Име";
            tbl.Columns.Add(col_T_CLIENT_NAME);
            DataColumn col_T_CLIENT_EGN = new DataColumn("T_CLIENT_EGN", typeof(String));
            col_T_CLIENT_EGN.Caption = "Титуляр ЕГН/ЛНЧ";
            tbl.Columns.Add(col_T_CLIENT_EGN);
            DataColumn col_FIRM_NAME = new DataColumn("FIRM_NAME", typeof(String));
            col_FIRM_NAME.Caption = "Фирма Име";
            tbl.Columns.Add(col_FIRM_NAME);
            DataColumn col_FIRM_EIK = new DataColumn("FIRM_EIK", typeof(String));
            col_FIRM_EIK.Caption = "Фирма ЕИК";
            tbl.Columns.Add(col_FIRM_EIK);
            DataColumn col_HOTEL_NAME = new DataColumn("HOTEL_NAME", typeof(String));
            col_HOTEL_NAME.Caption = "Хотел Име";
            tbl.Columns.Add(col_HOTEL_NAME);
            DataColumn col_HOTEL_ADDRESS = new DataColumn("HOTEL_ADDRESS", typeof(String));
            col_HOTEL_ADDRESS.Caption = "Хотел Адрес";
            tbl.Columns.Add(col_HOTEL_ADDRESS);
            DataColumn col_HOTEL_PHONE = new DataColumn("HOTEL_PHONE", typeof(String));
            col_HOTEL_PHONE.Caption = "Хотел Телефон";
            tbl.Columns.Add(col_HOTEL_PHONE);
            //--------------------------------------------------------------------------------------
            DataColumn col_D_NOMER = new DataColumn("D_NOMER", typeof(String));
            col_D_NOMER.Caption = "Услуга номер";
            tbl.Columns.Add(col_D_NOMER);
            DataColumn col_D_USLUGA = new DataColumn("D_USLUGA", typeof(String));
            col_D_USLUGA.Caption = "Услуга/Стока";
            tbl.Columns.Add(col_D_USLUGA);
            DataColumn col_MIARKA = new DataColumn("MIARKA", typeof(String));
            col_MIARKA.Caption = "Мярка";
            tbl.Columns.Add(col_MIARKA);
            DataColumn col_KOL = new DataColumn("KOL", typeof(String));
            col_KOL.Caption = "Количество";
            tbl.Columns.Add(col_KOL);
            DataColumn col_ED_ZENA = new DataColumn("ED_ZENA", typeof(String));
            col_ED_ZENA.Caption = "Ед.цена";
            tbl.Columns.Add(col_ED_ZENA);
            DataColumn col_STOINOST = new DataColumn("STOINOST", typeof(String));
            col_STOINOST.Caption = "Стойност";
            tbl.Columns.Add(col_STOINOST);
            // SUM_ZENA and PAY_SUM are stored as plain text on each row; no expression ties them
            // to STOINOST, so the caller computes and fills them.
            DataColumn col_SUM_ZENA = new DataColumn("SUM_ZENA", typeof(String));
            col_SUM_ZENA.Caption = "Обща сума";
            tbl.Columns.Add(col_SUM_ZENA);
            DataColumn col_PAY_SUM = new DataColumn("PAY_SUM", typeof(String));
            col_PAY_SUM.Caption = "Платена сума";
            tbl.Columns.Add(col_PAY_SUM);

            // The placeholder row sets HOTEL_NAME to an empty string, and the other 17 cells stay
            // DBNull.
            if (bolAddDefRow)
            {
                DataRow row = tbl.NewRow();
                row["HOTEL_NAME"] = "";

                tbl.Rows.Add(row);
            }

            return tbl;
        }
        /// <summary>
        /// Builds the stay printout table: the same ten header columns as the finance table,
        /// followed by ten stay-detail columns, 20 string columns in all.
        /// </summary>
        public static DataTable CreatePrintTableNastani(bool bolAddDefRow)
        {
		    DataTable tbl = new DataTable();

            tbl.TableName = "Nastani";

            DataColumn col_DOC_NOMER = new DataColumn("DOC_NOMER", typeof(String));
            col_DOC_NOMER.Caption = "Документ Номер";
            tbl.Columns.Add(col_DOC_NOMER);
            DataColumn col_DOC_TYPE = new DataColumn("DOC_TYPE", typeof(String));
            col_DOC_TYPE.Caption = "Тип документ";
            tbl.Columns.Add(col_DOC_TYPE);
            DataColumn col_DOC_DATA = new DataColumn("DOC_DATA", typeof(String));
            col_DOC_DATA.Caption = "Документ дата";
            tbl.Columns.Add(col_DOC_DATA);
            DataColumn col_T_CLIENT_NAME = new DataColumn("T_CLIENT_NAME", typeof(String));
            col_T_CLIENT_NAME.Caption = "Титуляр Име";
            tbl.Columns.Add(col_T_CLIENT_NAME);
            DataColumn col_T_CLIENT_EGN = new DataColumn("T_CLIENT_EGN", typeof(String));
            col_T_CLIENT_EGN.Caption = "Титуляр ЕГН/ЛНЧ";
            tbl.Columns.Add(col_T_CLIENT_EGN);
            DataColumn col_FIRM_NAME = new DataColumn("FIRM_NAME", typeof(String));
            col_FIRM_NAME.Caption = "Фирма Име";
            tbl.Columns.Add(col_FIRM_NAME);
            DataColumn col_FIRM_EIK = new DataColumn("FIRM_EIK", typeof(String));
            col_FIRM_EIK.Caption = "Фирма ЕИК";
            tbl.Columns.Add(col_FIRM_EIK);
            DataColumn col_HOTEL_NAME = new DataColumn("HOTEL_NAME", typeof(String));
            col_HOTEL_NAME.Caption = "Хотел Име";
            tbl.Columns.Add(col_HOTEL_NAME);
            DataColumn col_HOTEL_ADDRESS = new DataColumn("HOTEL_ADDRESS", typeof(String));
            col_HOTEL_ADDRESS.Caption = "Хотел Адрес";
            tbl.Columns.Add(col_HOTEL_ADDRESS);
            DataColumn col_HOTEL_PHONE = new DataColumn("HOTEL_PHONE", typeof(String));
            col_HOTEL_PHONE.Caption = "Хотел Телефон";
            tbl.Columns.Add(col_HOTEL_PHONE);
            //--------------------------------------------------------------------------------------
            DataColumn col_D_ROOM_N = new DataColumn("D_ROOM_N", typeof(String));
            col_D_ROOM_N.Caption = "Стая №";
            tbl.Columns.Add(col_D_ROOM_N);
            DataColumn col_D_OT_DATA = new DataColumn("D_OT_DATA", typeof(String));
            col_D_OT_DATA.Caption = "От дата";
            tbl.Columns.Add(col_D_OT_DATA);
            DataColumn col_D_DAYS = new DataColumn("D_DAYS", typeof(String));
            col_D_DAYS.Caption = "Дни";
            tbl.Columns.Add(col_D_DAYS);
            DataColumn col_D_TO_DATA = new DataColumn("D_TO_DATA", typeof(String));
            col_D_TO_DATA.Caption = "До дата";
            tbl.Columns.Add(col_D_TO_DATA);
            DataColumn col_ZENA_ROOM = new DataColumn("ZENA_ROOM", typeof(String));
            col_ZENA_ROOM.Caption = "Цена за стаи";
            tbl.Columns.Add(col_ZENA_ROOM);
            DataColumn col_OTSTAPKA = new DataColumn("OTSTAPKA", typeof(String));
            col_OTSTAPKA.Caption = "Отстъпка";
            tbl.Columns.Add(col_OTSTAPKA);
            DataColumn col_ZENA_BORDING = new DataColumn("ZENA_BORDING", typeof(String));
            col_ZENA_BORDING.Caption = "Сума за бординг";
            tbl.Columns.Add(col_ZENA_BORDING);
            DataColumn col_PRED_PAY = new DataColumn("PRED_PAY", typeof(String));
            col_PRED_PAY.Caption = "Предплатена сума";
            tbl.Columns.Add(col_PRED_PAY);
            // CLIENT_EGN and CLIENT_NAME hold the per-row guest, apart from the T_CLIENT_ header
            // columns that name the document holder.
            DataColumn col_CLIENT_EGN = new DataColumn("CLIENT_EGN", typeof(String));
            col_CLIENT_EGN.Caption = "Клиент ЕГН/ЛНЧ";
            tbl.Columns.Add(col_CLIENT_EGN);
            DataColumn col_CLIENT_NAME = new DataColumn("CLIENT_NAME", typeof(String));
            col_CLIENT_NAME.Caption = "Клиент Име";
            tbl.Columns.Add(col_CLIENT_NAME);

            // One row with HOTEL_NAME set to an empty string, all else DBNull.
            if (bolAddDefRow)
            {
                DataRow row = tbl.NewRow();
                row["HOTEL_NAME"] = "";

                tbl.Rows.Add(row);
            }

            return tbl;
        }
        /// <summary>
        /// Builds the reservation printout table. The header uses CLIENT_NAME and CLIENT_EGN where
        /// the stay table uses T_CLIENT_, then nine reservation-detail columns follow, 19 string
        /// columns in all.
        /// </summary>
        public static DataTable CreatePrintTableReservation(bool bolAddDefRow)
        {
		    DataTable tbl = new DataTable();

            tbl.TableName = "Reservation";

            DataColumn col_DOC_NOMER = new DataColumn("DOC_NOMER", typeof(String));
            col_DOC_NOMER.Caption = "Документ Номер";
            tbl.Columns.Add(col_DOC_NOMER);
            DataColumn col_DOC_TYPE = new DataColumn("DOC_TYPE", typeof(String));
            col_DOC_TYPE.Caption = "Тип документ";
            tbl.Columns.Add(col_DOC_TYPE);
            DataColumn col_DOC_DATA = new DataColumn("DOC_DATA", typeof(String));
            col_DOC_DATA.Caption = "Документ дата";
            tbl.Columns.Add(col_DOC_DATA);
            DataColumn col_CLIENT_NAME = new DataColumn("CLIENT_NAME", typeof(String));
            col_CLIENT_NAME.Caption = "Клиент Име";
            tbl.Columns.Add(col_CLIENT_NAME);
            DataColumn col_CLIENT_EGN = new DataColumn("CLIENT_EGN", typeof(String));
            col_CLIENT_EGN.Caption = "Клиент ЕГН/ЛНЧ";
            tbl.Columns.Add(col_CLIENT_EGN);
            DataColumn col_FIRM_NAME = new DataColumn("FIRM_NAME", typeof(String));
            col_FIRM_NAME.Caption = "Фирма Име";
            tbl.Columns.Add(col_FIRM_NAME);
            DataColumn col_FIRM_EIK = new DataColumn("FIRM_EIK", typeof(String));
            col_FIRM_EIK.Caption = "Фирма ЕИК";
            tbl.Columns.Add(col_FIRM_EIK);
            DataColumn col_HOTEL_NAME = new DataColumn("HOTEL_NAME", typeof(String));
            col_HOTEL_NAME.Caption = "Хотел Име";
            tbl.Columns.Add(col_HOTEL_NAME);
            DataColumn col_HOTEL_ADDRESS = new DataColumn("HOTEL_ADDRESS", typeof(String));
            col_HOTEL_ADDRESS.Caption = "Хотел Адрес";
            tbl.Columns.Add(col_HOTEL_ADDRESS);
            DataColumn col_HOTEL_PHONE = new DataColumn("HOTEL_PHONE", typeof(String));
            col_HOTEL_PHONE.Caption = "Хотел Телефон";
            tbl.Columns.Add(col_HOTEL_PHONE);
            //--------------------------------------------------------------------------------------
            DataColumn col_RSERVATION_NOMER = new DataColumn("RSERVATION_NOMER", typeof(String));
            col_RSERVATION_NOMER.Caption = "Резервация номер";
            tbl.Columns.Add(col_RSERVATION_NOMER);
            DataColumn col_RSERVATION_NAME = new DataColumn("RSERVATION_NAME", typeof(String));
            col_RSERVATION_NAME.Caption = "Име за резервацията";
            tbl.Columns.Add(col_RSERVATION_NAME);
            DataColumn col_RSERVATION_TYPE = new DataColumn("RSERVATION_TYPE", typeof(String));
            col_RSERVATION_TYPE.Caption = "Резервация тип";
            tbl.Columns.Add(col_RSERVATION_TYPE);
            DataColumn col_D_ROOM_N = new DataColumn("D_ROOM_N", typeof(String));
            col_D_ROOM_N.Caption = "Стая №";
            tbl.Columns.Add(col_D_ROOM_N);
            DataColumn col_D_OT_DATA = new DataColumn("D_OT_DATA", typeof(String));
            col_D_OT_DATA.Caption = "От дата";
            tbl.Columns.Add(col_D_OT_DATA);
            DataColumn col_D_DAYS = new DataColumn("D_DAYS", typeof(String));
            col_D_DAYS.Caption = "Дни";
            tbl.Columns.Add(col_D_DAYS);
            DataColumn col_D_TO_DATA = new DataColumn("D_TO_DATA", typeof(String));
            col_D_TO_DATA.Caption = "До дата";
            tbl.Columns.Add(col_D_TO_DATA);
            // D_ZENA_DAY and D_ZENA_ALL are independent strings; D_ZENA_ALL is not derived here
            // from D_ZENA_DAY times D_DAYS.
            DataColumn col_D_ZENA_DAY = new DataColumn("D_ZENA_DAY", typeof(String));
            col_D_ZENA_DAY.Caption = "Цена за ден";
            tbl.Columns.Add(col_D_ZENA_DAY);
            DataColumn col_D_ZENA_ALL = new DataColumn("D_ZENA_ALL", typeof(String));
            col_D_ZENA_ALL.Caption = "Обща сума";
            tbl.Columns.Add(col_D_ZENA_ALL);

            // The placeholder row carries an empty HOTEL_NAME and nothing else.
            if (bolAddDefRow)
            {
                DataRow row = tbl.NewRow();
                row["HOTEL_NAME"] = "";

                tbl.Rows.Add(row);
            }

            return tbl;
        }
        /// <summary>
        /// The table the invoice form prints Faktura with (folder Factura), for the designer.
        /// </summary>
        public static DataTable CreatePrintTableFactura(bool bolAddDefRow)
        {
            // The column set comes from formFacturi.CreateTableFactura, so this table always
            // matches what that form fills.
            DataTable tbl = TorsaVel.formFacturi.CreateTableFactura();
            // The added row is blank: NewRow gives every column its default value, and no cell is
            // set here.
            if (bolAddDefRow) tbl.Rows.Add(tbl.NewRow());
            return tbl;
        }
        /// <summary>
        /// Unlike the builders above, this one types its columns: N is Int32, four columns are
        /// Decimal, and text stays String. Values written into it must therefore convert to those
        /// types, or the assignment throws.
        /// </summary>
        public static DataTable CreatePrintTableFACTURA(bool bolAddDefRow)
        {
		    DataTable tbl = new DataTable();

            tbl.TableName = "Factura";

            DataColumn col_N = new DataColumn("N", typeof(System.Int32));
            col_N.Caption = "Пореден номер";
            tbl.Columns.Add(col_N);
            DataColumn col_Articul = new DataColumn("Articul", typeof(System.String));
            col_Articul.Caption = "Артикул";
            tbl.Columns.Add(col_Articul);
            DataColumn col_MerEd = new DataColumn("MerEd", typeof(System.String));
            col_MerEd.Caption = "мярка";
            tbl.Columns.Add(col_MerEd);
            DataColumn col_Kol = new DataColumn("Kol", typeof(System.Decimal));
            col_Kol.Caption = "Количество";
            tbl.Columns.Add(col_Kol);
            DataColumn col_PriceDDS = new DataColumn("PriceDDS", typeof(System.Decimal));
            col_PriceDDS.Caption = "Цена с ддс";
            tbl.Columns.Add(col_PriceDDS);
            DataColumn col_VatGroup = new DataColumn("VatGroup", typeof(System.String));
            col_VatGroup.Caption = "Дан.група";
            tbl.Columns.Add(col_VatGroup);
            DataColumn col_Price = new DataColumn("Price", typeof(System.Decimal));
            col_Price.Caption = "Цена";
            tbl.Columns.Add(col_Price);
            DataColumn col_Suma = new DataColumn("Suma", typeof(System.Decimal));
            col_Suma.Caption = "Сума";
            tbl.Columns.Add(col_Suma);

            // The sample row is self-consistent: Kol 2 times Price 2 gives Suma 4, and PriceDDS
            // 2.4 is Price 2 times 1.2. The int and double literals are converted to the column
            // types when assigned.
            if (bolAddDefRow)
            {
                DataRow row = tbl.NewRow();
                row["N"] = 1;
                row["Articul"] = "Кока кола";
                row["MerEd"] = "броя";
                row["Kol"] = 2;
                row["Price"] = 2;
                row["PriceDDS"] = 2.4;
                row["Suma"] = 4;
                row["VatGroup"] = "Б";

                tbl.Rows.Add(row);
            }

            return tbl;
        }

        /// <summary>
        /// Builds a 13-column text table for a guest record with identity, birth, document,
        /// address, hotel, room and current date fields.
        /// </summary>
        public static DataTable CreatePrintTableAK_Bul(bool bolAddDefRow)
        {
		    DataTable tbl = new DataTable();

            tbl.TableName = "AK_Bul";

            DataColumn col_NAME = new DataColumn("NAME", typeof(System.String));
            col_NAME.Caption = "Трите имена";
            tbl.Columns.Add(col_NAME);
            DataColumn col_BORN_DATE = new DataColumn("BORN_DATE", typeof(System.String));
            col_BORN_DATE.Caption = "Дата на раждане";
            tbl.Columns.Add(col_BORN_DATE);
            DataColumn col_EGN = new DataColumn("EGN", typeof(System.String));
            col_EGN.Caption = "ЕГН";
            tbl.Columns.Add(col_EGN);
            DataColumn col_BORN_GRAD = new DataColumn("BORN_GRAD", typeof(System.String));
            col_BORN_GRAD.Caption = "Роден в град";
            tbl.Columns.Add(col_BORN_GRAD);
            DataColumn col_BORN_OBLAST = new DataColumn("BORN_OBLAST", typeof(System.String));
            col_BORN_OBLAST.Caption = "Роден в област";
            tbl.Columns.Add(col_BORN_OBLAST);
            DataColumn col_LK_NO = new DataColumn("LK_NO", typeof(System.String));
            col_LK_NO.Caption = "Лична карта №";
            tbl.Columns.Add(col_LK_NO);
            DataColumn col_LK_IZDADENA_NA = new DataColumn("LK_IZDADENA_NA", typeof(System.String));
            col_LK_IZDADENA_NA.Caption = "ЛК Издадена на:";
            tbl.Columns.Add(col_LK_IZDADENA_NA);
            DataColumn col_ADDRESS_GRAD = new DataColumn("ADDRESS_GRAD", typeof(System.String));
            col_ADDRESS_GRAD.Caption = "Адрес Град";
            tbl.Columns.Add(col_ADDRESS_GRAD);
            DataColumn col_ADDRESS_STREET = new DataColumn("ADDRESS_STREET", typeof(System.String));
            col_ADDRESS_STREET.Caption = "Адрес Улица";
            tbl.Columns.Add(col_ADDRESS_STREET);
            // Here the HOTEL_NAME and HOTEL_STREET captions differ from the hotel captions in the
            // other tables; only the names matter for binding.
            DataColumn col_HOTEL_NAME = new DataColumn("HOTEL_NAME", typeof(System.String));
            col_HOTEL_NAME.Caption = "Име на хотела";
            tbl.Columns.Add(col_HOTEL_NAME);
            DataColumn col_HOTEL_STREET = new DataColumn("HOTEL_STREET", typeof(System.String));
            col_HOTEL_STREET.Caption = "Хотел / улица";
            tbl.Columns.Add(col_HOTEL_STREET);
            DataColumn col_ROOM = new DataColumn("ROOM", typeof(System.String));
            col_ROOM.Caption = "Стая №";
            tbl.Columns.Add(col_ROOM);
            DataColumn col_DATA_NOW = new DataColumn("DATA_NOW", typeof(System.String));
            col_DATA_NOW.Caption = "Текуща дата";
            tbl.Columns.Add(col_DATA_NOW);

            // The placeholder row sets only ROOM, to an empty string.
            if (bolAddDefRow)
            {
                DataRow row = tbl.NewRow();
                row["ROOM"] = "";

                tbl.Rows.Add(row);
            }

            return tbl;
        }
        /// <summary>
        /// The same record as CreatePrintTableAK_Bul plus NATIONALITY, BORN_DARJAVA, POL and
        /// POL_EN, inserted after BORN_DATE, for 17 string columns.
        /// </summary>
        public static DataTable CreatePrintTableAK_Other(bool bolAddDefRow)
        {
		    DataTable tbl = new DataTable();

            tbl.TableName = "AK_Other";

            DataColumn col_NAME = new DataColumn("NAME", typeof(System.String));
            col_NAME.Caption = "Трите имена";
            tbl.Columns.Add(col_NAME);
            DataColumn col_BORN_DATE = new DataColumn("BORN_DATE", typeof(System.String));
            col_BORN_DATE.Caption = "Дата на раждане";
            tbl.Columns.Add(col_BORN_DATE);
            DataColumn col_NATIONALITY = new DataColumn("NATIONALITY", typeof(System.String));
            col_NATIONALITY.Caption = "Националност";
            tbl.Columns.Add(col_NATIONALITY);
            DataColumn col_BORN_DARJAVA = new DataColumn("BORN_DARJAVA", typeof(System.String));
            col_BORN_DARJAVA.Caption = "Държава";
            tbl.Columns.Add(col_BORN_DARJAVA);
            DataColumn col_POL = new DataColumn("POL", typeof(System.String));
            col_POL.Caption = "Пол";
            tbl.Columns.Add(col_POL);
            // The sex is kept twice, in POL and POL_EN, so the caller must fill both for a layout
            // that prints either.
            DataColumn col_POL_EN = new DataColumn("POL_EN", typeof(System.String));
            col_POL_EN.Caption = "Пол EN";
            tbl.Columns.Add(col_POL_EN);
            DataColumn col_EGN = new DataColumn("EGN", typeof(System.String));
            col_EGN.Caption = "ЕГН";
            tbl.Columns.Add(col_EGN);
            DataColumn col_BORN_GRAD = new DataColumn("BORN_GRAD", typeof(System.String));
            col_BORN_GRAD.Caption = "Роден в град";
            tbl.Columns.Add(col_BORN_GRAD);
            DataColumn col_BORN_OBLAST = new DataColumn("BORN_OBLAST", typeof(System.String));
            col_BORN_OBLAST.Caption = "Роден в област";
            tbl.Columns.Add(col_BORN_OBLAST);
            DataColumn col_LK_NO = new DataColumn("LK_NO", typeof(System.String));
            col_LK_NO.Caption = "Лична карта №";
            tbl.Columns.Add(col_LK_NO);
            DataColumn col_LK_IZDADENA_NA = new DataColumn("LK_IZDADENA_NA", typeof(System.String));
            col_LK_IZDADENA_NA.Caption = "ЛК Издадена на:";
            tbl.Columns.Add(col_LK_IZDADENA_NA);
            DataColumn col_ADDRESS_GRAD = new DataColumn("ADDRESS_GRAD", typeof(System.String));
            col_ADDRESS_GRAD.Caption = "Адрес Град";
            tbl.Columns.Add(col_ADDRESS_GRAD);
            DataColumn col_ADDRESS_STREET = new DataColumn("ADDRESS_STREET", typeof(System.String));
            col_ADDRESS_STREET.Caption = "Адрес Улица";
            tbl.Columns.Add(col_ADDRESS_STREET);
            DataColumn col_HOTEL_NAME = new DataColumn("HOTEL_NAME", typeof(System.String));
            col_HOTEL_NAME.Caption = "Име на хотела";
            tbl.Columns.Add(col_HOTEL_NAME);
            DataColumn col_HOTEL_STREET = new DataColumn("HOTEL_STREET", typeof(System.String));
            col_HOTEL_STREET.Caption = "Хотел / улица";
            tbl.Columns.Add(col_HOTEL_STREET);
            DataColumn col_ROOM = new DataColumn("ROOM", typeof(System.String));
            col_ROOM.Caption = "Стая №";
            tbl.Columns.Add(col_ROOM);
            DataColumn col_DATA_NOW = new DataColumn("DATA_NOW", typeof(System.String));
            col_DATA_NOW.Caption = "Текуща дата";
            tbl.Columns.Add(col_DATA_NOW);

            // Only ROOM is set, to an empty string, in the placeholder row.
            if (bolAddDefRow)
            {
                DataRow row = tbl.NewRow();
                row["ROOM"] = "";

                tbl.Rows.Add(row);
            }

            return tbl;
        }

        /// <summary>
        /// Every field is Object, so each can hold null, DBNull or a boxed value read straight from
        /// a data row; readers must check before casting. init_structSecondMeasure resets all
        /// eleven fields to null.
        /// </summary>
        public struct structSecondMeasure
        {
            public Object idDefMerEd;
            public Object DefMer;
            public Object isDefMerEdIsBroi;
            public Object idSecondMerEd;
            public Object SecondDefMerEd;
            public Object isSecondMerEdIsBroi;
            public Object SuotnochenieSecondMerEd;
            public Object idOstatucnaMerEd;
            public Object OstatuchnaMerEd;
            public Object isOstatuchnaMerEdIsBroi;
            public Object SuotnochenieOstatucnaMerEd;
        }

        /// <summary>
        /// No reset routine exists for this struct; a new instance already has its Object fields
        /// and slov set to null.
        /// </summary>
        public struct structSecondMeasureCol
        {
            public Object RealCol;
            public Object SecondCol;
            public Object OstatukCol;
            public string slov;
            public Object isBroiSecondMerEd;
        }

        /// <summary>
        /// Fields are Object, like structSecondMeasure; init_structUSER nulls all seven.
        /// </summary>
        public struct structUSER
        {
            public Object Id;
            public Object UserName;
            public Object Pass;
            public Object Name;
            public Object Family;
            public Object isAdmin;
            public Object idDefKasa;
        }

        /// <summary>
        /// init_struct_Artikul nulls all fifteen fields.
        /// </summary>
        public struct struct_Artikul
        {
            public Object Id;
            public Object Cod;
            public Object SalesCod;
            public Object Name;
            public Object idMeasure;
            public Object Measure;
            public Object idGrupa;
            public Object Grupa;
            public Object idCountry;
            public Object Country;
            public Object idDescript;
            public Object Descript;
            public Object idParam;
            public Object Param;
            public Object SalesPrice;
        }
        /// <summary>
        /// All fields are strings, so numbers such as DoctPrice and Quantity travel as text;
        /// init_struct_ArtikulParams sets each to null.
        /// </summary>
        public struct struct_ArtikulParams
        {
            public string Id;
            public string IdStore;
            public string Store;
            public string Cod;
            public string Name;
            public string DoctPrice;
            public string IdMeasure;
            public string Measure;
            public string Quantity;
            public string IdGrupa;
            public string Grupa;
            public string IdCountry;
            public string Country;
            public string IdDescript;
            public string Descript;
        }
        /// <summary>
        /// No reset routine exists for this struct in this class; its four Object fields start as
        /// null.
        /// </summary>
        public struct struct_MeasureParams
        {
            public Object Id;
            public Object name;
            public Object defcol;
            public Object isbroi;
        }
        /// <summary>
        /// Seven Object fields with no reset routine here; a fresh instance has them all null.
        /// </summary>
        public struct struct_PartidaParams
        {
            public Object Id;
            public Object idStore;
            public Object idArtikul;
            public Object partida;
            public Object datapartida;
            public Object kol;
            public Object lastdatechane;
        }
        /// <summary>
        /// String fields, reset by init_structPartner, which sets Id and Id_PriceList to null and
        /// the rest to empty strings.
        /// </summary>
        public struct struct_Partner
        {
            public string Id;
            public string Name;
            public string City;
            public string Adress;
            public string Mol;
            public string EIK;
            public string ddsNomer;
            public string bancName;
            public string bancBIC;
            public string bancIBAN;
            public string Tel;
            public string Id_TypePartner;
            public string TypePartner;
            public string Id_PriceList;
            public string Pricelist;
            public string IsDDS;
            public string IsFirma;
            public string FacturaNo;
            public string ProFormaFacturaNo;
            public string Def;
        }
        /// <summary>
        /// Mixes string and Object fields; init_structParamDocument nulls all eight.
        /// </summary>
        public struct structParamDocument
        {
            public string idPartner;
            public Object idPriceListPartner;
            public string Partner;
            public string idTypDocument;
            public string TypDocument;
            public string DocumentNomer;
            public string DataDocument;
            public Object idKasa;
        }


        /// <summary>
        /// Five string fields with no reset routine here; a new instance holds null in each.
        /// </summary>
        public struct Db_Setings
        {
            public string ProgramVer;
            public string DbVer;
            public string KolM;
            public string PriceM;
            public string NumericCode;
        }

        /// <summary>
        /// Passed by ref, so the caller's variable is cleared in place; all 15 fields become null.
        /// </summary>
        public static void init_struct_ArtikulParams(ref struct_ArtikulParams artParams)
        {
            artParams.Id = null;
            artParams.IdStore = null;
            artParams.Store = null;
            artParams.Cod = null;
            artParams.Name = null;
            artParams.DoctPrice = null;
            artParams.IdMeasure = null;
            artParams.Measure = null;
            artParams.Quantity = null;
            artParams.IdGrupa = null;
            artParams.Grupa = null;
            artParams.IdCountry = null;
            artParams.Country = null;
            artParams.IdDescript = null;
            artParams.Descript = null;
        }
        /// <summary>
        /// Works on the caller's variable through ref, leaving all 15 Object fields null.
        /// </summary>
        public static void init_struct_Artikul(ref struct_Artikul Art)
        {
            Art.Id = null;
            Art.Cod = null;
            Art.SalesCod = null;
            Art.Name = null;
            Art.idMeasure = null;
            Art.Measure = null;
            Art.idGrupa = null;
            Art.Grupa = null;
            Art.idCountry = null;
            Art.Country = null;
            Art.idDescript = null;
            Art.Descript = null;
            Art.idParam = null;
            Art.Param = null;
            Art.SalesPrice = null;
        }
        /// <summary>
        /// Takes the struct by value and changes a copy, so the caller must use the return value,
        /// as in p = init_structPartner(p); calling it without assigning leaves the original
        /// unchanged.
        /// </summary>
        public static struct_Partner init_structPartner(struct_Partner p)
        {
            // Id and Id_PriceList become null while the other 18 fields become "", so code that
            // tests for an unset partner or price list must compare with null, not with "".
            p.Id = null;
            p.Name = "";
            p.City = "";
            p.Adress = "";
            p.Mol = "";
            p.EIK = "";
            p.ddsNomer = "";
            p.bancName = "";
            p.bancBIC = "";
            p.bancIBAN = "";
            p.Tel = "";
            p.Id_TypePartner = "";
            p.TypePartner = "";
            p.Id_PriceList = null;
            p.Pricelist = "";
            p.IsDDS = "";
            p.IsFirma = "";
            p.FacturaNo = "";
            p.ProFormaFacturaNo = "";
            p.Def = "";

            return p;
        }
        /// <summary>
        /// Works through ref, so the caller's instance is cleared in place.
        /// </summary>
        public static void init_structParamDocument(ref structParamDocument doc)
        {
            doc.idPartner = null;
            doc.idPriceListPartner = null;
            doc.Partner = null;
            doc.idTypDocument = null;
            doc.TypDocument = null;
            doc.DocumentNomer = null;
            doc.DataDocument = null;
            doc.idKasa = null;
        }
        /// <summary>
        /// Resets all seven fields of the caller's instance to null, Pass included.
        /// </summary>
        public static void init_structUSER(ref structUSER u)
        {
            u.Id = null;
            u.UserName = null;
            u.Name = null;
            u.Family = null;
            u.Pass = null;
            u.isAdmin = null;
            u.idDefKasa = null;
        }
        /// <summary>
        /// Clears all eleven fields of the caller's instance in place through ref.
        /// </summary>
        public static void init_structSecondMeasure(ref structSecondMeasure m)
        {
            m.idDefMerEd = null;
            m.DefMer = null;
            m.isDefMerEdIsBroi = null;
            m.idSecondMerEd = null;
            m.SecondDefMerEd = null;
            m.isSecondMerEdIsBroi = null;
            m.SuotnochenieSecondMerEd = null;
            m.idOstatucnaMerEd = null;
            m.OstatuchnaMerEd = null;
            m.isOstatuchnaMerEdIsBroi = null;
            m.SuotnochenieOstatucnaMerEd = null;
        }

        /// <summary>
        /// Replaces only a real null; DBNull.Value is not null and is returned unchanged. Example:
        /// NullToDef(DBNull.Value, 0) returns DBNull.Value.
        /// </summary>
        public static object NullToDef(object val, object def)
        {
            if (val == null)
                return def;
            else
                return val;
        }
        /// <summary>
        /// Only the exact empty string is replaced: StrToDef(null, "x") returns null, and
        /// StrToDef(" ", "x") returns " ".
        /// </summary>
        public static string StrToDef(string strVal, string def)
        {
            if (strVal == "")
                return def;
            else
                return strVal;
        }
        /// <summary>
        /// An empty string becomes DBNull.Value for a database parameter, but null is passed
        /// through as null, not as DBNull.
        /// </summary>
        public static object StrToDbNull(string strVal)
        {
            if (strVal == "")
                return DBNull.Value;
            else
                return strVal;
        }
        /// <summary>
        /// Maps a real null to DBNull.Value; any other value, including "", is returned as is.
        /// </summary>
        public static object NullToDbNull(object Null)
        {
            if (Null == null)
                return DBNull.Value;
            else
                return Null;
        }
        /// <summary>
        /// Only "" maps to null; whitespace stays as it is.
        /// </summary>
        public static string StrToNull(string strVal)
        {
            if (strVal == "")
                return null;
            else
                return strVal;
        }

        /// <summary>
        /// Sets the grid background to the system info color and every other row to azure; nothing
        /// else changes.
        /// </summary>
        public static void dataGridSetting(DataGridView grid)
        {
            grid.BackgroundColor = SystemColors.Info;
            grid.AlternatingRowsDefaultCellStyle.BackColor = Color.Azure;
        }

        /// <summary>
        /// Incremental keyboard search in the grid's current column. The caller passes the text
        /// typed so far plus the new key char and must store the returned text for the next call,
        /// since nothing is kept here. The table's DefaultView is re-sorted by the current column
        /// on each call. The grid is expected to be bound to that view, with a current cell and
        /// columns in the same order as the table.
        /// </summary>
        public static string FindColValue(BindingContext b, DataGridView grid, DataTable t, string strSearch, char strAdd)
        {
            // An empty grid resets the search text.
            if (grid.RowCount == 0)
                return "";
            // Enter ends the search and hands back "", so the next key starts a new search.
            if (strAdd == 13) // The Enter key was pressed
                return "";

            // Backspace drops the last char; on empty text it does nothing and the search below
            // runs with "".
            if (strAdd == 8) // The BackSpace key was pressed
            {
                if (strSearch.Length > 0)
                    strSearch = strSearch.Remove(strSearch.Length - 1, 1);
            }
            else if (strAdd == 27) // The Escape key was pressed
            {
                // Escape clears the text and returns before any sort or search.
                return strSearch = "";
            }
            else
            {
                // Any other char is appended: "Ro" plus 'o' gives "Roo".
                strSearch += strAdd;
            }
            // The search column is the grid column holding the current cell; its Name must equal a
            // table column name, because it is used both as the sort key and to look up the table
            // column.
            int nCurColIdx = grid.CurrentCell.ColumnIndex;
            string strFindColName = grid.Columns[nCurColIdx].Name;
// ------- Sort current
            DataView dataView = t.DefaultView;
            // Setting Sort on DefaultView changes the order for every control bound to that view,
            // not only for this search.
            dataView.Sort = grid.Columns[nCurColIdx].Name; 
// ------- Set current row and cell
            grid.CurrentRow.Cells[t.Columns.IndexOf(strFindColName)].Selected = true;
// ------- Constraint
            if (t.Columns[t.Columns.IndexOf(strFindColName)].DataType == typeof(int))
            {
                int nTest;
                // For int columns the search stops when the text does not parse or parses to 0:
                // "12" goes on, while "1a", "0" and "" return the text unsearched.
                int.TryParse(strSearch, out nTest);
                if (nTest == 0)
                    return strSearch;
            }
            if (t.Columns[t.Columns.IndexOf(strFindColName)].DataType == typeof(decimal))
            {
                decimal nTest;
                // The same guard for decimal columns, parsing with the current culture, so "0" and
                // "0.0" also stop here.
                decimal.TryParse(strSearch, out nTest);
                if (nTest == 0)
                    return strSearch;
            }
            // Whitespace-only text is returned without searching.
            if (strSearch.Trim() == "")
                return strSearch;
// ------- Find
            int nFindedIndex = dataView.Find(strSearch);
            // DataView.Find matches the whole sort-key value, not a prefix, so with the text "Ro"
            // a cell "Rose" is not found; the row moves only when the typed text equals a full
            // cell value.
            if (nFindedIndex > (-1))
            {
                // The CurrencyManager for a DataTable lists over its DefaultView, so the index
                // from Find is also the binding position. The grid row with the same index is
                // selected, which requires the grid to show that view in the same order.
                b[t].Position = nFindedIndex;
                grid.Rows[nFindedIndex].Cells[nCurColIdx].Selected = true;
            }
            else
                grid.CurrentRow.Cells[nCurColIdx].Selected = true;

            // Returned on every path that gets here, found or not, so the caller keeps building on
            // it.
            return strSearch;
        }

        /// <summary>
        /// Pairs with CharToBoolean: true maps to '1', false to '0'.
        /// </summary>
        public static char BooleanToChar(bool Value)
        {
            if (Value)
                return '1';
            else
                return '0';
        }
        /// <summary>
        /// Only '1' is true; '0', 'Y', 'T' and every other char give false.
        /// </summary>
        public static bool CharToBoolean(char Value)
        {
            if (Value == '1')
                return true;
            else
                return false;
        }
        /// <summary>
        /// Pairs with IntToBoolean: true gives 1, false gives 0.
        /// </summary>
        public static int BooleanToInt(bool Value)
        {
            if (Value)
                return 1;
            else
                return 0;
        }
        /// <summary>
        /// Only exactly 1 is true; 2, -1 and 0 all give false, so other nonzero flags read as
        /// false.
        /// </summary>
        public static bool IntToBoolean(int Value)
        {
            if (Value == 1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Clears the list, then adds the four labels as cash, check, credit, debit. This order
        /// differs from KasiType, where index 1 is ktCredit but list entry 1 is the check label, so
        /// a selected index cannot be cast straight to KasiType.
        /// </summary>
        public static void LoadTypeKasiInList(IList l)
        {
            l.Clear();
            l.Add(BRAVOVIOSys.conKT_Cash);
            l.Add(BRAVOVIOSys.conKT_Check);
            l.Add(BRAVOVIOSys.conKT_Credit);
            l.Add(BRAVOVIOSys.conKT_Debit);
        }

        /// <summary>
        /// Set once when the class is first used, from Application.StartupPath plus a
        /// backslash-joined subfolder under GalleNia; one folder each for reservation, stay,
        /// finance and the two guest-record layouts.
        /// </summary>
        public static string strPathReportReservation = Application.StartupPath + @"\GalleNia\Reservation";
        public static string strPathReportNastani = Application.StartupPath + @"\GalleNia\Nastani";
        public static string strPathReportFinans = Application.StartupPath + @"\GalleNia\Finans";
        public static string strPathReportAK_Bul = Application.StartupPath + @"\GalleNia\AK_Bul";
        public static string strPathReportAK_Other = Application.StartupPath + @"\GalleNia\AK_Other";
    }
}
