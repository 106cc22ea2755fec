/*
 * Exercises the price-list, VAT-default, service, cash-desk and invoice-counter forms against a
 * freshly connected database. Hotel seeds hotel 1 and building 1, plus any extra SQL a test
 * passes. Each form is shown under Ui.Run, filled through its private fields and saved through
 * toolbar items. Assertions then read the stored rows, or call the lookups other code uses, such
 * as GetZeniRooms, getVAT_ROOM and GetPartnerRow, so that what a form saves is checked by what
 * those readers return. Confirmation dialogs are answered Yes by setting their DialogResult in the
 * callback.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using BelnoVio;
using Xunit;

namespace Tests
{
    public class PriceTests
    {
        /// <summary>
        /// Reads a private instance field of the form by reflection.
        /// </summary>
        static T Field<T>(Form f, string name)
        {
            return (T)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        /// <summary>
        /// Clicks each item with this text on the first ToolStrip that Ui.Find returns; other tool
        /// strips are not searched.
        /// </summary>
        static void Click(Form f, string text)
        {
            foreach (ToolStripItem i in Ui.Find<ToolStrip>(f, t => true).Items)
                if (i.Text == text) i.PerformClick();
        }

        /// <summary>
        /// Sends one key through the control's protected OnKeyPress. A KeyPress handler that
        /// rejects the key sets Handled, which is what this returns.
        /// </summary>
        static bool Refused(Control c, char key)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(key);
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
            return e.Handled;
        }

        static void Hotel(params string[] more)
        {
            List<string> sql = new List<string> {
                "INSERT INTO H_HOTEL (ID,NAME) VALUES (1,'Хотел')",
                "INSERT INTO H_BUILDING (ID,ID_HOTEL,NAME) VALUES (1,1,'Сграда')" };
            sql.AddRange(more);
            // executeSQLBig must report success, or the test stops before any form opens.
            Assert.True(Class_Hotel_Utils.executeSQLBig(sql.ToArray(), ""));
        }

        /// <summary>
        /// Sets the row's M_ZENA_ALL and sets T_ZENA_BIG to half of it, so 120 gives 60.
        /// </summary>
        static void Prices(DataGridView grid, int row, decimal price)
        {
            grid.Rows[row].Cells["M_ZENA_ALL"].Value = price;
            grid.Rows[row].Cells["T_ZENA_BIG"].Value = price / 2;
        }

        [Fact]
        public void ZeniRooms_GetZeniRoomsTakesTheDatedListInForce_ElseTheDefault_AndPricesTakeNumbersOnly()
        {
            Db.ConnectNew();
            Hotel("INSERT INTO H_ROOM_TYPE (ID,NAME,BROI_GOSTI) VALUES (1,'Единична',1)",
                  "INSERT INTO H_ROOM_TYPE (ID,NAME,BROI_GOSTI) VALUES (2,'Двойна',2)",
                  "INSERT INTO H_ROOM (ID,ID_HOTEL,ID_BUILDING,ID_FLOAR,NOMER,ID_ROOM_TYPE,ID_FIRM) VALUES (1,1,1,0,101,2,0)");
            formZeniRooms f = new formZeniRooms();
            List<string> dialogs = Ui.Run(() =>
            {
                f.Show();
                DataGridView zeni = Field<DataGridView>(f, "gridZeni");
                // Основна is the default list at 50 and Лято a plain list at 120; both are dated 1
                // June to 30 September 2027.
                foreach (object[] list in new object[][] { new object[] { "Основна", true, 50m }, new object[] { "Лято", false, 120m } })
                {
                    Click(f, "Нова листа");
                    Field<TextBox>(f, "txtName").Text = (string)list[0];
                    Field<CheckBox>(f, "chkDefault").Checked = (bool)list[1];
                    Field<DateTimePicker>(f, "dateOt").Value = new DateTime(2027, 6, 1);
                    Field<DateTimePicker>(f, "dateTo").Value = new DateTime(2027, 9, 30);
                    Click(f, "Запис");
                    // Saving a new list shows one price row per room type, here two.
                    Assert.Equal(2, zeni.Rows.Count);
                    // Only row 1 gets prices, and txtBord[0] sets 8.5, which is later read back as
                    // M_ZAKUSKA.
                    Prices(zeni, 1, (decimal)list[2]);
                    Field<TextBox[]>(f, "txtBord")[0].Text = "8.5";
                    Click(f, "Запис");
                }
                zeni.CurrentCell = zeni.Rows[0].Cells["M_ZENA_ALL"];
                zeni.BeginEdit(true);
                // The price cell's editing control rejects a letter and lets a digit through.
                Assert.True(Refused(zeni.EditingControl, 'a'));
                Assert.False(Refused(zeni.EditingControl, '5'));
                zeni.CancelEdit();
            });
            f.Dispose();
            Assert.Empty(dialogs);

            // On 1 to 5 July the dated list Лято is in force, so its 120, half of it, and its
            // breakfast of 8.5 come back.
            Class_Hotel_Get_Info.GetZeniRooms summer = new Class_Hotel_Get_Info.GetZeniRooms(new DateTime(2027, 7, 1), new DateTime(2027, 7, 5), "1", "1", "1");
            Assert.Equal(120m, summer.M_ZENA_ALL);
            Assert.Equal(60m, summer.T_ZENA_BIG);
            Assert.Equal(8.5m, summer.M_ZAKUSKA);
            // December lies outside both lists' dates, yet the default list still answers with 50
            // and 25.
            Class_Hotel_Get_Info.GetZeniRooms winter = new Class_Hotel_Get_Info.GetZeniRooms(new DateTime(2027, 12, 1), new DateTime(2027, 12, 5), "1", "1", "1");
            Assert.Equal(50m, winter.M_ZENA_ALL);
            Assert.Equal(25m, winter.T_ZENA_BIG);
        }

        [Fact]
        public void ZeniRooms_RefusesASecondDefaultList_AndDeletesAListWithItsPrices()
        {
            Db.ConnectNew();
            Hotel("INSERT INTO H_ROOM_TYPE (ID,NAME,BROI_GOSTI) VALUES (1,'Единична',1)");
            // A default list exists before the form opens, so the second list, saved as default
            // below, is expected to be refused.
            Assert.True(Class_Hotel_Check.Create_Default_Zena_List("1", "1"));
            formZeniRooms f = new formZeniRooms();
            List<string> dialogs = Ui.Run(() =>
            {
                f.Show();
                Click(f, "Нова листа");
                Field<TextBox>(f, "txtName").Text = "Втора основна";
                Field<CheckBox>(f, "chkDefault").Checked = true;
                Click(f, "Запис");
                DataGridView lists = Field<DataGridView>(f, "gridList");
                lists.CurrentCell = lists.Rows[0].Cells["NAME"];
                Click(f, "Изтриване");
            }, d => d.DialogResult = DialogResult.Yes);
            f.Dispose();
            Assert.Equal(new List<string> { "", "Изтриване" }, dialogs);
            // Deleting the one list removed it along with its detail rows, and the refused list
            // left no row behind.
            Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM H_ZENI_ROOM_START"));
            Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM H_ZENI_ROOM_DETAIL"));
        }

        [Fact]
        public void VATDefault_SavesWhatGetVatReads_OneRowPerHotelAndKind()
        {
            Db.ConnectNew();
            // A second hotel shows that settings saved for hotel 1 do not reach it.
            Hotel("INSERT INTO H_HOTEL (ID,NAME) VALUES (2,'Друг')");
            Form1._ID_HOTEL = "1";
            // Before any save, getVAT_ROOM falls back to Form1._DEFAULT_VAT_GROUP.
            Assert.Equal(Form1._DEFAULT_VAT_GROUP, Class_Hotel_GetData.getVAT_ROOM("1"));
            // The two saves for the same hotel replace the room group В with А, and the count
            // below shows that no second pair of rows was added.
            foreach (string[] vat in new string[][] { new[] { "В", "Г" }, new[] { "А", "Г" } })
                Ui.Run(() => { using (Form d = new formVATDefault()) d.ShowDialog(); }, f =>
                {
                    Field<ComboBox>(f, "comboRoom").Text = vat[0];
                    Field<ComboBox>(f, "comboUslugi").Text = vat[1];
                    Click(f, "Запис");
                });
            Assert.Equal("А", Class_Hotel_GetData.getVAT_ROOM("1"));
            Assert.Equal("Г", Class_Hotel_GetData.getVAT_USLUGI("1"));
            Assert.Equal(Form1._DEFAULT_VAT_GROUP, Class_Hotel_GetData.getVAT_USLUGI("2"));
            Assert.Equal(2, Db.Count("SELECT COUNT(*) FROM H_VAT_DEFAULT"));
        }

        [Fact]
        public void ZeniUslugi_ANewServiceTakesTheHotelsVatGroup_OnlyTheHotelGivenIsShown()
        {
            Db.ConnectNew();
            Hotel("INSERT INTO H_HOTEL (ID,NAME) VALUES (2,'Друг')",
                  "INSERT INTO H_VAT_DEFAULT (ID_HOTEL,OPT,VAT_GROUP) VALUES (1,'USLUGI','В')");
            // _HOTEL_WHERE limits the hotel list to hotel 1, so the combo holds a single item.
            formZeniUslugi f = new formZeniUslugi { _HOTEL_WHERE = "WHERE ID=1" };
            List<string> dialogs = Ui.Run(() =>
            {
                f.Show();
                Assert.Single(Field<ComboBox>(f, "comboHotel").Items);
                Click(f, "Нова услуга");
                Field<TextBox>(f, "txtName").Text = "Сауна";
                // The price box rejects a letter before the valid 15.5 is set.
                Assert.True(Refused(Field<TextBox>(f, "txtZena"), 'a'));
                Field<TextBox>(f, "txtZena").Text = "15.5";
                Click(f, "Запис");
            });
            f.Dispose();
            Assert.Empty(dialogs);
            DataRow r = Class_Hotel_GetData.get_TABLE_Zeni_Uslugi("WHERE ID_HOTEL=1 AND ID_BUILDING=1").Rows[0];
            Assert.Equal("Сауна", r["NAME"]);
            Assert.Equal(15.5m, r["ZENA"]);
            // The new service took group В from the hotel's USLUGI default.
            Assert.Equal("В", r["VAT_GROUP"]);
        }

        [Fact]
        public void Kasi_OneDefaultDeskPerHotel_DeletingADeskRepointsItsUsers()
        {
            Db.ConnectNew();
            Hotel();
            formKasi f = new formKasi { _HOTEL_WHERE = "WHERE ID=1" };
            List<string> dialogs = Ui.Run(() =>
            {
                f.Show();
                foreach (string name in new[] { "Рецепция", "Бар" })
                {
                    Click(f, "Нова каса");
                    Field<TextBox>(f, "txtName").Text = name;
                    // Both desks are saved with the default box ticked; the query below expects
                    // only Бар, the later one, to keep IS_DEFAULT=1.
                    Field<CheckBox>(f, "chkDefault").Checked = true;
                    Click(f, "Запис");
                }
                Assert.Equal("Бар", Db.Scalar("SELECT LIST(NAME) FROM H_KASI WHERE IS_DEFAULT=1"));
                // User 0 is pointed at desk 2 before the current desk is deleted. Afterwards only
                // Рецепция remains, and the user's TO_KASA is 0.
                Class_Hotel_Utils.executeSQL("UPDATE H_USERS SET TO_KASA=2 WHERE ID=0", "");
                Click(f, "Изтриване");
            }, d => d.DialogResult = DialogResult.Yes);
            f.Dispose();
            Assert.Equal(new List<string> { "Изтриване" }, dialogs);
            Assert.Equal("Рецепция", Db.Scalar("SELECT NAME FROM H_KASI WHERE ID_HOTEL=1"));
            Assert.Equal(0, Db.Count("SELECT TO_KASA FROM H_USERS WHERE ID=0"));
        }

        [Fact]
        public void BroiachiFact_TheHotelsCounterNumbersItsInvoices_UntilTheCounterIsDeleted()
        {
            Db.ConnectNew();
            Hotel();
            Class_Hotel_Options.SetOption("IS_FACT_DIAPAZON", "1");
            Form1._ID_HOTEL = "1";
            Form1._ID_USER = "0";
            List<string> dialogs = Ui.Run(() => { using (Form d = new formBroiachiFact()) d.ShowDialog(); }, f =>
            {
                // Dialogs other than the counters form are confirmations, answered Yes; only the
                // counters form itself is filled.
                if (!(f is formBroiachiFact))
                {
                    f.DialogResult = DialogResult.Yes;
                    return;
                }
                Click(f, "Нов брояч");
                Field<TextBox>(f, "txtName").Text = "Обект 1";
                // The number box refuses a decimal point.
                Assert.True(Refused(Field<TextBox>(f, "txtNomer"), '.'));
                Field<TextBox>(f, "txtNomer").Text = "1001";
                Click(f, "Запис");
                // Tying the counter to hotel 1 makes it number that hotel's invoices, read back as
                // FacturaNo "1001".
                Field<ComboBox>(f, "comboHotelFact").SelectedValue = 1;
                Click(f, "Запис");
                Assert.Equal("1001", Class_Hotel_GetData.GetPartnerRow("0", "1", null).FacturaNo);
                Click(f, "Изтриване");
            });
            Assert.Equal(new List<string> { "Фактури - броячи и диапазони", "Изтриване" }, dialogs);
            // Deleting the counter clears the hotel's TO_FACT_BROIACH, and FacturaNo falls back to
            // "1".
            Assert.Equal(0, Db.Count("SELECT TO_FACT_BROIACH FROM H_HOTEL WHERE ID=1"));
            Assert.Equal("1", Class_Hotel_GetData.GetPartnerRow("0", "1", null).FacturaNo);
        }
    }
}
