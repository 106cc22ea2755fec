/*
 * Tests the program's start-up path against a live database: the schema update and its stored
 * procedures, connection refusal, the main form's load with login, the login form, hotel and
 * building choice, and the key check. Most tests run their code inside Ui.Run, which hands each
 * modal dialog to a callback and returns the captions of the dialogs that opened. The tests share
 * static state on Form1, such as mainConn, _USER_NAME, _ID_USER, _ID_HOTEL and the building
 * fields, so each test connects first and then sets or reads those fields. The database calls come
 * before any code that opens forms.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelnoVio;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void UpdateDb_CreatesTheDatabaseOnce_AndTheReportProceduresCompile()
        {
            Db.ConnectEmpty();
            // Running the updates inside Ui.Run closes any dialog they open. An empty caption list
            // at the end therefore proves that neither run showed a message.
            List<string> dialogs = Ui.Run(() =>
            {
                Class_Hotel_Update.UpdateDb();
                // Each public static method is invoked with a null argument list, so each must
                // take no parameters. Otherwise reflection throws TargetParameterCountException
                // and the test fails.
                foreach (MethodInfo m in typeof(Class_Hotel_Stored_Pro).GetMethods(BindingFlags.Public | BindingFlags.Static))
                    m.Invoke(null, null);
                // The row is inserted between the two updates, so the second UpdateDb meets a
                // database that holds data. The single H_HOTEL row counted below shows that the
                // second run kept the data.
                Class_Hotel_Utils.executeSQL("INSERT INTO H_HOTEL (ID,NAME) VALUES (1,'Хотел')", "");
                Class_Hotel_Update.UpdateDb();
            });
            Assert.Empty(dialogs);
            // After two runs the version is still 106, so the second run did not step the version
            // again.
            Assert.Equal(106, Class_Hotel_Utils.getDatabaseVersion());
            // In Firebird's RDB$PROCEDURES table, RDB$VALID_BLR=1 marks a procedure whose compiled
            // body is valid. The count of 27 checks that all the procedures compile.
            Assert.Equal(27, Db.Count("SELECT COUNT(*) FROM RDB$PROCEDURES WHERE RDB$VALID_BLR=1"));
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM H_HOTEL"));
            // The seeded payment type with ID 1 must come back as "в брой", which also checks that
            // Cyrillic text survives the round trip.
            Assert.Equal("в брой", Db.Scalar("SELECT NAME FROM H_TYPE_PAYS WHERE ID=1"));
        }

        [Fact]
        public void DbConn_RefusesAWrongPassword_AndKeepsTheConnection()
        {
            string path = Db.ConnectNew();
            var before = Form1.mainConn;
            // The first call is refused for its password. The second call uses the right password
            // but the port "30x0", which is not a number.
            Assert.False(Class_Hotel_Utils.dbConn(Db.Host, "SYSDBA", "wrong", path, "3050"));
            Assert.False(Class_Hotel_Utils.dbConn(Db.Host, "SYSDBA", Db.Pass, path, "30x0"));
            // Assert.Same compares references, so the failed attempts must leave the very same
            // connection object in Form1.mainConn.
            Assert.Same(before, Form1.mainConn);
        }

        /// <summary>
        /// The program's start: no settings file beside the runner, so Бази данни opens and is
        /// closed (the test database stays connected), then the administrator logs in.
        /// </summary>
        [Fact]
        public void Start_ShowsDatesDayFirst_TimesIn24Hours_AndAmountsWithAPoint()
        {
            Db.ConnectNew();
            // The culture is saved because the load is expected to change it, as the format checks
            // below show. The finally block restores it so later tests on this thread format as
            // before.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // This records whether the picture folder already existed, so that the cleanup removes
            // it only when the start created it.
            bool pics = Directory.Exists(Form1.picDir);
            Form1 main = new Form1();
            try
            {
                // Form1_Load is private, so reflection calls it with main as the sender and
                // EventArgs.Empty, as the Load event would. The callback skips every dialog that
                // is not formLogin, and Ui.Run then closes that dialog unchanged.
                List<string> dialogs = Ui.Run(() => typeof(Form1).GetMethod("Form1_Load", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { main, EventArgs.Empty }), f =>
                {
                    if (!(f is formLogin)) return;
                    Ui.Find<ComboBox>(f, c => true).Text = "admin";
                    Ui.Find<TextBox>(f, t => t.PasswordChar == '*').Text = "admin";
                    Ui.Find<Button>(f, b => b.Text == "Вход").PerformClick();
                });
                // The two captions are the database dialog and the login form.
                Assert.Equal(2, dialogs.Count);
                Assert.Equal("admin", Form1._USER_NAME);
                DateTime paid = new DateTime(2026, 12, 14, 14, 30, 0);
                // A 14:30 time must show as "14:30", not "2:30 PM", and the date must lead with
                // the day.
                Assert.Equal("14.12.2026 14:30", paid.ToShortDateString() + " " + paid.ToShortTimeString());
                // 1234.5m must print with a point as the decimal mark and no group separator.
                Assert.Equal("1234.5", 1234.5m.ToString());
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                main.Dispose();
                if (!pics) Directory.Delete(Form1.picDir);
            }
        }

        [Fact]
        public void Login_RefusesAWrongPassword_ThenLogsTheAdministratorIn()
        {
            Db.ConnectNew();
            // Both clicks happen in one callback. The wrong password must therefore leave the form
            // open for the second click.
            List<string> dialogs = Ui.Run(() => new formLogin().ShowDialog(), f =>
            {
                if (!(f is formLogin)) return;
                Ui.Find<ComboBox>(f, c => true).Text = "admin";
                TextBox pass = Ui.Find<TextBox>(f, t => t.PasswordChar == '*');
                Button ok = Ui.Find<Button>(f, b => b.Text == "Вход");
                pass.Text = "wrong";
                ok.PerformClick();
                pass.Text = "admin";
                ok.PerformClick();
            });
            // The count of two includes the login form itself, so the refused password adds
            // exactly one more dialog.
            Assert.Equal(2, dialogs.Count);
            Assert.Equal("0", Form1._ID_USER);
            Assert.Equal("admin", Form1._USER_NAME);
        }

        [Fact]
        public void ChoiceHotel_SetsTheChosenHotelAndBuilding()
        {
            Db.ConnectNew();
            // Hotel 2 owns buildings 2 and 3 and hotel 1 owns building 1. Choosing hotel 2 must
            // therefore narrow the building list to two entries.
            Class_Hotel_Utils.executeSQLBig(new string[] {
                "INSERT INTO H_HOTEL (ID,NAME) VALUES (1,'Хотел А')",
                "INSERT INTO H_HOTEL (ID,NAME) VALUES (2,'Хотел Б')",
                "INSERT INTO H_BUILDING (ID,ID_HOTEL,NAME) VALUES (1,1,'Сграда 1')",
                "INSERT INTO H_BUILDING (ID,ID_HOTEL,NAME) VALUES (2,2,'Сграда 2')",
                "INSERT INTO H_BUILDING (ID,ID_HOTEL,NAME) VALUES (3,2,'Сграда 3')" }, "");
            // "0" is the value the login test sees for the administrator.
            Form1._ID_USER = "0";
            Form1 main = new Form1();
            Ui.Run(() => typeof(Form1).GetMethod("ChoiceHotel", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null), f =>
            {
                formChoiceHotel ch = (formChoiceHotel)f;
                // The building box is found as the combo box that is not comboHotel. Its item
                // count is checked only after the hotel is selected.
                ch.comboHotel.SelectedValue = 2;
                ComboBox building = Ui.Find<ComboBox>(f, c => c != ch.comboHotel);
                Assert.Equal(2, building.Items.Count);
                building.SelectedValue = 3;
                Ui.Find<Button>(f, b => b.Text == "Избор").PerformClick();
            });
            // The chosen IDs are kept as strings, so the selected value 2 reads back as "2".
            Assert.Equal("2", Form1._ID_HOTEL);
            Assert.Equal("3", Form1._ID_BUILDING);
            Assert.Equal("Хотел Б", Form1._HOTEL_NAME);
            Assert.Equal("Сграда 3", Form1._BUILDING_NAME);
            main.Dispose();
        }

        [Fact]
        public void Avn_RefusesAnEmptyAndAWrongKey()
        {
            Class_Hotel_Utils.GenBytesKey(Form1.scr_small);
            string gpk = Class_Hotel_Utils.get_publicKey();
            // Avn must return false both for an empty key and for a key of five four-character hex
            // groups.
            Assert.False(Class_Hotel_Utils.Avn(gpk, "", Form1.bytesKey));
            Assert.False(Class_Hotel_Utils.Avn(gpk, "0123-4567-89AB-CDEF-0123", Form1.bytesKey));
        }
    }
}
