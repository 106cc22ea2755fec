/*
 * Keeps the invoice counters in H_FACT_BROI and assigns counters to hotels and users. The grid
 * lists the counters other than ID 0. Selecting one copies it into the name and number boxes and
 * sets _ID, while New clears _ID so Save creates a row under a generator id. Each of the four
 * counter combos is bound to its own copy of the full table, ID 0 included. Choosing a hotel or
 * user moves its two combos to its stored TO_FACT_BROIACH values, and Save writes them back. After
 * each save or delete, loadRows reloads everything and keeps the hotel and user chosen.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BelnoVio
{
    /// <summary>
    /// Invoice counters (H_FACT_BROI: NOMER is the next number of the range) and which counter
    /// the hotels and the users take their invoice and pro-forma numbers from
    /// (TO_FACT_BROIACH[_PRO], read by GetPartnerRow when IS_FACT_DIAPAZON is 1).
    /// </summary>
    public class formBroiachiFact : Form
    {
        private ToolStrip toolStrip1;
        private DataGridView gridBroi;
        private TextBox txtName;
        private TextBox txtNomer;
        private ComboBox comboHotel;
        private ComboBox comboHotelFact;
        private ComboBox comboHotelPro;
        private ComboBox comboUser;
        private ComboBox comboUserFact;
        private ComboBox comboUserPro;
        /// <summary>The counter shown; "" while a new one is entered.</summary>
        private string _ID = "";

        public formBroiachiFact()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = formZeniRooms.NewToolStrip(
                formZeniRooms.NewButton("Нов брояч", global::BelnoVio.res_images.Database_Add_24, new EventHandler(this.btnNew_Click)),
                formZeniRooms.NewButton("Запис", global::BelnoVio.res_images.filesaveas_32, new EventHandler(this.btnSave_Click)),
                formZeniRooms.NewButton("Изтриване", global::BelnoVio.res_images.Document_24, new EventHandler(this.btnDelete_Click)),
                new ToolStripSeparator(),
                formZeniRooms.NewButton("Изход", global::BelnoVio.res_images.exit, delegate { Close(); }));
            this.gridBroi = formZeniRooms.NewGrid(150, 10, 420, 160);
            this.txtName = formZeniRooms.NewText(690, 12, 210);
            this.txtNomer = formZeniRooms.NewText(690, 42, 120);
            this.comboHotel = formZeniRooms.NewCombo(240, 182, 200);
            this.comboHotelFact = formZeniRooms.NewCombo(520, 182, 150);
            this.comboHotelPro = formZeniRooms.NewCombo(750, 182, 150);
            this.comboUser = formZeniRooms.NewCombo(240, 212, 200);
            this.comboUserFact = formZeniRooms.NewCombo(520, 212, 150);
            this.comboUserPro = formZeniRooms.NewCombo(750, 212, 150);
            this.SuspendLayout();
            this.gridBroi.SelectionChanged += new EventHandler(this.gridBroi_SelectionChanged);
            this.txtNomer.TextAlign = HorizontalAlignment.Right;
            this.txtNomer.KeyPress += new KeyPressEventHandler(this.txtNomer_KeyPress);
            this.comboUser.DisplayMember = "USER_NAME";
            this.comboHotel.SelectedIndexChanged += delegate { showAssign(this.comboHotel, this.comboHotelFact, this.comboHotelPro); };
            this.comboUser.SelectedIndexChanged += delegate { showAssign(this.comboUser, this.comboUserFact, this.comboUserPro); };
            // 
            // formBroiachiFact
            // 
            this.BackgroundImage = global::BelnoVio.res_images.fon_blue;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(910, 245);
            this.Controls.AddRange(new Control[] {
                this.gridBroi, this.txtName, this.txtNomer,
                this.comboHotel, this.comboHotelFact, this.comboHotelPro, this.comboUser, this.comboUserFact, this.comboUserPro,
                formZeniRooms.NewLabel("Брояч", 585, 15, 100), formZeniRooms.NewLabel("Следващ номер", 585, 45, 100),
                formZeniRooms.NewLabel("Обект", 150, 185, 85), formZeniRooms.NewLabel("Потребител", 150, 215, 85),
                formZeniRooms.NewLabel("Фактури", 455, 185, 65), formZeniRooms.NewLabel("Проформи", 680, 185, 70),
                formZeniRooms.NewLabel("Фактури", 455, 215, 65), formZeniRooms.NewLabel("Проформи", 680, 215, 70),
                this.toolStrip1 });
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formBroiachiFact";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Фактури - броячи и диапазони";
            this.Load += new EventHandler(this.formBroiachiFact_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void formBroiachiFact_Load(object sender, EventArgs e)
        {
            loadRows("");
        }

        /// <summary>
        /// The counters, and the hotels and users with their counters ("-" is none).
        /// </summary>
        private void loadRows(string selectId)
        {
            clearRow();
            // Remembers the hotel and user positions before rebinding; -1 (nothing selected)
            // becomes 0, and each is restored only if still in range.
            int hotel = Math.Max(this.comboHotel.SelectedIndex, 0), user = Math.Max(this.comboUser.SelectedIndex, 0);
            DataTable broi = Class_Hotel_Utils.fillDataTable("SELECT * FROM H_FACT_BROI ORDER BY ID");
            foreach (ComboBox c in new ComboBox[] { this.comboHotelFact, this.comboHotelPro, this.comboUserFact, this.comboUserPro })
                c.DataSource = broi.Copy();
            this.comboHotel.DataSource = Class_Hotel_GetData.get_TABLE_Hotels("ORDER BY ID");
            this.comboUser.DataSource = Class_Hotel_GetData.get_USERS("ORDER BY ID");
            if (hotel < this.comboHotel.Items.Count) this.comboHotel.SelectedIndex = hotel;
            if (user < this.comboUser.Items.Count) this.comboUser.SelectedIndex = user;
            // Called explicitly so the counter combos show the stored assignment even when setting
            // the index above raised no change event.
            showAssign(this.comboHotel, this.comboHotelFact, this.comboHotelPro);
            showAssign(this.comboUser, this.comboUserFact, this.comboUserPro);
            // ID 0 is the "none" entry; it appears in the combos but is not listed as a counter.
            this.gridBroi.DataSource = Class_Hotel_Utils.fillDataTable("SELECT * FROM H_FACT_BROI WHERE ID<>0 ORDER BY ID");
            this.gridBroi.Columns["ID"].Visible = false;
            this.gridBroi.Columns["NAME"].HeaderText = "Брояч";
            this.gridBroi.Columns["NOMER"].HeaderText = "Следващ номер";
            formZeniRooms.SelectRow(this.gridBroi, selectId, "NAME");
            showRow();
        }

        private static void showAssign(ComboBox who, ComboBox fact, ComboBox pro)
        {
            DataRowView r = who.SelectedItem as DataRowView;
            if (r == null) return;
            fact.SelectedValue = r["TO_FACT_BROIACH"];
            pro.SelectedValue = r["TO_FACT_BROIACH_PRO"];
        }

        private void gridBroi_SelectionChanged(object sender, EventArgs e)
        {
            showRow();
        }

        private void showRow()
        {
            DataGridViewRow row = this.gridBroi.CurrentRow;
            // Ignores selection events raised while the grid has no rows or no data source.
            if (row == null || this.gridBroi.DataSource == null) return;
            _ID = row.Cells["ID"].Value.ToString();
            this.txtName.Text = row.Cells["NAME"].Value.ToString();
            this.txtNomer.Text = row.Cells["NOMER"].Value.ToString();
        }

        private void clearRow()
        {
            _ID = "";
            this.txtName.Text = "";
            this.txtNomer.Text = "";
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // With the selection cleared and _ID empty, the next Save inserts instead of updating.
            this.gridBroi.ClearSelection();
            clearRow();
            this.txtName.Focus();
        }

        /// <summary>
        /// Saves the counter shown (when it has a name) and the counters chosen for the hotel and the
        /// user shown.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string id = _ID;
            if (this.txtName.Text.Trim() != "")
            {
                long nomer;
                // TryParse leaves 0 when the text is empty or not a number, so such a counter is
                // saved with next number 0.
                long.TryParse(this.txtNomer.Text, out nomer);
                // A new id is taken from the generator only for a new counter; UPDATE OR INSERT
                // then matches on the table's primary key, so an existing ID is updated.
                if (id == "") id = formZeniRooms.NextId("H_GEN_H_FACT_BROI");
                // A failed counter write stops here, before any hotel or user assignment is saved.
                if (!Class_Hotel_Utils.executeSQLWith("UPDATE OR INSERT INTO H_FACT_BROI (ID,NAME,NOMER) VALUES (@p0,@p1,@p2)",
                    "Грешка при записа на брояча!", id, this.txtName.Text, nomer))
                    return;
            }
            // A combo with nothing selected is saved as 0, meaning no counter.
            if (this.comboHotel.SelectedValue != null)
                Class_Hotel_Utils.executeSQLWith("UPDATE H_HOTEL SET TO_FACT_BROIACH=@p0,TO_FACT_BROIACH_PRO=@p1 WHERE ID=@p2", "Грешка при записа на броячите на обекта!",
                    this.comboHotelFact.SelectedValue ?? 0, this.comboHotelPro.SelectedValue ?? 0, this.comboHotel.SelectedValue);
            if (this.comboUser.SelectedValue != null)
                Class_Hotel_Utils.executeSQLWith("UPDATE H_USERS SET TO_FACT_BROIACH=@p0,TO_FACT_BROIACH_PRO=@p1 WHERE ID=@p2", "Грешка при записа на броячите на потребителя!",
                    this.comboUserFact.SelectedValue ?? 0, this.comboUserPro.SelectedValue ?? 0, this.comboUser.SelectedValue);
            loadRows(id);
        }

        /// <summary>
        /// Hotels and users that took their numbers from the counter get none ("-", ID 0), so
        /// GetPartnerRow finds no missing counter.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Needs an existing counter and the user's confirmation.
            if (_ID == "" || !formZeniRooms.Confirm("Изтриване на брояча \"" + this.txtName.Text + "\"?")) return;
            // References are reset before the row is deleted, and the loop stops at the first
            // failing statement, so the delete runs only after all resets succeed.
            foreach (string sql in new string[] {
                "UPDATE H_HOTEL SET TO_FACT_BROIACH=0 WHERE TO_FACT_BROIACH=@p0",
                "UPDATE H_HOTEL SET TO_FACT_BROIACH_PRO=0 WHERE TO_FACT_BROIACH_PRO=@p0",
                "UPDATE H_USERS SET TO_FACT_BROIACH=0 WHERE TO_FACT_BROIACH=@p0",
                "UPDATE H_USERS SET TO_FACT_BROIACH_PRO=0 WHERE TO_FACT_BROIACH_PRO=@p0",
                "DELETE FROM H_FACT_BROI WHERE ID=@p0" })
                if (!Class_Hotel_Utils.executeSQLWith(sql, "Грешка при изтриването!", _ID)) break;
            loadRows("");
        }

        private void txtNomer_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through digits and control keys such as Backspace; every other key press is
            // swallowed.
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }
    }
}
