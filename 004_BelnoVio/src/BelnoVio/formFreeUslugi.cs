/*
 * Collects service lines in an in-memory table and keeps the running total in step with it. On
 * payment it turns the lines into one INSERT each, plus one cash-desk UPDATE, and hands them to
 * executeSQLBigWith as one batch. Only when that call succeeds does it print (if the fiscal box is
 * checked) and clear the lines; after a failure the list stays for another try. The static helpers
 * that lay out fields, fill the service and discount lists and price a line take their controls as
 * arguments and keep no state of the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using LorbeNia;

namespace BelnoVio
{
    /// <summary>
    /// Свободни услуги: services from the price list sold without a stay to a client or firm. The
    /// payment writes the lines to H_FREE_USLUGI (as H_SP_FREE_USLUGI lists them), books the sum to
    /// the user's cash desk by pay type and prints the fiscal receipt through FormPrint.
    /// </summary>
    public class formFreeUslugi : Form
    {
        private ToolStrip toolStrip1;
        private ComboBox comboClient;
        private ComboBox comboFirm;
        private ComboBox comboUsluga;
        private NumericUpDown numBroi;
        private ComboBox comboOtstapka;
        private ComboBox comboPayType;
        private CheckBox checkFiscal;
        private Label lblSum;
        private DataGridView gridLines;
        /// <summary>
        /// Holds each line as display text: name, count, unit price (F2), discount % and sum to pay
        /// (F2), in the order btnAdd_Click adds them.
        /// </summary>
        private DataTable lines = Class_Hotel_GetData.CREATE_FREE_SMETKA_TABLE();

        public formFreeUslugi()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.comboClient = new ComboBox();
            this.comboFirm = new ComboBox();
            this.comboPayType = new ComboBox();
            this.checkFiscal = new CheckBox();
            this.lblSum = new Label();
            this.gridLines = formHotelFinans.NewGrid(new Point(140, 180), new Size(610, 300));
            this.SuspendLayout();
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = DockStyle.Left;
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Size = new Size(130, 520);
            this.toolStrip1.Items.Add(formZeniRooms.NewButton("Добави", res_images.Database_Add_24, this.btnAdd_Click));
            this.toolStrip1.Items.Add(formZeniRooms.NewButton("Изтрий ред", res_images.Document_24, this.btnDelete_Click));
            this.toolStrip1.Items.Add(new ToolStripSeparator());
            this.toolStrip1.Items.Add(formZeniRooms.NewButton("Плащане", res_images.Money_32x32, this.btnPay_Click));
            this.toolStrip1.Items.Add(new ToolStripSeparator());
            this.toolStrip1.Items.Add(formZeniRooms.NewButton("Изход", res_images.exit, delegate { this.Close(); }));
            this.comboClient.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboFirm.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboPayType.DropDownStyle = ComboBoxStyle.DropDownList;
            AddField(this, "Клиент:", this.comboClient, 140, 12);
            AddField(this, "Фирма:", this.comboFirm, 140, 40);
            AddUslugaFields(this, 140, 75, out comboUsluga, out numBroi, out comboOtstapka);
            AddField(this, "Начин на плащане:", this.comboPayType, 450, 12);
            this.checkFiscal.Text = "Фискален бон";
            this.checkFiscal.Checked = true;
            this.checkFiscal.AutoSize = true;
            this.checkFiscal.Location = new Point(580, 40);
            this.lblSum.AutoSize = true;
            this.lblSum.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold);
            this.lblSum.Location = new Point(140, 150);
            this.lblSum.Text = "Общо: 0.00";
            this.gridLines.DataSource = this.lines;
            this.BackColor = Color.White;
            this.ClientSize = new Size(760, 490);
            this.Controls.Add(this.checkFiscal);
            this.Controls.Add(this.lblSum);
            this.Controls.Add(this.gridLines);
            this.Controls.Add(this.toolStrip1);
            this.Name = "formFreeUslugi";
            this.ShowIcon = false;
            this.Text = "Свободни услуги";
            this.Load += new EventHandler(this.formFreeUslugi_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Puts the label at (x, y+3) and the control 130 pixels to its right, 165 pixels wide.
        /// </summary>
        internal static void AddField(Control parent, string text, Control c, int x, int y)
        {
            Label l = new Label();
            l.AutoSize = true;
            l.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            l.Location = new Point(x, y + 3);
            l.Text = text;
            parent.Controls.Add(l);
            c.Location = new Point(x + 130, y);
            c.Size = new Size(165, 21);
            parent.Controls.Add(c);
        }

        /// <summary>
        /// The fields of a service line: service of the price list, count and discount.
        /// </summary>
        internal static void AddUslugaFields(Control parent, int x, int y, out ComboBox usluga, out NumericUpDown broi, out ComboBox otstapka)
        {
            // The service sits at x; count and discount sit at x+310, one under the other and 28
            // pixels apart.
            usluga = new ComboBox();
            broi = new NumericUpDown();
            otstapka = new ComboBox();
            usluga.DropDownStyle = otstapka.DropDownStyle = ComboBoxStyle.DropDownList;
            // The count runs 1 to 9999, so a line is never for zero items.
            broi.Minimum = 1;
            broi.Maximum = 9999;
            AddField(parent, "Услуга:", usluga, x, y);
            AddField(parent, "Брой:", broi, x + 310, y);
            AddField(parent, "Отстъпка:", otstapka, x + 310, y + 28);
        }

        /// <summary>
        /// The services and discounts of the current hotel and building; the first discount is none.
        /// </summary>
        internal static void FillUsluga(ComboBox usluga, ComboBox otstapka)
        {
            string where = "WHERE ID_HOTEL=@p0 AND ID_BUILDING=@p1";
            // Both IDs must parse as integers, because int.Parse throws otherwise.
            object[] ids = { int.Parse(Form1._ID_HOTEL), int.Parse(Form1._ID_BUILDING) };
            usluga.DisplayMember = "NAME";
            usluga.DataSource = Class_Hotel_GetData.get_TABLE_Zeni_Uslugi(where + " ORDER BY NAME", ids);
            DataTable o = Class_Hotel_GetData.get_TABLE_Otstapki(where + " ORDER BY PROCENT", ids);
            // The extra row with PROCENT 0 is inserted first after the sort by PROCENT, so no
            // discount is the default choice.
            DataRow none = o.NewRow();
            none["NAME"] = "без отстъпка";
            none["PROCENT"] = 0m;
            o.Rows.InsertAt(none, 0);
            otstapka.DisplayMember = "NAME";
            otstapka.ValueMember = "PROCENT";
            otstapka.DataSource = o;
        }

        /// <summary>
        /// The chosen service as { name, count, unit price, discount %, sum to pay }, or null.
        /// </summary>
        internal static object[] UslugaLine(ComboBox usluga, NumericUpDown broi, ComboBox otstapka)
        {
            DataRowView u = usluga.SelectedItem as DataRowView;
            if (u == null)
            {
                MessageBox.Show("Изберете услуга!", "Внимание");
                return null;
            }
            // With no discount selected, pct is 0.
            decimal zena = Convert.ToDecimal(u["ZENA"]), pct = Convert.ToDecimal(otstapka.SelectedValue ?? 0m);
            // Sum = price × count × (100 − %) / 100, rounded to cents with midpoints to even; e.g.
            // 12.50 × 3 at 10% gives 33.75. The count is returned as an int.
            return new object[] { u["NAME"].ToString(), (int)broi.Value, zena, pct, Math.Round(zena * broi.Value * (100 - pct) / 100, 2) };
        }

        private void formFreeUslugi_Load(object sender, EventArgs e)
        {
            comboClient.DisplayMember = comboFirm.DisplayMember = comboPayType.DisplayMember = "NAME";
            comboClient.ValueMember = comboFirm.ValueMember = comboPayType.ValueMember = "ID";
            comboClient.DataSource = Class_Hotel_Utils.fillDataTable("SELECT ID,NAME FROM H_CLIENTS ORDER BY NAME");
            // Only partners (IS_HOTEL_FIRM 2) are offered.
            comboFirm.DataSource = Class_Hotel_Utils.fillDataTable("SELECT ID,NAME FROM H_FIRMS WHERE IS_HOTEL_FIRM=2 ORDER BY ID");
            comboPayType.DataSource = Class_Hotel_GetData.getNom_TYPE_PAYS("");
            FillUsluga(comboUsluga, comboOtstapka);
            gridLines.Columns["NAME"].HeaderText = "Услуга";
            gridLines.Columns["BROI"].HeaderText = "Брой";
            gridLines.Columns["SUMA"].HeaderText = "Цена";
            gridLines.Columns["OTSTAPKA"].HeaderText = "% отстъпка";
            gridLines.Columns["PAY_SUM"].HeaderText = "За плащане";
        }

        /// <summary>
        /// Sums PAY_SUM over every line, shows the result and returns it; it is called after each
        /// change so the label and the lines agree.
        /// </summary>
        private decimal Total()
        {
            decimal sum = 0;
            foreach (DataRow r in lines.Rows)
                sum += Convert.ToDecimal(r["PAY_SUM"]);
            lblSum.Text = "Общо: " + sum.ToString("F2");
            return sum;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            object[] l = UslugaLine(comboUsluga, numBroi, comboOtstapka);
            if (l == null) return;
            // Numbers are stored as text in the current culture, and Convert.ToDecimal in
            // btnPay_Click reads them back in that same culture.
            lines.Rows.Add(l[0], l[1].ToString(), ((decimal)l[2]).ToString("F2"), ((decimal)l[3]).ToString("0.##"), ((decimal)l[4]).ToString("F2"));
            Total();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (gridLines.CurrentRow == null) return;
            // The grid's row index is taken as the row index in lines.
            lines.Rows.RemoveAt(gridLines.CurrentRow.Index);
            Total();
        }

        private void btnPay_Click(object sender, EventArgs e)
        {
            if (lines.Rows.Count == 0)
            {
                MessageBox.Show("Добавете услуга!", "Внимание");
                return;
            }
            decimal sum = Total();
            // The pay type ID picks the desk column; e.g. 2 updates TYPE_2.
            int payType = Convert.ToInt32(comboPayType.SelectedValue);
            // One slot per line, plus the last slot for the desk update.
            object[][] sql = new object[lines.Rows.Count + 1][];
            for (int i = 0; i < lines.Rows.Count; i++)
            {
                DataRow r = lines.Rows[i];
                // No client selected gives 0 and no firm gives 1; DateTime.Now is read again for
                // each line.
                sql[i] = new object[] { "INSERT INTO H_FREE_USLUGI (ID_HOTEL,ID_BUILDING,ID_OPERATOR,ID_CLIENT,ID_FIRM,DATES,USLUGA_NAME,BROI,SUMA,OTSTAPKA,SUMA_PAY) VALUES (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10)",
                    Form1._ID_HOTEL, Form1._ID_BUILDING, Form1._ID_USER, comboClient.SelectedValue ?? 0, comboFirm.SelectedValue ?? 1, DateTime.Now,
                    r["NAME"], r["BROI"], Convert.ToDecimal(r["SUMA"]), Convert.ToDecimal(r["OTSTAPKA"]), Convert.ToDecimal(r["PAY_SUM"]) };
            }
            // Desk "0" is the hotel's default desk, as the payment dialog books it.
            sql[lines.Rows.Count] = Form1._ID_KASA == "0"
                ? new object[] { "UPDATE H_KASI SET TYPE_" + payType + "=TYPE_" + payType + "+@p0 WHERE ID_HOTEL=@p1 AND IS_DEFAULT=1", sum, Form1._ID_HOTEL }
                : new object[] { "UPDATE H_KASI SET TYPE_" + payType + "=TYPE_" + payType + "+@p0 WHERE ID=@p1", sum, Form1._ID_KASA };
            if (!Class_Hotel_Utils.executeSQLBigWith("Грешка при плащането!", sql)) return;
            if (checkFiscal.Checked)
            {
                DataTable tbl = FormPrint._CreateTable();
                // All printed rows share the services VAT group of the current hotel.
                string vat = Class_Hotel_GetData.getVAT_USLUGI(Form1._ID_HOTEL);
                foreach (DataRow r in lines.Rows)
                {
                    DataRow p = tbl.Rows.Add("", r["NAME"], r["BROI"], r["SUMA"], vat, r["OTSTAPKA"], r["PAY_SUM"], "0.00", "0.00", "0.00", "0.00", "0.00", "0.00");
                    // The payment total goes in the column of the chosen pay type, e.g.
                    // SUM_TYPE_2.
                    p["SUM_TYPE_" + payType] = sum.ToString("F2");
                }
                FormPrint ffb = new FormPrint();
                ffb._TBL_PRINT = tbl;
                ffb._FILE_NAME = Form1._FILE_FISKAL_PECHAT;
                // ShowDialog blocks until the print form is closed, so the lines are cleared only
                // afterwards.
                ffb.ShowDialog();
                ffb.Dispose();
            }
            lines.Rows.Clear();
            Total();
        }
    }
}
