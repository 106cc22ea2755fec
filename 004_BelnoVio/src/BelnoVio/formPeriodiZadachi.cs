/*
 * Lists the recurring tasks of the hotel in Form1._ID_HOTEL and edits them in place. showData
 * queries the tasks together with their next date and a due flag computed in SQL, and
 * CellFormatting colours the due rows. Add, Done and Delete each run one statement and then call
 * showData to reload.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BelnoVio
{
    /// <summary>
    /// Периодични задачи of the current hotel (H_PERIOD_ZADACHI): what is done every PERIOD_DAYS
    /// days and when it was done last. A task never done, or whose period has passed since, is due
    /// and shown coloured; marking it done sets today as its last date.
    /// </summary>
    public class formPeriodiZadachi : Form
    {
        private ToolStrip toolStrip1;
        private TextBox txtName;
        private NumericUpDown numDays;
        private DataGridView grid;

        public formPeriodiZadachi()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.txtName = new TextBox();
            this.numDays = new NumericUpDown();
            this.grid = formHotelFinans.NewGrid(new Point(160, 45), new Size(630, 445));
            this.SuspendLayout();
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = DockStyle.Left;
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Size = new Size(150, 500);
            this.toolStrip1.Items.Add(formZeniRooms.NewButton("Добави", res_images.Database_Add_24, this.btnAdd_Click));
            this.toolStrip1.Items.Add(formZeniRooms.NewButton("Изпълнена", res_images.Document_32, this.btnDone_Click));
            this.toolStrip1.Items.Add(formZeniRooms.NewButton("Изтрий", res_images.advanced_32, this.btnDelete_Click));
            this.toolStrip1.Items.Add(new ToolStripSeparator());
            this.toolStrip1.Items.Add(formZeniRooms.NewButton("Изход", res_images.exit, delegate { this.Close(); }));
            Label l1 = new Label();
            l1.AutoSize = true;
            l1.Location = new Point(160, 15);
            l1.Text = "Задача:";
            Label l2 = new Label();
            l2.AutoSize = true;
            l2.Location = new Point(520, 15);
            l2.Text = "На всеки (дни):";
            this.txtName.Location = new Point(210, 12);
            this.txtName.MaxLength = 100;
            this.txtName.Size = new Size(300, 20);
            this.numDays.Location = new Point(610, 12);
            this.numDays.Minimum = 1;
            this.numDays.Maximum = 3650;
            this.numDays.Size = new Size(70, 20);
            this.numDays.Value = 30;
            this.grid.CellFormatting += new DataGridViewCellFormattingEventHandler(this.grid_CellFormatting);
            this.Controls.AddRange(new Control[] { l1, this.txtName, l2, this.numDays, this.grid, this.toolStrip1 });
            this.BackColor = Color.White;
            this.ClientSize = new Size(800, 500);
            this.Name = "formPeriodiZadachi";
            this.ShowIcon = false;
            this.Text = "Периодични задачи";
            this.Load += delegate { showData(); };
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private int HotelId()
        {
            int id;
            // A missing or non-numeric hotel ID gives 0.
            int.TryParse(Form1._ID_HOTEL, out id);
            return id;
        }

        private void showData()
        {
            // NEXT_DATE is LAST_DATE plus the period in days, and is null for a task never done;
            // ORDER BY 5,2 sorts by that next date, then by name. For example, a task done 30 days
            // ago with a 30-day period has NEXT_DATE today, so DUE is 'да'.
            formHotelFinans.ShowTable(grid, Class_Hotel_Utils.fillDataTableWith(
                "SELECT ID,NAME,PERIOD_DAYS,LAST_DATE,LAST_DATE+PERIOD_DAYS AS NEXT_DATE,CASE WHEN LAST_DATE IS NULL OR LAST_DATE+PERIOD_DAYS<=CURRENT_DATE THEN 'да' ELSE 'не' END AS DUE FROM H_PERIOD_ZADACHI WHERE ID_HOTEL=@p0 ORDER BY 5,2", HotelId()),
                "", "Задача", "На всеки (дни)", "Последно изпълнена", "Следващ път", "За изпълнение");
            // The captions follow the query's column order, with "" for the hidden ID.
            grid.Columns["ID"].Visible = false;
        }

        private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataRowView r = grid.Rows[e.RowIndex].DataBoundItem as DataRowView;
            // This check runs for each cell, so a due task's whole row is coloured.
            if (r != null && r["DUE"] as string == "да")
                e.CellStyle.BackColor = Color.DarkSalmon;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (txtName.Text.Trim() == "")
            {
                MessageBox.Show("Въведете задачата!", "Периодични задачи");
                return;
            }
            // The ID comes from the sequence inside the INSERT and LAST_DATE is left null, so a
            // new task shows as due at once.
            Class_Hotel_Utils.executeSQLWith("INSERT INTO H_PERIOD_ZADACHI (ID,ID_HOTEL,NAME,PERIOD_DAYS) VALUES (NEXT VALUE FOR H_GEN_H_PERIOD_ZADACHI,@p0,@p1,@p2)",
                "Грешка при записа на задачата!", HotelId(), txtName.Text.Trim(), (int)numDays.Value);
            txtName.Text = "";
            showData();
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            if (grid.CurrentRow == null) return;
            // CURRENT_DATE is the database server's date, the same one the due check in showData
            // compares against.
            Class_Hotel_Utils.executeSQLWith("UPDATE H_PERIOD_ZADACHI SET LAST_DATE=CURRENT_DATE WHERE ID=@p0", "Грешка при записа на задачата!", grid.CurrentRow.Cells["ID"].Value);
            showData();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (grid.CurrentRow == null) return;
            if (MessageBox.Show("Да се изтрие ли задачата?", "Периодични задачи", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            Class_Hotel_Utils.executeSQLWith("DELETE FROM H_PERIOD_ZADACHI WHERE ID=@p0", "Грешка при изтриването!", grid.CurrentRow.Cells["ID"].Value);
            showData();
        }
    }
}
