/*
 * Runs the departure forms against a fresh Firebird database and checks the bill lines, stored
 * payments, desk balances and report procedures they produce. Hotel seeds the data, formNapuskasti
 * and formFreeUslugi are driven by code, and each dialog they raise is answered by the handler
 * passed to Ui.Run. Ui.Run returns strings that the tests compare with the captions they expect,
 * in the order the dialogs open. The helpers reach private controls by reflection and press
 * toolstrip items by their text. Every test resets the static Form1 fields and the shared
 * connection, so the tests rely on running one at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelnoVio;
using Xunit;

namespace Tests
{
    public class DepartureTests
    {
        /// <summary>
        /// Reads a private instance field by name; GetField returns null for a wrong name, so a
        /// renamed control fails here with a NullReferenceException.
        /// </summary>
        static T Get<T>(object f, string name)
        {
            return (T)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        static void Click(Form f, string text)
        {
            // Uses the first ToolStrip found on the form and the first item whose Text matches
            // exactly; First throws if no item has that text.
            Ui.Find<ToolStrip>(f, t => true).Items.Cast<ToolStripItem>().First(i => i.Text == text).PerformClick();
        }

        static void Sql(params string[] sql)
        {
            // Runs the statements as one batch and fails the test unless the call reports success.
            Assert.True(Class_Hotel_Utils.executeSQLBig(sql, ""));
        }

        /// <summary>
        /// Hotel 1 / building 1 with room 101, a default desk, a service (15.00) and a 10 % discount;
        /// with stay: two guests for 2 nights at 50.00 and 20.00 less 10 %, breakfast 20.00 for the
        /// first, 30.00 paid in advance.
        /// </summary>
        static void Hotel(bool stay)
        {
            // Each call connects to a newly created database, so data from an earlier call in the
            // same test is gone.
            Db.ConnectNew();
            // Forms read these statics as the current hotel, building, desk and operator, and they
            // must match the IDs inserted below.
            Form1._ID_HOTEL = Form1._ID_BUILDING = Form1._ID_KASA = "1";
            Form1._ID_USER = "0";
            Sql("INSERT INTO H_HOTEL (ID,NAME) VALUES (1,'Хотел')",
                "INSERT INTO H_BUILDING (ID,ID_HOTEL,NAME) VALUES (1,1,'А')",
                "INSERT INTO H_ROOM (ID,ID_HOTEL,ID_BUILDING,NOMER) VALUES (1,1,1,101)",
                "INSERT INTO H_KASI (ID,ID_HOTEL,NAME,IS_DEFAULT) VALUES (1,1,'Каса',1)",
                "INSERT INTO H_CLIENTS (ID,NAME) VALUES (1,'Иван')",
                "INSERT INTO H_CLIENTS (ID,NAME) VALUES (2,'Мария')",
                "INSERT INTO H_FIRMS (ID,NAME,IS_HOTEL_FIRM) VALUES (2,'Фирма ООД',2)",
                "INSERT INTO H_ZENI_USLUGI (ID,ID_HOTEL,ID_BUILDING,NAME,MERNA,ZENA) VALUES (1,1,1,'Сауна','час',15)",
                "INSERT INTO H_OTSTAPKI (ID,ID_HOTEL,ID_BUILDING,NAME,PROCENT) VALUES (1,1,1,'10 %',10)",
                "INSERT INTO H_TYPE_DOCS (ID,NAME) VALUES (1,'Квитанция')");
            if (!stay) return;
            // Yesterday to tomorrow makes the stay current today, so the room counts as occupied
            // until checkout.
            DateTime ot = DateTime.Today.AddDays(-1), to = DateTime.Today.AddDays(1);
            // Header totals are the sums of the two room lines: SUMA 140 = 100 + 40, OTSTAPKA 14 =
            // 10 + 4, SUMA_ALL 126 = 90 + 36. The payment row takes its ID from the generator, so
            // it is ID 1 and later tests pick new payments with ID>1.
            Assert.True(Class_Hotel_Utils.executeSQLBigWith("",
                new object[] { "INSERT INTO H_NASTANI (ID,ID_HOTEL,ID_BUILDING,ID_ROOM,ID_OPERATOR,ID_KASA,ID_CLIENT,ID_FIRM,IS_RESERVATION,OT_DATA,DAYS,DO_DATA,IS_CHAS,SUMA,OTSTAPKA,SUMA_ALL,SUM_BORD) VALUES (1,1,1,1,0,1,1,2,0,@p0,2,@p1,0,140,14,126,20)", ot, to },
                new object[] { "INSERT INTO H_NASTANI_ROOMS (ID_NASTANI,ID_HOTEL,ID_BUILDING,ID_ROOM,ID_OPERATOR,ID_KASA,ID_CLIENT,OT_DATA,DAYS,DO_DATA,BORD_ZAKUSKA,BORD_OBED,BORD_VECHERA,ZENA_DAY,ZENA_ALL,OTSTAPKA,ZENA_PAY) VALUES (1,1,1,1,0,1,1,@p0,2,@p1,20,0,0,50,100,10,90)", ot, to },
                new object[] { "INSERT INTO H_NASTANI_ROOMS (ID_NASTANI,ID_HOTEL,ID_BUILDING,ID_ROOM,ID_OPERATOR,ID_KASA,ID_CLIENT,OT_DATA,DAYS,DO_DATA,BORD_ZAKUSKA,BORD_OBED,BORD_VECHERA,ZENA_DAY,ZENA_ALL,OTSTAPKA,ZENA_PAY) VALUES (1,1,1,1,0,1,2,@p0,2,@p1,0,0,0,20,40,10,36)", ot, to },
                new object[] { "INSERT INTO H_NASTANI_PAYS (ID,ID_NASTANI,ID_HOTEL,ID_BUILDING,ID_ROOM,ID_OPERATOR,ID_KASA,DATE_PAY,PAY_TYPE,SUMA,ID_CLIENT,ID_FIRM) VALUES (NEXT VALUE FOR H_GEN_H_NASTANI_PAYS,1,1,1,1,0,1,@p0,1,30,1,2)", ot }));
        }

        /// <summary>
        /// formNapuskasti shown, with 2 saunas at 10 % added to the stay.
        /// </summary>
        static formNapuskasti Napuskasti()
        {
            formNapuskasti f = new formNapuskasti();
            f.Show();
            Get<NumericUpDown>(f, "numBroi").Value = 2;
            // Index 1 is expected to be the 10 % discount inserted by Hotel; the sauna line of
            // 27.00 in the bill depends on it.
            Get<ComboBox>(f, "comboOtstapka").SelectedIndex = 1;
            Click(f, "Добави услуга");
            return f;
        }

        static string F2(decimal d)
        {
            // Uses the current culture, as the forms do, so expected texts match whatever decimal
            // separator the machine uses.
            return d.ToString("F2");
        }

        [Fact]
        public void Bill_IsNotOpenedWithoutAStay_ElseHasNightsBoardingServiceAndDiscount_LessTheDeposit()
        {
            Hotel(false);
            formNapuskasti empty = new formNapuskasti();
            // With no stay in the database, pressing the bill button raises only a warning dialog
            // and no payment form.
            Assert.Equal(new[] { "Внимание" }, Ui.Run(() => { empty.Show(); Click(empty, "Сметка"); }));
            empty.Dispose();

            Hotel(true);
            formReservationPay pay = null;
            formNapuskasti f = null;
            // The handler keeps the payment form when it opens, so its fields can be checked after
            // Ui.Run returns.
            Ui.Run(() => { f = Napuskasti(); Click(f, "Сметка"); }, d => pay = (formReservationPay)d);
            Assert.True(pay._IS_DATAGRID);
            Assert.Equal(new[] { "1", "2" }, pay.id_clients);
            // Breakfast 20.00 for two nights shows as 2 × 10.00. Sauna is 2 × 15.00 = 30.00 less
            // 10 % = 27.00. Total: 90 + 20 + 36 + 27 − 30 = 143.
            Assert.Equal(new[] { "Нощувки - Иван|2|" + F2(50) + "|10|" + F2(90), "Закуска - Иван|2|" + F2(10) + "|0|" + F2(20), "Нощувки - Мария|2|" + F2(20) + "|10|" + F2(36),
                    "Сауна|2|" + F2(15) + "|10|" + F2(27), "Предплатена сума|1|" + F2(-30) + "|0|" + F2(-30) },
                pay._TBL.Rows.Cast<DataRow>().Select(r => string.Join("|", r["NAME"], r["BROI"], r["SUMA"], r["OTSTAPKA"], r["PAY_SUM"])));
            // Row 3 is the sauna line.
            Assert.Equal("Б", pay._TBL.Rows[3]["VAT_GROUP"]);
            Assert.Equal(143m, pay._SUM_START);
            Assert.Equal(F2(143), pay.txtPaySum1.Text);
            f.Dispose();
        }

        [Fact]
        public void Payment_InTwoPayTypes_WithItsDocument_LandsInThePaymentsAndTheDeskBalances()
        {
            Hotel(true);
            List<string> dialogs = Ui.Run(() =>
            {
                formNapuskasti f = Napuskasti();
                Click(f, "Сметка");
                // After payment the form's remaining sum label must end in zero.
                Assert.EndsWith(F2(0), Get<Label>(f, "lblSum").Text);
                f.Dispose();
            }, d =>
            {
                if (d is formParametri)
                {
                    // The first Запис is pressed before a document number is entered; the second
                    // press follows txtNomer being set to 125.
                    Click(d, "Запис");
                    Get<TextBox>(d, "txtNomer").Text = "125";
                    Click(d, "Запис");
                }
                else if (d is formReservationPay)
                {
                    formReservationPay p = (formReservationPay)d;
                    Click(p, "Параметри документ");
                    // Of the 143.00 due, 100 goes to the first pay type and the remaining 43 goes
                    // to the second, which is still ticked.
                    p.txtPaySum1.Text = "100";
                    Click(p, "Плащане");
                }
            });
            Assert.Equal(new[] { "Плащане", "Параметри на документа", "Внимание" }, dialogs);
            DataTable t = Class_Hotel_Utils.fillDataTable("SELECT PAY_TYPE,SUMA,DOC_TYPE,DOC_NOMER,ID_KASA FROM H_NASTANI_PAYS WHERE ID>1 ORDER BY ID");
            Assert.Equal(new[] { "1|100|Квитанция|125|1", "2|43|Квитанция|125|1" },
                t.Rows.Cast<DataRow>().Select(r => string.Join("|", r[0], Convert.ToInt32(r[1]), r[2], r[3], r[4])));
            Assert.Equal(100m, Db.Scalar("SELECT TYPE_1 FROM H_KASI WHERE ID=1"));
            Assert.Equal(43m, Db.Scalar("SELECT TYPE_2 FROM H_KASI WHERE ID=1"));
            // The chosen document type must be cleared once the payment is booked, or it would
            // carry into the next bill.
            Assert.Equal("", formParametri._TYPE_DOC);

            // A first sum typed without decimals, with the second payment unticked, is booked alone.
            Hotel(true);
            Ui.Run(() => { formNapuskasti f = Napuskasti(); Click(f, "Сметка"); f.Dispose(); }, d =>
            {
                formReservationPay p = d as formReservationPay;
                if (p == null) return;
                p.txtPaySum1.Text = "30";
                // With the second pay type unticked, the remaining 113.00 of the 143.00 is not
                // booked as a second payment.
                Get<CheckBox>(p, "checkBox2").Checked = false;
                Click(p, "Плащане");
            });
            Assert.Equal(new[] { "1|30" }, Class_Hotel_Utils.fillDataTable("SELECT PAY_TYPE,SUMA FROM H_NASTANI_PAYS WHERE ID>1")
                .Rows.Cast<DataRow>().Select(r => r[0] + "|" + Convert.ToInt32(r[1])));
        }

        [Fact]
        public void Checkout_MovesTheStay_ToThePastReports_AndFreesTheRoom()
        {
            Hotel(true);
            formNapuskasti f = null;
            Ui.Run(() => { f = Napuskasti(); Click(f, "Напускане"); },
                d => Ui.Find<Button>(d, b => b.Text.Replace("&", "") == "Yes").PerformClick());
            Assert.Equal(0, Get<DataGridView>(f, "gridStays").Rows.Count);
            f.Dispose();
            Assert.False(Class_Hotel_Check.Check_If_Room_Zaeta("1"));
            // The stored procedures are created before being queried.
            Class_Hotel_Stored_Pro.sp_Tek_Rooms(); Class_Hotel_Stored_Pro.sp_Old_Rooms();
            Class_Hotel_Stored_Pro.sp_Tek_Clients(); Class_Hotel_Stored_Pro.sp_Old_Clients();
            Class_Hotel_Stored_Pro.sp_Tek_Uslugi(); Class_Hotel_Stored_Pro.sp_Old_Uslugi();
            Func<string, int> count = p => Class_Hotel_Utils.fillDataTableWith("SELECT * FROM " + p + "(@p0,@p1)", DateTime.Today.AddDays(-5), DateTime.Today.AddDays(5)).Rows.Count;
            // A window of five days either side covers the stay. After checkout the current
            // reports are empty, while the past ones list one room, both guests and the sauna.
            Assert.Equal(new[] { 0, 0, 0, 1, 2, 1 }, new[] { "H_SP_TEK_ROOMS", "H_SP_TEK_CLIENTS", "H_SP_TEK_USLUGI", "H_SP_OLD_ROOMS", "H_SP_OLD_CLIENTS", "H_SP_OLD_USLUGI" }.Select(count));
            // One row is expected per guest line of stay 1.
            Assert.Equal(2, Db.Count("SELECT COUNT(*) FROM H_NASTANI_OLD_ROOMS WHERE ID_NASTANI=1"));
        }

        [Fact]
        public void FreeService_IsRefusedWithoutLines_ThenPaid_AndListedByTheReport()
        {
            Hotel(false);
            formFreeUslugi f = new formFreeUslugi();
            List<string> dialogs = Ui.Run(() =>
            {
                f.Show();
                // Pressing Плащане before any line is added raises the only dialog expected.
                Click(f, "Плащане");
                Get<ComboBox>(f, "comboClient").SelectedValue = 2;
                Get<ComboBox>(f, "comboFirm").SelectedValue = 2;
                Get<ComboBox>(f, "comboPayType").SelectedValue = 5;
                Get<NumericUpDown>(f, "numBroi").Value = 3;
                Get<ComboBox>(f, "comboOtstapka").SelectedIndex = 1;
                Get<CheckBox>(f, "checkFiscal").Checked = false;
                Click(f, "Добави");
                Click(f, "Плащане");
            });
            Assert.Equal(new[] { "Внимание" }, dialogs);
            // A successful payment empties the line grid.
            Assert.Equal(0, Get<DataGridView>(f, "gridLines").Rows.Count);
            f.Dispose();
            Class_Hotel_Stored_Pro.sp_Free_Uslugi();
            DataTable t = Class_Hotel_Utils.fillDataTableWith("SELECT * FROM H_SP_FREE_USLUGI(@p0,@p1)", DateTime.Today, DateTime.Today.AddDays(1));
            Assert.Equal(1, t.Rows.Count);
            // 3 × 15.00 = 45.00 less 10 % = 40.50.
            Assert.Equal(new object[] { "Мария", "Фирма ООД", "Сауна", 3, 15m, 10m, 40.5m },
                new[] { "CLIENT_NAME", "S_FIRM_NAME", "USLUGA_NAME", "BROI", "SUMA", "OTSTAPKA", "SUMA_PAY" }.Select(c => t.Rows[0][c]));
            // Pay type 5 was chosen, so the 40.50 is credited to column TYPE_5 of desk 1.
            Assert.Equal(40.5m, Db.Scalar("SELECT TYPE_5 FROM H_KASI WHERE ID=1"));
        }
    }
}
