/*
 * Drives the administration forms of the hotel program the way a user would and then checks the
 * database rows they leave. Each fact fills a form's private controls, found by field name through
 * reflection with Get, and presses toolstrip items with Tool or group-box buttons with Click.
 * Where a confirmation must be accepted, Yes is passed as the dialog callback. The asserts then
 * count rows with SQL or read values back through the program's own readers, such as
 * GetPartnerRow, GetOption and UserMenuSet.
 */
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using BelnoVio;
using Xunit;

namespace Tests
{
    public class AdminTests
    {
        /// <summary>
        /// Walks from the runtime type up through its base types, because GetField with NonPublic
        /// and Instance does not return private fields declared in a base class. It gives
        /// default(T), which is null for the control types used here, when no type declares the
        /// field, and a wrong T throws InvalidCastException.
        /// </summary>
        static T Get<T>(object form, string field)
        {
            for (System.Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.NonPublic | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(form);
            }
            return default(T);
        }

        /// <summary>
        /// Every item whose Text equals text exactly is clicked, so two items with one caption
        /// would both fire and a caption spelled differently clicks nothing.
        /// </summary>
        static void Tool(Form f, string text)
        {
            foreach (ToolStripItem i in Ui.Find<ToolStrip>(f, t => true).Items)
                if (i.Text == text) i.PerformClick();
        }

        /// <summary>
        /// Both the group box caption and the button caption must match exactly.
        /// </summary>
        static void Click(Form f, string group, string button)
        {
            Ui.Find<Button>(Ui.Find<GroupBox>(f, g => g.Text == group), b => b.Text == button).PerformClick();
        }

        /// <summary>
        /// Answers a confirmation with Yes; any other dialog is closed as it is.
        /// </summary>
        static void Yes(Form f)
        {
            // The ampersand is removed so that a caption with a mnemonic, such as "&Yes", still
            // matches.
            Button yes = Ui.Find<Button>(f, b => b.Text.Replace("&", "") == "Yes");
            if (yes != null) yes.PerformClick();
        }

        [Fact]
        public void HotelStructure_ANewBuildingGetsItsDefaultPriceList_FloorsAndRoomsTakeTheNextNumbers()
        {
            Db.ConnectNew();
            Class_Hotel_Utils.executeSQLBig(new string[] {
                "INSERT INTO H_ROOM_TYPE (ID,NAME,BROI_GOSTI) VALUES (1,'Единична',1)",
                "INSERT INTO H_ROOM_TYPE (ID,NAME,BROI_GOSTI) VALUES (2,'Двойна',2)" }, "");
            formHotelStuct f = new formHotelStuct();
            List<string> dialogs = Ui.Run(() =>
            {
                f.Show();
                Get<TextBox>(f, "txtHotelName").Text = "Хотел";
                Click(f, "Хотели", "Запис");
                Get<TextBox>(f, "txtBuildingName").Text = "Сграда";
                Click(f, "Сгради", "Запис");
                Click(f, "Етажи", "Нов");
                Click(f, "Етажи", "Нов");
                // Rooms are added with type 1 and then type 2, which the last assert expects as
                // numbers 100 and 101 in that order.
                foreach (int type in new int[] { 1, 2 })
                {
                    Click(f, "Стаи", "Нова");
                    Get<ComboBox>(f, "comboType").SelectedValue = type;
                    Click(f, "Стаи", "Запис");
                }
            });
            f.Close();
            Assert.Empty(dialogs);
            // The join matches both the building id and the hotel id, so only the default list of
            // the building named Сграда is counted.
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM H_ZENI_ROOM_START S JOIN H_BUILDING B ON S.ID_BUILDING=B.ID AND S.ID_HOTEL=B.ID_HOTEL WHERE S.IS_DEFAULT=1 AND B.NAME='Сграда'"));
            // Two detail rows are expected, as many as the room types inserted at the start.
            Assert.Equal(2, Db.Count("SELECT COUNT(*) FROM H_ZENI_ROOM_DETAIL D JOIN H_ZENI_ROOM_START S ON D.ID_ZENI_ROOM_START=S.ID AND D.ID_BUILDING=S.ID_BUILDING"));
            // Two floors were added, and the distinct TAG_ROOM count shows that each floor got its
            // own value.
            Assert.Equal(2, Db.Count("SELECT COUNT(DISTINCT TAG_ROOM) FROM H_FLOAR"));
            Assert.Equal(2, Db.Count("SELECT COUNT(*) FROM H_ROOM WHERE (NOMER=100 AND ID_ROOM_TYPE=1) OR (NOMER=101 AND ID_ROOM_TYPE=2)"));
        }

