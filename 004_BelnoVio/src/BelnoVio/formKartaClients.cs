/*
 * Edits client discount cards in one window: a read-only grid of H_CLIENT_KARTA rows joined to
 * H_CLIENTS for the client name, and an edit panel beside it built by field. Selecting a grid row
 * copies that card into the panel and into id. New clears id, so the next Save inserts, while a
 * non-empty id makes Save update that card. After each successful save or removal showCards
 * reloads the grid from the database.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace BelnoVio
{
    /// <summary>
    /// The client cards of H_CLIENT_KARTA (number, period, discount %); removing a card removes
    /// the client's cards (Delete_Client_Karta).
    /// </summary>
    public class formKartaClients : Form
    {
        private DataGridView grid;
        private ComboBox comboClient;
        private TextBox txtNomer;
        private DateTimePicker dateOt;
        private DateTimePicker dateDo;
        private TextBox txtOtstapka;
        /// <summary>
        /// Count of panel rows placed so far; field uses it to put each new label and control 26
        /// pixels below the previous one.
        /// </summary>
        private int row = 0;
        /// <summary>
        /// ID of the card in the panel, as text; empty means the panel holds a new card, which
        /// btnSave_Click inserts instead of updating.
        /// </summary>
        private string id = "";

        public formKartaClients()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            ToolStrip tool = new ToolStrip();
            tool.ImageScalingSize = new Size(32, 32);
            tool.Items.Add(new ToolStripButton("Нова", res_images.Database_Add_24, btnNew_Click));
            tool.Items.Add(new ToolStripButton("Запис", res_images.filesaveas_32, btnSave_Click));
            tool.Items.Add(new ToolStripButton("Премахване", null, btnDelete_Click));
            tool.Items.Add(new ToolStripSeparator());
            tool.Items.Add(new ToolStripButton("Изход", res_images.exit, delegate { Close(); }));
            grid = new DataGridView();
            grid.Location = new Point(5, 50);
            grid.Size = new Size(500, 300);
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.MultiSelect = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.BackgroundColor = Color.White;
            grid.SelectionChanged += grid_SelectionChanged;
            this.Controls.Add(grid);
            comboClient = (ComboBox)field("Клиент", new ComboBox());
            comboClient.DropDownStyle = ComboBoxStyle.DropDownList;
            txtNomer = (TextBox)field("Номер", new TextBox());
            dateOt = (DateTimePicker)field("От дата", new DateTimePicker());
            dateDo = (DateTimePicker)field("До дата", new DateTimePicker());
            dateOt.Format = dateDo.Format = DateTimePickerFormat.Short;
            txtOtstapka = (TextBox)field("Отстъпка %", new TextBox());
            txtOtstapka.KeyPress += delegate (object s, KeyPressEventArgs e) { Class_Hotel_Utils.isDOUBLE(s, e); };
            this.Controls.Add(tool);
            this.BackColor = Color.White;
            this.ClientSize = new Size(850, 360);
            this.Text = "Клиентски карти";
            this.Load += formKartaClients_Load;
        }

        /// <summary>
        /// Places a label and a control on the next panel row and returns the same control, so
        /// callers cast it back to its type. The label sits 3 pixels lower than the control to line
        /// up the text; e.g. the third call (row 2) puts the label at y 105 and the control at y
        /// 102.
        /// </summary>
        private Control field(string label, Control c)
        {
            Label l = new Label();
            l.Text = label;
            l.Location = new Point(515, 53 + row * 26);
            l.AutoSize = true;
            c.Location = new Point(600, 50 + row * 26);
            c.Size = new Size(240, 20);
            row++;
            this.Controls.Add(l);
            this.Controls.Add(c);
            return c;
        }

        private void formKartaClients_Load(object sender, EventArgs e)
        {
            comboClient.DisplayMember = "NAME";
            comboClient.ValueMember = "ID";
            // The client with ID 0 is left out of the list; ValueMember ID is what SelectedValue
            // gives to the save and what a grid row's ID_CLIENT selects.
            comboClient.DataSource = Class_Hotel_GetData.get_TABLE_Clients("WHERE ID<>0 ORDER BY NAME");
            showCards();
        }

        private void showCards()
        {
            grid.DataSource = Class_Hotel_Utils.fillDataTable("SELECT H_CLIENT_KARTA.ID AS ID,H_CLIENT_KARTA.ID_CLIENT AS ID_CLIENT,H_CLIENTS.NAME AS NAME,H_CLIENT_KARTA.NOMER AS NOMER,H_CLIENT_KARTA.DATE_OT AS DATE_OT,H_CLIENT_KARTA.DATE_DO AS DATE_DO,H_CLIENT_KARTA.OTSTAPKA AS OTSTAPKA FROM H_CLIENT_KARTA,H_CLIENTS WHERE H_CLIENT_KARTA.ID_CLIENT=H_CLIENTS.ID ORDER BY H_CLIENTS.NAME");
            // ID and ID_CLIENT stay in the bound data but hidden, because selection and removal
            // read them from the current row.
            grid.Columns["ID"].Visible = grid.Columns["ID_CLIENT"].Visible = false;
            grid.Columns["NAME"].HeaderText = "Клиент";
            grid.Columns["NOMER"].HeaderText = "Номер";
            grid.Columns["DATE_OT"].HeaderText = "От дата";
            grid.Columns["DATE_DO"].HeaderText = "До дата";
            grid.Columns["OTSTAPKA"].HeaderText = "Отстъпка %";
            // With no cards at all no row selection will fill the panel, so it is reset as for a
            // new card.
            if (grid.Rows.Count == 0) btnNew_Click(null, null);
        }

        private void grid_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentRow is null while the grid has no rows.
            if (grid.CurrentRow == null) return;
            DataRowView r = (DataRowView)grid.CurrentRow.DataBoundItem;
            id = r["ID"].ToString();
            comboClient.SelectedValue = r["ID_CLIENT"];
            txtNomer.Text = r["NOMER"].ToString();
            // Dates are copied only when they are DateTime, so a NULL date leaves the picker at
            // its previous value.
            if (r["DATE_OT"] is DateTime) dateOt.Value = (DateTime)r["DATE_OT"];
            if (r["DATE_DO"] is DateTime) dateDo.Value = (DateTime)r["DATE_DO"];
            // The discount is shown with invariant culture and at most two decimals, e.g. 12.50
            // becomes "12.5"; btnSave_Click parses it back with the same culture.
            txtOtstapka.Text = Convert.ToDecimal(r["OTSTAPKA"]).ToString("0.##", CultureInfo.InvariantCulture);
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // Clearing id is what turns the next save into an INSERT; the client combo keeps its
            // current choice.
            id = "";
            txtNomer.Text = txtOtstapka.Text = "";
            dateOt.Value = DateTime.Today;
            // A new card defaults to a one-year period starting today.
            dateDo.Value = DateTime.Today.AddYears(1);
            txtNomer.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (comboClient.SelectedValue == null)
            {
                MessageBox.Show("Изберете клиент!");
                return;
            }
            if (txtNomer.Text.Trim() == "")
            {
                MessageBox.Show("Въведете номер на картата!");
                return;
            }
            decimal otstapka;
            // The result of TryParse is not checked: text that does not parse, including an empty
            // box, is saved as 0.
            decimal.TryParse(txtOtstapka.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out otstapka);
            // Values bind to @p0 to @p5 by position; the sixth, the card id, is used only by the
            // UPDATE's WHERE.
            object[] values = { comboClient.SelectedValue, txtNomer.Text.Trim(), dateOt.Value.Date, dateDo.Value.Date, otstapka, id };
            string sql = id == ""
                ? "INSERT INTO H_CLIENT_KARTA (ID,ID_CLIENT,NOMER,DATE_OT,DATE_DO,OTSTAPKA) VALUES (NEXT VALUE FOR H_GEN_H_CLIENT_KARTA,@p0,@p1,@p2,@p3,@p4)"
                : "UPDATE H_CLIENT_KARTA SET ID_CLIENT=@p0,NOMER=@p1,DATE_OT=@p2,DATE_DO=@p3,OTSTAPKA=@p4 WHERE ID=@p5";
            // For an insert the id slot is dropped, leaving five values for @p0 to @p4, since the
            // ID comes from H_GEN_H_CLIENT_KARTA.
            if (id == "") Array.Resize(ref values, 5);
            if (Class_Hotel_Utils.executeSQLWith(sql, "Грешка при записа на картата!", values))
                showCards();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (id == "") return;
            if (MessageBox.Show("Да се премахнат ли картите на клиента \"" + comboClient.Text + "\"?", "Премахване", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            // Passes the client ID from the grid's current row, not the card id held in id.
            Class_Hotel_Delete.Delete_Client_Karta(grid.CurrentRow.Cells["ID_CLIENT"].Value.ToString());
            showCards();
        }
    }
}
