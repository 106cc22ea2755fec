/*
 * Edits the price list of services for one building at a time, kept in H_ZENI_USLUGI. Loading the
 * form fills the type, unit and hotel combos. Choosing a hotel loads its buildings, and choosing a
 * building calls loadRows, which empties the fields, rebinds the grid and then fills the fields
 * from the current row through showRow. The field _ID ties the edit fields to a grid row: when it
 * is empty, Save takes a new id from the H_GEN_H_ZENI_USLUGI generator, and otherwise it writes
 * the shown row's id again. After a save or delete the grid is reloaded, reselecting the saved
 * row, and controls, id reading and number formatting come from static helpers of formZeniRooms.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelnoVio
{
    /// <summary>
    /// Services of a building for the bills (H_ZENI_USLUGI): name, type, unit, price, VAT group.
    /// </summary>
    public class formZeniUslugi : Form
    {
        /// <summary>
        /// A WHERE clause on H_HOTEL ("WHERE ID=..."): only that hotel is shown; empty means all.
        /// </summary>
        public string _HOTEL_WHERE = "";

        private ToolStrip toolStrip1;
        private ComboBox comboHotel;
        private ComboBox comboBuilding;
        private DataGridView gridUslugi;
        private TextBox txtName;
        private ComboBox comboType;
        private ComboBox comboMerna;
        private TextBox txtZena;
        private ComboBox comboVat;
        /// <summary>The service shown; "" while a new one is entered.</summary>
        private string _ID = "";

        public formZeniUslugi()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = formZeniRooms.NewToolStrip(
                formZeniRooms.NewButton("Нова услуга", global::BelnoVio.res_images.Database_Add_24, new EventHandler(this.btnNew_Click)),
                formZeniRooms.NewButton("Запис", global::BelnoVio.res_images.filesaveas_32, new EventHandler(this.btnSave_Click)),
                formZeniRooms.NewButton("Изтриване", global::BelnoVio.res_images.Document_24, new EventHandler(this.btnDelete_Click)),
                new ToolStripSeparator(),
                formZeniRooms.NewButton("Изход", global::BelnoVio.res_images.exit, delegate { Close(); }));
            this.comboHotel = formZeniRooms.NewCombo(205, 10, 200);
            this.comboBuilding = formZeniRooms.NewCombo(475, 10, 200);
            this.gridUslugi = formZeniRooms.NewGrid(150, 40, 480, 400);
            this.txtName = formZeniRooms.NewText(735, 42, 165);
            this.comboType = formZeniRooms.NewCombo(735, 72, 165);
            this.comboMerna = formZeniRooms.NewCombo(735, 102, 165);
            this.txtZena = formZeniRooms.NewText(735, 132, 100);
            this.comboVat = formZeniRooms.NewCombo(735, 162, 60);
            this.SuspendLayout();
            this.comboHotel.SelectedIndexChanged += new EventHandler(this.comboHotel_SelectedIndexChanged);
            this.comboBuilding.SelectedIndexChanged += new EventHandler(this.comboBuilding_SelectedIndexChanged);
            this.gridUslugi.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.gridUslugi.SelectionChanged += new EventHandler(this.gridUslugi_SelectionChanged);
            this.txtZena.TextAlign = HorizontalAlignment.Right;
            this.txtZena.KeyPress += new KeyPressEventHandler(formZeniRooms.price_KeyPress);
            this.comboVat.Items.AddRange(new object[] { "А", "Б", "В", "Г" });
            // 
            // formZeniUslugi
            // 
            this.BackgroundImage = global::BelnoVio.res_images.fon_blue;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(910, 450);
            this.Controls.AddRange(new Control[] {
                this.gridUslugi, this.comboHotel, this.comboBuilding,
                this.txtName, this.comboType, this.comboMerna, this.txtZena, this.comboVat,
                formZeniRooms.NewLabel("Хотел", 150, 13, 50), formZeniRooms.NewLabel("Сграда", 420, 13, 50),
                formZeniRooms.NewLabel("Услуга", 645, 45, 90), formZeniRooms.NewLabel("Вид", 645, 75, 90),
                formZeniRooms.NewLabel("Мярка", 645, 105, 90), formZeniRooms.NewLabel("Цена", 645, 135, 90),
                formZeniRooms.NewLabel("ДДС група", 645, 165, 90),
                this.toolStrip1 });
            this.Name = "formZeniUslugi";
            this.ShowIcon = false;
            this.Text = "Цени на услугите";
            this.Load += new EventHandler(this.formZeniUslugi_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The type and unit lists are bound before the hotel list, because binding the hotels can
        /// start the building and grid reload, and showRow then looks the stored type and unit up
        /// by text in these two combos.
        /// </summary>
        private void formZeniUslugi_Load(object sender, EventArgs e)
        {
            this.comboType.DataSource = Class_Hotel_GetData.getNom_TYPE_USLUGA(true);
            this.comboMerna.DataSource = Class_Hotel_GetData.getNom_TYPE_MERNI(true);
            this.comboHotel.DataSource = Class_Hotel_GetData.get_TABLE_Hotels(_HOTEL_WHERE);
        }

        private void comboHotel_SelectedIndexChanged(object sender, EventArgs e)
        {
            string hotel = formZeniRooms.Id(comboHotel.SelectedValue);
            if (hotel == "") return;
            this.comboBuilding.DataSource = Class_Hotel_GetData.get_TABLE_Buildings("WHERE ID_HOTEL=@p0", hotel);
            // A hotel with no buildings leaves the building combo with nothing selected, so its
            // handler does no reload and the grid and fields are emptied here instead; with
            // buildings, comboBuilding_SelectedIndexChanged does the reload.
            if (this.comboBuilding.Items.Count == 0) loadRows("");
        }

        private void comboBuilding_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (formZeniRooms.Id(comboBuilding.SelectedValue) != "") loadRows("");
        }

        private void loadRows(string selectId)
        {
            string hotel = formZeniRooms.Id(comboHotel.SelectedValue), building = formZeniRooms.Id(comboBuilding.SelectedValue);
            // The grid is unbound before clearRow so that selection events raised meanwhile find
            // DataSource null and showRow leaves the cleared fields alone.
            this.gridUslugi.DataSource = null;
            clearRow();
            if (hotel == "" || building == "") return;
            this.gridUslugi.DataSource = Class_Hotel_GetData.get_TABLE_Zeni_Uslugi("WHERE ID_HOTEL=@p0 AND ID_BUILDING=@p1 ORDER BY NAME", hotel, building);
            // Columns are looked up by the query's field names; a name the result lacks gives null
            // from the collection and the property set then throws.
            this.gridUslugi.Columns["ID"].Visible = false;
            this.gridUslugi.Columns["ID_HOTEL"].Visible = false;
            this.gridUslugi.Columns["ID_BUILDING"].Visible = false;
            this.gridUslugi.Columns["NAME"].HeaderText = "Услуга";
            this.gridUslugi.Columns["TYPE_USLUGA"].HeaderText = "Вид";
            this.gridUslugi.Columns["MERNA"].HeaderText = "Мярка";
            this.gridUslugi.Columns["ZENA"].HeaderText = "Цена";
            // The format "0.00" shows a stored price of 12.5 as 12.50.
            this.gridUslugi.Columns["ZENA"].DefaultCellStyle.Format = "0.00";
            this.gridUslugi.Columns["VAT_GROUP"].HeaderText = "ДДС група";
            formZeniRooms.SelectRow(this.gridUslugi, selectId, "NAME");
            showRow();
        }

        private void gridUslugi_SelectionChanged(object sender, EventArgs e)
        {
            showRow();
        }

        private void showRow()
        {
            DataGridViewRow row = this.gridUslugi.CurrentRow;
            if (row == null || this.gridUslugi.DataSource == null) return;
            _ID = row.Cells["ID"].Value.ToString();
            this.txtName.Text = row.Cells["NAME"].Value.ToString();
            // FindStringExact gives -1 for a stored text that is not in the list, which leaves the
            // combo with no selection instead of failing.
            this.comboType.SelectedIndex = this.comboType.FindStringExact(row.Cells["TYPE_USLUGA"].Value.ToString());
            this.comboMerna.SelectedIndex = this.comboMerna.FindStringExact(row.Cells["MERNA"].Value.ToString());
            this.txtZena.Text = formZeniRooms.Money(Convert.ToDecimal(row.Cells["ZENA"].Value));
            this.comboVat.Text = row.Cells["VAT_GROUP"].Value.ToString();
        }

        /// <summary>
        /// Empty fields for a new service; its VAT group is the hotel's one for services.
        /// </summary>
        private void clearRow()
        {
            _ID = "";
            this.txtName.Text = "";
            this.comboType.SelectedIndex = -1;
            this.comboMerna.SelectedIndex = -1;
            this.txtZena.Text = "";
            string hotel = formZeniRooms.Id(comboHotel.SelectedValue);
            // With no hotel chosen, the program-wide Form1._DEFAULT_VAT_GROUP is used; otherwise
            // the hotel's own group for services comes from getVAT_USLUGI.
            this.comboVat.Text = hotel == "" ? Form1._DEFAULT_VAT_GROUP : Class_Hotel_GetData.getVAT_USLUGI(hotel);
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // clearRow runs after ClearSelection so that anything showRow copies in from the
            // selection event is wiped and _ID ends empty.
            this.gridUslugi.ClearSelection();
            clearRow();
            this.txtName.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string hotel = formZeniRooms.Id(comboHotel.SelectedValue), building = formZeniRooms.Id(comboBuilding.SelectedValue);
            if (hotel == "" || building == "")
            {
                MessageBox.Show("Изберете хотел и сграда!");
                return;
            }
            if (this.txtName.Text.Trim() == "")
            {
                MessageBox.Show("Въведете името на услугата!");
                return;
            }
            // An empty _ID means a new service, so the next generator value becomes its key; for a
            // row being edited, the same id makes the UPDATE OR INSERT write over it.
            string id = _ID == "" ? formZeniRooms.NextId("H_GEN_H_ZENI_USLUGI") : _ID;
            // The second argument is the message for a failed statement; only on success is the
            // grid reloaded with the saved id selected, so after a failure the typed values stay
            // in the fields.
            if (Class_Hotel_Utils.executeSQLWith("UPDATE OR INSERT INTO H_ZENI_USLUGI (ID,ID_HOTEL,ID_BUILDING,NAME,TYPE_USLUGA,MERNA,ZENA,VAT_GROUP) VALUES (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7)",
                "Грешка при записа на услугата!", id, hotel, building, this.txtName.Text, this.comboType.Text, this.comboMerna.Text, formZeniRooms.Number(this.txtZena.Text), this.comboVat.Text))
                loadRows(id);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Nothing happens for a new service that was never saved (_ID empty) or when the user
            // declines the question.
            if (_ID == "" || !formZeniRooms.Confirm("Изтриване на услугата \"" + this.txtName.Text + "\"?")) return;
            if (Class_Hotel_Utils.executeSQLWith("DELETE FROM H_ZENI_USLUGI WHERE ID=@p0", "Грешка при изтриването!", _ID))
                loadRows("");
        }
    }
}