        [Fact]
        public void HotelStructure_RefusesAnEmptyName_AUsedRoomNumber_AndDeletingAnOccupiedRoom()
        {
            Db.ConnectNew();
            // The stay in H_NASTANI has IS_RESERVATION=0 and points at room 1, so deleting that
            // room must be refused.
            Class_Hotel_Utils.executeSQLBig(new string[] {
                "INSERT INTO H_HOTEL (ID,NAME) VALUES (1,'Хотел')",
                "INSERT INTO H_BUILDING (ID,ID_HOTEL,NAME) VALUES (1,1,'Сграда')",
                "INSERT INTO H_FLOAR (ID,ID_HOTEL,ID_BUILDING,TAG_ROOM) VALUES (1,1,1,1)",
                "INSERT INTO H_ROOM (ID,ID_HOTEL,ID_BUILDING,ID_FLOAR,NOMER) VALUES (1,1,1,1,100)",
                "INSERT INTO H_NASTANI (ID,ID_HOTEL,ID_BUILDING,ID_ROOM,IS_RESERVATION) VALUES (1,1,1,1,0)" }, "");
            formHotelStuct f = new formHotelStuct();
            f.Show();
            List<string> dialogs = Ui.Run(() =>
            {
                // A name of one space must be refused, so the hotel keeps the name Хотел.
                Get<TextBox>(f, "txtHotelName").Text = " ";
                Click(f, "Хотели", "Запис");
                Click(f, "Стаи", "Нова");
                // Number 100 already belongs to room 1.
                Get<TextBox>(f, "txtNomer").Text = "100";
                Click(f, "Стаи", "Запис");
                DataGridView rooms = Get<DataGridView>(f, "gridRoom");
                // Room 1's row is made current so that Изтрий acts on it.
                rooms.CurrentCell = rooms.Rows[0].Cells["NOMER"];
                Click(f, "Стаи", "Изтрий");
            }, Yes);
            // Three dialogs are expected, one for each refused action above.
            Assert.Equal(3, dialogs.Count);
            Assert.Equal("Хотел", Db.Scalar("SELECT NAME FROM H_HOTEL"));
            Assert.Equal(2, Db.Count("SELECT COUNT(*) FROM H_ROOM"));

            // A reservation does not hold the room.
            Class_Hotel_Utils.executeSQL("UPDATE H_NASTANI SET IS_RESERVATION=1", "");
            // Once the stay has become a reservation, the same delete goes through and one room is
            // left.
            Ui.Run(() => Click(f, "Стаи", "Изтрий"), Yes);
            f.Close();
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM H_ROOM"));
        }

        [Fact]
        public void Nomenklatur_ANewRoomTypeGoesIntoEveryPriceList_ADeletedOneLeavesNoPrices()
        {
            Db.ConnectNew();
            // The two calls set up the price lists that the count of 2 below relies on, one detail
            // row per list for the new room type.
            Class_Hotel_Check.Create_Default_Zena_List("1", "1");
            Class_Hotel_Check.Create_Default_Zena_List("1", "2");
            formNomenklatur f = new formNomenklatur();
            f.Show();
            Get<TextBox>(f, "txtName").Text = "Двойна";
            Get<TextBox>(f, "txtGosti").Text = "2";
            Ui.Run(() => Tool(f, "Запис"));
            object id = Db.Scalar("SELECT ID FROM H_ROOM_TYPE WHERE NAME='Двойна' AND BROI_GOSTI=2");
            Assert.Equal(2, Db.Count("SELECT COUNT(*) FROM H_ZENI_ROOM_DETAIL WHERE ID_TYPE_ROOM=@p0", id));

            // A room uses the type, so the delete is checked against a type still in use.
            Class_Hotel_Utils.executeSQLWith("INSERT INTO H_ROOM (ID,NOMER,ID_ROOM_TYPE) VALUES (1,100,@p0)", "", id);
            Ui.Run(() => Tool(f, "Изтриване"), Yes);
            f.Close();
            Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM H_ROOM_TYPE WHERE ID=@p0", id));
            // No price rows may remain once the only room type is deleted.
            Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM H_ZENI_ROOM_DETAIL"));
            Assert.Equal(0, Db.Count("SELECT ID_ROOM_TYPE FROM H_ROOM WHERE ID=1"));
        }

