/*
 * Drives finance and reporting forms against a fresh Firebird database and checks the rows,
 * balances, print tables and export file they produce. Each test seeds its own data through Sql
 * after Db.ConnectNew and sets the static Form1 fields the forms read. Then it calls a form method
 * directly, or shows the form inside Ui.Run and presses toolstrip items by text. Private controls
 * are reached by reflection through Get.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using BelnoVio;
using Xunit;

namespace Tests
{
    public class FinanceTests
    {
        static T Get<T>(Form f, string name)
        {
            // Returns the private control of that name; a wrong name makes GetField return null
            // and the call fail.
            return (T)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        static void Click(Form f, string text)
        {
            // Presses the first item with that exact text on the first ToolStrip of the form.
            Ui.Find<ToolStrip>(f, t => true).Items.Cast<ToolStripItem>().First(i => i.Text == text).PerformClick();
        }

        static void Sql(params string[] sql)
        {
            Assert.True(Class_Hotel_Utils.executeSQLBig(sql, ""));
        }

        [Fact]
        public void HotelFinans_RefusesAnEmptySum_ThenMovesTheSumBetweenTwoDesks_AsTheReportListsIt()
        {
            Db.ConnectNew();
            // Desk 1 starts with 500 in TYPE_1 and desk 2 has no amount set, so the transfer is
            // visible as 400 and 100.
            Sql("INSERT INTO H_HOTEL (ID,NAME) VALUES (1,'Хотел')",
                "INSERT INTO H_KASI (ID,ID_HOTEL,NAME,IS_DEFAULT,TYPE_1) VALUES (1,1,'Каса 1',1,500)",
                "INSERT INTO H_KASI (ID,ID_HOTEL,NAME,IS_DEFAULT) VALUES (2,1,'Каса 2',0)");
            Form1._USER_NAME = "admin";
            formHotelFinans f = new formHotelFinans();
            f._ID_HOTEL = "1";
            List<string> dialogs = Ui.Run(() =>
            {
                f.Show();
                Get<ComboBox>(f, "comboOt").SelectedValue = 1;
                Get<ComboBox>(f, "comboTo").SelectedValue = 2;
                Get<ComboBox>(f, "comboPayType").SelectedValue = 1;
                // Pressing Запис with txtSuma still empty raises the one dialog expected and moves
                // nothing.
                Click(f, "Запис");
                Get<TextBox>(f, "txtSuma").Text = "100";
                Click(f, "Запис");
            });
            Assert.Equal(new[] { "Финансови операции" }, dialogs);
            Assert.Equal(400m, Db.Scalar("SELECT TYPE_1 FROM H_KASI WHERE ID=1"));
            Assert.Equal(100m, Db.Scalar("SELECT TYPE_1 FROM H_KASI WHERE ID=2"));
            // The grid shows the one recorded operation.
            Assert.Equal(1, Get<DataGridView>(f, "gridOper").Rows.Count);
            f.Dispose();
            Class_Hotel_Stored_Pro.sp_FinansOperation();
            // Dates from today to tomorrow cover the operation written today.
            DataTable t = Class_Hotel_Utils.fillDataTableWith("SELECT * FROM H_SP_FINANS_OPERATION(@p0,@p1)", DateTime.Today, DateTime.Today.AddDays(1));
            Assert.Equal(1, t.Rows.Count);
            // Pay type 1 is expected to show as "в брой", and the operator name comes from
            // Form1._USER_NAME.
            Assert.Equal(new object[] { "Каса 1", "Каса 2", 100m, "в брой", "Прехвърляне", "admin" },
                new[] { "OT_KASA", "TO_KASA", "SUMA", "TIP_PAY", "TIP", "OPERATOR_NAME" }.Select(c => t.Rows[0][c]));
        }

        [Fact]
        public void AK_PrintTable_IsTheBulgarianCardOrTheForeignOne_AndItsTemplateBindsToIt()
        {
            Db.ConnectNew();
            Sql("INSERT INTO H_HOTEL (ID,NAME,ADDRESS) VALUES (1,'Хотел','ул. Морска 1')",
                "INSERT INTO H_CLIENTS (ID,NAME,EGN,IS_NO_BG,BORN,GRAD,LK_NO) VALUES (1,'Иван Петров','8001011234','0','1980-01-01','Варна','123456789')",
                "INSERT INTO H_CLIENTS (ID,NAME,EGN,IS_NO_BG,GRAJDANSTVO,DARJAVA,POL,LK_NO) VALUES (2,'Hans Müller','','1','германско','Германия','мъж','C01X00T47')");
            Form1._ID_HOTEL = "1";
            string path;
            // The client's IS_NO_BG value selects the layout: '0' gives the AK_Bul table and
            // template path, and '1' gives AK_Other.
            DataTable bul = formAK.CreatePrintTable("1", "101", out path);
            Assert.EndsWith(@"\GalleNia\AK_Bul", path);
            // BORN '1980-01-01' is expected formatted as 01.01.1980; hotel name and street come
            // from H_HOTEL, and ROOM is the second argument.
            Assert.Equal(new object[] { "Иван Петров", "8001011234", "01.01.1980", "Варна", "123456789", "Хотел", "ул. Морска 1", "101" },
                new[] { "NAME", "EGN", "BORN_DATE", "BORN_GRAD", "LK_NO", "HOTEL_NAME", "HOTEL_STREET", "ROOM" }.Select(c => bul.Rows[0][c]));
            DataTable other = formAK.CreatePrintTable("2", "102", out path);
            Assert.EndsWith(@"\GalleNia\AK_Other", path);
            // POL 'мъж' is paired with POL_EN "male". BORN_DATE is an empty string because this
            // client has no BORN.
            Assert.Equal(new object[] { "Hans Müller", "германско", "Германия", "мъж", "male", "C01X00T47", "" },
                new[] { "NAME", "NATIONALITY", "BORN_DARJAVA", "POL", "POL_EN", "LK_NO", "BORN_DATE" }.Select(c => other.Rows[0][c]));
            // Templates are looked up beside the program assembly, in
            // GalleNia/<TableName>/<TableName>.bravovioR.
            string dir = Path.Combine(Path.GetDirectoryName(new Uri(typeof(formAK).Assembly.CodeBase).LocalPath), "GalleNia");
            foreach (DataTable t in new[] { bul, other })
                foreach (XElement field in XDocument.Load(Path.Combine(dir, t.TableName, t.TableName + ".bravovioR")).Descendants("FieldName"))
                    Assert.Contains(field.Value, t.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        }

        [Fact]
        public void Register_ListsTheForeignersOfThePeriod_CurrentAndPast_AndSpisakEveryGuest()
        {
            Db.ConnectNew();
            Sql("INSERT INTO H_HOTEL (ID,NAME) VALUES (1,'Хотел')",
                "INSERT INTO H_ROOM (ID,ID_HOTEL,NOMER) VALUES (1,1,101)",
                "INSERT INTO H_CLIENTS (ID,NAME,IS_NO_BG) VALUES (1,'Past Foreigner','1')",
                "INSERT INTO H_CLIENTS (ID,NAME,IS_NO_BG) VALUES (2,'Later Foreigner','1')",
                "INSERT INTO H_CLIENTS (ID,NAME,IS_NO_BG) VALUES (3,'Български гост','0')",
                "INSERT INTO H_NASTANI_OLD (ID,ID_HOTEL,IS_RESERVATION,IS_CHAS) VALUES (1,1,0,0)",
                "INSERT INTO H_NASTANI_OLD_ROOMS (ID_NASTANI,ID_HOTEL,ID_ROOM,ID_CLIENT,OT_DATA,DO_DATA,DAYS) VALUES (1,1,1,1,'2025-03-10 14:00','2025-03-12 12:00',2)",
                "INSERT INTO H_NASTANI (ID,ID_HOTEL,IS_RESERVATION,IS_CHAS) VALUES (2,1,0,0)",
                "INSERT INTO H_NASTANI_ROOMS (ID_NASTANI,ID_HOTEL,ID_ROOM,ID_CLIENT,OT_DATA,DO_DATA,DAYS) VALUES (2,1,1,2,'2025-04-01 14:00','2025-04-03 12:00',2)",
                "INSERT INTO H_NASTANI (ID,ID_HOTEL,IS_RESERVATION,IS_CHAS) VALUES (3,1,0,0)",
                "INSERT INTO H_NASTANI_ROOMS (ID_NASTANI,ID_HOTEL,ID_ROOM,ID_CLIENT,OT_DATA,DO_DATA,DAYS) VALUES (3,1,1,3,'2025-03-31 14:00','2025-04-01 12:00',1)");
            Form1._ID_HOTEL = "1";
            // The period is March 1–31 2025. Client 1 stayed 10–12 March and the stay is already
            // moved to the OLD tables. Client 2's current stay is in April. Client 3 arrived 31
            // March.
            DateTime ot = new DateTime(2025, 3, 1), to = new DateTime(2025, 3, 31);
            // Only the foreigner whose stay falls in the period is listed. The April stay is
            // outside it, and client 3 is not foreign.
            Assert.Equal(new[] { "Past Foreigner" }, new formRegister().Guests(ot, to).Rows.Cast<DataRow>().Select(r => r["NAME"]));
            // This list is not limited to foreigners, so the guest arriving on 31 March is added.
            Assert.Equal(new[] { "Past Foreigner", "Български гост" }, new formRegisterSpisak().Guests(ot, to).Rows.Cast<DataRow>().Select(r => r["NAME"]));
        }

        [Fact]
        public void PeriodiZadachi_ATaskIsDueOnceItsPeriodHasPassed_AndNotOnceMarkedDone()
        {
            Db.ConnectNew();
            // Both tasks repeat every 7 days: the first was last done 7 days ago and the second 6
            // days ago.
            Sql("INSERT INTO H_PERIOD_ZADACHI (ID,ID_HOTEL,NAME,PERIOD_DAYS,LAST_DATE) VALUES (1,1,'Смяна на филтри',7,CURRENT_DATE-7)",
                "INSERT INTO H_PERIOD_ZADACHI (ID,ID_HOTEL,NAME,PERIOD_DAYS,LAST_DATE) VALUES (2,1,'Почистване',7,CURRENT_DATE-6)");
            Form1._ID_HOTEL = "1";
            formPeriodiZadachi f = new formPeriodiZadachi();
            DataGridView grid = Get<DataGridView>(f, "grid");
            Func<string> due = () => string.Join(",", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["NAME"].Value + ":" + r.Cells["DUE"].Value));
            List<string> dialogs = Ui.Run(() =>
            {
                f.Show();
                // A task is due ("да") once PERIOD_DAYS have passed since LAST_DATE: 7 ≥ 7 for the
                // first task, and 6 < 7 for the second.
                Assert.Equal("Смяна на филтри:да,Почистване:не", due());
                // Marks the selected first task done, which clears its due flag and moves it after
                // the other row.
                Click(f, "Изпълнена");
                // Pressing Добави without filling anything in raises the one dialog expected, and
                // the table keeps its two rows.
                Click(f, "Добави");
            });
            Assert.Equal("Почистване:не,Смяна на филтри:не", due());
            Assert.Equal(new[] { "Периодични задачи" }, dialogs);
            Assert.Equal(2, Db.Count("SELECT COUNT(*) FROM H_PERIOD_ZADACHI"));
            f.Dispose();
        }

        [Fact]
        public void ExportBNav_WritesALinePerInvoiceAndVatGroup_OfThePeriodsInvoicesOnly()
        {
            Db.ConnectNew();
            List<string> sql = new List<string>();
            // 1 in the period; 2 after it; 3 a pro-forma; 4 annulled; 5 of another hotel.
            foreach (string f in new[] { "1,1,5,'2025-03-10',1,NULL", "2,1,6,'2025-04-01',1,NULL", "3,1,7,'2025-03-11',2,NULL", "4,1,8,'2025-03-12',1,1", "5,2,9,'2025-03-13',1,NULL" })
            {
                // The semicolon in the buyer name must come out as a comma, since the export
                // separates its fields with ';'.
                sql.Add("INSERT INTO H_FACTURI (ID,ID_OBECT,NOMER,DATAF,TYPFACTURA,ANULIRANA,NAMEP,EIKP,DDSNOMERP,TYPPLACHTANE) VALUES (" + f + ",'Фирма; ООД','123456789','BG123456789',1)");
                sql.Add("INSERT INTO H_FACTURI_SDR (IDFACTURA,ARTICUL,KOL,PRICE,VAT_GROUP,PRICESDDS) VALUES (" + f.Split(',')[0] + ",'Нощувка',2,50,'Б',60)");
            }
            sql.Add("INSERT INTO H_FACTURI_SDR (IDFACTURA,ARTICUL,KOL,PRICE,VAT_GROUP,PRICESDDS) VALUES (1,'Закуска',1,10,'Б',12)");
            sql.Add("INSERT INTO H_FACTURI_SDR (IDFACTURA,ARTICUL,KOL,PRICE,VAT_GROUP,PRICESDDS) VALUES (1,'Такса',1,3,'А',3)");
            Sql(sql.ToArray());
            Form1._ID_HOTEL = "1";
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            formExportBNav form = new formExportBNav();
            Ui.Run(() =>
            {
                form.Show();
                Get<DateTimePicker>(form, "dateOt").Value = new DateTime(2025, 3, 1);
                Get<DateTimePicker>(form, "dateDo").Value = new DateTime(2025, 3, 31);
                Get<TextBox>(form, "txtFile").Text = file;
                Click(form, "Експорт");
            });
            form.Dispose();
            // Lines are grouped per VAT group. For group А: 3.00 net, 3.00 gross, 0.00 VAT. For
            // group Б: Нощувка 2 × 50 + Закуска 10 = 110.00 net, 2 × 60 + 12 = 132.00 gross, 22.00
            // VAT. Number 5 is padded to ten digits, and the date is written dd.MM.yyyy.
            Assert.Equal(new[] {
                "0000000005;10.03.2025;Ф;Фирма, ООД;123456789;BG123456789;А;3.00;0.00;3.00;в брой",
                "0000000005;10.03.2025;Ф;Фирма, ООД;123456789;BG123456789;Б;110.00;22.00;132.00;в брой" }, File.ReadAllLines(file));
            File.Delete(file);
        }
    }
}
