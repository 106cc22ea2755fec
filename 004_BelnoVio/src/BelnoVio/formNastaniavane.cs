/*
 * Checks guests into one room and prices the stay live as the fields change. Calc reprices every
 * row of the local guests table from GetZeniRooms, the room type's bed count and each client's age
 * and nationality, then shows the totals. The loading flag keeps Calc silent until Load has set
 * the starting values. Save writes the stay header and one row per guest in a single ExecAll
 * batch, reusing a reservation's ID when one is given. Only then does it enable the advance and
 * print buttons, which work from _ID_NASTANI. The static helpers in the region are shared with
 * other reception screens.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace BelnoVio
{
    /// <summary>
    /// Check-in of one room: guests (existing or new clients), period or hours, firm, purpose of
    /// visit, boarding and discount, priced from the room's price list (GetZeniRooms). It writes
    /// H_NASTANI and a row per guest in H_NASTANI_ROOMS (what H_SP_TEK_ROOMS / H_SP_TEK_CLIENTS
    /// read); with _ID_RESERVATION the reservation's row becomes the stay, so its deposits stay
    /// with it.
    /// </summary>
    public class formNastaniavane : Form
    {
        /// <summary>
        /// "0" means none. A caller sets _ID_ROOM or _ID_RESERVATION before showing the form.
        /// </summary>
        public string _ID_ROOM = "0";
        public string _ID_RESERVATION = "0";
        /// <summary>
        /// Set to the stay's ID only after a successful save; Pay and Print query by it.
        /// </summary>
        public string _ID_NASTANI = "0";

        /// <summary>
        /// Guests younger than this are priced as children.
        /// </summary>
        public const int CHILD_YEARS = 12;

        private ComboBox comboRoom, comboFirm, comboPoseshtenie, comboOtstapka, comboClient;
        private DateTimePicker dateOt, dateBorn;
        private NumericUpDown numDays, numChas;
        private CheckBox checkChas, checkZakuska, checkObed, checkVechera, checkForeign;
        private TextBox txtName, txtEgn;
        private DataGridView gridGuests;
        private Label lblSum;
        private ToolStripButton btnSave, btnPay, btnPrint;
        private DataTable guests;
        /// <summary>
        /// True until Load finishes, so Calc ignores the change events raised while controls
        /// receive their initial values.
        /// </summary>
        private bool loading = true;

        public formNastaniavane()
        {
            InitializeComponent();
        }

        #region shared by the reception screens
        internal static T Put<T>(Control parent, T c, string label, int x, int y, int w) where T : Control
        {
            // The label sits 3 px lower to line up with the control's text, and the control is
            // then shifted 130 px to the right of x.
            if (label != null)
                parent.Controls.Add(new Label { Text = label, Location = new Point(x, y + 3), AutoSize = true });
            c.Location = new Point(label != null ? x + 130 : x, y);
            c.Width = w;
            parent.Controls.Add(c);
            return c;
        }

        internal static ToolStrip Tools(Control parent)
        {
            // The strip is 159 px wide so that the 157 px buttons made by Tool fit inside it.
            ToolStrip ts = new ToolStrip { AutoSize = false, Dock = DockStyle.Left, GripStyle = ToolStripGripStyle.Hidden, Width = 159 };
            parent.Controls.Add(ts);
            return ts;
        }

        internal static ToolStripButton Tool(ToolStrip ts, string text, Image img, EventHandler click)
        {
            ToolStripButton b = formZeniRooms.NewButton(text, img, click);
            b.Size = new Size(157, 36);
            ts.Items.Add(b);
            return b;
        }

        internal static ComboBox Combo(DataTable dt, string display, object value)
        {
            ComboBox c = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            c.DisplayMember = display;
            c.ValueMember = "ID";
            c.DataSource = dt;
            // With its own BindingContext the combo is bound before it is placed on a form, so
            // setting SelectedValue just below already selects the matching ID.
            c.BindingContext = new BindingContext();
            if (value != null) c.SelectedValue = value;
            return c;
        }

        /// <summary>
        /// A screen made as an MDI child, shown as a dialog from another screen.
        /// </summary>
        internal static void ShowAsDialog(Form f)
        {
            // The form is disposed after it closes, so the caller must not use it afterwards.
            f.FormBorderStyle = FormBorderStyle.FixedDialog;
            f.StartPosition = FormStartPosition.CenterScreen;
            f.ShowInTaskbar = false;
            f.ShowDialog();
            f.Dispose();
        }

        internal static string NewClient(string name, string egn, object born, bool foreign)
        {
            // A blank name shows a message and returns null, as does a failed insert. On success
            // the new ID is read back through Get_Client_Gen.
            if (name.Trim() == "")
            {
                MessageBox.Show("Въведете име на клиента!");
                return null;
            }
            if (!Class_Hotel_Utils.executeSQLWith("INSERT INTO H_CLIENTS (ID,NAME,EGN,BORN,IS_NO_BG) VALUES (NEXT VALUE FOR H_GEN_H_CLIENTS,@p0,@p1,@p2,@p3)",
                "Грешка при записа на клиента!", name.Trim(), egn.Trim(), born, foreign ? "1" : "0"))
                return null;
            return Class_Hotel_Get_GEN.Get_Client_Gen();
        }

        /// <summary>
        /// The statements in one transaction, each with the parameters @p0, @p1, ... of values.
        /// </summary>
        internal static bool ExecAll(string[] sql, object[] values, string errorMessage)
        {
            // Each statement gets the whole values array after its SQL text, so any statement may
            // use any @pN. For example, 3 statements with 20 values give three arrays of 21 items.
            object[][] st = new object[sql.Length][];
            for (int i = 0; i < sql.Length; i++)
            {
                st[i] = new object[values.Length + 1];
                st[i][0] = sql[i];
                values.CopyTo(st[i], 1);
            }
            return Class_Hotel_Utils.executeSQLBigWith(errorMessage, st);
        }

        internal static bool IsForeign(Class_Hotel_Get_Info.GetClientInfo c)
        {
            return c.IS_NO_BG == "1";
        }

        internal static DataTable Clients()
        {
            // TXT is the name followed by the ID number, with an empty string when EGN is null.
            return Class_Hotel_Utils.fillDataTable("SELECT ID,NAME || ' ' || COALESCE(EGN,'') AS TXT FROM H_CLIENTS ORDER BY ID");
        }

        internal static DataTable Rooms()
        {
            return Class_Hotel_Utils.fillDataTableWith("SELECT ID,NOMER FROM H_ROOM WHERE ID_HOTEL=@p0 AND ID_BUILDING=@p1 ORDER BY NOMER", Form1._ID_HOTEL, Form1._ID_BUILDING);
        }

        /// <summary>
        /// The room tests of Class_Hotel_Check; a refusal is shown and gives false.
        /// </summary>
        internal static bool RoomUsable(object room, bool forStay)
        {
            // The tests run in order and only the first failure is reported. The occupied test
            // runs only when forStay is true.
            string msg = null;
            if (room == null) msg = "Изберете стая!";
            else if (!Class_Hotel_Check.Check_Room_Type_Exist(room.ToString())) msg = "Стаята няма зададен тип!";
            else if (Class_Hotel_Check.Check_Room_Is_Bloked(room.ToString())) msg = "Стаята е блокирана!";
            else if (forStay && Class_Hotel_Check.Check_If_Room_Zaeta(room.ToString())) msg = "Стаята е заета!";
            if (msg != null) MessageBox.Show(msg, "Внимание");
            return msg == null;
        }

        /// <summary>
        /// Lists the templates of the folder; with more than one the user picks, then it prints.
        /// </summary>
        internal static void PrintTemplate(string folder, DataTable ds)
        {
            // list[0] holds template names and list[1] their paths. The last entry is the default,
            // and the chooser appears only with more than two entries.
            ArrayList[] list = { new ArrayList(), new ArrayList() };
            DralaLor.GalleNiaViewr.GetNameDocumnetsReports(folder, list, true);
            int index = list[0].Count - 1;
            string name = list[0][index].ToString();
            if (list[0].Count > 2 && !BRAVOVIO_Utils.BRAVOVIOUtils.OutputList(list[0], ref name, ref index, "Документи", "Изберете документ"))
                return;
            // An empty name, from the default or from the chooser, means there is no template, so
            // a message is shown instead of printing.
            if (name == "")
            {
                MessageBox.Show("Няма бланка за печат в " + folder);
                return;
            }
            DralaLor.GalleNiaViewr.GalleNiaExecute(list[1][index].ToString(), ds);
        }

        /// <summary>
        /// Deposit or advance for a stay or reservation (H_NASTANI.ID) through formReservationPay
        /// without grid: the sum due less what is paid is offered; with all it is the total that
        /// the dialog splits between its two payments.
        /// </summary>
        internal static void Pay(string id, string title, bool all)
        {
            // DUE is the discounted room sum plus boarding, with nulls taken as 0. PAID is every
            // payment made so far for that stay.
            DataTable dt = Class_Hotel_Utils.fillDataTableWith("SELECT ID_ROOM,ID_CLIENT,ID_FIRM,COALESCE(SUMA_ALL,0)+COALESCE(SUM_BORD,0) AS DUE," +
                "(SELECT COALESCE(SUM(SUMA),0) FROM H_NASTANI_PAYS WHERE ID_NASTANI=H_NASTANI.ID) AS PAID FROM H_NASTANI WHERE ID=@p0", id);
            // An unknown ID returns silently.
            if (dt.Rows.Count == 0) return;
            DataRow r = dt.Rows[0];
            // The remaining sum is never negative; for example, due 250 and paid 100 offer 150.
            decimal rest = Math.Max(0, Convert.ToDecimal(r["DUE"]) - Convert.ToDecimal(r["PAID"]));
            DataTable g = Class_Hotel_Utils.fillDataTableWith("SELECT DISTINCT ID_CLIENT FROM H_NASTANI_ROOMS WHERE ID_NASTANI=@p0", id);
            formReservationPay p = new formReservationPay();
            p._ID = id;
            p._ID_ROOM = r["ID_ROOM"].ToString();
            p._ID_CLIENT = r["ID_CLIENT"].ToString();
            p._ID_FIRM = r["ID_FIRM"].ToString();
            p._PAY_TITLE = title;
            p._OSNOVANIE_PAY = title;
            p.id_clients = new string[g.Rows.Count];
            for (int i = 0; i < g.Rows.Count; i++) p.id_clients[i] = g.Rows[i][0].ToString();
            p._TBL = Class_Hotel_GetData.CREATE_SMETKA_TABLE();
            // A single bill line carries the remaining sum as both unit price and line sum.
            p._TBL.Rows.Add(title, "бр.", "1", rest.ToString("F2"), Class_Hotel_GetData.getVAT_ROOM(Form1._ID_HOTEL), "0", rest.ToString("F2"));
            // Only with all does the dialog get the remaining sum as _SUM_START; otherwise it only
            // appears in the first pay field.
            if (all) p._SUM_START = rest;
            p.txtPaySum1.Text = rest.ToString("F2");
            p.ShowDialog();
            p.Dispose();
        }
        #endregion

        /// <summary>
        /// Pay and Print start disabled because they need a saved stay. The discount list gets a
        /// first row with ID 0 and 0 % so that no discount is the default, and the firm combo
        /// starts at ID 1. Every field that affects the price calls Calc through its text, check,
        /// value or selection event.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            ToolStrip ts = Tools(this);
            btnSave = Tool(ts, "Настаняване", res_images.filesaveas_32, btnSave_Click);
            btnPay = Tool(ts, "Аванс", res_images.Money_32x32, btnPay_Click);
            btnPrint = Tool(ts, "Печат", res_images.printer_paper_32x32, btnPrint_Click);
            Tool(ts, "Изход", res_images.exit, delegate { Close(); });
            btnPay.Enabled = btnPrint.Enabled = false;

            int x = 175, x2 = 520;
            comboRoom = Put(this, Combo(Rooms(), "NOMER", null), "Стая", x, 15, 100);
            dateOt = Put(this, new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd.MM.yyyy HH:mm" }, "От дата", x, 45, 140);
            numDays = Put(this, new NumericUpDown { Minimum = 1, Maximum = 365, Value = 1 }, "Нощувки", x, 75, 60);
            checkChas = Put(this, new CheckBox { Text = "Почасово, часове:" }, null, x, 105, 130);
            numChas = Put(this, new NumericUpDown { Minimum = 1, Maximum = 24, Value = 1, Enabled = false }, null, x + 135, 105, 60);
            comboFirm = Put(this, Combo(Class_Hotel_Utils.fillDataTable("SELECT ID,NAME FROM H_FIRMS WHERE IS_HOTEL_FIRM=2 ORDER BY ID"), "NAME", 1), "Фирма", x2, 15, 220);
            comboPoseshtenie = Put(this, Combo(Class_Hotel_GetData.getNom_TYPE_POSESHTENIE(true), "NAME", null), "Цел на посещение", x2, 45, 220);
            DataTable ot = Class_Hotel_Utils.fillDataTableWith("SELECT ID,NAME,PROCENT FROM H_OTSTAPKI WHERE ID_HOTEL=@p0 ORDER BY NAME", Form1._ID_HOTEL);
            ot.Rows.InsertAt(ot.NewRow(), 0);
            ot.Rows[0]["ID"] = 0;
            ot.Rows[0]["NAME"] = "без отстъпка";
            ot.Rows[0]["PROCENT"] = 0;
            comboOtstapka = Put(this, Combo(ot, "NAME", null), "Отстъпка", x2, 75, 220);
            checkZakuska = Put(this, new CheckBox { Text = "Закуска" }, "Бординг", x2, 105, 75);
            checkObed = Put(this, new CheckBox { Text = "Обяд" }, null, x2 + 215, 105, 65);
            checkVechera = Put(this, new CheckBox { Text = "Вечеря" }, null, x2 + 285, 105, 75);

            GroupBox box = Put(this, new GroupBox { Text = "Гости", Height = 115 }, null, x, 140, 690);
            comboClient = Put(box, Combo(Clients(), "TXT", null), "Клиент", 10, 20, 300);
            Put(box, new Button { Text = "Добави" }, null, 450, 19, 90).Click += btnAddClient_Click;
            Put(box, new Button { Text = "Премахни" }, null, 550, 19, 90).Click += btnRemove_Click;
            txtName = Put(box, new TextBox(), "Нов клиент", 10, 50, 300);
            txtEgn = Put(box, new TextBox(), "ЕГН/ЛНЧ", 450, 50, 100);
            dateBorn = Put(box, new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd.MM.yyyy", ShowCheckBox = true, Checked = false }, "Роден на", 10, 80, 130);
            checkForeign = Put(box, new CheckBox { Text = "Чужденец" }, null, 290, 80, 90);
            Put(box, new Button { Text = "Нов клиент" }, null, 450, 79, 90).Click += btnNewClient_Click;

            gridGuests = Put(this, new DataGridView(), null, x, 265, 690);
            gridGuests.Height = 180;
            gridGuests.AllowUserToAddRows = gridGuests.AllowUserToDeleteRows = false;
            gridGuests.ReadOnly = true;
            gridGuests.RowHeadersVisible = false;
            gridGuests.BackgroundColor = Color.White;
            gridGuests.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridGuests.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            lblSum = Put(this, new Label { Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold), Height = 45 }, null, x, 455, 690);

            guests = new DataTable();
            guests.Columns.Add("ID");
            guests.Columns.Add("NAME");
            guests.Columns.Add("VID");
            foreach (string c in new string[] { "ZENA_DAY", "ZENA_ALL", "OTSTAPKA", "ZENA_PAY", "BORD_ZAKUSKA", "BORD_OBED", "BORD_VECHERA" })
                guests.Columns.Add(c, typeof(decimal));

            foreach (Control c in new Control[] { comboRoom, dateOt, numDays, numChas, checkChas, comboOtstapka, checkZakuska, checkObed, checkVechera })
            {
                c.TextChanged += delegate { Calc(); };
                if (c is CheckBox) (c as CheckBox).CheckedChanged += delegate { Calc(); };
                if (c is NumericUpDown) (c as NumericUpDown).ValueChanged += delegate { Calc(); };
                if (c is ComboBox) (c as ComboBox).SelectedIndexChanged += delegate { Calc(); };
            }
            this.BackColor = Color.White;
            this.ClientSize = new Size(880, 510);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "formNastaniavane";
            this.Text = "Настаняване";
            this.Load += formNastaniavane_Load;
            this.ResumeLayout(false);
        }

        private void formNastaniavane_Load(object sender, EventArgs e)
        {
            dateOt.Value = DateTime.Now;
            // The grid is bound here, after the guest table's columns exist, so the columns can
            // then be hidden and captioned by name.
            gridGuests.DataSource = guests;
            gridGuests.Columns["ID"].Visible = gridGuests.Columns["ZENA_ALL"].Visible = gridGuests.Columns["OTSTAPKA"].Visible = false;
            // Pairs of column name and caption, read two at a time by the loop below.
            string[] heads = { "NAME", "Гост", "VID", "Цена за", "ZENA_DAY", "Цена", "ZENA_PAY", "Стая за плащане", "BORD_ZAKUSKA", "Закуски", "BORD_OBED", "Обеди", "BORD_VECHERA", "Вечери" };
            for (int i = 0; i < heads.Length; i += 2)
                gridGuests.Columns[heads[i]].HeaderText = heads[i + 1];
            if (_ID_RESERVATION != "0")
            {
                DataTable r = Class_Hotel_Utils.fillDataTableWith("SELECT ID_ROOM,ID_CLIENT,ID_FIRM,OT_DATA,DAYS FROM H_NASTANI WHERE ID=@p0", _ID_RESERVATION);
                if (r.Rows.Count > 0)
                {
                    _ID_ROOM = r.Rows[0]["ID_ROOM"].ToString();
                    comboFirm.SelectedValue = r.Rows[0]["ID_FIRM"];
                    // The stay keeps the reservation's day but takes the current clock time.
                    dateOt.Value = Convert.ToDateTime(r.Rows[0]["OT_DATA"]).Date + DateTime.Now.TimeOfDay;
                    // Reservations with DAYS of 0 or less are raised to 1 to fit numDays' minimum.
                    numDays.Value = Math.Max(1, Convert.ToInt32(r.Rows[0]["DAYS"]));
                    // A reservation client of "0" means none and is not added as a guest.
                    if (r.Rows[0]["ID_CLIENT"].ToString() != "0") AddGuest(r.Rows[0]["ID_CLIENT"].ToString());
                }
                Text = "Настаняване по резервация";
            }
            if (_ID_ROOM != "0") comboRoom.SelectedValue = int.Parse(_ID_ROOM);
            // loading is cleared only after all starting values are set, so this single Calc
            // prices the final state.
            loading = false;
            Calc();
        }

        private void AddGuest(string id)
        {
            // A client already in the list is ignored. The price columns of the new row stay empty
            // until Calc fills them.
            if (guests.Select("ID='" + id + "'").Length > 0) return;
            Class_Hotel_Get_Info.GetClientInfo c = new Class_Hotel_Get_Info.GetClientInfo(id);
            guests.Rows.Add(id, c.NAME);
            Calc();
        }

        private void btnAddClient_Click(object sender, EventArgs e)
        {
            // An empty selection or client ID 0 adds nothing.
            if (comboClient.SelectedValue != null && comboClient.SelectedValue.ToString() != "0")
                AddGuest(comboClient.SelectedValue.ToString());
        }

        private void btnNewClient_Click(object sender, EventArgs e)
        {
            // The birth date is passed only when its checkbox is ticked, otherwise null.
            string id = NewClient(txtName.Text, txtEgn.Text, dateBorn.Checked ? (object)dateBorn.Value.Date : null, checkForeign.Checked);
            if (id == null) return;
            // The client list is reloaded so that the new client can be picked later too.
            comboClient.DataSource = Clients();
            txtName.Text = txtEgn.Text = "";
            AddGuest(id);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Removing a guest shifts the later guests up, which can change who counts as an extra
            // bed or carries the hourly price, hence the repricing.
            if (gridGuests.CurrentRow != null)
                guests.Rows.RemoveAt(gridGuests.CurrentRow.Index);
            Calc();
        }

        private DateTime DoData()
        {
            // By the hour the end is start plus hours, otherwise start plus nights; for example,
            // 14:00 plus 3 hours ends at 17:00.
            return checkChas.Checked ? dateOt.Value.AddHours((double)numChas.Value) : dateOt.Value.AddDays((double)numDays.Value);
        }

        /// <summary>
        /// Prices each guest from the room's price list: the foreigners' tariff (T_) for a guest
        /// whose client is not Bulgarian, else M_; a child below CHILD_YEARS the child price, a
        /// guest past the room type's beds the extra-bed price; by the hour the room's hourly
        /// price once. Boarding is per guest and night; the discount is on the rooms only.
        /// </summary>
        private void Calc()
        {
            if (loading) return;
            // Only one of hours or nights can be edited, following the hourly checkbox.
            numChas.Enabled = checkChas.Checked;
            numDays.Enabled = !checkChas.Checked;
            decimal sumAll = 0, sumPay = 0, sumBord = 0;
            if (comboRoom.SelectedValue != null)
            {
                string room = comboRoom.SelectedValue.ToString();
                Class_Hotel_Get_Info.GetZeniRooms z = new Class_Hotel_Get_Info.GetZeniRooms(dateOt.Value, DoData(), Form1._ID_HOTEL, Form1._ID_BUILDING, room);
                DataTable t = Class_Hotel_Utils.fillDataTableWith("SELECT T.BROI_GOSTI FROM H_ROOM R JOIN H_ROOM_TYPE T ON T.ID=R.ID_ROOM_TYPE WHERE R.ID=@p0", room);
                // A room without a type or without a bed count gives 0, and then no guest is
                // priced as an extra bed.
                int beds = t.Rows.Count > 0 && t.Rows[0][0] != DBNull.Value ? Convert.ToInt32(t.Rows[0][0]) : 0;
                // The percent comes from the selected discount row, or 0 with no selection.
                decimal pct = comboOtstapka.SelectedItem == null ? 0 : Convert.ToDecimal(((DataRowView)comboOtstapka.SelectedItem)["PROCENT"]);
                // By the hour days is 0, which makes all boarding 0.
                int days = checkChas.Checked ? 0 : (int)numDays.Value;
                for (int i = 0; i < guests.Rows.Count; i++)
                {
                    DataRow g = guests.Rows[i];
                    Class_Hotel_Get_Info.GetClientInfo c = new Class_Hotel_Get_Info.GetClientInfo(g["ID"].ToString());
                    bool foreign = IsForeign(c);
                    decimal day;
                    if (checkChas.Checked)
                    {
                        // By the hour only the first guest carries the room's hourly price and the
                        // rest are priced at 0, so the room is charged once.
                        day = i == 0 ? (foreign ? z.T_ZENA_HOUR : z.M_ZENA_HOUR) : 0;
                        g["VID"] = "час";
                    }
                    else if (beds > 0 && i >= beds)
                    {
                        // Guests at index beds or beyond are extra beds whatever their age; for
                        // example, with 2 beds the third guest is one. This test comes before the
                        // child test.
                        day = foreign ? z.T_ZENA_DOP_LEG : z.M_ZENA_DOP_LEG;
                        g["VID"] = "доп. легло";
                    }
                    else if (c.YEARS < CHILD_YEARS)
                    {
                        // YEARS is the client's age as given by GetClientInfo.
                        day = foreign ? z.T_ZENA_SMALL : z.M_ZENA_SMALL;
                        g["VID"] = "дете";
                    }
                    else
                    {
                        day = foreign ? z.T_ZENA_BIG : z.M_ZENA_BIG;
                        g["VID"] = "възрастен";
                    }
                    // The foreigner mark is appended to whichever kind was chosen above.
                    if (foreign) g["VID"] += " (чужденец)";
                    // The room total is the unit price times hours or nights; for example, 40.00 ×
                    // 3 nights = 120.00.
                    decimal all = day * (checkChas.Checked ? numChas.Value : days);
                    g["ZENA_DAY"] = day;
                    g["ZENA_ALL"] = all;
                    g["OTSTAPKA"] = pct;
                    // The discount applies to the room only; 120.00 at 10 % gives 108.00, rounded
                    // to 2 places.
                    g["ZENA_PAY"] = Math.Round(all * (100 - pct) / 100, 2);
                    // Each meal is its per-night price times nights, with no discount; for
                    // example, breakfast 8.00 × 3 = 24.00.
                    g["BORD_ZAKUSKA"] = checkZakuska.Checked ? (foreign ? z.T_ZAKUSKA : z.M_ZAKUSKA) * days : 0;
                    g["BORD_OBED"] = checkObed.Checked ? (foreign ? z.T_OBED : z.M_OBED) * days : 0;
                    g["BORD_VECHERA"] = checkVechera.Checked ? (foreign ? z.T_VECHERA : z.M_VECHERA) * days : 0;
                    sumAll += all;
                    sumPay += (decimal)g["ZENA_PAY"];
                    sumBord += (decimal)g["BORD_ZAKUSKA"] + (decimal)g["BORD_OBED"] + (decimal)g["BORD_VECHERA"];
                }
            }
            // The discount is shown as the amount sumAll − sumPay. The sum to pay is the
            // discounted rooms plus boarding.
            lblSum.Text = "Стаи: " + sumAll.ToString("F2") + "   Отстъпка: " + (sumAll - sumPay).ToString("F2") + "   Бординг: " + sumBord.ToString("F2")
                + "\nОбщо за плащане: " + (sumPay + sumBord).ToString("F2") + "   До: " + DoData().ToString("dd.MM.yyyy HH:mm");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The room must exist, have a type, and be neither blocked nor occupied.
            if (!RoomUsable(comboRoom.SelectedValue, true)) return;
            if (guests.Rows.Count == 0)
            {
                MessageBox.Show("Добавете поне един гост!", "Внимание");
                return;
            }
            // Calc is run again so that every guest row is priced from the current fields before
            // it is summed.
            Calc();
            bool chas = checkChas.Checked;
            DateTime ot = dateOt.Value, to = DoData();
            int days = chas ? 0 : (int)numDays.Value;
            decimal suma = 0, pay = 0, bord = 0;
            foreach (DataRow g in guests.Rows)
            {
                // suma is the undiscounted room total and pay the discounted one. The header
                // stores the difference as OTSTAPKA and pay as SUMA_ALL, which is what Pay later
                // reads as due together with SUM_BORD.
                suma += (decimal)g["ZENA_ALL"];
                pay += (decimal)g["ZENA_PAY"];
                bord += (decimal)g["BORD_ZAKUSKA"] + (decimal)g["BORD_OBED"] + (decimal)g["BORD_VECHERA"];
            }
            // With a reservation its ID is kept. Otherwise the next value of the stay generator is
            // read through Firebird's one-row RDB$DATABASE.
            string id = _ID_RESERVATION != "0" ? _ID_RESERVATION
                : Class_Hotel_Utils.fillDataTable("SELECT NEXT VALUE FOR H_GEN_H_NASTANI FROM RDB$DATABASE").Rows[0][0].ToString();
            // The stay's dates are whole days, as the reports compare them with date-only
            // periods; the hours of a stay by the hour are in OT_CHAS / DO_CHAS.
            ArrayList sql = new ArrayList();
            // Both statements use the same @p0–@p19 in the same meaning, so one value list serves
            // either one.
            sql.Add(_ID_RESERVATION != "0"
                ? "UPDATE H_NASTANI SET ID_HOTEL=@p1,ID_BUILDING=@p2,ID_ROOM=@p3,ID_OPERATOR=@p4,ID_KASA=@p5,ID_CLIENT=@p6,ID_FIRM=@p7,IS_RESERVATION=0,TYPE_ZEL_POSET=@p8,OT_DATA=@p9,DAYS=@p10,DO_DATA=@p11,"
                    + "IS_CHAS=@p12,OT_CHAS=@p13,BROI_CHAS=@p14,DO_CHAS=@p15,SUMA=@p16,OTSTAPKA=@p17,SUMA_ALL=@p18,SUM_BORD=@p19 WHERE ID=@p0"
                : "INSERT INTO H_NASTANI (ID,ID_HOTEL,ID_BUILDING,ID_ROOM,ID_OPERATOR,ID_KASA,ID_CLIENT,ID_FIRM,IS_RESERVATION,TYPE_ZEL_POSET,OT_DATA,DAYS,DO_DATA,IS_CHAS,OT_CHAS,BROI_CHAS,DO_CHAS,SUMA,OTSTAPKA,SUMA_ALL,SUM_BORD) "
                    + "VALUES (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,0,@p8,@p9,@p10,@p11,@p12,@p13,@p14,@p15,@p16,@p17,@p18,@p19)");
            // The first guest becomes the main client and the firm falls back to 1. The visit
            // purpose is stored as the combo's text. The hour strings are set only for a stay by
            // the hour.
            ArrayList v = new ArrayList { id, Form1._ID_HOTEL, Form1._ID_BUILDING, comboRoom.SelectedValue, Form1._ID_USER, Form1._ID_KASA, guests.Rows[0]["ID"], comboFirm.SelectedValue ?? 1,
                comboPoseshtenie.Text, ot.Date, days, to.Date, chas ? 1 : 0, chas ? ot.ToString("HH:mm") : null, chas ? numChas.Value.ToString() : null, chas ? to.ToString("HH:mm") : null,
                suma, suma - pay, pay, bord };
            foreach (DataRow g in guests.Rows)
            {
                // p is the next free parameter number, so the first guest uses @p20–@p27 and the
                // second @p28–@p35. Each guest row reuses the header's @p0–@p5 and @p9–@p11.
                int p = v.Count;
                sql.Add(string.Format("INSERT INTO H_NASTANI_ROOMS (ID_NASTANI,ID_HOTEL,ID_BUILDING,ID_ROOM,ID_OPERATOR,ID_KASA,ID_CLIENT,OT_DATA,DAYS,DO_DATA,BORD_ZAKUSKA,BORD_OBED,BORD_VECHERA,ZENA_DAY,ZENA_ALL,OTSTAPKA,ZENA_PAY) "
                    + "VALUES (@p0,@p1,@p2,@p3,@p4,@p5,@p{0},@p9,@p10,@p11,@p{1},@p{2},@p{3},@p{4},@p{5},@p{6},@p{7})", p, p + 1, p + 2, p + 3, p + 4, p + 5, p + 6, p + 7));
                v.AddRange(new object[] { g["ID"], g["BORD_ZAKUSKA"], g["BORD_OBED"], g["BORD_VECHERA"], g["ZENA_DAY"], g["ZENA_ALL"], g["OTSTAPKA"], g["ZENA_PAY"] });
            }
            // On failure the form stays as it was and Save remains enabled.
            if (!ExecAll((string[])sql.ToArray(typeof(string)), v.ToArray(), "Грешка при настаняването!"))
                return;
            _ID_NASTANI = id;
            // Save is turned off after success so that a second click cannot write the stay again.
            btnSave.Enabled = false;
            btnPay.Enabled = btnPrint.Enabled = true;
            MessageBox.Show("Настаняването е записано.", "Настаняване");
        }

        private void btnPay_Click(object sender, EventArgs e)
        {
            // The advance is offered as the remaining sum without a start sum for the dialog.
            Pay(_ID_NASTANI, "Аванс за стая " + comboRoom.Text, false);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // n gives the main client, firm, room number and total paid. g gives one row per guest
            // that has a client record.
            DataTable n = Class_Hotel_Utils.fillDataTableWith("SELECT N.ID_CLIENT,N.ID_FIRM,R.NOMER,(SELECT COALESCE(SUM(SUMA),0) FROM H_NASTANI_PAYS WHERE ID_NASTANI=N.ID) AS PAID "
                + "FROM H_NASTANI N JOIN H_ROOM R ON R.ID=N.ID_ROOM WHERE N.ID=@p0", _ID_NASTANI);
            DataTable g = Class_Hotel_Utils.fillDataTableWith("SELECT G.*,C.NAME,C.EGN FROM H_NASTANI_ROOMS G JOIN H_CLIENTS C ON C.ID=G.ID_CLIENT WHERE G.ID_NASTANI=@p0", _ID_NASTANI);
            // Without the stay row nothing is printed.
            if (n.Rows.Count == 0) return;
            Class_Hotel_Get_Info.GetClientInfo t = new Class_Hotel_Get_Info.GetClientInfo(n.Rows[0]["ID_CLIENT"].ToString());
            Class_Hotel_Get_Info.GetFirmInfo f = new Class_Hotel_Get_Info.GetFirmInfo(n.Rows[0]["ID_FIRM"].ToString());
            Class_Hotel_Get_Info.GetHotelInfo h = new Class_Hotel_Get_Info.GetHotelInfo(Form1._ID_HOTEL);
            DataTable ds = GalbeTix.BRAVOVIOSys.CreatePrintTableNastani(false);
            // One print row per guest. The main client, firm, hotel and paid sum are repeated in
            // each row, and the document fields are left empty.
            foreach (DataRow r in g.Rows)
            {
                DataRow p = ds.NewRow();
                p["DOC_NOMER"] = p["DOC_TYPE"] = p["DOC_DATA"] = "";
                p["T_CLIENT_NAME"] = t.NAME;
                p["T_CLIENT_EGN"] = t.EGN;
                p["FIRM_NAME"] = f.NAME;
                p["FIRM_EIK"] = f.EIK;
                p["HOTEL_NAME"] = h.HOTEL_NAME;
                p["HOTEL_ADDRESS"] = h.HOTEL_ADDRESS;
                p["HOTEL_PHONE"] = h.HOTEL_PHONE;
                p["D_ROOM_N"] = n.Rows[0]["NOMER"].ToString();
                p["D_OT_DATA"] = Convert.ToDateTime(r["OT_DATA"]).ToString("dd.MM.yyyy");
                p["D_DAYS"] = r["DAYS"].ToString();
                p["D_TO_DATA"] = Convert.ToDateTime(r["DO_DATA"]).ToString("dd.MM.yyyy");
                p["ZENA_ROOM"] = Convert.ToDecimal(r["ZENA_ALL"]).ToString("F2");
                // The discount is printed as an amount, ZENA_ALL − ZENA_PAY.
                p["OTSTAPKA"] = (Convert.ToDecimal(r["ZENA_ALL"]) - Convert.ToDecimal(r["ZENA_PAY"])).ToString("F2");
                p["ZENA_BORDING"] = (Convert.ToDecimal(r["BORD_ZAKUSKA"]) + Convert.ToDecimal(r["BORD_OBED"]) + Convert.ToDecimal(r["BORD_VECHERA"])).ToString("F2");
                p["PRED_PAY"] = Convert.ToDecimal(n.Rows[0]["PAID"]).ToString("F2");
                p["CLIENT_EGN"] = r["EGN"].ToString();
                p["CLIENT_NAME"] = r["NAME"].ToString();
                ds.Rows.Add(p);
            }
            // The template is chosen from the check-in report folder and filled with the rows
            // built above.
            PrintTemplate(GalbeTix.BRAVOVIOSys.strPathReportNastani, ds);
        }
    }
}