        [Fact]
        public void Firms_TheOwnFirmAndANewPartnerAreWhatGetPartnerRowReads_ADeletedPartnerLeavesItsStaysToFirm1()
        {
            Db.ConnectNew();
            formFirms own = new formFirms();
            // fields is the form's private array of inputs; by the asserts below, index 0 holds
            // the name, 1 the EIK and 10 the invoice number.
            Ui.Run(() => own.ShowDialog(), d =>
            {
                Control[] fields = Get<Control[]>(d, "fields");
                fields[0].Text = "Хотели ООД";
                fields[1].Text = "123456789";
                fields[10].Text = "25";
                Tool(d, "Запис");
            });
            // The own firm is read with id "0" and second argument "1", while the partner below is
            // read with its id and "2", matching IS_HOTEL_FIRM=2 in the query.
            GalbeTix.BRAVOVIOSys.struct_Partner p = Class_Hotel_GetData.GetPartnerRow("0", "1", null);
            Assert.Equal("Хотели ООД", p.Name);
            Assert.Equal("123456789", p.EIK);
            Assert.Equal("25", p.FacturaNo);

            formPartners list = new formPartners();
            list.Show();
            Ui.Run(() => Tool(list, "Нова"), d =>
            {
                // The callback also runs for other dialogs, and only formFirms is filled.
                if (!(d is formFirms)) return;
                Control[] fields = Get<Control[]>(d, "fields");
                fields[0].Text = "Клиент ЕООД";
                fields[9].Text = "Туроператор";
                Tool(d, "Запис");
            });
            object id = Db.Scalar("SELECT ID FROM H_FIRMS WHERE IS_HOTEL_FIRM=2 AND NAME='Клиент ЕООД'");
            Assert.Equal("Туроператор", Class_Hotel_GetData.GetPartnerRow(id, "2", null).TypePartner);

            // A stay that points at the partner; after the delete, the test name expects it to
            // belong to firm 1, which the last assert checks.
            Class_Hotel_Utils.executeSQLWith("INSERT INTO H_NASTANI (ID,ID_FIRM) VALUES (1,@p0)", "", id);
            Ui.Run(() => Tool(list, "Изтриване"), Yes);
            list.Close();
            Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM H_FIRMS WHERE ID=@p0", id));
            Assert.Equal(1, Db.Count("SELECT ID_FIRM FROM H_NASTANI"));
        }

        [Fact]
        public void Clients_ATypedInCityJoinsItsList_ACardIsIssued_ADeletedClientTakesItsCards()
        {
            Db.ConnectNew();
            formClients f = new formClients();
            f.Show();
            Get<TextBox[]>(f, "texts")[0].Text = "Иван Петров";
            // noms[3] is the combo that holds the city, and a city that is not yet listed must be
            // added to H_TYPE_GRAD.
            Get<ComboBox[]>(f, "noms")[3].Text = "Пловдив";
            Ui.Run(() => Tool(f, "Запис"));
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM H_TYPE_GRAD WHERE NAME='Пловдив'"));
            object id = Db.Scalar("SELECT ID FROM H_CLIENTS WHERE NAME='Иван Петров' AND GRAD='Пловдив'");

            formKartaClients k = new formKartaClients();
            k.Show();
            // The card is saved while formClients still holds the new client, and the assert
            // expects the card's ID_CLIENT to be that client.
            Get<TextBox>(k, "txtNomer").Text = "K-1";
            Get<TextBox>(k, "txtOtstapka").Text = "10";
            Ui.Run(() => Tool(k, "Запис"));
            k.Close();
            // The expected value is the decimal 10m because Assert.Equal compares it with the
            // boxed value read back, and a boxed double or int 10 would not be equal.
            Assert.Equal(10m, Db.Scalar("SELECT OTSTAPKA FROM H_CLIENT_KARTA WHERE NOMER='K-1' AND ID_CLIENT=@p0", id));

            Ui.Run(() => Tool(f, "Изтриване"), Yes);
            f.Close();
            Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM H_CLIENTS WHERE ID=@p0", id));
            // Deleting the only client must leave no cards.
            Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM H_CLIENT_KARTA"));
        }

