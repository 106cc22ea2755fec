/*
 * Lists the current stays (not reservations) of Form1's hotel and building and shows the bill of
 * the selected stay underneath. Stays ending before tomorrow are sorted first. A change of
 * selection triggers ShowBill. Each button reads the selected row through Stay() and then
 * refreshes the bill or the list. Smetka is the one pricing path: the bill grid, the payment
 * dialog and the unpaid-sum warning at checkout all take total and paid from it. Checkout copies
 * the stay, its guest rows and its room services into the archive tables and deletes them in one
 * batched call, then reloads the list.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BelnoVio
{
    /// <summary>
    /// Напускащи: the current stays of the hotel and building, those leaving today first. For the
    /// chosen stay: services are added (H_NASTANI_USLUGI, by room), the bill is shown and paid
    /// through formReservationPay in grid mode, and the checkout moves the stay, its guests and
    /// its services to the _OLD tables, which frees the room.
    /// </summary>
    public class formNapuskasti : Form
    {
        private ToolStrip toolStrip1;
        private DataGridView gridStays;
        private DataGridView gridBill;
        private ComboBox comboUsluga;
        private NumericUpDown numBroi;
        private ComboBox comboOtstapka;
        private Label lblSum;
        private DataTable stays;
        /// <summary>
        /// Bound to gridBill once. ShowBill clears and merges into this same table, so the captions
        /// and hidden columns set in ShowStays keep applying.
        /// </summary>
        private DataTable bill = Class_Hotel_GetData.CREATE_SMETKA_TABLE();

        public formNapuskasti()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.lblSum = new Label();
            this.gridStays = formHotelFinans.NewGrid(new Point(170, 10), new Size(620, 200));
            this.gridBill = formHotelFinans.NewGrid(new Point(170, 310), new Size(620, 180));
            this.gridStays.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gridStays.SelectionChanged += delegate { ShowBill(); };
            this.SuspendLayout();
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = DockStyle.Left;
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Size = new Size(160, 500);
            this.toolStrip1.Items.Add(formZeniRooms.NewButton("Сметка", res_images.Money_32x32, this.btnPay_Click));
            this.toolStrip1.Items.Add(formZeniRooms.NewButton("Добави услуга", res_images.Database_Add_24, this.btnUsluga_Click));
            this.toolStrip1.Items.Add(new ToolStripSeparator());
            this.toolStrip1.Items.Add(formZeniRooms.NewButton("Напускане", res_images.next_32, this.btnNapuska_Click));
            this.toolStrip1.Items.Add(new ToolStripSeparator());
            this.toolStrip1.Items.Add(formZeniRooms.NewButton("Изход", res_images.exit, delegate { this.Close(); }));
            formFreeUslugi.AddUslugaFields(this, 170, 220, out comboUsluga, out numBroi, out comboOtstapka);
            this.lblSum.AutoSize = true;
            this.lblSum.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold);
            this.lblSum.Location = new Point(170, 283);
            this.BackColor = Color.White;
            this.ClientSize = new Size(800, 500);
            this.Controls.Add(this.lblSum);
            this.Controls.Add(this.gridStays);
            this.Controls.Add(this.gridBill);
            this.Controls.Add(this.toolStrip1);
            this.Name = "formNapuskasti";
            this.ShowIcon = false;
            this.Text = "Напускащи";
            this.Load += delegate { formFreeUslugi.FillUsluga(comboUsluga, comboOtstapka); ShowStays(); };
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The lists are bound once and their rows replaced, so that their columns keep filling
        /// the width.
        /// </summary>
        private void ShowStays()
        {
            // The CASE gives 0 to stays whose DO_DATA is before tomorrow's midnight, so those
            // ending today or earlier come first. Within each group the rows are ordered by end
            // date, then by room number.
            DataTable t = Class_Hotel_Utils.fillDataTableWith(
                "SELECT R.NOMER,C.NAME AS CLIENT,F.NAME AS FIRM,N.OT_DATA,N.DO_DATA,N.ID,N.ID_ROOM,N.ID_CLIENT,N.ID_FIRM,N.IS_CHAS,N.DAYS,N.BROI_CHAS "
                + "FROM H_NASTANI N JOIN H_ROOM R ON R.ID=N.ID_ROOM LEFT JOIN H_CLIENTS C ON C.ID=N.ID_CLIENT LEFT JOIN H_FIRMS F ON F.ID=N.ID_FIRM "
                + "WHERE N.IS_RESERVATION=0 AND N.ID_HOTEL=@p0 AND N.ID_BUILDING=@p1 ORDER BY CASE WHEN N.DO_DATA<@p2 THEN 0 ELSE 1 END,N.DO_DATA,R.NOMER",
                Form1._ID_HOTEL, Form1._ID_BUILDING, DateTime.Today.AddDays(1));
            // After the first call the grid is already bound to stays, so only its rows are
            // replaced and the one-time column setup is skipped.
            if (stays != null)
            {
                stays.Clear();
                stays.Merge(t);
                return;
            }
            // Captions cover the first seven bill columns. Any further columns of the bill table
            // are hidden just below.
            formHotelFinans.ShowTable(gridBill, bill, "Име", "Мярка", "Брой", "Цена", "ДДС група", "% отстъпка", "Сума");
            for (int i = 7; i < gridBill.Columns.Count; i++)
                gridBill.Columns[i].Visible = false;
            // Gives the name column three times the default width share.
            gridBill.Columns[0].FillWeight = 300;
            // Assigning stays here is what sends every later call into the merge branch above.
            formHotelFinans.ShowTable(gridStays, stays = t, "Стая", "Клиент", "Фирма", "От", "До");
            // Columns from ID onward (ID, ID_ROOM, ID_CLIENT, ID_FIRM, IS_CHAS, DAYS, BROI_CHAS)
            // are hidden but stay in the row for Stay() and Smetka.
            for (int i = 5; i < gridStays.Columns.Count; i++)
                gridStays.Columns[i].Visible = false;
            gridStays.Columns["OT_DATA"].DefaultCellStyle.Format = gridStays.Columns["DO_DATA"].DefaultCellStyle.Format = "dd.MM.yyyy HH:mm";
            // Builds the bill for whichever row is current right after the first bind.
            ShowBill();
        }

        private DataRow Stay()
        {
            // Gives the DataRow behind the current grid row. It gives null with no current row or
            // with an item that is not a DataRowView, and every button checks for that null.
            DataRowView v = gridStays.CurrentRow == null ? null : gridStays.CurrentRow.DataBoundItem as DataRowView;
            return v == null ? null : v.Row;
        }

        /// <summary>
        /// Adds a row only when pay is non-zero but always returns pay, so callers can add the
        /// result to their total either way. For example, an unbooked meal (0) adds no row and adds
        /// 0.
        /// </summary>
        private static decimal Line(DataTable t, string name, string merna, int broi, decimal zena, decimal pct, decimal pay, string vat)
        {
            if (pay != 0)
                t.Rows.Add(name, merna, broi.ToString(), zena.ToString("F2"), vat, pct.ToString("0.##"), pay.ToString("F2"));
            return pay;
        }

        /// <summary>
        /// The bill of a stay as formReservationPay takes it (CREATE_SMETKA_TABLE: BROI count, SUMA
        /// unit price, OTSTAPKA discount %, PAY_SUM sum): per guest the nights (hours) at the stay's
        /// price less its discount and the boarding, then the services of the room, and what was
        /// paid before as a negative line. total is what the stay costs, paid what was paid for it.
        /// </summary>
        private static DataTable Smetka(DataRow s, out decimal total, out decimal paid)
        {
            DataTable t = Class_Hotel_GetData.CREATE_SMETKA_TABLE();
            // Nights, meals and the prepaid line use the hotel's room VAT group; services use its
            // services VAT group.
            string vatRoom = Class_Hotel_GetData.getVAT_ROOM(Form1._ID_HOTEL), vatUsl = Class_Hotel_GetData.getVAT_USLUGI(Form1._ID_HOTEL);
            bool chas = s["IS_CHAS"].ToString() == "1";
            int n;
            // The count is BROI_CHAS for a stay by the hour, else DAYS. A null or unparsable value
            // leaves n at 0.
            int.TryParse((chas ? s["BROI_CHAS"] : s["DAYS"]).ToString(), out n);
            // The minimum of 1 keeps the meal division below from dividing by zero; for example,
            // DAYS 0 shows as 1 night.
            int broi = Math.Max(n, 1);
            total = 0;
            // One pass per guest row of the stay. ZENA_PAY is already the guest's discounted room
            // total, so it is used as the line sum while ZENA_DAY is shown as the unit price.
            foreach (DataRow g in Class_Hotel_Utils.fillDataTableWith("SELECT C.NAME,G.ZENA_DAY,G.OTSTAPKA,G.ZENA_PAY,G.BORD_ZAKUSKA,G.BORD_OBED,G.BORD_VECHERA "
                + "FROM H_NASTANI_ROOMS G LEFT JOIN H_CLIENTS C ON C.ID=G.ID_CLIENT WHERE G.ID_NASTANI=@p0", s["ID"]).Rows)
            {
                string name = " - " + g["NAME"];
                total += Line(t, (chas ? "Престой" : "Нощувки") + name, chas ? "час" : "нощ", broi, Dec(g["ZENA_DAY"]), Dec(g["OTSTAPKA"]), Dec(g["ZENA_PAY"]), vatRoom);
                // Pairs of column name and caption, read two at a time by the loop below.
                string[] meals = { "BORD_ZAKUSKA", "Закуска", "BORD_OBED", "Обед", "BORD_VECHERA", "Вечеря" };
                for (int i = 0; i < meals.Length; i += 2)
                    total += Line(t, meals[i + 1] + name, "бр.", broi, Dec(g[meals[i]]) / broi, 0, Dec(g[meals[i]]), vatRoom);
            }
            // Services are matched by room, not by stay, and ordered by DATES. MERNA is taken from
            // the first price-list row of the same name in the same hotel.
            foreach (DataRow u in Class_Hotel_Utils.fillDataTableWith("SELECT USLUGA_NAME,BROI,SUMA,OTSTAPKA,SUMA_PAY,(SELECT FIRST 1 MERNA FROM H_ZENI_USLUGI Z "
                + "WHERE Z.NAME=U.USLUGA_NAME AND Z.ID_HOTEL=U.ID_HOTEL) AS MERNA FROM H_NASTANI_USLUGI U WHERE U.ID_ROOM=@p0 ORDER BY DATES", s["ID_ROOM"]).Rows)
                total += Line(t, u["USLUGA_NAME"].ToString(), u["MERNA"].ToString(), Convert.ToInt32(u["BROI"]), Dec(u["SUMA"]), Dec(u["OTSTAPKA"]), Dec(u["SUMA_PAY"]), vatUsl);
            // SUM over no payments yields NULL, which Dec turns into 0.
            paid = Dec(Class_Hotel_Utils.fillDataTableWith("SELECT SUM(SUMA) FROM H_NASTANI_PAYS WHERE ID_NASTANI=@p0", s["ID"]).Rows[0][0]);
            // The prepaid line is negative, so the shown sums add up to total − paid. Its return
            // value is not added to total, and with nothing paid no line appears.
            Line(t, "Предплатена сума", "", 1, -paid, 0, -paid, vatRoom);
            return t;
        }

        private static decimal Dec(object o)
        {
            // DBNull counts as 0, so missing prices or sums never throw here.
            return o == DBNull.Value ? 0 : Convert.ToDecimal(o);
        }

        private void ShowBill()
        {
            DataRow s = Stay();
            // The label and the bill are cleared first, so with no selection both end up empty.
            lblSum.Text = "";
            bill.Clear();
            if (s == null) return;
            decimal total, paid;
            bill.Merge(Smetka(s, out total, out paid));
            lblSum.Text = "Общо: " + total.ToString("F2") + "   Предплатено: " + paid.ToString("F2") + "   За плащане: " + (total - paid).ToString("F2");
        }

        /// <summary>
        /// Opens formReservationPay in grid mode with the stay's current bill. The starting sum is
        /// total − paid, never below 0; for example, total 300 and paid 350 start at 0.
        /// </summary>
        private void btnPay_Click(object sender, EventArgs e)
        {
            DataRow s = Stay();
            if (s == null)
            {
                MessageBox.Show("Изберете настаняване!", "Внимание");
                return;
            }
            decimal total, paid;
            formReservationPay p = new formReservationPay();
            p._ID = s["ID"].ToString();
            p._ID_ROOM = s["ID_ROOM"].ToString();
            p._ID_CLIENT = s["ID_CLIENT"].ToString();
            p._ID_FIRM = s["ID_FIRM"].ToString();
            p._PAY_TITLE = "Сметка за стая " + s["NOMER"] + "\n" + s["CLIENT"];
            p._OSNOVANIE_PAY = "Сметка за стая " + s["NOMER"];
            // Every distinct guest of the stay is passed to the dialog as id_clients.
            DataTable g = Class_Hotel_Utils.fillDataTableWith("SELECT DISTINCT ID_CLIENT FROM H_NASTANI_ROOMS WHERE ID_NASTANI=@p0", s["ID"]);
            p.id_clients = new string[g.Rows.Count];
            for (int i = 0; i < g.Rows.Count; i++)
                p.id_clients[i] = g.Rows[i][0].ToString();
            p._IS_DATAGRID = true;
            p._TBL = Smetka(s, out total, out paid);
            p._SUM_START = Math.Max(0, total - paid);
            p.txtPaySum1.Text = p._SUM_START.ToString("F2");
            p.ShowDialog();
            p.Dispose();
            // The bill is rebuilt after the dialog so that any payment it recorded shows in the
            // prepaid line.
            ShowBill();
        }

        private void btnUsluga_Click(object sender, EventArgs e)
        {
            DataRow s = Stay();
            if (s == null)
            {
                MessageBox.Show("Изберете настаняване!", "Внимание");
                return;
            }
            // A null line means no usable service was entered, and the click ends without writing.
            object[] l = formFreeUslugi.UslugaLine(comboUsluga, numBroi, comboOtstapka);
            if (l == null) return;
            // The service is tied to the stay's room, client and firm, with the current time as
            // DATES. The five values of l fill name, count, price, discount and sum in that order.
            if (Class_Hotel_Utils.executeSQLWith("INSERT INTO H_NASTANI_USLUGI (ID_HOTEL,ID_BUILDING,ID_ROOM,ID_OPERATOR,ID_CLIENT,ID_FIRM,DATES,USLUGA_NAME,BROI,SUMA,OTSTAPKA,SUMA_PAY) "
                + "VALUES (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11)", "Грешка при записа на услугата!",
                Form1._ID_HOTEL, Form1._ID_BUILDING, s["ID_ROOM"], Form1._ID_USER, s["ID_CLIENT"], s["ID_FIRM"], DateTime.Now, l[0], l[1], l[2], l[3], l[4]))
                ShowBill();
        }

        private void btnNapuska_Click(object sender, EventArgs e)
        {
            DataRow s = Stay();
            if (s == null)
            {
                MessageBox.Show("Изберете настаняване!", "Внимание");
                return;
            }
            decimal total, paid;
            Smetka(s, out total, out paid);
            string q = "Напускане на стая " + s["NOMER"] + "?";
            // The warning is added only when something is still unpaid; an overpayment is not
            // mentioned.
            if (total > paid) q = "Неплатена сума " + (total - paid).ToString("F2") + "!\n" + q;
            if (MessageBox.Show(q, "Напускане", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            object id = s["ID"], room = s["ID_ROOM"];
            // The copies run before the deletes so each row is archived before it is removed.
            // Services go by room, guests and the stay by stay ID, and the list is reloaded only
            // if the whole batch succeeds.
            if (Class_Hotel_Utils.executeSQLBigWith("Грешка при напускането!",
                new object[] { "INSERT INTO H_NASTANI_OLD SELECT * FROM H_NASTANI WHERE ID=@p0", id },
                new object[] { "INSERT INTO H_NASTANI_OLD_ROOMS SELECT * FROM H_NASTANI_ROOMS WHERE ID_NASTANI=@p0", id },
                new object[] { "INSERT INTO H_NASTANI_OLD_USLUGI SELECT * FROM H_NASTANI_USLUGI WHERE ID_ROOM=@p0", room },
                new object[] { "DELETE FROM H_NASTANI_USLUGI WHERE ID_ROOM=@p0", room },
                new object[] { "DELETE FROM H_NASTANI_ROOMS WHERE ID_NASTANI=@p0", id },
                new object[] { "DELETE FROM H_NASTANI WHERE ID=@p0", id }))
                ShowStays();
        }
    }
}
