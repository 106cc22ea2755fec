using System;
using System.Data;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace BelnoVio
{
    /// <summary>
    /// Writes invoices and pro-formas (H_FACTURI, H_FACTURI_SDR) and their counters for formFacturi.
    /// </summary>
    class Class_Hotel_Insert
    {
        /// <summary>
        /// One invoice line, in the transaction of command. The first line (intD 1) also writes the
        /// header: a new invoice (action 1), whose id it hands back in idEditFactura for the lines
        /// that follow and for later saves, or the edited one (action 2), whose old lines it removes.
        /// </summary>
        public static bool SaveFacturi(int action, object intD,
            object ID_OBECT, ref object idEditFactura,
            string intNomerF, object intTypFactura,
            object strToFacturaNo, object intTypIzvestie,
            object strOpisanieIzvestie, object strMestoiIzdavane,
            object intTypPay, object strOsnovanieBezDds,
            object strSustavil, object strPriel,
            object decProcentDDS, object dtDateF, object dtDataSub, object dtDataSaved,
            object strNameF, object strCityF, object strAdresF, object strMolF,
            object strEikF, object strBancaNameF, object strBancaBicF, object strBancaIbanF,
            object strDdsNomerF, object intIsDdsF,
            object strNameP, object strCityP, object strAdresP, object strMolP,
            object strEikP, object strBancaNameP, object strBancaBicP, object strBancaIbanP,
            object strDdsNomerP, object intIsDdsP,
            object strArticul, object strMeasure, object decKol, object decPrice,
            object strVatGroup, object decPriceDDS,
            object strUserName, object DateEdit,
            FbCommand command)
        {
            try
            {
                if (Convert.ToInt32(intD) == 1)
                {
                    string[] cols = { "ID_OBECT", "NOMER", "DATAF", "DATASUB", "TYPFACTURA", "TOFACTURANO", "TYPIZVESTIE",
                        "OPISANIEIZVESTIE", "MESTOIZDAVANE", "TYPPLACHTANE", "OSNOVANIEBEZDDS", "SUSTAVIL", "PRIEL", "PROCENTDDS",
                        "NAMEF", "CITYF", "ADDRESSF", "MOLF", "EIKF", "BANCNAMEF", "BANCBICF", "BANCIBANF", "DDSNOMERF", "ISDDSF",
                        "NAMEP", "CITYP", "ADDRESSP", "MOLP", "EIKP", "BANCNAMEP", "BANCBICP", "BANCIBANP", "DDSNOMERP", "ISDDSP",
                        "USERNAME", "DATEEDIT", "DATESAVED" };
                    object[] vals = { ID_OBECT, long.Parse(intNomerF), Day(dtDateF), Day(dtDataSub), intTypFactura, strToFacturaNo, intTypIzvestie,
                        strOpisanieIzvestie, strMestoiIzdavane, intTypPay, strOsnovanieBezDds, strSustavil, strPriel, Num(decProcentDDS),
                        strNameF, strCityF, strAdresF, strMolF, strEikF, strBancaNameF, strBancaBicF, strBancaIbanF, strDdsNomerF, Num(intIsDdsF),
                        strNameP, strCityP, strAdresP, strMolP, strEikP, strBancaNameP, strBancaBicP, strBancaIbanP, strDdsNomerP, Num(intIsDdsP),
                        strUserName, Day(DateEdit), Day(dtDataSaved), null };
                    string sql;
                    if (action == 1)
                    {
                        command.CommandText = "SELECT GEN_ID(H_GEN_H_FACTURI,1) FROM RDB$DATABASE";
                        command.Parameters.Clear();
                        idEditFactura = command.ExecuteScalar();
                        sql = "INSERT INTO H_FACTURI (" + string.Join(",", cols) + ",ID) VALUES (@p0";
                        for (int i = 1; i <= cols.Length; i++) sql += ",@p" + i;
                        sql += ")";
                    }
                    else
                    {
                        // An edit keeps the time it was first saved, by which the saved list finds it.
                        sql = "UPDATE H_FACTURI SET ";
                        for (int i = 0; i < cols.Length - 1; i++) sql += (i > 0 ? "," : "") + cols[i] + "=@p" + i;
                        sql += " WHERE ID=@p" + cols.Length;
                        Exec(command, "DELETE FROM H_FACTURI_SDR WHERE IDFACTURA=@p0", idEditFactura);
                    }
                    vals[cols.Length] = idEditFactura;
                    Exec(command, sql, vals);
                }
                Exec(command, "INSERT INTO H_FACTURI_SDR (IDFACTURA,ID_OBECT,ARTICUL,MEASURE,KOL,PRICE,VAT_GROUP,PRICESDDS) VALUES (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7)",
                    idEditFactura, ID_OBECT, strArticul, strMeasure, Num(decKol), Num(decPrice), strVatGroup, Num(decPriceDDS));
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Грешка при записа на фактурата!");
                return false;
            }
        }

        /// <summary>
        /// Stores Nomer as the next number of invoices (intT 1) or pro-formas (2): the range of the
        /// user or else of the hotel (H_FACT_BROI) for the own firm 0 when IS_FACT_DIAPAZON is on,
        /// as GetPartnerRow reads it, otherwise the firm's own counter.
        /// </summary>
        public static bool SetFirmaFacturaOrProformaNomer(int intT, object idFirma, object Nomer, FbConnection dbCon)
        {
            string pro = intT == 2 ? "_PRO" : "";
            if (Convert.ToString(idFirma) == "0" && Class_Hotel_Options.GetOption("IS_FACT_DIAPAZON", true) == "1")
            {
                DataTable dt = Class_Hotel_Utils.fillDataTableWith("SELECT COALESCE(NULLIF(U.TO_FACT_BROIACH" + pro + ",0),H.TO_FACT_BROIACH" + pro +
                    ") FROM H_USERS U, H_HOTEL H WHERE U.ID=@p0 AND H.ID=@p1", Form1._ID_USER, Form1._ID_HOTEL);
                if (dt.Rows.Count > 0 && dt.Rows[0][0].ToString() != "0")
                    return Class_Hotel_Utils.executeSQLWith("UPDATE H_FACT_BROI SET NOMER=@p0 WHERE ID=@p1", "Грешка при записа на номера на фактурата!", Nomer, dt.Rows[0][0]);
            }
            return Class_Hotel_Utils.executeSQLWith("UPDATE H_FIRMS SET FACT_N" + pro + "=@p0 WHERE ID=@p1", "Грешка при записа на номера на фактурата!", Nomer, idFirma);
        }

        /// <summary>
        /// Deletes the invoice with its lines (action 3) or marks it annulled (action 4).
        /// </summary>
        public static bool DeleteOrAnuliraneFacturi(int action, object idEditFactura, object dtDateEdit, FbConnection dbCon)
        {
            FbCommand command = new FbCommand();
            command.Connection = dbCon;
            command.Transaction = dbCon.BeginTransaction();
            try
            {
                if (action == 3)
                {
                    Exec(command, "DELETE FROM H_FACTURI_SDR WHERE IDFACTURA=@p0", idEditFactura);
                    Exec(command, "DELETE FROM H_FACTURI WHERE ID=@p0", idEditFactura);
                }
                else if (action == 4)
                    Exec(command, "UPDATE H_FACTURI SET ANULIRANA=1, DATEEDIT=@p1 WHERE ID=@p0", idEditFactura, Day(dtDateEdit));
                command.Transaction.Commit();
                return true;
            }
            catch (Exception ex)
            {
                command.Transaction.Rollback();
                MessageBox.Show(ex.Message, "Грешка при изтриването или анулирането на фактурата!");
                return false;
            }
            finally
            {
                command.Dispose();
            }
        }

        static void Exec(FbCommand command, string sql, params object[] values)
        {
            command.CommandText = sql;
            command.Parameters.Clear();
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// A number given as the form's text (current culture) or as a value; "" is NULL.
        /// </summary>
        static object Num(object v)
        {
            if (v == null || v == DBNull.Value || v.ToString() == "") return DBNull.Value;
            return v is string ? (object)decimal.Parse((string)v) : v;
        }

        /// <summary>
        /// A date given as a picker's text (current culture) or as a DateTime.
        /// </summary>
        static object Day(object v)
        {
            return v is string ? (object)DateTime.Parse((string)v) : v;
        }
    }
}
