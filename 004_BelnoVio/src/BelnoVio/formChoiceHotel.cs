/*
 * Picks the hotel and building to work in. Loading reads all buildings once and binds the hotels,
 * and each hotel change re-filters the buildings to that hotel, sorted by name. OK requires both
 * choices. It then writes their ids and names into Form1's static fields and closes, while Cancel
 * closes without changing them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BelnoVio
{
    /// <summary>
    /// Chooses the hotel and building to work in (Form1._ID_HOTEL, _ID_BUILDING, _HOTEL_NAME,
    /// _BUILDING_NAME). With _ID_HOTEL set and the hotel combo hidden only the building is chosen.
    /// </summary>
    public class formChoiceHotel : Form
    {
        public ComboBox comboHotel;
        public Label label1;
        private Label label2;
        private ComboBox comboBuilding;
        private Button btnOk;
        private Button btnCancel;
        private DataTable buildings;

        /// <summary>
        /// When set before the form loads, preselects that hotel.
        /// </summary>
        public string _ID_HOTEL = "";

        public formChoiceHotel()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.comboHotel = new ComboBox();
            this.comboBuilding = new ComboBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(15, 23);
            this.label1.Size = new Size(70, 20);
            this.label1.Text = "Хотел";
            this.label2.Location = new Point(15, 53);
            this.label2.Size = new Size(70, 20);
            this.label2.Text = "Сграда";
            this.comboHotel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboHotel.Location = new Point(90, 20);
            this.comboHotel.Size = new Size(220, 21);
            this.comboHotel.SelectedIndexChanged += new EventHandler(this.comboHotel_SelectedIndexChanged);
            this.comboBuilding.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBuilding.Location = new Point(90, 50);
            this.comboBuilding.Size = new Size(220, 21);
            this.btnOk.Location = new Point(130, 85);
            this.btnOk.Size = new Size(85, 25);
            this.btnOk.Text = "Избор";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(225, 85);
            this.btnCancel.Size = new Size(85, 25);
            this.btnCancel.Text = "Отказ";
            // 
            // formChoiceHotel
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(330, 125);
            this.Controls.AddRange(new Control[] { this.label1, this.label2, this.comboHotel, this.comboBuilding, this.btnOk, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formChoiceHotel";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Избор на хотел";
            this.Load += new EventHandler(this.formChoiceHotel_Load);
            this.ResumeLayout(false);
        }

        private void formChoiceHotel_Load(object sender, EventArgs e)
        {
            buildings = Class_Hotel_GetData.get_TABLE_Buildings("");
            comboHotel.DisplayMember = "NAME";
            comboHotel.ValueMember = "ID";
            comboHotel.DataSource = Class_Hotel_GetData.get_TABLE_Hotels("");
            // Parsed to int so it can match the hotel combo's ID values.
            if (_ID_HOTEL != "")
                comboHotel.SelectedValue = int.Parse(_ID_HOTEL);
        }

        private void comboHotel_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBuilding.DisplayMember = "NAME";
            comboBuilding.ValueMember = "ID";
            // Filters the loaded buildings without a new query, e.g. hotel 3 gives "ID_HOTEL=3".
            comboBuilding.DataSource = new DataView(buildings, "ID_HOTEL=" + comboHotel.SelectedValue, "NAME", DataViewRowState.CurrentRows);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (comboHotel.SelectedValue == null || comboBuilding.SelectedValue == null)
            {
                MessageBox.Show("Изберете хотел и сграда!");
                return;
            }
            Form1._ID_HOTEL = comboHotel.SelectedValue.ToString();
            Form1._HOTEL_NAME = comboHotel.Text;
            Form1._ID_BUILDING = comboBuilding.SelectedValue.ToString();
            Form1._BUILDING_NAME = comboBuilding.Text;
            Close();
        }
    }
}
