/*
 * Maintains the H_USERS table. The grid lists the users by ID and shows only the user and
 * full-name columns. Selecting a row copies its ID, names and password into the edit boxes. The
 * field id is the state that all the toolbar handlers share: when it is empty, Save inserts a row
 * with the next generator value; otherwise Save updates that row. Delete and Rights do nothing
 * while id is empty. After each save or delete the grid is refilled from the database.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BelnoVio
{
    /// <summary>
    /// The users of H_USERS: add, edit (name, full name, password), delete (Delete_User); their
    /// rights in formUserSetings.
    /// </summary>
    public class formUsers : Form
    {
        private DataGridView grid;
        private TextBox txtUser;
        private TextBox txtFullName;
        private TextBox txtPass;
        /// <summary>
        /// Holds the ID of the user shown in the boxes, as text. It is empty while no row is
        /// selected or while a new user is being typed.
        /// </summary>
        private string id = "";

        public formUsers()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            ToolStrip tool = new ToolStrip();
            tool.ImageScalingSize = new Size(32, 32);
            tool.Items.Add(new ToolStripButton("Нов", res_images.Database_Add_24, btnNew_Click));
            tool.Items.Add(new ToolStripButton("Запис", res_images.filesaveas_32, btnSave_Click));
            tool.Items.Add(new ToolStripButton("Изтриване", null, btnDelete_Click));
            tool.Items.Add(new ToolStripButton("Права", res_images.users, btnRights_Click));
            tool.Items.Add(new ToolStripSeparator());
            tool.Items.Add(new ToolStripButton("Изход", res_images.exit, delegate { Close(); }));
            grid = new DataGridView();
            grid.Location = new Point(5, 50);
            grid.Size = new Size(510, 250);
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.MultiSelect = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.BackgroundColor = Color.White;
            grid.SelectionChanged += grid_SelectionChanged;
            this.Controls.Add(grid);
            txtUser = field("Потребител", 0);
            txtFullName = field("Име", 1);
            txtPass = field("Парола", 2);
            txtPass.PasswordChar = '*';
            this.Controls.Add(tool);
            this.BackColor = Color.White;
            this.ClientSize = new Size(520, 390);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Потребители";
            this.Load += delegate { showUsers(); };
        }

        /// <summary>
        /// Adds a label and a text box as one row below the grid. Row n's box sits at y 310 + 26n,
        /// so row 2 (the password) is at 362. The label sits 3 pixels lower so that it lines up
        /// with the box's text.
        /// </summary>
        private TextBox field(string label, int row)
        {
            Label l = new Label();
            l.Text = label;
            l.Location = new Point(10, 313 + row * 26);
            l.AutoSize = true;
            TextBox t = new TextBox();
            t.Location = new Point(110, 310 + row * 26);
            t.Size = new Size(250, 20);
            this.Controls.Add(l);
            this.Controls.Add(t);
            return t;
        }

        private void showUsers()
        {
            grid.DataSource = Class_Hotel_GetData.get_USERS("ORDER BY ID");
            foreach (DataGridViewColumn c in grid.Columns)
            {
                // The other columns stay bound but hidden, so each row still carries ID and PASS
                // for grid_SelectionChanged to read.
                c.Visible = c.Name == "USER_NAME" || c.Name == "FULL_NAME";
                c.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            grid.Columns["USER_NAME"].HeaderText = "Потребител";
            grid.Columns["FULL_NAME"].HeaderText = "Име";
        }

        private void grid_SelectionChanged(object sender, EventArgs e)
        {
            if (grid.CurrentRow == null) return;
            DataRowView r = (DataRowView)grid.CurrentRow.DataBoundItem;
            id = r["ID"].ToString();
            txtUser.Text = r["USER_NAME"].ToString();
            txtFullName.Text = r["FULL_NAME"].ToString();
            txtPass.Text = r["PASS"].ToString();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // Clearing id makes the next Save an INSERT rather than an UPDATE.
            id = "";
            txtUser.Text = txtFullName.Text = txtPass.Text = "";
            txtUser.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtUser.Text.Trim() == "")
            {
                MessageBox.Show("Въведете потребителско име!");
                return;
            }
            // isNew is captured here because showUsers below rebinds the grid, and the resulting
            // selection change overwrites id.
            bool ok, isNew = id == "";
            if (isNew)
                ok = Class_Hotel_Utils.executeSQLWith("INSERT INTO H_USERS (ID,USER_NAME,FULL_NAME,PASS) VALUES (NEXT VALUE FOR H_GEN_H_USERS,@p0,@p1,@p2)", "Грешка при въвеждането на потребителя!", txtUser.Text.Trim(), txtFullName.Text.Trim(), txtPass.Text);
            else
                ok = Class_Hotel_Utils.executeSQLWith("UPDATE H_USERS SET USER_NAME=@p0,FULL_NAME=@p1,PASS=@p2 WHERE ID=@p3", "Грешка при записа на потребителя!", txtUser.Text.Trim(), txtFullName.Text.Trim(), txtPass.Text, id);
            // If the statement fails, the typed values and id are left as they were, so the user
            // can correct them and save again.
            if (!ok) return;
            showUsers();
            // A new user is the last row: selected, so that its rights can be set next (the
            // refilled grid has already selected the first row).
            if (isNew) grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells["USER_NAME"];
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (id == "") return;
            // User 0 is the administrator, the placeholder the stays of deleted users point to.
            if (id == "0")
            {
                MessageBox.Show("Администраторът не може да бъде изтрит!");
                return;
            }
            if (MessageBox.Show("Да се изтрие ли потребителят \"" + txtUser.Text + "\"?", "Изтриване", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            Class_Hotel_Delete.Delete_User(id);
            showUsers();
        }

        /// <summary>
        /// Opens the rights dialog modally for the selected user and disposes it afterwards,
        /// because a form closed after ShowDialog is not disposed by itself.
        /// </summary>
        private void btnRights_Click(object sender, EventArgs e)
        {
            if (id == "") return;
            formUserSetings fus = new formUserSetings();
            fus.idUser = id;
            fus.ShowDialog();
            fus.Dispose();
        }
    }
}
