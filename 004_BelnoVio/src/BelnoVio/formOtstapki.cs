/*
 * Edits discount rows for one hotel and building. Choosing a hotel fills the building combo,
 * choosing a building loads that pair's rows into the grid, and selecting a row copies it into the
 * name and percent fields, with its ID kept in _ID. Save writes the fields as a new or existing
 * row and reloads with that row selected; Delete removes the shown row and reloads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelnoVio
{
    /// <summary>
    /// Discounts of a building as percentages (H_OTSTAPKI).
    /// </summary>
    public class formOtstapki : Form
    {
        /// <summary>
        /// A WHERE clause on H_HOTEL ("WHERE ID=..."): only that hotel is shown; empty means all.
        /// </summary>
        public string _HOTEL_WHERE = "";

        private ToolStrip toolStrip1;
        private ComboBox comboHotel;
        private ComboBox comboBuilding;
        private DataGridView gridOtstapki;
        private TextBox txtName;
        private TextBox txtProcent;
        /// <summary>The discount shown; "" while a new one is entered.</summary>
        private string _ID = "";

        public formOtstapki()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = formZeniRooms.NewToolStrip(
                formZeniRooms.NewButton("Нова отстъпка", global::BelnoVio.res_images.Database_Add_24, new EventHandler(this.btnNew_Click)),
                formZeniRooms.NewButton("Запис", global::BelnoVio.res_images.filesaveas_32, new EventHandler(this.btnSave_Click)),
                formZeniRooms.NewButton("Изтриване", global::BelnoVio.res_images.Document_24, new EventHandler(this.btnDelete_Click)),
                new ToolStripSeparator(),
                formZeniRooms.NewButton("Изход", global::BelnoVio.res_images.exit, delegate { Close(); }));
            this.comboHotel = formZeniRooms.NewCombo(205, 10, 200);
            this.comboBuilding = formZeniRooms.NewCombo(475, 10, 200);
            this.gridOtstapki = formZeniRooms.NewGrid(150, 40, 480, 400);
            this.txtName = formZeniRooms.NewText(735, 42, 165);
            this.txtProcent = formZeniRooms.NewText(735, 72, 100);
            this.SuspendLayout();
            this.comboHotel.SelectedIndexChanged += new EventHandler(this.comboHotel_SelectedIndexChanged);
            this.comboBuilding.SelectedIndexChanged += new EventHandler(this.comboBuilding_SelectedIndexChanged);
            this.gridOtstapki.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.gridOtstapki.SelectionChanged += new EventHandler(this.gridOtstapki_SelectionChanged);
            this.txtProcent.TextAlign = HorizontalAlignment.Right;
            this.txtProcent.KeyPress += new KeyPressEventHandler(formZeniRooms.price_KeyPress);
            // 
            // formOtstapki
            // 
            this.BackgroundImage = global::BelnoVio.res_images.fon_blue;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(910, 450);
            this.Controls.AddRange(new Control[] {
                this.gridOtstapki, this.comboHotel, this.comboBuilding, this.txtName, this.txtProcent,
                formZeniRooms.NewLabel("Хотел", 150, 13, 50), formZeniRooms.NewLabel("Сграда", 420, 13, 50),
                formZeniRooms.NewLabel("Отстъпка", 645, 45, 90), formZeniRooms.NewLabel("Процент", 645, 75, 90),
                this.toolStrip1 });
            this.Name = "formOtstapki";
            this.ShowIcon = false;
            this.Text = "Отстъпки";
            this.Load += new EventHandler(this.formOtstapki_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void formOtstapki_Load(object sender, EventArgs e)
        {
            // Binding the hotels starts the chain: the hotel combo's selection event loads the
            // buildings, and the building combo's event loads the rows.
            this.comboHotel.DataSource = Class_Hotel_GetData.get_TABLE_Hotels(_HOTEL_WHERE);
        }

        private void comboHotel_SelectedIndexChanged(object sender, EventArgs e)
        {
            string hotel = formZeniRooms.Id(comboHotel.SelectedValue);
            // Id gives "" when nothing is selected.
            if (hotel == "") return;
            this.comboBuilding.DataSource = Class_Hotel_GetData.get_TABLE_Buildings("WHERE ID_HOTEL=@p0", hotel);
            // With no buildings the building event may not fire, so the grid and fields are
            // cleared here; loadRows returns early because building is "".
            if (this.comboBuilding.Items.Count == 0) loadRows("");
        }

        private void comboBuilding_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (formZeniRooms.Id(comboBuilding.SelectedValue) != "") loadRows("");
        }

        private void loadRows(string selectId)
        {
            string hotel = formZeniRooms.Id(comboHotel.SelectedValue), building = formZeniRooms.Id(comboBuilding.SelectedValue);
            // Unbinding first leaves the grid empty on every early return below; showRow ignores
            // selection events while DataSource is null.
            this.gridOtstapki.DataSource = null;
            clearRow();
            if (hotel == "" || building == "") return;
            // Rows come sorted by percentage, lowest first.
            this.gridOtstapki.DataSource = Class_Hotel_GetData.get_TABLE_Otstapki("WHERE ID_HOTEL=@p0 AND ID_BUILDING=@p1 ORDER BY PROCENT", hotel, building);
            this.gridOtstapki.Columns["ID"].Visible = false;
            this.gridOtstapki.Columns["ID_HOTEL"].Visible = false;
            this.gridOtstapki.Columns["ID_BUILDING"].Visible = false;
            this.gridOtstapki.Columns["NAME"].HeaderText = "Отстъпка";
            this.gridOtstapki.Columns["PROCENT"].HeaderText = "Процент";
            this.gridOtstapki.Columns["PROCENT"].DefaultCellStyle.Format = "0.00";
            // After a save, selectId is the saved row's ID; showRow then fills the fields from the
            // current row.
            formZeniRooms.SelectRow(this.gridOtstapki, selectId, "NAME");
            showRow();
        }

        private void gridOtstapki_SelectionChanged(object sender, EventArgs e)
        {
            showRow();
        }

        private void showRow()
        {
            DataGridViewRow row = this.gridOtstapki.CurrentRow;
            // The DataSource check also skips the selection events raised while the grid is being
            // unbound.
            if (row == null || this.gridOtstapki.DataSource == null) return;
            _ID = row.Cells["ID"].Value.ToString();
            this.txtName.Text = row.Cells["NAME"].Value.ToString();
            // PROCENT goes through decimal so Money can format it as a number.
            this.txtProcent.Text = formZeniRooms.Money(Convert.ToDecimal(row.Cells["PROCENT"].Value));
        }

        private void clearRow()
        {
            _ID = "";
            this.txtName.Text = "";
            this.txtProcent.Text = "";
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            this.gridOtstapki.ClearSelection();
            // Clearing comes after ClearSelection, so the fields end empty even if a selection
            // event refilled them; the empty _ID makes Save insert.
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
                MessageBox.Show("Въведете името на отстъпката!");
                return;
            }
            // A new row gets its ID from the H_GEN_H_OTSTAPKI generator, while an existing row
            // keeps _ID, so UPDATE OR INSERT replaces that row instead of adding another.
            string id = _ID == "" ? formZeniRooms.NextId("H_GEN_H_OTSTAPKI") : _ID;
            // Number turns the percent text into a number; the name is stored untrimmed.
            if (Class_Hotel_Utils.executeSQLWith("UPDATE OR INSERT INTO H_OTSTAPKI (ID,ID_HOTEL,ID_BUILDING,NAME,PROCENT) VALUES (@p0,@p1,@p2,@p3,@p4)",
                "Грешка при записа на отстъпката!", id, hotel, building, this.txtName.Text, formZeniRooms.Number(this.txtProcent.Text)))
                loadRows(id);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Nothing is deleted unless a row is shown and the user confirms.
            if (_ID == "" || !formZeniRooms.Confirm("Изтриване на отстъпката \"" + this.txtName.Text + "\"?")) return;
            if (Class_Hotel_Utils.executeSQLWith("DELETE FROM H_OTSTAPKI WHERE ID=@p0", "Грешка при изтриването!", _ID))
                loadRows("");
        }
    }
}
