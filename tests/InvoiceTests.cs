/*
 * Runs invoice scenarios against a freshly connected database. Setup seeds hotel 1 and building 1;
 * firm 0 with invoice counter 41 and pro-forma counter 7; client firm 2; and a second hotel firm 3
 * with counter 900. It also sets the Form1 statics the forms read. FromMenu opens formFacturi by
 * the main menu's handler, and the helpers press toolbar items, type into the grid key by key and
 * pick VAT groups, so the form's own handlers compute the sums. Each test checks the screen inside
 * the dialog callback, then the rows in H_FACTURI, H_FACTURI_SDR and the counters. Run makes an
 * assertion that fails inside a dialog fail the test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using BelnoVio;
using TorsaVel;
using Xunit;

namespace Tests
{
    public class InvoiceTests
    {
        /// <summary>
        /// Every test here calls this first; the Form1 statics are shared by the whole process, so
        /// each test sets them afresh.
        /// </summary>
        static void Setup()
        {
            Db.ConnectNew();
            Class_Hotel_Utils.executeSQLBig(new string[] {
                "INSERT INTO H_HOTEL (ID,NAME) VALUES (1,'Хотел')",
                "INSERT INTO H_BUILDING (ID,ID_HOTEL,NAME) VALUES (1,1,'Сграда')",
                "UPDATE H_FIRMS SET NAME='Хотел ООД', EIK='111', DDS_N='BG111', GRAD='Варна', FACT_N=41, FACT_N_PRO=7 WHERE ID=0",
                "INSERT INTO H_FIRMS (ID,NAME,EIK,GRAD,IS_HOTEL_FIRM) VALUES (2,'Клиент ЕООД','222','София',2)",
                "INSERT INTO H_FIRMS (ID,NAME,IS_HOTEL_FIRM,FACT_N) VALUES (3,'Хотелска фирма',1,900)" }, "");
            Form1._ID_USER = "0";
            Form1._ID_HOTEL = "1";
            Form1._ID_BUILDING = "1";
            Form1._USER_NAME = "admin";
        }

        /// <summary>
        /// Ui.Run with onDialog, whose first failure closes the dialog and is thrown afterwards.
        /// </summary>
        static List<string> Run(Action body, Action<Form> onDialog)
        {
            Exception failure = null;
            List<string> seen = Ui.Run(body, f =>
            {
                try
                {
                    onDialog(f);
                }
                catch (Exception ex)
                {
                    // Only the first failure is kept; ?? leaves an already recorded one in place.
                    failure = failure ?? ex;
                }
            });
            // The first exception stays as InnerException, keeping its own stack trace.
            if (failure != null) throw new Exception("In a dialog: " + failure.Message, failure);
            return seen;
        }

        /// <summary>
        /// Opens Принадлежности / Фактури as Form1 does; onInvoice gets formFacturi, other dialogs go to other.
        /// </summary>
        static List<string> FromMenu(Action<formFacturi> onInvoice, Action<Form> other = null)
        {
            Form1 main = new Form1();
            // The private menu handler is invoked by reflection with a null sender and
            // EventArgs.Empty.
            List<string> seen = Run(() => typeof(Form1).GetMethod("фактуриToolStripMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(main, new object[] { null, EventArgs.Empty }), f =>
            {
                if (f is formFacturi) onInvoice((formFacturi)f);
                else if (other != null) other(f);
            });
            main.Dispose();
            return seen;
        }

        static void Click(Control form, string text)
        {
            // Takes the first ToolStrip that holds an item with this text, then clicks every item
            // in it that carries the text.
            ToolStrip ts = Ui.Find<ToolStrip>(form, t => HasItem(t, text));
            foreach (ToolStripItem i in ts.Items) if (i.Text == text) i.PerformClick();
        }

        static bool HasItem(ToolStrip t, string text)
        {
            foreach (ToolStripItem i in t.Items) if (i.Text == text) return true;
            return false;
        }

        /// <summary>
        /// Types text into a cell of the invoice grid key by key, as the user does.
        /// </summary>
        static void Type(DataGridView grid, int row, int col, string text)
        {
            // CurrentCell is moved first, then each character goes through the grid's protected
            // OnKeyPress, so the grid's KeyPress handlers run once per character.
            grid.CurrentCell = grid[col, row];
            foreach (char c in text)
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new KeyPressEventArgs(c) });
        }

        /// <summary>
        /// Picks a VAT group from the form's list under the cell and confirms it with Enter.
        /// </summary>
        static void VatGroup(formFacturi f, DataGridView grid, int row, string group)
        {
            // A space typed into column 5 brings up the form's VAT list. The list is found by its
            // containing "Б", and Enter sent through OnKeyDown confirms the selected group.
            Type(grid, row, 5, " ");
            ListBox list = Ui.Find<ListBox>(f, l => l.Items.Contains("Б"));
            list.SelectedItem = group;
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { new KeyEventArgs(Keys.Return) });
        }

        static void Line(formFacturi f, DataGridView grid, int row, string name, string kol, string price, string group)
        {
            // Cells are filled in this order: 1 name, 2 unit, 3 quantity, 5 VAT group, and 4 price
            // last, after the group. The new row is expected at index row.
            Ui.Find<Button>(f, b => b.Text == "Нов ред").PerformClick();
            Type(grid, row, 1, name);
            Type(grid, row, 2, "бр");
            Type(grid, row, 3, kol);
            VatGroup(f, grid, row, group);
            Type(grid, row, 4, price);
        }

        static string Text(Control f, string name)
        {
            return Ui.Find<Control>(f, c => c.Name == name).Text;
        }

        /// <summary>
        /// Matches on DialogResult.Yes or on the text with its &amp; mnemonic removed. Returning
        /// whether a button was found lets callers tell confirmation boxes from other dialogs.
        /// </summary>
        static bool Yes(Form f)
        {
            Button yes = Ui.Find<Button>(f, b => b.DialogResult == DialogResult.Yes || b.Text.Replace("&", "") == "Yes");
            if (yes != null) yes.PerformClick();
            return yes != null;
        }

        [Fact]
        public void Invoice_FromTheMenu_IsRefusedWithoutARecipient_ThenSavedWithTheNextNumber_AndEdited()
        {
            Setup();
            List<string> seen = FromMenu(f =>
            {
                DataGridView grid = Ui.Find<DataGridView>(f, g => true);
                // The number shown is firm 0's FACT_N of 41, padded to ten digits.
                Assert.Equal("0000000041", Text(f, "txtFacturaNo"));
                Line(f, grid, 0, "Нощувка", "2", "12.00", "Б");
                Line(f, grid, 1, "Закуска", "1", "10.70", "Г");
                // VAT per group: Б 20 %, Г 7 %.
                Assert.Equal("10.00", grid[6, 0].FormattedValue);
                // Column 6 holds the net unit price: 12.00 / 1.20 = 10.00 for group Б and 10.70 /
                // 1.07 = 10.00 for group Г.
                Assert.Equal("10.00", grid[6, 1].FormattedValue);
                // Gross is 2 × 12.00 + 1 × 10.70 = 34.70, and net is 2 × 10.00 + 1 × 10.00 =
                // 30.00.
                Assert.Equal("34.70", Text(f, "txtSuma"));
                Assert.Equal("30.00", Text(f, "txtSumaBezDDS"));

                // With the recipient cleared, Запис must store no invoice row.
                Ui.Find<ComboBox>(f, c => c.Name == "cmbFirmaPoluchatel").Text = "";
                Click(f, "Запис");
                Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM H_FACTURI"));
                Ui.Find<ComboBox>(f, c => c.Name == "cmbFirmaPoluchatel").SelectedValue = 2;
                // The payment type set here is the one the later query finds as TYPPLACHTANE=2.
                f.cmbTypPay.Text = "банков превод";
                Click(f, "Запис");
                // Held as saved, its type can't be switched to a pro-forma; saved again, the invoice
                // is rewritten under its number, not stored a second time.
                Assert.False(Ui.Find<RadioButton>(f, r => r.Name == "rbtnProFormFactura").Enabled);
                Click(f, "Запис");
            });
            Assert.Equal(4, seen.Count);
            // A single row with number 41 holds both firms' names. ISDDSF=1 and ISDDSP=0 line up
            // with firm 0 having a DDS_N and firm 2 having none.
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM H_FACTURI WHERE NOMER=41 AND TYPFACTURA=1 AND NAMEF='Хотел ООД' AND ISDDSF=1 AND NAMEP='Клиент ЕООД' AND ISDDSP=0 AND ID_OBECT=1"));
            // 2 × 12.00 + 1 × 10.70 = 34.70 over all stored lines, so the second save did not add
            // the lines again.
            Assert.Equal(34.70m, Convert.ToDecimal(Db.Scalar("SELECT SUM(KOL*PRICESDDS) FROM H_FACTURI_SDR")));
            // Db.Count returns the query's first value, here FACT_N. One stored invoice moved it
            // from 41 to 42, although Запис was pressed three times.
            Assert.Equal(42, Db.Count("SELECT FACT_N FROM H_FIRMS WHERE ID=0"));

            // With another issuer chosen and "Нова", reopened from the saved list, the second line's
            // quantity changed, saved again.
            FromMenu(f =>
            {
                // Firm 3 is picked as issuer before Нова, yet the invoice reopened below must
                // still carry firm 0's number 41.
                Ui.Find<ComboBox>(f, c => c.Name == "cmbNachiFirmi").SelectedValue = 3;
                Click(f, "Нова");
                // This opens formFacturiSaved, which the second callback handles by showing the
                // list and opening the selected invoice for editing.
                Click(f, "Редакция фактура");
                DataGridView grid = Ui.Find<DataGridView>(f, g => true);
                Assert.Equal("0000000041", Text(f, "txtFacturaNo"));
                Assert.Equal("Клиент ЕООД", Ui.Find<ComboBox>(f, c => c.Name == "cmbFirmaPoluchatel").Text);
                Assert.Equal(2, grid.Rows.Count);
                // A quantity too large for the database fails the save, which keeps the edit.
                Type(grid, 0, 3, "99999999");
                Click(f, "Запис");
                Assert.Equal("0000000041", Text(f, "txtFacturaNo"));
                // Row 1 goes to 3 and row 0 back to 2: 2 × 12.00 + 3 × 10.70 = 24.00 + 32.10 =
                // 56.10.
                Type(grid, 1, 3, "3");
                Type(grid, 0, 3, "2");
                Assert.Equal("56.10", Text(f, "txtSuma"));
                Click(f, "Запис");
                // After the edit, a new invoice of the hotel firm gets its number and leaves the edited one.
                Ui.Find<ComboBox>(f, c => c.Name == "cmbNachiFirmi").SelectedValue = 3;
                Ui.Find<ComboBox>(f, c => c.Name == "cmbFirmaPoluchatel").Text = "Клиент ЕООД";
                SaveOne(grid, f, false);
            }, saved =>
            {
                if (!(saved is formFacturiSaved)) return;
                Click(saved, "Покажи");
                Click(saved, "Редакция");
            });
            // Number 41 still has a single invoice row, carrying the payment type chosen in the
            // first session, and exactly its two lines.
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM H_FACTURI WHERE NOMER=41 AND TYPPLACHTANE=2"));
            Assert.Equal(2, Db.Count("SELECT COUNT(*) FROM H_FACTURI_SDR S JOIN H_FACTURI F ON F.ID=S.IDFACTURA WHERE F.NOMER=41"));
            // The edited breakfast line now stores a quantity of 3.
            Assert.Equal(3, Db.Count("SELECT KOL FROM H_FACTURI_SDR WHERE ARTICUL='Закуска'"));
            // Editing kept firm 0's counter at 42, while the new invoice of firm 3 took 900 and
            // moved that firm's counter to 901.
            Assert.Equal(42, Db.Count("SELECT FACT_N FROM H_FIRMS WHERE ID=0"));
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM H_FACTURI WHERE NOMER=900"));
            Assert.Equal(901, Db.Count("SELECT FACT_N FROM H_FIRMS WHERE ID=3"));
        }

        /// <summary>
        /// The line goes to row 0, so the grid must be empty. The pro-forma radio is clicked before
        /// the line is added.
        /// </summary>
        static void SaveOne(DataGridView grid, formFacturi f, bool proforma)
        {
            if (proforma) Ui.Find<RadioButton>(f, r => r.Name == "rbtnProFormFactura").PerformClick();
            Line(f, grid, 0, "Нощувка", "1", "50", "Б");
            Click(f, "Запис");
        }

        [Fact]
        public void SavedList_AnnulsOneInvoice_AndDeletesAnother_WithTheirLines()
        {
            Setup();
            FromMenu(f => SaveOne(Ui.Find<DataGridView>(f, g => true), f, false));
            FromMenu(f => SaveOne(Ui.Find<DataGridView>(f, g => true), f, true));
            // The pro-forma took number 7 from FACT_N_PRO, which moved to 8, while the invoice
            // moved only FACT_N to 42.
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM H_FACTURI WHERE TYPFACTURA=2 AND NOMER=7"));
            Assert.Equal(8, Db.Count("SELECT FACT_N_PRO FROM H_FIRMS WHERE ID=0"));
            Assert.Equal(42, Db.Count("SELECT FACT_N FROM H_FIRMS WHERE ID=0"));

            // The same dialog callback runs on two passes; this variable makes the first pass
            // annul row 0 and the second delete row 1.
            string button = "Анулиране";
            // A culture whose time pickers show AM/PM.
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // CurrentCulture belongs to the thread, so the previous culture is restored in finally
            // for whatever runs next on this thread.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            try
            {
                // The two presses open the saved list twice. Yes answers any confirmation box and
                // returns, so only the list itself reaches the code below.
                FromMenu(f => { Click(f, "Редакция фактура"); Click(f, "Редакция фактура"); }, d =>
                {
                    if (Yes(d)) return;
                    Click(d, "Покажи");
                    DataGridView grid = Ui.Find<DataGridView>(d, g => true);
                    // Two rows are expected on the second pass as well, since annulling kept the
                    // first invoice.
                    Assert.Equal(2, grid.Rows.Count);
                    grid.CurrentCell = grid[1, button == "Анулиране" ? 0 : 1];
                    Click(d, button);
                    button = "Изтриване";
                });
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
            // The annulled invoice remains with its line, the deleted one is gone with its line,
            // and HP_FACTURI reports the remaining one as annulled.
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM H_FACTURI"));
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM H_FACTURI_SDR"));
            Assert.Equal("да", Db.Scalar("SELECT ANULIRANA FROM HP_FACTURI('2000-01-01','2100-01-01',1)"));
        }

        [Fact]
        public void Counter_FollowsTheRangeOfTheUserElseOfTheHotel_WhenRangesAreOn()
        {
            Setup();
            // Counter 5 (500) is tied to the hotel for both invoices and pro-formas. The user is
            // tied only to counter 6 (900), through TO_FACT_BROIACH_PRO.
            Class_Hotel_Utils.executeSQLBig(new string[] {
                "INSERT INTO H_FACT_BROI (ID,NAME,NOMER) VALUES (5,'Хотел',500)",
                "INSERT INTO H_FACT_BROI (ID,NAME,NOMER) VALUES (6,'Потребител',900)",
                "UPDATE H_HOTEL SET TO_FACT_BROIACH=5, TO_FACT_BROIACH_PRO=5 WHERE ID=1",
                "UPDATE H_USERS SET TO_FACT_BROIACH_PRO=6 WHERE ID=0" }, "");
            Class_Hotel_Options.SetOption("IS_FACT_DIAPAZON", "1");
            FromMenu(f => SaveOne(Ui.Find<DataGridView>(f, g => true), f, false));
            // The user has no invoice counter, so the invoice is numbered from the hotel's counter
            // 5. That counter moves to 501, and firm 0's FACT_N stays 41.
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM H_FACTURI WHERE NOMER=500"));
            Assert.Equal(501, Db.Count("SELECT NOMER FROM H_FACT_BROI WHERE ID=5"));
            Assert.Equal(41, Db.Count("SELECT FACT_N FROM H_FIRMS WHERE ID=0"));

            // With kind 2, the value is read back as ProFormaFacturaNo "901", while firm 0's
            // FACT_N_PRO stays 7 as long as ranges are on.
            Assert.True(Class_Hotel_Insert.SetFirmaFacturaOrProformaNomer(2, "0", 901L, Form1.mainConn));
            Assert.Equal("901", Class_Hotel_GetData.GetPartnerRow("0", 1, Form1.mainConn).ProFormaFacturaNo);
            Assert.Equal(7, Db.Count("SELECT FACT_N_PRO FROM H_FIRMS WHERE ID=0"));

            // With ranges off, the same call with kind 1 is read back through FacturaNo.
            Class_Hotel_Options.SetOption("IS_FACT_DIAPAZON", "0");
            Assert.True(Class_Hotel_Insert.SetFirmaFacturaOrProformaNomer(1, "0", 60L, Form1.mainConn));
            Assert.Equal("60", Class_Hotel_GetData.GetPartnerRow("0", 1, Form1.mainConn).FacturaNo);
        }

        [Fact]
        public void PaymentDialog_OpensTheInvoiceFilledFromTheBill_WithTheHotelsVatGroupA()
        {
            Setup();
            // Room lines of hotel 1 default to VAT group А, which the sums below treat as carrying
            // no VAT.
            Class_Hotel_Utils.executeSQLWith("INSERT INTO H_VAT_DEFAULT (ID_HOTEL,OPT,VAT_GROUP) VALUES (1,@p0,'А')", "", Form1._VAT_ROOM_OPT);
            DataTable bill = Class_Hotel_GetData.CREATE_SMETKA_TABLE();
            // The room line leaves its group empty, while the water line names group Б.
            bill.Rows.Add("Нощувка", "нощ", "2", "100.00", "", "0", "100.00", "100.00", "0", "0", "0", "0", "0");
            bill.Rows.Add("Минерална вода", "бр", "4", "12.00", "Б", "0", "12.00", "12.00", "0", "0", "0", "0", "0");
            // _ID_FIRM "2" makes the client firm the recipient.
            formReservationPay pay = new formReservationPay { _IS_DATAGRID = true, _TBL = bill, _ID_FIRM = "2" };
            bool opened = false;
            Run(() => Click(pay, "Фактура"), f =>
            {
                if (!(f is formFacturi)) return;
                opened = true;
                Assert.Equal("Хотел ООД", Ui.Find<ComboBox>(f, c => c.Name == "cmbNachiFirmi").Text);
                Assert.Equal("Клиент ЕООД", Ui.Find<ComboBox>(f, c => c.Name == "cmbFirmaPoluchatel").Text);
                // 100.00 + 12.00 = 112.00 gross.
                Assert.Equal("112.00", Text(f, "txtSuma"));
                // The room line in group А carries no VAT; the water 12.00 is 10.00 net.
                Assert.Equal("110.00", Text(f, "txtSumaBezDDS"));
                // Deleting the water line leaves the room line at its own group's rate.
                DataGridView grid = Ui.Find<DataGridView>(f, g => true);
                grid.CurrentCell = grid[1, 1];
                Ui.Find<Button>(f, b => b.Name == "btnDelRow").PerformClick();
                // Group А takes no VAT off, so the room line's net unit is 100.00 / 2 = 50.00.
                Assert.Equal("50.00", grid[6, 0].FormattedValue);
            });
            // Fails if the invoice form never opened, which would mean the callback's checks never
            // ran.
            Assert.True(opened);
            pay.Dispose();
        }

        [Fact]
        public void Slovom_WritesLevaAndStotinkiInWords()
        {
            // Amounts are written in Bulgarian words with the gender of each unit. One lev and one
            // stotinka take different forms, zero leva is written out, and whole amounts have no
            // stotinki part.
            Assert.Equal("сто двадесет и три лева", BRAVOVIO_Utils.BRAVOVIOUtils.Slovom(123m));
            Assert.Equal("един лев и една стотинка", BRAVOVIO_Utils.BRAVOVIOUtils.Slovom(1.01m));
            Assert.Equal("нула лева и петдесет стотинки", BRAVOVIO_Utils.BRAVOVIOUtils.Slovom(0.5m));
            Assert.Equal("хиляда и двеста лева и двадесет и две стотинки", BRAVOVIO_Utils.BRAVOVIOUtils.Slovom(1200.22m));
            Assert.Equal("две хиляди триста и пет лева", BRAVOVIO_Utils.BRAVOVIOUtils.Slovom(2305m));
            Assert.Equal("два милиона двадесет и една хиляди сто и единадесет лева и девет стотинки", BRAVOVIO_Utils.BRAVOVIOUtils.Slovom(2021111.09m));
        }
    }
}
