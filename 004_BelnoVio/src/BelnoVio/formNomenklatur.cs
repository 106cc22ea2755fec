/*
 * Edits simple ID/NAME lookup tables, one table at a time, picked from a list. Three parallel
 * static arrays map a list caption to its table name and reader. Picking a caption sets nom and
 * binds that reader's rows to the grid, and selecting a row copies its ID and NAME into the edit
 * fields. Save inserts when id is empty, with a new ID from the table's generator, or updates
 * otherwise, then rebinds; Delete removes the row by ID. H_ROOM_TYPE alone also carries BROI_GOSTI
 * and makes extra calls on insert and delete.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BelnoVio
{
    /// <summary>
    /// The nomenclature tables that the getNom_* readers read: add, rename, delete. IDs come from
    /// H_GEN_&lt;table&gt;; a new room type goes into every price list (Room_Type_Insert_Check) and
    /// a deleted one leaves them through Delete_Room_Type.
    /// </summary>
    public class formNomenklatur : Form
    {
        /// <summary>
        /// The three arrays are matched by position: tables[i], captions[i] and readers[i] must
        /// keep the same order and length, since nom indexes all three.
        /// </summary>
        private static readonly string[] tables = { "H_ROOM_TYPE", "H_ROOM_LEGLA_TYPE", "H_TYPE_RESERVATION", "H_TYPE_DOCS", "H_TYPE_USLUGA", "H_TYPE_POSESHTENIE", "H_TYPE_INVENTAR", "H_TYPE_DARJAVI", "H_TYPE_OBLAST", "H_TYPE_GRAD", "H_TYPE_CLIENTS", "H_TYPE_NARODNOST", "H_TYPE_MERNI", "H_TYPE_PARTNER" };
        private static readonly string[] captions = { "Типове стаи", "Типове легла", "Типове резервации", "Типове документи", "Типове услуги", "Цели на посещението", "Типове инвентар", "Държави", "Области", "Градове", "Типове клиенти", "Народности", "Мерни единици", "Типове партньори" };
        private static readonly Func<bool, DataTable>[] readers = { Class_Hotel_GetData.getNom_Room_Type, Class_Hotel_GetData.getNom_Room_Legla_Type, Class_Hotel_GetData.getNom_TYPE_RESERVATION, Class_Hotel_GetData.getNom_TYPE_DOCS, Class_Hotel_GetData.getNom_TYPE_USLUGA, Class_Hotel_GetData.getNom_TYPE_POSESHTENIE, Class_Hotel_GetData.getNom_TYPE_INVENTAR, Class_Hotel_GetData.getNom_TYPE_DARJAVI, Class_Hotel_GetData.getNom_TYPE_OBLAST, Class_Hotel_GetData.getNom_TYPE_GRAD, Class_Hotel_GetData.getNom_TYPE_CLIENTS, Class_Hotel_GetData.getNom_TYPE_NARODNOST, Class_Hotel_GetData.getNom_TYPE_MERNI, Class_Hotel_GetData.getNom_TYPE_PARTNER };

        private ListBox listNom;
        private DataGridView grid;
        private TextBox txtName;
        private TextBox txtGosti;
        private Label lblGosti;
        /// <summary>
        /// Index into the arrays for the selected list entry; it is -1 until an entry is chosen,
        /// and Save and Delete do nothing while it is negative.
        /// </summary>
        private int nom = -1;
        /// <summary>
        /// ID of the row in the edit fields; "" means a new entry, so Save inserts instead of
        /// updating.
        /// </summary>
        private string id = "";

        public formNomenklatur() : this(null)
        {
        }

        /// <summary>
        /// table: only that nomenclature is offered (formTypeDocs).
        /// </summary>
        protected formNomenklatur(string table)
        {
            InitializeComponent();
            // Given a table name, only its caption is listed; null lists all fourteen.
            for (int i = 0; i < tables.Length; i++)
                if (table == null || table == tables[i])
                    listNom.Items.Add(captions[i]);
        }

        private void InitializeComponent()
        {
            ToolStrip tool = new ToolStrip();
            tool.ImageScalingSize = new Size(32, 32);
            tool.Items.Add(new ToolStripButton("Нов", res_images.Database_Add_24, btnNew_Click));
            tool.Items.Add(new ToolStripButton("Запис", res_images.filesaveas_32, btnSave_Click));
            tool.Items.Add(new ToolStripButton("Изтриване", null, btnDelete_Click));
            tool.Items.Add(new ToolStripSeparator());
            tool.Items.Add(new ToolStripButton("Изход", res_images.exit, delegate { Close(); }));
            listNom = new ListBox();
            listNom.Location = new Point(5, 50);
            listNom.Size = new Size(190, 400);
            listNom.SelectedIndexChanged += delegate { showNom(); };
            grid = new DataGridView();
            grid.Location = new Point(200, 50);
            grid.Size = new Size(380, 330);
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.MultiSelect = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.BackgroundColor = Color.White;
            grid.SelectionChanged += grid_SelectionChanged;
            Label lblName = new Label();
            lblName.Text = "Наименование";
            lblName.Location = new Point(200, 393);
            lblName.AutoSize = true;
            txtName = new TextBox();
            txtName.Location = new Point(300, 390);
            txtName.Size = new Size(280, 20);
            lblGosti = new Label();
            lblGosti.Text = "Брой гости";
            lblGosti.Location = new Point(200, 423);
            lblGosti.AutoSize = true;
            txtGosti = new TextBox();
            txtGosti.Location = new Point(300, 420);
            txtGosti.Size = new Size(60, 20);
            txtGosti.KeyPress += delegate (object s, KeyPressEventArgs e) { e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar); };
            this.BackColor = Color.White;
            this.ClientSize = new Size(590, 460);
            this.Controls.AddRange(new Control[] { listNom, grid, lblName, txtName, lblGosti, txtGosti, tool });
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Общи номенклатури";
            this.Load += delegate { if (listNom.Items.Count > 0) listNom.SelectedIndex = 0; };
        }

        private bool isRoomType
        {
            // Valid only once nom is 0 or more; with -1 the array index throws.
            get { return tables[nom] == "H_ROOM_TYPE"; }
        }

        private void showNom()
        {
            // The index comes from the caption, not the list position, because a filtered list may
            // hold a single item: for "H_TYPE_DOCS" that item sits at list index 0, but nom
            // becomes 3.
            nom = Array.IndexOf(captions, listNom.SelectedItem);
            if (nom < 0) return;
            // The guest count fields appear only for room types.
            lblGosti.Visible = txtGosti.Visible = isRoomType;
            grid.DataSource = readers[nom](false);
            grid.Columns["ID"].Visible = false;
            grid.Columns["NAME"].HeaderText = "Наименование";
            if (isRoomType) grid.Columns["BROI_GOSTI"].HeaderText = "Брой гости";
            // An empty table drops straight into new-entry mode, so the first save inserts.
            if (grid.Rows.Count == 0) btnNew_Click(null, null);
        }

        private void grid_SelectionChanged(object sender, EventArgs e)
        {
            if (grid.CurrentRow == null) return;
            // Rows are DataRowViews because the grid is bound to the DataTable the reader
            // returned.
            DataRowView r = (DataRowView)grid.CurrentRow.DataBoundItem;
            id = r["ID"].ToString();
            txtName.Text = r["NAME"].ToString();
            if (isRoomType) txtGosti.Text = r["BROI_GOSTI"].ToString();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            id = "";
            txtName.Text = "";
            txtGosti.Text = "";
            txtName.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (nom < 0) return;
            if (txtName.Text.Trim() == "")
            {
                MessageBox.Show("Въведете наименование!");
                return;
            }
            string t = tables[nom];
            int gosti;
            // A blank or unparsable guest count stores 0; tables other than room types never use
            // it.
            int.TryParse(txtGosti.Text, out gosti);
            bool ok;
            if (id == "")
            {
                // The generator name is built from the table, e.g. H_GEN_H_TYPE_GRAD for
                // H_TYPE_GRAD.
                string newId = formZeniRooms.NextId("H_GEN_" + t);
                if (isRoomType)
                {
                    ok = Class_Hotel_Utils.executeSQLWith("INSERT INTO H_ROOM_TYPE (ID,NAME,BROI_GOSTI) VALUES (@p0,@p1,@p2)", "Грешка при въвеждането!", newId, txtName.Text.Trim(), gosti);
                    // The price lists get the new room type only after its row has been inserted.
                    if (ok) Class_Hotel_Check.Room_Type_Insert_Check(newId);
                }
                else
                    ok = Class_Hotel_Utils.executeSQLWith("INSERT INTO " + t + " (ID,NAME) VALUES (@p0,@p1)", "Грешка при въвеждането!", newId, txtName.Text.Trim());
            }
            else if (isRoomType)
                ok = Class_Hotel_Utils.executeSQLWith("UPDATE H_ROOM_TYPE SET NAME=@p0,BROI_GOSTI=@p1 WHERE ID=@p2", "Грешка при записа!", txtName.Text.Trim(), gosti, id);
            else
                ok = Class_Hotel_Utils.executeSQLWith("UPDATE " + t + " SET NAME=@p0 WHERE ID=@p1", "Грешка при записа!", txtName.Text.Trim(), id);
            // Rebinding happens only on success; the edit fields then follow whatever row the new
            // binding selects.
            if (ok) showNom();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // There is nothing to delete while a new entry is being typed.
            if (nom < 0 || id == "") return;
            if (MessageBox.Show("Да се изтрие ли \"" + txtName.Text + "\"?", "Изтриване", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            // A room type is taken out of the price lists first; if that fails, the row itself is
            // kept.
            if (isRoomType && !Class_Hotel_Delete.Delete_Room_Type(id)) return;
            Class_Hotel_Utils.executeSQLWith("DELETE FROM " + tables[nom] + " WHERE ID=@p0", "Грешка при изтриването!", id);
            // The list is reloaded whether or not the delete succeeded.
            showNom();
        }
    }
}
