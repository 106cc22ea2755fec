/*
 * Edits the room price lists of one building. Picking a hotel loads its buildings, and picking a
 * building loads its lists into gridList. The current list then fills the header fields, the
 * editable price grid per room type and six boarding fields. _ID_LIST links these steps: it holds
 * the shown list's ID, and when it is empty Save creates a new list with a generated ID plus one
 * price row per room type. After a save or delete, the lists are reloaded. The static helpers
 * build the controls and number formats that other screens share.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace BelnoVio
{
    /// <summary>
    /// Price lists of a building (H_ZENI_ROOM_START): the default list and dated ones, the prices
    /// per room type in both tariffs (H_ZENI_ROOM_DETAIL) and boarding (H_ZENI_ROOM_BORDING), as
    /// Class_Hotel_Get_Info.GetZeniRooms reads them.
    /// </summary>
    public class formZeniRooms : Form
    {
        /// <summary>
        /// A WHERE clause on H_HOTEL ("WHERE ID=..."): only that hotel is shown; empty means all.
        /// </summary>
        public string _HOTEL_WHERE = "";

        private static readonly string[] ZENI = { "M_ZENA_ALL", "M_ZENA_BIG", "M_ZENA_SMALL", "M_ZENA_DOP_LEG", "M_ZENA_HOUR", "T_ZENA_ALL", "T_ZENA_BIG", "T_ZENA_SMALL", "T_ZENA_DOP_LEG", "T_ZENA_HOUR" };
        private static readonly string[] ZENI_TEXT = { "стая", "възрастен", "дете", "доп. легло", "час" };
        /// <summary>
        /// Matches txtBord by index: row i / 3 (local, then foreign) and column i % 3 (breakfast,
        /// lunch, dinner). So txtBord[4] is T_OBED, the foreigners' lunch.
        /// </summary>
        private static readonly string[] BORD = { "M_ZAKUSKA", "M_OBED", "M_VECHERA", "T_ZAKUSKA", "T_OBED", "T_VECHERA" };

        private ToolStrip toolStrip1;
        private ComboBox comboHotel;
        private ComboBox comboBuilding;
        private DataGridView gridList;
        private DataGridView gridZeni;
        private TextBox txtName;
        private DateTimePicker dateOt;
        private DateTimePicker dateTo;
        private CheckBox chkDefault;
        private GroupBox groupBord;
        private TextBox[] txtBord = new TextBox[6];
        /// <summary>The list shown; "" while a new one is entered.</summary>
        private string _ID_LIST = "";

        public formZeniRooms()
        {
            InitializeComponent();
        }

        #region shared by the screens of prices and cash desks
        internal static ToolStrip NewToolStrip(params ToolStripItem[] items)
        {
            ToolStrip t = new ToolStrip();
            t.BackgroundImage = global::BelnoVio.res_images.fon_darkblue;
            t.ForeColor = Color.White;
            t.Dock = DockStyle.Left;
            t.GripStyle = ToolStripGripStyle.Hidden;
            // Laid out again once shown: under Mono a dialog keeps the layout made before it was sized.
            t.HandleCreated += delegate { t.PerformLayout(); };
            t.Items.AddRange(items);
            return t;
        }

        internal static ToolStripButton NewButton(string text, Image image, EventHandler click)
        {
            ToolStripButton b = new ToolStripButton(text, image, click);
            b.Font = new Font("Tahoma", 8.25F);
            b.ImageAlign = ContentAlignment.MiddleLeft;
            b.ImageScaling = ToolStripItemImageScaling.None;
            b.ImageTransparentColor = Color.Magenta;
            b.Size = new Size(137, 36);
            return b;
        }

        internal static Label NewLabel(string text, int x, int y, int width)
        {
            Label l = new Label();
            l.BackColor = Color.Transparent;
            l.Location = new Point(x, y);
            l.Size = new Size(width, 18);
            l.Text = text;
            return l;
        }

        /// <summary>
        /// With a DataSource, the combo shows the NAME column and returns ID as its SelectedValue.
        /// It accepts no typed text.
        /// </summary>
        internal static ComboBox NewCombo(int x, int y, int width)
        {
            ComboBox c = new ComboBox();
            c.DropDownStyle = ComboBoxStyle.DropDownList;
            c.Location = new Point(x, y);
            c.Size = new Size(width, 21);
            c.DisplayMember = "NAME";
            c.ValueMember = "ID";
            return c;
        }

        internal static TextBox NewText(int x, int y, int width)
        {
            TextBox t = new TextBox();
            t.Location = new Point(x, y);
            t.Size = new Size(width, 20);
            return t;
        }

        /// <summary>
        /// A read-only list whose columns size to their contents.
        /// </summary>
        internal static DataGridView NewGrid(int x, int y, int width, int height)
        {
            DataGridView g = new DataGridView();
            g.AllowUserToAddRows = false;
            g.AllowUserToDeleteRows = false;
            g.AllowUserToResizeRows = false;
            g.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            g.BackgroundColor = Color.White;
            g.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            g.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            g.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            g.Location = new Point(x, y);
            g.MultiSelect = false;
            g.ReadOnly = true;
            g.RowHeadersVisible = false;
            g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g.Size = new Size(width, height);
            return g;
        }

        /// <summary>
        /// The id a combo box shows, "" when none.
        /// </summary>
        internal static string Id(object value)
        {
            // While a DataSource is being bound, SelectedValue can briefly be the DataRowView
            // itself instead of the ID. Both that case and null give an empty result, which
            // callers treat as nothing chosen.
            return value == null || value is DataRowView ? "" : value.ToString();
        }

        internal static string NextId(string generator)
        {
            // Draws the generator's next value with a one-row SELECT, so the ID is known before
            // the insert and can be shared by the rows that belong to it.
            return Class_Hotel_Utils.fillDataTable("SELECT NEXT VALUE FOR " + generator + " FROM RDB$DATABASE").Rows[0][0].ToString();
        }

        /// <summary>
        /// Text of a price field (digits and a point, see isDOUBLE); empty counts as 0.
        /// </summary>
        internal static decimal Number(string text)
        {
            decimal d;
            // The result of TryParse is ignored, so empty or unparsable text leaves d at 0. With
            // the invariant culture, "12.5" is 12.5 whatever the system's decimal separator is.
            decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out d);
            return d;
        }

        internal static string Money(decimal value)
        {
            return value.ToString("0.00", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Sizes the columns to their new headers and makes the row whose ID is id the current one,
        /// at its cell of the column shown.
        /// </summary>
        internal static void SelectRow(DataGridView grid, string id, string shown)
        {
            grid.AutoResizeColumns();
            // If no row matches id, as when loadLists is called without one, the current cell
            // stays where binding put it.
            foreach (DataGridViewRow r in grid.Rows)
                if (r.Cells["ID"].Value.ToString() == id)
                    grid.CurrentCell = r.Cells[shown];
        }

        internal static bool Confirm(string text)
        {
            return MessageBox.Show(text, "Изтриване", MessageBoxButtons.YesNo) == DialogResult.Yes;
        }

        /// <summary>
        /// Price fields take numbers only, as the payment dialog's fields do.
        /// </summary>
        internal static void price_KeyPress(object sender, KeyPressEventArgs e)
        {
            e = Class_Hotel_Utils.isDOUBLE(sender, e);
        }
        #endregion

        private void InitializeComponent()
        {
            this.toolStrip1 = NewToolStrip(
                NewButton("Нова листа", global::BelnoVio.res_images.Database_Add_24, new EventHandler(this.btnNew_Click)),
                NewButton("Запис", global::BelnoVio.res_images.filesaveas_32, new EventHandler(this.btnSave_Click)),
                NewButton("Изтриване", global::BelnoVio.res_images.Document_24, new EventHandler(this.btnDelete_Click)),
                new ToolStripSeparator(),
                NewButton("Изход", global::BelnoVio.res_images.exit, delegate { Close(); }));
            this.comboHotel = NewCombo(205, 10, 200);
            this.comboBuilding = NewCombo(475, 10, 200);
            this.gridList = NewGrid(150, 40, 420, 150);
            this.gridZeni = NewGrid(150, 200, 750, 250);
            this.txtName = NewText(665, 42, 235);
            this.dateOt = new DateTimePicker();
            this.dateTo = new DateTimePicker();
            this.chkDefault = new CheckBox();
            this.groupBord = new GroupBox();
            this.SuspendLayout();
            this.comboHotel.SelectedIndexChanged += new EventHandler(this.comboHotel_SelectedIndexChanged);
            this.comboBuilding.SelectedIndexChanged += new EventHandler(this.comboBuilding_SelectedIndexChanged);
            this.gridList.SelectionChanged += new EventHandler(this.gridList_SelectionChanged);
            // 
            // list header
            // 
            this.dateOt.CustomFormat = "dd.MM.yyyy";
            this.dateOt.Format = DateTimePickerFormat.Custom;
            this.dateOt.Location = new Point(665, 72);
            this.dateOt.Size = new Size(110, 20);
            this.dateTo.CustomFormat = "dd.MM.yyyy";
            this.dateTo.Format = DateTimePickerFormat.Custom;
            this.dateTo.Location = new Point(665, 102);
            this.dateTo.Size = new Size(110, 20);
            this.chkDefault.BackColor = Color.Transparent;
            this.chkDefault.Location = new Point(665, 130);
            this.chkDefault.Size = new Size(235, 20);
            this.chkDefault.Text = "Основна листа (без срок)";
            // 
            // gridZeni: the prices per room type, edited in place
            // 
            this.gridZeni.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridZeni.DefaultCellStyle.FormatProvider = CultureInfo.InvariantCulture;
            this.gridZeni.ReadOnly = false;
            this.gridZeni.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.gridZeni.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridZeni.ColumnHeadersHeight = 36;
            this.gridZeni.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.gridZeni_EditingControlShowing);
            // 
            // groupBord: breakfast, lunch, dinner in both tariffs
            // 
            this.groupBord.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.groupBord.BackColor = Color.Transparent;
            this.groupBord.Location = new Point(150, 458);
            this.groupBord.Size = new Size(460, 90);
            this.groupBord.Text = "Бординг";
            this.groupBord.Controls.Add(NewLabel("Закуска", 90, 16, 100));
            this.groupBord.Controls.Add(NewLabel("Обяд", 210, 16, 100));
            this.groupBord.Controls.Add(NewLabel("Вечеря", 330, 16, 100));
            this.groupBord.Controls.Add(NewLabel("Местни", 10, 38, 75));
            this.groupBord.Controls.Add(NewLabel("Чужденци", 10, 63, 75));
            for (int i = 0; i < 6; i++)
            {
                this.txtBord[i] = NewText(90 + 120 * (i % 3), 35 + 25 * (i / 3), 100);
                this.txtBord[i].TextAlign = HorizontalAlignment.Right;
                this.txtBord[i].KeyPress += new KeyPressEventHandler(price_KeyPress);
                this.groupBord.Controls.Add(this.txtBord[i]);
            }
            // 
            // formZeniRooms
            // 
            this.BackgroundImage = global::BelnoVio.res_images.fon_blue;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(910, 555);
            this.Controls.AddRange(new Control[] {
                this.gridList, this.gridZeni, this.groupBord, this.comboHotel, this.comboBuilding,
                this.txtName, this.dateOt, this.dateTo, this.chkDefault,
                NewLabel("Хотел", 150, 13, 50), NewLabel("Сграда", 420, 13, 50),
                NewLabel("Име", 580, 45, 85), NewLabel("От дата", 580, 75, 85), NewLabel("До дата", 580, 105, 85),
                this.toolStrip1 });
            this.Name = "formZeniRooms";
            this.ShowIcon = false;
            this.Text = "Цени на стаи и бординг";
            this.Load += new EventHandler(this.formZeniRooms_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void formZeniRooms_Load(object sender, EventArgs e)
        {
            // Binding the hotels selects the first one and raises comboHotel_SelectedIndexChanged,
            // which loads buildings and then lists in turn. To limit the form to one hotel,
            // _HOTEL_WHERE must be set before Load.
            this.comboHotel.DataSource = Class_Hotel_GetData.get_TABLE_Hotels(_HOTEL_WHERE);
        }

        private void comboHotel_SelectedIndexChanged(object sender, EventArgs e)
        {
            string hotel = Id(comboHotel.SelectedValue);
            if (hotel == "") return;
            this.comboBuilding.DataSource = Class_Hotel_GetData.get_TABLE_Buildings("WHERE ID_HOTEL=@p0", hotel);
            // A hotel without buildings leaves no building to select, so loadLists is called here.
            // It clears the form and returns because the building ID is empty.
            if (this.comboBuilding.Items.Count == 0) loadLists("");
        }

        private void comboBuilding_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Id(comboBuilding.SelectedValue) != "") loadLists("");
        }

        /// <summary>
        /// Lists of the chosen building, the default list first; the list selectId is selected.
        /// </summary>
        private void loadLists(string selectId)
        {
            string hotel = Id(comboHotel.SelectedValue), building = Id(comboBuilding.SelectedValue);
            // Unbinding and clearing come before the early return, so a hotel or building without
            // lists leaves nothing of the previous one on screen.
            this.gridList.DataSource = null;
            clearList();
            if (hotel == "" || building == "") return;
            // IS_DEFAULT DESC puts the default list (1) before the dated ones (0), which then
            // follow by start date.
            this.gridList.DataSource = Class_Hotel_GetData.get_TABLE_Zeni_Room_Start("WHERE ID_HOTEL=@p0 AND ID_BUILDING=@p1 ORDER BY IS_DEFAULT DESC, DATE_OT", hotel, building);
            this.gridList.Columns["ID"].Visible = false;
            this.gridList.Columns["ID_HOTEL"].Visible = false;
            this.gridList.Columns["ID_BUILDING"].Visible = false;
            this.gridList.Columns["NAME"].HeaderText = "Ценова листа";
            this.gridList.Columns["DATE_OT"].HeaderText = "От дата";
            this.gridList.Columns["DATE_OT"].DefaultCellStyle.Format = "dd.MM.yyyy";
            this.gridList.Columns["DATE_TO"].HeaderText = "До дата";
            this.gridList.Columns["DATE_TO"].DefaultCellStyle.Format = "dd.MM.yyyy";
            this.gridList.Columns["IS_DEFAULT"].HeaderText = "Основна";
            // showList is called directly because the current row may not change, for example when
            // a single list stays on row 0. In that case no SelectionChanged event would refill
            // the fields that clearList emptied.
            SelectRow(this.gridList, selectId, "NAME");
            showList();
        }

        private void gridList_SelectionChanged(object sender, EventArgs e)
        {
            showList();
        }

        /// <summary>
        /// The current list's header, its prices per room type and its boarding.
        /// </summary>
        private void showList()
        {
            DataGridViewRow row = this.gridList.CurrentRow;
            if (row == null || this.gridList.DataSource == null) return;
            _ID_LIST = row.Cells["ID"].Value.ToString();
            this.txtName.Text = row.Cells["NAME"].Value.ToString();
            // A DateTimePicker cannot be empty, so a missing date shows as today.
            this.dateOt.Value = row.Cells["DATE_OT"].Value is DateTime ? (DateTime)row.Cells["DATE_OT"].Value : DateTime.Today;
            this.dateTo.Value = row.Cells["DATE_TO"].Value is DateTime ? (DateTime)row.Cells["DATE_TO"].Value : DateTime.Today;
            // Compared as text: 1 checks the box, while 0 or an empty database value leaves it
            // clear.
            this.chkDefault.Checked = row.Cells["IS_DEFAULT"].Value.ToString() == "1";

            // The ten price columns, which are not hidden or made read-only below, are edited in
            // place. btnSave_Click writes them back from this bound table.
            this.gridZeni.DataSource = Class_Hotel_GetData.get_TABLE_Zeni_Room_Detail_Type("AND H_ZENI_ROOM_DETAIL.ID_ZENI_ROOM_START=@p0 ORDER BY H_ROOM_TYPE.ID", _ID_LIST);
            foreach (string c in new string[] { "ID", "ID_ZENI_ROOM_START", "ID_HOTEL", "ID_BUILDING", "ID_TYPE_ROOM" })
                this.gridZeni.Columns[c].Visible = false;
            this.gridZeni.Columns["H_TYPE_ROOM"].HeaderText = "Тип стая";
            this.gridZeni.Columns["H_TYPE_ROOM"].ReadOnly = true;
            this.gridZeni.Columns["BROI_GOSTI"].HeaderText = "Гости";
            this.gridZeni.Columns["BROI_GOSTI"].ReadOnly = true;
            for (int i = 0; i < ZENI.Length; i++)
            {
                // For i below 5 the header says Местни, otherwise Чужденци. For example,
                // T_ZENA_DOP_LEG (i = 8) reads "Чужденци" over "доп. легло", with the two parts on
                // separate lines because the header cells wrap.
                this.gridZeni.Columns[ZENI[i]].HeaderText = (i < 5 ? "Местни\n" : "Чужденци\n") + ZENI_TEXT[i % 5];
                this.gridZeni.Columns[ZENI[i]].DefaultCellStyle.Format = "0.00";
            }

            this.gridZeni.AutoResizeColumns();
            DataTable bord = Class_Hotel_GetData.get_TABLE_Zeni_Room_Bording("WHERE ID_ZENI_ROOM_START=@p0", _ID_LIST);
            for (int i = 0; i < BORD.Length; i++)
                this.txtBord[i].Text = Money(bord.Rows.Count > 0 ? Convert.ToDecimal(bord.Rows[0][BORD[i]]) : 0m);
            bord.Dispose();
        }

        private void clearList()
        {
            _ID_LIST = "";
            this.txtName.Text = "";
            this.dateOt.Value = DateTime.Today;
            this.dateTo.Value = DateTime.Today;
            this.chkDefault.Checked = false;
            this.gridZeni.DataSource = null;
            foreach (TextBox t in this.txtBord) t.Text = Money(0m);
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // The next Save inserts a new list. The price grid stays empty, so the new list's
            // prices can be entered only after the save reloads and reselects it.
            this.gridList.ClearSelection();
            clearList();
            this.txtName.Focus();
        }

        /// <summary>
        /// Saves the header (a new list gets a price row for every room type), the prices in the
        /// grid and the boarding.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string hotel = Id(comboHotel.SelectedValue), building = Id(comboBuilding.SelectedValue);
            if (hotel == "" || building == "")
            {
                MessageBox.Show("Изберете хотел и сграда!");
                return;
            }
            // A default list has no period, so its dates are not checked. Other lists compare
            // dates without the time of day, so a period of one day passes.
            if (!this.chkDefault.Checked && this.dateOt.Value.Date > this.dateTo.Value.Date)
            {
                MessageBox.Show("Началната дата е след крайната!");
                return;
            }
            // GetZeniRooms takes the first default list of the building.
            if (this.chkDefault.Checked && Class_Hotel_Utils.fillDataTableWith("SELECT ID FROM H_ZENI_ROOM_START WHERE IS_DEFAULT=1 AND ID_HOTEL=@p0 AND ID_BUILDING=@p1 AND ID<>@p2",
                hotel, building, _ID_LIST == "" ? "0" : _ID_LIST).Rows.Count > 0)
            {
                MessageBox.Show("Сградата вече има основна ценова листа!");
                return;
            }
            // Commits a cell still being edited so that its value reaches the bound table read
            // below.
            this.gridZeni.EndEdit();
            bool isNew = _ID_LIST == "";
            // A new list's ID is drawn before anything is written, so the header, the detail rows
            // and the boarding row all share it.
            string id = isNew ? NextId("H_GEN_H_ZENI_ROOM_START") : _ID_LIST;
            // Without MATCHING, the table's primary key decides between update and insert. A
            // failure stops the save before any detail or boarding row is written.
            if (!Class_Hotel_Utils.executeSQLWith("UPDATE OR INSERT INTO H_ZENI_ROOM_START (ID,ID_HOTEL,ID_BUILDING,NAME,DATE_OT,DATE_TO,IS_DEFAULT) VALUES (@p0,@p1,@p2,@p3,@p4,@p5,@p6)",
                "Грешка при записа на ценовата листа!", id, hotel, building, this.txtName.Text, this.dateOt.Value.Date, this.dateTo.Value.Date, this.chkDefault.Checked ? 1 : 0))
                return;
            // Inserts one detail row for each room type except ID 0, copying the hotel and
            // building. The CASTs give the parameters in the select list a type. The grid holds no
            // rows for a new list, so the loop below writes no prices for it.
            if (isNew)
                Class_Hotel_Utils.executeSQLWith("INSERT INTO H_ZENI_ROOM_DETAIL (ID,ID_ZENI_ROOM_START,ID_HOTEL,ID_BUILDING,ID_TYPE_ROOM) " +
                    "SELECT NEXT VALUE FOR H_GEN_H_ZENI_ROOM_DETAIL,CAST(@p0 AS INTEGER),CAST(@p1 AS INTEGER),CAST(@p2 AS INTEGER),ID FROM H_ROOM_TYPE WHERE ID<>0",
                    "Грешка при въвеждането на цените по типове стаи!", id, hotel, building);

            DataTable zeni = this.gridZeni.DataSource as DataTable;
            if (zeni != null)
                foreach (DataRow r in zeni.Rows)
                {
                    // v holds the ten prices in ZENI order as @p0 to @p9 and the detail ID as
                    // @p10. For example, a blank M_ZENA_HOUR is saved as 0 at v[4].
                    object[] v = new object[ZENI.Length + 1];
                    for (int i = 0; i < ZENI.Length; i++)
                        v[i] = r[ZENI[i]] == DBNull.Value ? 0m : Convert.ToDecimal(r[ZENI[i]]);
                    v[ZENI.Length] = r["ID"];
                    Class_Hotel_Utils.executeSQLWith("UPDATE H_ZENI_ROOM_DETAIL SET M_ZENA_ALL=@p0,M_ZENA_BIG=@p1,M_ZENA_SMALL=@p2,M_ZENA_DOP_LEG=@p3,M_ZENA_HOUR=@p4," +
                        "T_ZENA_ALL=@p5,T_ZENA_BIG=@p6,T_ZENA_SMALL=@p7,T_ZENA_DOP_LEG=@p8,T_ZENA_HOUR=@p9 WHERE ID=@p10", "Грешка при записа на цените!", v);
                }
            // The row is matched on the list ID alone, so each list keeps a single boarding row
            // whose six prices are replaced. Text that does not parse is saved as 0.
            Class_Hotel_Utils.executeSQLWith("UPDATE OR INSERT INTO H_ZENI_ROOM_BORDING (ID_ZENI_ROOM_START,ID_HOTEL,ID_BUILDING,M_ZAKUSKA,M_OBED,M_VECHERA,T_ZAKUSKA,T_OBED,T_VECHERA) " +
                "VALUES (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8) MATCHING (ID_ZENI_ROOM_START)", "Грешка при записа на бординга!",
                id, hotel, building, Number(txtBord[0].Text), Number(txtBord[1].Text), Number(txtBord[2].Text), Number(txtBord[3].Text), Number(txtBord[4].Text), Number(txtBord[5].Text));
            loadLists(id);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (_ID_LIST == "" || !Confirm("Изтриване на ценовата листа \"" + this.txtName.Text + "\"?")) return;
            // The lists are reloaded only when the delete reports success. Otherwise the form
            // stays as it was.
            if (Class_Hotel_Delete.Delete_Zena_List(_ID_LIST))
                loadLists("");
        }

        private void gridZeni_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses its editing control across cells, so the handler is removed before
            // it is added again. This keeps one subscription instead of adding one per edit.
            e.Control.KeyPress -= new KeyPressEventHandler(price_KeyPress);
            e.Control.KeyPress += new KeyPressEventHandler(price_KeyPress);
        }
    }
}