        [Fact]
        public void Users_ANewUsersRightsEnableExactlyTheCheckedMenuItems_AndCanBeRevoked()
        {
            Db.ConnectNew();
            Form1 main = new Form1();
            // Rights for each press of Права: the first round checks items 0 and 1, the second
            // item 1.
            int[][] rights = { new int[] { 0, 1 }, new int[] { 1 }, new int[0] };
            int round = 0;
            Ui.Run(() => new formUsers().ShowDialog(), d =>
            {
                if (d is formUsers)
                {
                    Tool(d, "Нов");
                    Get<TextBox>(d, "txtUser").Text = "ivan";
                    Get<TextBox>(d, "txtPass").Text = "1";
                    Tool(d, "Запис");
                    // round is the same variable the callback reads, so the settings dialog that
                    // each press opens is filled from rights[round].
                    for (round = 0; round < 2; round++)
                        Tool(d, "Права");
                }
                else if (d is formUserSetings)
                {
                    CheckedListBox chk = Ui.Find<CheckedListBox>(d, c => true);
                    foreach (int i in rights[round])
                        chk.SetItemChecked(i, true);
                    // In the second round, item 0, which was checked in the first, is unchecked,
                    // leaving only item 1.
                    if (round == 1) chk.SetItemChecked(0, false);
                    Tool(d, "Запис");
                }
            });
            object id = Db.Scalar("SELECT ID FROM H_USERS WHERE USER_NAME='ivan'");
            // UserMenuSet is private, so it is called by reflection with the user id and false.
            typeof(Form1).GetMethod("UserMenuSet", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { id, false });
            System.Collections.ArrayList menu = Get<System.Collections.ArrayList>(main, "_ArrayMenu");
            // Only menu item 1 may be enabled, matching the rights left after the second round.
            for (int i = 0; i < menu.Count; i++)
                Assert.Equal(i == 1, ((ToolStripMenuItem)menu[i]).Enabled);

            // A hotel that has no cash desk yet is saved with no desk.
            Class_Hotel_Utils.executeSQL("INSERT INTO H_HOTEL (ID,NAME) VALUES (5,'Хотел')", "");
            formUserSetings none = new formUserSetings();
            // The dialog is opened for the same user, so it starts with the one right saved
            // before, which shown records.
            none.idUser = id;
            int shown = -1;
            List<string> dialogs = Ui.Run(() => none.ShowDialog(), d =>
            {
                CheckedListBox chk = Ui.Find<CheckedListBox>(d, c => true);
                shown = chk.CheckedItems.Count;
                // With item 1 unchecked the user keeps no rights, so no H_USERS_SET rows may
                // remain.
                chk.SetItemChecked(1, false);
                // With chAllHotel cleared, the asserts expect the user tied to hotel 5 and to desk
                // 0.
                Get<CheckBox>(d, "chAllHotel").Checked = false;
                Tool(d, "Запис");
            });
            main.Dispose();
            Assert.Equal(1, dialogs.Count);
            Assert.Equal(1, shown);
            Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM H_USERS_SET WHERE ID_USER=@p0", id));
            Assert.Equal(5, Db.Count("SELECT TO_HOTEL FROM H_USERS WHERE ID=@p0", id));
            Assert.Equal(0, Db.Count("SELECT TO_KASA FROM H_USERS WHERE ID=@p0", id));
        }

        [Fact]
        public void Options_AreWhatClass_Hotel_OptionsReads()
        {
            Db.ConnectNew();
            formOptions f = new formOptions();
            f.Show();
            // Values typed into formOptions must come back unchanged from
            // Class_Hotel_Options.GetOption, and the checked box must come back as "1".
            Get<TextBox>(f, "txtPicDir").Text = "/srv/pics/";
            Get<CheckBox>(f, "chkFactDiapazon").Checked = true;
            Ui.Run(() => Tool(f, "Запис"));
            f.Close();
            Assert.Equal("/srv/pics/", Class_Hotel_Options.GetOption("PIC_DIR", false));
            Assert.Equal("1", Class_Hotel_Options.GetOption("IS_FACT_DIAPAZON", true));
        }
    }
}
