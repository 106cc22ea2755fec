/*
 * Maintains the cash desks of one hotel at a time: choosing a hotel in the combo loads its desks
 * into the grid, and the current row is copied into the name box, the default check box and _ID.
 * Grid columns named TYPE_ plus a pay type ID get that pay type's name as header. Save writes
 * through one UPDATE OR INSERT keyed on ID, then reloads the grid and passes the saved ID for
 * reselection; a delete reloads with no ID.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BelnoVio
{
    /// <summary>
    /// Cash desks of a hotel (H_KASI): the default desk, which takes the payments of users
    /// without a desk of their own, and the balance per pay type (TYPE_n for H_TYPE_PAYS.ID n).
    /// </summary>
    public class formKasi : Form
    {
        /// <summary>
        /// A WHERE clause on H_HOTEL ("WHERE ID=..."): only that hotel is shown; empty means all.
        /// </summary>
        public string _HOTEL_WHERE = "";

        private ToolStrip toolStrip1;
        private ComboBox comboHotel;
        private DataGridView gridKasi;
        private TextBox txtName;
        private CheckBox chkDefault;
        /// <summary>The desk shown; "" while a new one is entered.</summary>
        private string _ID = "";

        public formKasi()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = formZeniRooms.NewToolStrip(
                formZeniRooms.NewButton("Нова каса", global::BelnoVio.res_images.Database_Add_24, new EventHandler(this.btnNew_Click)),
                formZeniRooms.NewButton("Запис", global::BelnoVio.res_images.filesaveas_32, new EventHandler(this.btnSave_Click)),
                formZeniRooms.NewButton("Изтриване", global::BelnoVio.res_images.Document_24, new EventHandler(this.btnDelete_Click)),
                new ToolStripSeparator(),
                formZeniRooms.NewButton("Изход", global::BelnoVio.res_images.exit, delegate { Close(); }));
            this.comboHotel = formZeniRooms.NewCombo(205, 10, 200);
            this.gridKasi = formZeniRooms.NewGrid(150, 40, 750, 300);
            this.txtName = formZeniRooms.NewText(240, 352, 200);
            this.chkDefault = new CheckBox();
            this.SuspendLayout();
            this.comboHotel.SelectedIndexChanged += new EventHandler(this.comboHotel_SelectedIndexChanged);
            this.gridKasi.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gridKasi.SelectionChanged += new EventHandler(this.gridKasi_SelectionChanged);
            this.chkDefault.BackColor = Color.Transparent;
            this.chkDefault.Location = new Point(460, 352);
            this.chkDefault.Size = new Size(200, 20);
            this.chkDefault.Text = "Основна каса на хотела";
            // 
            // formKasi
            // 
            this.BackgroundImage = global::BelnoVio.res_images.fon_blue;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(910, 390);
            this.Controls.AddRange(new Control[] {
                this.gridKasi, this.comboHotel, this.txtName, this.chkDefault,
                formZeniRooms.NewLabel("Хотел", 150, 13, 50), formZeniRooms.NewLabel("Каса", 150, 355, 85),
                this.toolStrip1 });
            this.Name = "formKasi";
            this.ShowIcon = false;
            this.Text = "Каси";
            this.Load += new EventHandler(this.formKasi_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void formKasi_Load(object sender, EventArgs e)
        {
            this.comboHotel.DataSource = Class_Hotel_GetData.get_TABLE_Hotels(_HOTEL_WHERE);
        }

        private void comboHotel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Loading is skipped while Id gives "" for the selected hotel.
            if (formZeniRooms.Id(comboHotel.SelectedValue) != "") loadRows("");
        }

        private void loadRows(string selectId)
        {
            // Fields are cleared first so an empty result leaves no earlier desk in _ID.
            clearRow();
            this.gridKasi.DataSource = Class_Hotel_GetData.get_TABLE_Kasi("WHERE ID_HOTEL=@p0 ORDER BY ID", formZeniRooms.Id(comboHotel.SelectedValue));
            this.gridKasi.Columns["ID"].Visible = false;
            this.gridKasi.Columns["ID_HOTEL"].Visible = false;
            this.gridKasi.Columns["NAME"].HeaderText = "Каса";
            this.gridKasi.Columns["IS_DEFAULT"].HeaderText = "Основна";
            // Pay types without a matching TYPE_ column are skipped; matching columns get the pay
            // type's name and two decimals, e.g. 1234.5 shows as 1234.50.
            DataTable pays = Class_Hotel_GetData.getNom_TYPE_PAYS("");
            foreach (DataRow r in pays.Rows)
            {
                DataGridViewColumn c = this.gridKasi.Columns["TYPE_" + r["ID"]];
                if (c == null) continue;
                c.HeaderText = r["NAME"].ToString();
                c.DefaultCellStyle.Format = "0.00";
            }
            pays.Dispose();
            // After a save selectId is the saved desk's ID; SelectRow gets it before showRow fills
            // the fields from whatever row is current.
            formZeniRooms.SelectRow(this.gridKasi, selectId, "NAME");
            showRow();
        }

        private void gridKasi_SelectionChanged(object sender, EventArgs e)
        {
            showRow();
        }

        private void showRow()
        {
            DataGridViewRow row = this.gridKasi.CurrentRow;
            // Nothing is shown when no row is current or the grid has no data.
            if (row == null || this.gridKasi.DataSource == null) return;
            _ID = row.Cells["ID"].Value.ToString();
            this.txtName.Text = row.Cells["NAME"].Value.ToString();
            // IS_DEFAULT is compared as text, so only a stored 1 ticks the box.
            this.chkDefault.Checked = row.Cells["IS_DEFAULT"].Value.ToString() == "1";
        }

        private void clearRow()
        {
            _ID = "";
            this.txtName.Text = "";
            this.chkDefault.Checked = false;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // clearRow runs after ClearSelection, so any showRow raised by the selection change is
            // overwritten and _ID ends empty.
            this.gridKasi.ClearSelection();
            clearRow();
            this.txtName.Focus();
        }

        /// <summary>
        /// The balances are left as they are; a new default desk takes the flag from the others.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Id gives "" when no hotel is selected, which stops the save.
            string hotel = formZeniRooms.Id(comboHotel.SelectedValue);
            if (hotel == "")
            {
                MessageBox.Show("Изберете хотел!");
                return;
            }
            if (this.txtName.Text.Trim() == "")
            {
                MessageBox.Show("Въведете името на касата!");
                return;
            }
            // A new desk takes its ID from H_GEN_H_KASI before the write, so the same id can be
            // excluded below and reselected afterwards.
            string id = _ID == "" ? formZeniRooms.NextId("H_GEN_H_KASI") : _ID;
            if (!Class_Hotel_Utils.executeSQLWith("UPDATE OR INSERT INTO H_KASI (ID,ID_HOTEL,NAME,IS_DEFAULT) VALUES (@p0,@p1,@p2,@p3)",
                "Грешка при записа на касата!", id, hotel, this.txtName.Text, this.chkDefault.Checked ? 1 : 0))
                return;
            // formReservationPay adds to every default desk of the hotel: only one may be.
            if (this.chkDefault.Checked)
                Class_Hotel_Utils.executeSQLWith("UPDATE H_KASI SET IS_DEFAULT=0 WHERE ID_HOTEL=@p0 AND ID<>@p1", "Грешка при записа на касата!", hotel, id);
            // Reloads the hotel's desks and passes the saved id for reselection.
            loadRows(id);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Nothing happens for an unsaved desk or when the confirmation is declined; the grid
            // reloads only if Delete_Kasa returns true.
            if (_ID == "" || !formZeniRooms.Confirm("Изтриване на касата \"" + this.txtName.Text + "\"?")) return;
            if (Class_Hotel_Delete.Delete_Kasa(_ID))
                loadRows("");
        }
    }
}
