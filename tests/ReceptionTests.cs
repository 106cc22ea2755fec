/*
 * Covers check-in, reservation, room board and payment forms for a single seeded hotel. Hotel
 * reconnects the database, seeds the rooms, one price list, a 10 % discount, a default desk and
 * four clients, and sets the Form1 statics. The forms are driven through private fields and
 * toolbar items under Ui.Run. Before reading a report, a test calls the matching
 * Class_Hotel_Stored_Pro method and then selects from the H_SP_ function. The expected sums use M_
 * rates for local guests and T_ rates for foreign guests, with BIG for adults and SMALL for
 * children.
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
    public class ReceptionTests
    {
        /// <summary>
        /// Hotel 1 / building 1: room 101 (2 beds, a price list with both tariffs and boarding),
        /// 102 blocked; clients 1 adult, 2 child (local), 3 adult, 4 child (foreign); discount 1 of 10 %.
        /// </summary>
        static void Hotel()
        {
            Db.ConnectNew();
            Class_Hotel_Utils.executeSQLBig(new string[] {
                "INSERT INTO H_HOTEL (ID,NAME) VALUES (1,'Хотел')",
                "INSERT INTO H_BUILDING (ID,ID_HOTEL,NAME) VALUES (1,1,'Сграда')",
                "INSERT INTO H_ROOM_TYPE (ID,NAME,BROI_GOSTI) VALUES (1,'Двойна',2)",
                "INSERT INTO H_ROOM (ID,ID_HOTEL,ID_BUILDING,ID_FLOAR,NOMER,ID_ROOM_TYPE,ID_FIRM,IS_BLOKED) VALUES (1,1,1,1,101,1,0,0)",
                "INSERT INTO H_ROOM (ID,ID_HOTEL,ID_BUILDING,ID_FLOAR,NOMER,ID_ROOM_TYPE,ID_FIRM,IS_BLOKED) VALUES (2,1,1,1,102,1,0,1)",
                "INSERT INTO H_ZENI_ROOM_START (ID,ID_HOTEL,ID_BUILDING,NAME,IS_DEFAULT) VALUES (1,1,1,'Основна',1)",
                "INSERT INTO H_ZENI_ROOM_DETAIL (ID,ID_ZENI_ROOM_START,ID_HOTEL,ID_BUILDING,ID_TYPE_ROOM,M_ZENA_ALL,M_ZENA_BIG,M_ZENA_SMALL,M_ZENA_DOP_LEG,M_ZENA_HOUR,"
                    + "T_ZENA_ALL,T_ZENA_BIG,T_ZENA_SMALL,T_ZENA_DOP_LEG,T_ZENA_HOUR) VALUES (1,1,1,1,1,80,50,25,20,15,100,70,35,30,20)",
                "INSERT INTO H_ZENI_ROOM_BORDING (ID_ZENI_ROOM_START,ID_HOTEL,ID_BUILDING,M_ZAKUSKA,M_OBED,M_VECHERA,T_ZAKUSKA,T_OBED,T_VECHERA) VALUES (1,1,1,5,10,12,7,14,16)",
                "INSERT INTO H_OTSTAPKI (ID,ID_HOTEL,ID_BUILDING,NAME,PROCENT) VALUES (1,1,1,'Редовен',10)",
                "INSERT INTO H_KASI (ID,ID_HOTEL,NAME,IS_DEFAULT) VALUES (1,1,'Каса',1)" }, "");
            // The tests take client ids 1 to 4 in this order. Even indexes give adults of 40 and
            // odd ones children of 5. The first two are local and the last two foreign through
            // IS_NO_BG.
            string[] names = { "Иван", "Ани", "John", "Tom" };
            for (int i = 0; i < 4; i++)
                Class_Hotel_Utils.executeSQLWith("INSERT INTO H_CLIENTS (ID,NAME,EGN,BORN,IS_NO_BG) VALUES (NEXT VALUE FOR H_GEN_H_CLIENTS,@p0,@p1,@p2,@p3)", "",
                    names[i], "E" + i, DateTime.Today.AddYears(i % 2 == 0 ? -40 : -5), i < 2 ? "0" : "1");
            // The forms read hotel, building, user and desk from these statics.
            Form1._ID_HOTEL = Form1._ID_BUILDING = "1";
            Form1._ID_USER = Form1._ID_KASA = "0";
        }

        static T F<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static void Click(Form f, string text)
        {
            // First throws InvalidOperationException when no item carries the text.
            Ui.Find<ToolStrip>(f, t => true).Items.Cast<ToolStripItem>().First(i => i.Text == text).PerformClick();
        }

        /// <summary>
        /// Fills a check-in of room 101 with the given guests and saves it; the dialogs seen.
        /// </summary>
        static List<string> CheckIn(DateTime ot, int days, int hours, params string[] guests)
        {
            formNastaniavane f = new formNastaniavane();
            f._ID_ROOM = "1";
            List<string> seen = Ui.Run(() =>
            {
                f.Show();
                F<DateTimePicker>(f, "dateOt").Value = ot;
                F<NumericUpDown>(f, "numDays").Value = days;
                // Hours above 0 switch the stay to hourly; numChas gets at least 1 either way.
                F<CheckBox>(f, "checkChas").Checked = hours > 0;
                F<NumericUpDown>(f, "numChas").Value = Math.Max(1, hours);
                F<CheckBox>(f, "checkZakuska").Checked = true;
                // Discount 1 is the seeded 10 %, and breakfast is ticked for every check-in made
                // here.
                F<ComboBox>(f, "comboOtstapka").SelectedValue = 1;
                foreach (string g in guests)
                    typeof(formNastaniavane).GetMethod("AddGuest", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { g });
                Click(f, "Настаняване");
            });
            f.Dispose();
            return seen;
        }

        static DataTable Sql(string sql)
        {
            return Class_Hotel_Utils.fillDataTable(sql);
        }

        [Fact]
        public void Reservation_IsSavedWithTheNextNumberAndTheRoomPrice_AndReadByH_SP_RESERVATION()
        {
            Hotel();
            formReservation f = new formReservation();
            f._ID_ROOM = "1";
            List<string> seen = Ui.Run(() =>
            {
                f.Show();
                F<DateTimePicker>(f, "dateOt").Value = new DateTime(2030, 5, 10);
                F<NumericUpDown>(f, "numDays").Value = 2;
                F<ComboBox>(f, "comboClient").SelectedValue = 3;
                F<TextBox>(f, "txtBel").Text = "късно пристигане";
                Click(f, "Запис");
            });
            f.Dispose();
            // Saving yields a single dialog, titled Резервация.
            Assert.Equal(new[] { "Резервация" }, seen);
            // The report function is read only after sp_Reservation has run.
            Class_Hotel_Stored_Pro.sp_Reservation();
            DataTable r = Sql("SELECT * FROM H_SP_RESERVATION('01.05.2030','31.05.2030')");
            Assert.Single(r.Rows);
            Assert.Equal(1, r.Rows[0]["NOMER_RESERVATION"]);
            Assert.Equal(101, r.Rows[0]["ROOM_NOMER"]);
            Assert.Equal(2, r.Rows[0]["DAYS"]);
            // 10 May plus 2 nights gives 12 May.
            Assert.Equal(new DateTime(2030, 5, 12), r.Rows[0]["DO_DATA"]);
            Assert.Equal("John", r.Rows[0]["CLIENT_NAME"]);
            Assert.Equal("John", r.Rows[0]["NAME_RESERVATION"]);
            // With no firm chosen on the form, the firm name comes out as Физическо лице.
            Assert.Equal("Физическо лице", r.Rows[0]["S_FIRM_NAME"]);
            Assert.Equal("късно пристигане", r.Rows[0]["BEL_RESERVATION"]);
            // the foreigners' tariff of the whole room: 100 a night
            Assert.Equal(200m, Db.Scalar("SELECT SUMA_ALL FROM H_NASTANI"));
            // The next reservation number moves on from 1 to 2.
            Assert.Equal(2, Class_Hotel_GetData.getNextReservationNomer("1"));
        }

        [Fact]
        public void CheckIn_PricesAdultAndChildInBothTariffs_AndIsReadByH_SP_TEK_ROOMS_And_TEK_CLIENTS()
        {
            Hotel();
            // Guests 1 (local adult) and 4 (foreign child) stay 3 nights, from 14:00 on 1 June.
            Assert.Equal(new[] { "Настаняване" }, CheckIn(new DateTime(2030, 6, 1, 14, 0, 0), 3, 0, "1", "4"));
            Class_Hotel_Stored_Pro.sp_Tek_Rooms();
            Class_Hotel_Stored_Pro.sp_Tek_Clients();
            // the report for the day of arrival alone finds the stay that began in the afternoon
            DataTable r = Sql("SELECT * FROM H_SP_TEK_ROOMS('01.06.2030','01.06.2030')");
            Assert.Single(r.Rows);
            Assert.Equal("Иван", r.Rows[0]["CLIENT_NAME"]);
            Assert.Equal(3, r.Rows[0]["DAYS"]);
            Assert.Equal(0, r.Rows[0]["IS_CHAS"]);
            // local adult 50 + foreign child 35 a night, 3 nights, 10 % off; breakfasts 5 and 7
            Assert.Equal(255m, r.Rows[0]["SUMA"]);
            Assert.Equal(25.5m, r.Rows[0]["OTSTAPKA"]);
            Assert.Equal(229.5m, r.Rows[0]["SUMA_ALL"]);
            Assert.Equal(36m, r.Rows[0]["SUM_BORD"]);
            DataTable c = Sql("SELECT * FROM H_SP_TEK_CLIENTS('01.06.2030','01.06.2030') ORDER BY ID_CLIENT");
            Assert.Equal(2, c.Rows.Count);
            // Per guest: Иван pays 50 × 3 = 150, less 10 % = 135, with breakfast 5 × 3 = 15. Tom
            // pays 35 × 3 = 105, less 10 % = 94.5, with breakfast 7 × 3 = 21.
            Assert.Equal(new object[] { "Иван", 50m, 135m, 15m }, new[] { c.Rows[0]["CLIENT_NAME"], c.Rows[0]["ZENA_DAY"], c.Rows[0]["ZENA_PAY"], c.Rows[0]["BORD_ZAKUSKA"] });
            Assert.Equal(new object[] { "Tom", 35m, 94.5m, 21m }, new[] { c.Rows[1]["CLIENT_NAME"], c.Rows[1]["ZENA_DAY"], c.Rows[1]["ZENA_PAY"], c.Rows[1]["BORD_ZAKUSKA"] });
        }

        [Fact]
        public void CheckIn_ByTheHour_IsPricedOnce_ThenTheOccupiedAndABlockedRoomAreRefused()
        {
            Hotel();
            // Guest 3 is a foreign adult and guest 2 a local child, staying 3 hours from 10:00.
            CheckIn(new DateTime(2030, 6, 1, 10, 0, 0), 1, 3, "3", "2");
            DataRow n = Sql("SELECT * FROM H_NASTANI").Rows[0];
            // The room is priced once: T_ZENA_HOUR 20 × 3 hours = 60, less 10 % gives 54. No board
            // is charged even though breakfast was ticked, and DO_CHAS is 10:00 plus 3 hours.
            Assert.Equal(new object[] { 1, "10:00", "3", "13:00", 54m, 0m }, new[] { n["IS_CHAS"], n["OT_CHAS"], n["BROI_CHAS"], n["DO_CHAS"], n["SUMA_ALL"], n["SUM_BORD"] });
            // Room 101 already holds a stay, so a second check-in gets the Внимание warning and
            // saves nothing.
            Assert.Equal(new[] { "Внимание" }, CheckIn(DateTime.Now, 1, 0, "1"));
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM H_NASTANI"));
            Class_Hotel_Utils.executeSQL("UPDATE H_ROOM SET IS_BLOKED=1 WHERE ID=1", "");
            // The stay is removed after blocking, so the refusal below can only come from
            // IS_BLOKED.
            Class_Hotel_Utils.executeSQL("DELETE FROM H_NASTANI", "");
            Assert.Equal(new[] { "Внимание" }, CheckIn(DateTime.Now, 1, 0, "1"));
            Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM H_NASTANI"));
        }

        [Fact]
        public void RoomBoard_PagesBackOnePage_FromTheLast_AndDisposesTheTilesItReplaces()
        {
            Hotel();
            // Rooms 103 to 180 bring the building to 80 rooms, enough for several pages of tiles.
            for (int i = 3; i <= 80; i++)
                Class_Hotel_Utils.executeSQLWith("INSERT INTO H_ROOM (ID,ID_HOTEL,ID_BUILDING,ID_FLOAR,NOMER,ID_ROOM_TYPE,ID_FIRM) VALUES (@p0,1,1,1,@p1,1,0)", "", i, 100 + i);
            formHotelShema f = new formHotelShema();
            f.Show();
            ZalraTro.BravovioPanelRoom board = F<ZalraTro.BravovioPanelRoom>(f, "panelRoom");
            Panel tiles = F<Panel>(board, "panelRoom");
            Control first = tiles.Controls[0];
            List<string> starts = new List<string>();
            // Pages right until the first tile's room repeats, which means btnRight on the last
            // page changed nothing; starts then holds each page's first room.
            while (!starts.Contains(((ZalraTro.zalraTro)tiles.Controls[0]).RoomNo))
            {
                starts.Add(((ZalraTro.zalraTro)tiles.Controls[0]).RoomNo);
                board.btnRight.PerformClick();
            }
            // The first page's tiles were disposed when they were replaced.
            Assert.True(first.IsDisposed);
            Assert.True(starts.Count >= 3);
            board.btnLeft.PerformClick();
            // One step back from the last page lands on the page before it.
            Assert.Equal(starts[starts.Count - 2], ((ZalraTro.zalraTro)tiles.Controls[0]).RoomNo);
            f.Dispose();
        }

        static formReservationTek Reservations()
        {
            Hotel();
            // Seeds reservation number 7 for client 1 in room 101, with SUMA_ALL 160; the caller
            // owns the shown form and disposes it.
            Class_Hotel_Utils.executeSQL("INSERT INTO H_NASTANI (ID,ID_HOTEL,ID_BUILDING,ID_ROOM,ID_OPERATOR,ID_KASA,ID_CLIENT,ID_FIRM,IS_RESERVATION,NOMER_RESERVATION,NAME_RESERVATION,"
                + "OT_DATA,DAYS,DO_DATA,SUMA,SUMA_ALL,SUM_BORD) VALUES (NEXT VALUE FOR H_GEN_H_NASTANI,1,1,1,0,0,1,1,1,7,'Иван','10.07.2030',2,'12.07.2030',80,160,0)", "");
            formReservationTek f = new formReservationTek();
            f.Show();
            return f;
        }

        [Fact]
        public void CancellingAReservation_MovesItToH_RESERVATION_NULL()
        {
            formReservationTek f = Reservations();
            // The confirmation is answered Yes.
            Ui.Run(() => Click(f, "Анулиране"), d => d.DialogResult = DialogResult.Yes);
            f.Dispose();
            // Annulling removes the row from H_NASTANI; sp_ReservationNull then exposes it with
            // today's annulment date.
            Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM H_NASTANI"));
            Class_Hotel_Stored_Pro.sp_ReservationNull();
            DataTable r = Sql("SELECT * FROM H_SP_RESERVATION_NULL('01.01.2000','31.12.2100')");
            Assert.Single(r.Rows);
            Assert.Equal(7, r.Rows[0]["NOMER_RESERVATION"]);
            Assert.Equal("Иван", r.Rows[0]["CLIENT_NAME"]);
            Assert.Equal(DateTime.Today, ((DateTime)r.Rows[0]["DATE_NULL"]).Date);
        }

        [Fact]
        public void ADeposit_ShowsInThePaidSums_AndInTheReservationsList()
        {
            formReservationTek f = Reservations();
            Ui.Run(() => Click(f, "Депозит"), d =>
            {
                if (!(d is formReservationPay)) return;
                // Its closing clears the document parameters (formParametri), which this test leaves alone.
                d.FormClosing -= (FormClosingEventHandler)Delegate.CreateDelegate(typeof(FormClosingEventHandler), d, "formReservationPay_FormClosing");
                // The first payment is prefilled with the reservation's SUMA_ALL of 160.
                Assert.Equal("160.00", ((formReservationPay)d).txtPaySum1.Text);
                ((formReservationPay)d).txtPaySum1.Text = "50";
                // A second payment ticked, filled in and unticked again is not paid.
                F<CheckBox>(d, "checkBox2").Checked = true;
                ((formReservationPay)d).txtPaySum2.Text = "30";
                F<CheckBox>(d, "checkBox2").Checked = false;
                // Only the 50 of the first payment is expected to be stored.
                Click(d, "Плащане");
            });
            DataTable paid = null;
            Ui.Run(() => Click(f, "Платени суми"), d => paid = (DataTable)Ui.Find<DataGridView>(d, g => true).DataSource);
            Assert.Single(paid.Rows);
            Assert.Equal(50m, paid.Rows[0]["SUMA"]);
            // The reservations list shows the 50 as PAID.
            Assert.Equal(50m, ((DataTable)Ui.Find<DataGridView>(f, g => true).DataSource).Rows[0]["PAID"]);
            Assert.Equal(50m, Db.Scalar("SELECT TYPE_1 FROM H_KASI WHERE ID=1"));
            // The test expects desk 1, the desk seeded with IS_DEFAULT=1, even though
            // Form1._ID_KASA is "0".
            Assert.Equal(1, Db.Scalar("SELECT ID_KASA FROM H_NASTANI_PAYS"));
            f.Dispose();
        }
    }
}
