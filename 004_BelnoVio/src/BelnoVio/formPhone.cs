/*
 * Keeps a hotel's phone codes in H_PHONE_KOD, each with a direction name and a price. Choosing a
 * hotel loads its codes into the grid, and moving the selection copies the current row into the
 * three edit boxes. The toolbar then saves or deletes what those boxes hold. _ID ties the boxes to
 * one row, so it must stay in step with them: showRow sets it from the grid, clearRow empties it,
 * and save and delete read it to decide which row they touch.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelnoVio
{
    /// <summary>
    /// Phone codes of a hotel and the price of each (H_PHONE_KOD).
    /// </summary>
    public class formPhone : Form
    {
        /// <summary>
        /// A WHERE clause on H_HOTEL ("WHERE ID=..."): only that hotel is shown; empty means all.
        /// </summary>
        public string _HOTEL_WHERE = "";

        private ToolStrip toolStrip1;
        private ComboBox comboHotel;
        private DataGridView gridPhone;
        private TextBox txtKod;
        private TextBox txtName;
        private TextBox txtZena;
        /// <summary>The code shown; "" while a new one is entered.</summary>
        private string _ID = "";

        public formPhone()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = formZeniRooms.NewToolStrip(
                formZeniRooms.NewButton("Нов код", global::BelnoVio.res_images.Database_Add_24, new EventHandler(this.btnNew_Click)),
                formZeniRooms.NewButton("Запис", global::BelnoVio.res_images.filesaveas_32, new EventHandler(this.btnSave_Click)),
                formZeniRooms.NewButton("Изтриване", global::BelnoVio.res_images.Document_24, new EventHandler(this.btnDelete_Click)),
                new ToolStripSeparator(),
                formZeniRooms.NewButton("Изход", global::BelnoVio.res_images.exit, delegate { Close(); }));
            this.comboHotel = formZeniRooms.NewCombo(205, 10, 200);
            this.gridPhone = formZeniRooms.NewGrid(150, 40, 480, 400);
            this.txtKod = formZeniRooms.NewText(735, 42, 100);
            this.txtName = formZeniRooms.NewText(735, 72, 165);
            this.txtZena = formZeniRooms.NewText(735, 102, 100);
            this.SuspendLayout();
            this.comboHotel.SelectedIndexChanged += new EventHandler(this.comboHotel_SelectedIndexChanged);
            this.gridPhone.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.gridPhone.SelectionChanged += new EventHandler(this.gridPhone_SelectionChanged);
            this.txtZena.TextAlign = HorizontalAlignment.Right;
            this.txtZena.KeyPress += new KeyPressEventHandler(formZeniRooms.price_KeyPress);
            // 
            // formPhone
            // 
            this.BackgroundImage = global::BelnoVio.res_images.fon_blue;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(910, 450);
            this.Controls.AddRange(new Control[] {
                this.gridPhone, this.comboHotel, this.txtKod, this.txtName, this.txtZena,
                formZeniRooms.NewLabel("Хотел", 150, 13, 50),
                formZeniRooms.NewLabel("Код", 645, 45, 90), formZeniRooms.NewLabel("Направление", 645, 75, 90),
                formZeniRooms.NewLabel("Цена", 645, 105, 90),
                this.toolStrip1 });
            this.Name = "formPhone";
            this.ShowIcon = false;
            this.Text = "Цени на телефонните услуги";
            this.Load += new EventHandler(this.formPhone_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void formPhone_Load(object sender, EventArgs e)
        {
            // _HOTEL_WHERE is read only here, so a caller has to set it before the form is shown;
            // the codes themselves load through comboHotel_SelectedIndexChanged once the combo has
            // a value.
            this.comboHotel.DataSource = Class_Hotel_GetData.get_TABLE_Hotels(_HOTEL_WHERE);
        }

        private void comboHotel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty id, meaning no hotel is chosen, leaves the grid as it is.
            if (formZeniRooms.Id(comboHotel.SelectedValue) != "") loadRows("");
        }

        private void loadRows(string selectId)
        {
            // Clearing first stops the boxes and _ID from keeping a code of the previous hotel
            // when the new list is empty.
            clearRow();
            this.gridPhone.DataSource = Class_Hotel_Utils.fillDataTableWith("SELECT * FROM H_PHONE_KOD WHERE ID_HOTEL=@p0 ORDER BY KOD", formZeniRooms.Id(comboHotel.SelectedValue));
            this.gridPhone.Columns["ID"].Visible = false;
            this.gridPhone.Columns["ID_HOTEL"].Visible = false;
            this.gridPhone.Columns["KOD"].HeaderText = "Код";
            this.gridPhone.Columns["NAME"].HeaderText = "Направление";
            this.gridPhone.Columns["ZENA"].HeaderText = "Цена";
            this.gridPhone.Columns["ZENA"].DefaultCellStyle.Format = "0.00";
            formZeniRooms.SelectRow(this.gridPhone, selectId, "KOD");
            // Fills the boxes from whichever row is current after the reload.
            showRow();
        }

        private void gridPhone_SelectionChanged(object sender, EventArgs e)
        {
            showRow();
        }

        private void showRow()
        {
            DataGridViewRow row = this.gridPhone.CurrentRow;
            // When the grid is empty or not yet bound there is nothing to show, and the boxes keep
            // what they had.
            if (row == null || this.gridPhone.DataSource == null) return;
            _ID = row.Cells["ID"].Value.ToString();
            this.txtKod.Text = row.Cells["KOD"].Value.ToString();
            this.txtName.Text = row.Cells["NAME"].Value.ToString();
            this.txtZena.Text = formZeniRooms.Money(Convert.ToDecimal(row.Cells["ZENA"].Value));
        }

        private void clearRow()
        {
            _ID = "";
            this.txtKod.Text = "";
            this.txtName.Text = "";
            this.txtZena.Text = "";
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // The boxes are cleared after ClearSelection because the selection change calls
            // showRow, which would refill them from the current row. With _ID empty, the next save
            // inserts a new code.
            this.gridPhone.ClearSelection();
            clearRow();
            this.txtKod.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string hotel = formZeniRooms.Id(comboHotel.SelectedValue);
            if (hotel == "")
            {
                MessageBox.Show("Изберете хотел!");
                return;
            }
            if (this.txtKod.Text.Trim() == "")
            {
                MessageBox.Show("Въведете телефонния код!");
                return;
            }
            // A new code takes its ID from the H_GEN_H_PHONE_KOD generator, while an edit keeps
            // _ID, so one UPDATE OR INSERT statement serves both. On success the grid reloads with
            // that id passed on for selection.
            string id = _ID == "" ? formZeniRooms.NextId("H_GEN_H_PHONE_KOD") : _ID;
            if (Class_Hotel_Utils.executeSQLWith("UPDATE OR INSERT INTO H_PHONE_KOD (ID,ID_HOTEL,KOD,NAME,ZENA) VALUES (@p0,@p1,@p2,@p3,@p4)",
                "Грешка при записа на телефонния код!", id, hotel, this.txtKod.Text, this.txtName.Text, formZeniRooms.Number(this.txtZena.Text)))
                loadRows(id);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // With no code shown there is nothing to delete, and a refused confirmation also stops
            // here.
            if (_ID == "" || !formZeniRooms.Confirm("Изтриване на кода \"" + this.txtKod.Text + "\"?")) return;
            // On success the list reloads with no id to select.
            if (Class_Hotel_Utils.executeSQLWith("DELETE FROM H_PHONE_KOD WHERE ID=@p0", "Грешка при изтриването!", _ID))
                loadRows("");
        }
    }
}
