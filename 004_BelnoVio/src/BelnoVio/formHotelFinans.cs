/*
 * Records cash movements for one hotel and shows the desk balances and operation history that
 * result. On load, the pay types and the hotel's desks fill the combos and showData fills both
 * grids. The chosen operation kind then enables or disables the source and target desk combos.
 * Saving checks the amount and the selections. In one transaction on Form1.mainConn it then
 * inserts the operation row and moves the chosen pay-type balance of the enabled desks, after
 * which both grids reload. The static grid helpers here are also used by the per-user desk form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace BelnoVio
{
    /// <summary>
    /// Финансови операции of one hotel: money moved between two of its cash desks, put into one or
    /// taken out of one, by pay type. The desk balance TYPE_&lt;pay type id&gt; of H_KASI changes and
    /// the operation is written to H_FINANS_OPERATION with the desk and pay type names, as
    /// H_SP_FINANS_OPERATION lists it.
    /// </summary>
    public class formHotelFinans : Form
    {
        /// <summary>
        /// Set by the caller before the form loads. HotelId parses it, so an empty or non-numeric
        /// value becomes 0 in every query.
        /// </summary>
        public string _ID_HOTEL = "";

        /// <summary>
        /// The operation kinds. Their text decides which desk combos are enabled and is stored as
        /// TIP in H_FINANS_OPERATION, so renaming one changes what new rows record and which desks
        /// a kind moves.
        /// </summary>
        private const string TIP_PREHVARLIANE = "Прехвърляне";
        private const string TIP_VNASIANE = "Внасяне";
        private const string TIP_IZPLASHTANE = "Изплащане";

        private ToolStrip toolStrip1;
        private ComboBox comboTip;
        private ComboBox comboOt;
        private ComboBox comboTo;
        private ComboBox comboPayType;
        private TextBox txtSuma;
        private TextBox txtOpisanie;
        private DataGridView gridKasi;
        private DataGridView gridOper;

        public formHotelFinans()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the whole layout in code: a left tool strip with save and exit, six labelled
        /// fields at fixed positions, and the two grids made by NewGrid.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.comboTip = new ComboBox();
            this.comboOt = new ComboBox();
            this.comboTo = new ComboBox();
            this.comboPayType = new ComboBox();
            this.txtSuma = new TextBox();
            this.txtOpisanie = new TextBox();
            this.gridKasi = NewGrid(new Point(140, 150), new Size(610, 110));
            this.gridOper = NewGrid(new Point(140, 290), new Size(610, 220));
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = DockStyle.Left;
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Size = new Size(130, 520);
            this.toolStrip1.Items.Add(formZeniRooms.NewButton("Запис", res_images.Money_32x32, this.btnSave_Click));
            this.toolStrip1.Items.Add(new ToolStripSeparator());
            this.toolStrip1.Items.Add(formZeniRooms.NewButton("Изход", res_images.exit, delegate { this.Close(); }));
            // 
            // the operation fields
            // 
            this.comboTip.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboTip.Items.AddRange(new object[] { TIP_PREHVARLIANE, TIP_VNASIANE, TIP_IZPLASHTANE });
            this.comboTip.SelectedIndexChanged += new EventHandler(this.comboTip_SelectedIndexChanged);
            this.comboOt.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboTo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboPayType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.txtSuma.TextAlign = HorizontalAlignment.Right;
            this.txtSuma.KeyPress += delegate(object s, KeyPressEventArgs e) { Class_Hotel_Utils.isDOUBLE(s, e); };
            this.txtOpisanie.MaxLength = 50;
            AddField("Операция:", this.comboTip, 140, 12);
            AddField("От каса:", this.comboOt, 140, 40);
            AddField("В каса:", this.comboTo, 140, 68);
            AddField("Начин на плащане:", this.comboPayType, 450, 12);
            AddField("Сума:", this.txtSuma, 450, 40);
            AddField("Описание:", this.txtOpisanie, 450, 68);
            AddLabel("Наличност по каси", 140, 130);
            AddLabel("Операции", 140, 270);
            // 
            // formHotelFinans
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(760, 520);
            this.Controls.Add(this.gridKasi);
            this.Controls.Add(this.gridOper);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formHotelFinans";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Финансови операции";
            this.Load += new EventHandler(this.formHotelFinans_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The label sits 3 pixels lower so its text lines up with the 21-pixel control. The
        /// control goes 130 pixels to the right at a fixed 165x21 size; e.g. a field at x 450 puts
        /// its control at x 580.
        /// </summary>
        private void AddField(string text, Control c, int x, int y)
        {
            AddLabel(text, x, y + 3);
            c.Location = new Point(x + 130, y);
            c.Size = new Size(165, 21);
            this.Controls.Add(c);
        }

        private void AddLabel(string text, int x, int y)
        {
            Label l = new Label();
            l.AutoSize = true;
            l.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            l.Location = new Point(x, y);
            l.Text = text;
            this.Controls.Add(l);
        }

        /// <summary>
        /// A read-only list in the style of the payment lists.
        /// </summary>
        internal static DataGridView NewGrid(Point location, Size size)
        {
            DataGridView g = new DataGridView();
            g.AllowUserToAddRows = false;
            g.AllowUserToDeleteRows = false;
            g.ReadOnly = true;
            g.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            g.BackgroundColor = Color.White;
            g.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            g.MultiSelect = false;
            g.RowHeadersVisible = false;
            g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g.Location = location;
            g.Size = size;
            g.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            return g;
        }

        /// <summary>
        /// Binds the table and gives its columns, in order, these header texts.
        /// </summary>
        internal static void ShowTable(DataGridView g, DataTable t, params string[] captions)
        {
            g.DataSource = t;
            for (int i = 0; i < captions.Length && i < g.Columns.Count; i++)
                g.Columns[i].HeaderText = captions[i];
            // Decimal columns show two decimals and date columns use Form1.formatDate, whatever
            // caption they got.
            foreach (DataGridViewColumn c in g.Columns)
            {
                if (c.ValueType == typeof(decimal)) c.DefaultCellStyle.Format = "N2";
                if (c.ValueType == typeof(DateTime)) c.DefaultCellStyle.Format = Form1.formatDate;
            }
        }

        /// <summary>
        /// Desks with their balance per pay type: a column TYPE_&lt;id&gt; is headed with the name of
        /// pay type id and hidden when that pay type does not exist.
        /// </summary>
        internal static void ShowKasi(DataGridView g, DataTable kasi)
        {
            // No captions are passed, so columns first keep their database names. Every column but
            // NAME is then hidden and only TYPE_<ID> columns of existing pay types are shown
            // again. E.g. with pay types 1 and 3, TYPE_1 and TYPE_3 appear headed with their
            // names, while a TYPE_2 column stays hidden.
            ShowTable(g, kasi);
            DataTable pays = Class_Hotel_GetData.getNom_TYPE_PAYS("");
            foreach (DataGridViewColumn c in g.Columns)
                c.Visible = c.Name == "NAME";
            g.Columns["NAME"].HeaderText = "Каса";
            foreach (DataRow p in pays.Rows)
            {
                DataGridViewColumn c = g.Columns["TYPE_" + p["ID"]];
                // The indexer returns null when the desk table has no column for this pay type,
                // and that pay type is skipped.
                if (c == null) continue;
                c.Visible = true;
                c.HeaderText = p["NAME"].ToString();
            }
        }

        internal static DataTable Operations(string where, params object[] values)
        {
            return Class_Hotel_Utils.fillDataTableWith("SELECT DATES,TIP,OT_KASA,TO_KASA,TIP_PAY,SUMA,OPISANIE,OPERATOR_NAME FROM H_FINANS_OPERATION " + where + " ORDER BY DATES DESC", values);
        }

        internal static void ShowOperations(DataGridView g, DataTable t)
        {
            ShowTable(g, t, "Дата", "Операция", "От каса", "В каса", "Начин на плащане", "Сума", "Описание", "Оператор");
        }

        /// <summary>
        /// TryParse leaves the out value at 0 when _ID_HOTEL is not a whole number, so 0 is
        /// returned then.
        /// </summary>
        private int HotelId()
        {
            int id;
            int.TryParse(_ID_HOTEL, out id);
            return id;
        }

        private void formHotelFinans_Load(object sender, EventArgs e)
        {
            DataTable pays = Class_Hotel_GetData.getNom_TYPE_PAYS("ORDER BY ID");
            comboPayType.DataSource = pays;
            comboPayType.DisplayMember = "NAME";
            comboPayType.ValueMember = "ID";
            // Only ID and NAME are needed for the combos; the balances are read in full by
            // showData.
            DataTable kasi = Class_Hotel_Utils.fillDataTableWith("SELECT ID,NAME FROM H_KASI WHERE ID_HOTEL=@p0 ORDER BY ID", HotelId());
            // Each combo gets its own copy, so choosing one desk does not move the other.
            comboOt.DataSource = kasi;
            comboOt.DisplayMember = "NAME";
            comboOt.ValueMember = "ID";
            comboTo.DataSource = kasi.Copy();
            comboTo.DisplayMember = "NAME";
            comboTo.ValueMember = "ID";
            // Setting the first kind (transfer) raises SelectedIndexChanged, which enables both
            // desk combos before the grids are filled.
            comboTip.SelectedIndex = 0;
            showData();
        }

        private void showData()
        {
            // SELECT * keeps every TYPE_<id> balance column, so ShowKasi can pick the ones that
            // match pay types.
            ShowKasi(gridKasi, Class_Hotel_Utils.fillDataTableWith("SELECT * FROM H_KASI WHERE ID_HOTEL=@p0 ORDER BY ID", HotelId()));
            ShowOperations(gridOper, Operations("WHERE ID_HOTEL=@p0", HotelId()));
        }

        private void comboTip_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A deposit has no source desk and a payout has no target desk; a transfer keeps both.
            // Save relies on these Enabled flags to decide which desk names are stored and which
            // balances move.
            comboOt.Enabled = comboTip.Text != TIP_VNASIANE;
            comboTo.Enabled = comboTip.Text != TIP_IZPLASHTANE;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            decimal suma;
            // Parsed with the invariant culture, so '.' is the decimal separator: '12.50' gives
            // 12.50. Text that does not parse leaves 0, which the check below rejects together
            // with negative amounts.
            decimal.TryParse(txtSuma.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out suma);
            if (suma <= 0)
            {
                MessageBox.Show("Въведете сума на операцията!", "Финансови операции");
                return;
            }
            // Only the enabled desks must be chosen, while a pay type is required for every kind.
            if ((comboOt.Enabled && comboOt.SelectedValue == null) || (comboTo.Enabled && comboTo.SelectedValue == null) || comboPayType.SelectedValue == null)
            {
                MessageBox.Show("Изберете каса и начин на плащане!", "Финансови операции");
                return;
            }
            // The balance column is named by the pay type id, as the payment dialog books it.
            string col = "TYPE_" + Convert.ToInt32(comboPayType.SelectedValue);
            // The insert and the balance updates share one transaction, so a failure in any of
            // them rolls all of them back and no balance moves without its record.
            FbTransaction tr = Form1.mainConn.BeginTransaction();
            try
            {
                // Desk and pay type names, not ids, are stored, with '' for a desk the kind leaves
                // disabled. The user-desk form finds a desk's operations by these names.
                Execute(tr, "INSERT INTO H_FINANS_OPERATION (ID_HOTEL,OT_KASA,TO_KASA,DATES,OPERATOR_NAME,SUMA,TIP_PAY,TIP,OPISANIE) VALUES (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8)",
                    HotelId(), comboOt.Enabled ? comboOt.Text : "", comboTo.Enabled ? comboTo.Text : "", DateTime.Now,
                    Form1._USER_NAME, suma, comboPayType.Text, comboTip.Text, txtOpisanie.Text);
                // A transfer runs both updates: moving 100 from desk A to desk B lowers A's
                // TYPE_<pay> by 100 and raises B's by 100. A deposit runs only the second update
                // and a payout only the first.
                if (comboOt.Enabled)
                    Execute(tr, "UPDATE H_KASI SET " + col + "=" + col + "-@p0 WHERE ID=@p1", suma, comboOt.SelectedValue);
                if (comboTo.Enabled)
                    Execute(tr, "UPDATE H_KASI SET " + col + "=" + col + "+@p0 WHERE ID=@p1", suma, comboTo.SelectedValue);
                tr.Commit();
            }
            catch (Exception ex)
            {
                tr.Rollback();
                MessageBox.Show("Грешка при записа на операцията!\n" + ex.Message, "Грешка");
                return;
            }
            // The fields are cleared only after a commit, so a failed entry stays on screen for
            // another try.
            txtSuma.Text = "";
            txtOpisanie.Text = "";
            showData();
        }

        private static void Execute(FbTransaction tr, string sql, params object[] values)
        {
            using (FbCommand cmd = new FbCommand(sql, Form1.mainConn, tr))
            {
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
