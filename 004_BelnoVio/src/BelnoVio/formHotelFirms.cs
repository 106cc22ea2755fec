/*
 * Lists the firms of one kind, chosen by typeFirm, and lets the user add, edit or delete them.
 * Adding and editing open formFirms as a dialog with the same kind and reload the list when it
 * returns OK. Deleting asks first, then calls the delete routine that matches the kind and
 * reloads.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BelnoVio
{
    /// <summary>
    /// The hotel firms (IS_HOTEL_FIRM 1), edited in formFirms; deleted through Delete_Hotel_Firm.
    /// formPartners is the same list for the partners (IS_HOTEL_FIRM 2).
    /// </summary>
    public class formHotelFirms : Form
    {
        /// <summary>
        /// The firm kind this list shows and passes to formFirms. Kind 2 also shows TYPE_PARTNER
        /// and deletes through Delete_Partnet. It is protected so a derived form can set another
        /// kind.
        /// </summary>
        protected int typeFirm = 1;
        private DataGridView grid;

        public formHotelFirms()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            ToolStrip tool = new ToolStrip();
            tool.ImageScalingSize = new Size(32, 32);
            tool.Items.Add(new ToolStripButton("Нова", res_images.Database_Add_24, delegate { edit(true); }));
            tool.Items.Add(new ToolStripButton("Редакция", res_images.Document_24, delegate { edit(false); }));
            tool.Items.Add(new ToolStripButton("Изтриване", null, btnDelete_Click));
            tool.Items.Add(new ToolStripSeparator());
            tool.Items.Add(new ToolStripButton("Изход", res_images.exit, delegate { Close(); }));
            grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.MultiSelect = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.BackgroundColor = Color.White;
            grid.CellDoubleClick += delegate { edit(false); };
            this.ClientSize = new Size(700, 400);
            this.Controls.Add(grid);
            this.Controls.Add(tool);
            this.Text = "Хотелски фирми";
            this.Load += delegate { showFirms(); };
        }

        private void showFirms()
        {
            // Firm 1 is the partners' placeholder that Delete_Partnet points stays to.
            grid.DataSource = Class_Hotel_Utils.fillDataTableWith("SELECT ID,NAME,EIK,GRAD,TYPE_PARTNER FROM H_FIRMS WHERE IS_HOTEL_FIRM=@p0 AND ID>1 ORDER BY NAME", typeFirm);
            grid.Columns["ID"].Visible = false;
            grid.Columns["TYPE_PARTNER"].Visible = typeFirm == 2;
            grid.Columns["NAME"].HeaderText = "Име";
            grid.Columns["EIK"].HeaderText = "ЕИК";
            grid.Columns["GRAD"].HeaderText = "Град";
            grid.Columns["TYPE_PARTNER"].HeaderText = "Тип";
        }

        private void edit(bool isNew)
        {
            // Editing needs a current row, while a new firm does not.
            if (!isNew && grid.CurrentRow == null) return;
            formFirms ff = new formFirms();
            ff.TypeFirm = typeFirm;
            ff.is_insert = isNew;
            if (!isNew) ff._ID = grid.CurrentRow.Cells["ID"].Value.ToString();
            if (ff.ShowDialog() == DialogResult.OK) showFirms();
            // The dialog is disposed whatever its result.
            ff.Dispose();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (grid.CurrentRow == null) return;
            if (MessageBox.Show("Да се изтрие ли фирмата \"" + grid.CurrentRow.Cells["NAME"].Value + "\"?", "Изтриване", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            string id = grid.CurrentRow.Cells["ID"].Value.ToString();
            // Any kind other than 1 is deleted as a partner.
            if (typeFirm == 1) Class_Hotel_Delete.Delete_Hotel_Firm(id);
            else Class_Hotel_Delete.Delete_Partnet(id);
            showFirms();
        }
    }
}
