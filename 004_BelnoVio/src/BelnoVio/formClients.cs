/*
 * Keeps one editor in step with a grid of clients. The grid lists the clients, and choosing a row
 * copies it into the fields. Save writes the fields back as an insert or an update. The field id
 * ties these steps together: it is empty while the editor holds a new client, otherwise it is the
 * ID of the row last selected, and New, Save and Delete all read it. The four nomenclature lists
 * and the grid are reloaded together by showClients after each save or delete.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BelnoVio
{
    /// <summary>
    /// The clients of H_CLIENTS with the fields GetClientInfo and the address cards read. A city,
    /// region, country or nationality typed in goes into its nomenclature (INSERT_NOM_IS_NOT_EXIST);
    /// a deleted client takes its cards along (Delete_Client_Karta, Delete_Client).
    /// </summary>
    public class formClients : Form
    {
        /// <summary>
        /// Index-aligned with textLabels and with the texts array: texts[i] is shown from and saved
        /// to textColumns[i].
        /// </summary>
        private static readonly string[] textColumns = { "NAME", "EGN", "ADDRESS", "PHONE", "LK_NO", "LK_IZDADENA_OT" };
        private static readonly string[] textLabels = { "Име", "ЕГН", "Адрес", "Телефон", "Лична карта №", "Издадена от" };
        /// <summary>
        /// The four nom arrays share one index (0 Гражданство, 1 Държава, 2 Област, 3 Град), so
        /// noms[i] is filled by nomReaders[i], read from nomColumns[i] and passed with
        /// nomTables[i].
        /// </summary>
        private static readonly string[] nomColumns = { "GRAJDANSTVO", "DARJAVA", "OBLAST", "GRAD" };
        private static readonly string[] nomTables = { "H_TYPE_NARODNOST", "H_TYPE_DARJAVI", "H_TYPE_OBLAST", "H_TYPE_GRAD" };
        private static readonly Func<bool, DataTable>[] nomReaders = { Class_Hotel_GetData.getNom_TYPE_NARODNOST, Class_Hotel_GetData.getNom_TYPE_DARJAVI, Class_Hotel_GetData.getNom_TYPE_OBLAST, Class_Hotel_GetData.getNom_TYPE_GRAD };
        private static readonly string[] nomLabels = { "Гражданство", "Държава", "Област", "Град" };

        private DataGridView grid;
        private TextBox[] texts = new TextBox[6];
        private ComboBox[] noms = new ComboBox[4];
        private ComboBox comboPol;
        private CheckBox chkNoBg;
        private DateTimePicker dateBorn;
        private DateTimePicker dateLk;
        /// <summary>
        /// Next free slot in the right-hand column of fields; field advances it once per call, so
        /// the order of the calls in InitializeComponent sets the order on screen.
        /// </summary>
        private int row = 0;
        private string id = "";

        public formClients()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the toolbar and grid, then stacks the fields through field in display order: name
        /// and EGN, the Чужденец box, the four lists, address to issuer, sex and the two dates.
        /// </summary>
        private void InitializeComponent()
        {
            ToolStrip tool = new ToolStrip();
            tool.ImageScalingSize = new Size(32, 32);
            tool.Items.Add(new ToolStripButton("Нов", res_images.Database_Add_24, btnNew_Click));
            tool.Items.Add(new ToolStripButton("Запис", res_images.filesaveas_32, btnSave_Click));
            tool.Items.Add(new ToolStripButton("Изтриване", null, btnDelete_Click));
            tool.Items.Add(new ToolStripSeparator());
            tool.Items.Add(new ToolStripButton("Изход", res_images.exit, delegate { Close(); }));
            grid = new DataGridView();
            grid.Location = new Point(5, 50);
            grid.Size = new Size(500, 420);
            grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.MultiSelect = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.BackgroundColor = Color.White;
            grid.SelectionChanged += grid_SelectionChanged;
            this.Controls.Add(grid);
            for (int i = 0; i < 2; i++)
                texts[i] = (TextBox)field(textLabels[i], new TextBox());
            chkNoBg = (CheckBox)field("Чужденец", new CheckBox());
            for (int i = 0; i < 4; i++)
                noms[i] = (ComboBox)field(nomLabels[i], new ComboBox());
            for (int i = 2; i < 6; i++)
                texts[i] = (TextBox)field(textLabels[i], new TextBox());
            comboPol = (ComboBox)field("Пол", new ComboBox());
            comboPol.Items.AddRange(new object[] { "М", "Ж" });
            comboPol.DropDownStyle = ComboBoxStyle.DropDownList;
            dateBorn = (DateTimePicker)field("Роден на", new DateTimePicker());
            dateLk = (DateTimePicker)field("Издадена на", new DateTimePicker());
            dateBorn.ShowCheckBox = dateLk.ShowCheckBox = true;
            dateBorn.Format = dateLk.Format = DateTimePickerFormat.Short;
            this.Controls.Add(tool);
            this.BackColor = Color.White;
            this.ClientSize = new Size(900, 480);
            this.Text = "Клиенти";
            this.Load += formClients_Load;
        }

        /// <summary>
        /// Places a label and its control on slot row, 26 pixels per slot, with the label 3 pixels
        /// lower so the texts line up; e.g. the third call (row 2) puts the label at y 105 and the
        /// control at y 102.
        /// </summary>
        private Control field(string label, Control c)
        {
            Label l = new Label();
            l.Text = label;
            l.Location = new Point(515, 53 + row * 26);
            l.AutoSize = true;
            c.Location = new Point(620, 50 + row * 26);
            c.Size = new Size(270, 20);
            row++;
            this.Controls.Add(l);
            this.Controls.Add(c);
            return c;
        }

        private void formClients_Load(object sender, EventArgs e)
        {
            showClients();
        }

        private void showClients()
        {
            for (int i = 0; i < 4; i++)
            {
                noms[i].Items.Clear();
                foreach (DataRow r in nomReaders[i](false).Rows)
                    noms[i].Items.Add(r["NAME"].ToString());
            }
            // ID 0 is left out of the list.
            grid.DataSource = Class_Hotel_GetData.get_TABLE_Clients("WHERE ID<>0 ORDER BY NAME");
            foreach (DataGridViewColumn c in grid.Columns)
            {
                // Only name, EGN and city are shown; the other columns stay bound so
                // grid_SelectionChanged can read them from the DataRowView.
                c.Visible = c.Name == "NAME" || c.Name == "EGN" || c.Name == "GRAD";
                c.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            grid.Columns["NAME"].HeaderText = "Име";
            grid.Columns["EGN"].HeaderText = "ЕГН";
            grid.Columns["GRAD"].HeaderText = "Град";
            // With no clients the editor is cleared into new-client mode.
            if (grid.Rows.Count == 0) btnNew_Click(null, null);
        }

        private void grid_SelectionChanged(object sender, EventArgs e)
        {
            // There is no current row while the grid is empty.
            if (grid.CurrentRow == null) return;
            DataRowView r = (DataRowView)grid.CurrentRow.DataBoundItem;
            id = r["ID"].ToString();
            for (int i = 0; i < texts.Length; i++)
                texts[i].Text = r[textColumns[i]].ToString();
            for (int i = 0; i < noms.Length; i++)
                noms[i].Text = r[nomColumns[i]].ToString();
            // IS_NO_BG is held as the text "1" or "0", as btnSave_Click writes it.
            chkNoBg.Checked = r["IS_NO_BG"].ToString() == "1";
            comboPol.SelectedItem = r["POL"].ToString();
            setDate(dateBorn, r["BORN"]);
            setDate(dateLk, r["LK_IZDADENA_NA"]);
        }

        private static void setDate(DateTimePicker d, object value)
        {
            // A DBNull or other non-date leaves the picker unchecked and its old value in place,
            // and btnSave_Click then writes null for it.
            d.Checked = value is DateTime;
            if (d.Checked) d.Value = (DateTime)value;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // Clearing id switches Save to the INSERT statement.
            id = "";
            foreach (TextBox t in texts) t.Text = "";
            foreach (ComboBox c in noms) c.Text = "";
            chkNoBg.Checked = false;
            comboPol.SelectedIndex = -1;
            dateBorn.Checked = dateLk.Checked = false;
            texts[0].Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (texts[0].Text.Trim() == "")
            {
                MessageBox.Show("Въведете име на клиента!");
                return;
            }
            // Each typed nomenclature name is passed with its table before the client row is
            // written, even when it is empty.
            for (int i = 0; i < noms.Length; i++)
                Class_Hotel_GetData.INSERT_NOM_IS_NOT_EXIST(nomTables[i], noms[i].Text.Trim());
            // The order follows @p0..@p13 of both statements below; an unchecked date gives null,
            // and no sex chosen gives an empty text.
            object[] values = { texts[0].Text.Trim(), texts[1].Text.Trim(), chkNoBg.Checked ? "1" : "0", noms[0].Text.Trim(), dateBorn.Checked ? (object)dateBorn.Value.Date : null, comboPol.Text, noms[1].Text.Trim(), noms[2].Text.Trim(), noms[3].Text.Trim(), texts[2].Text.Trim(), texts[3].Text.Trim(), texts[4].Text.Trim(), texts[5].Text.Trim(), dateLk.Checked ? (object)dateLk.Value.Date : null };
            if (id != "")
            {
                // Only the update needs @p14, the ID in its WHERE; the insert takes its ID from
                // the H_GEN_H_CLIENTS sequence and passes 14 values.
                Array.Resize(ref values, 15);
                values[14] = id;
            }
            string sql = id == ""
                ? "INSERT INTO H_CLIENTS (NAME,EGN,IS_NO_BG,GRAJDANSTVO,BORN,POL,DARJAVA,OBLAST,GRAD,ADDRESS,PHONE,LK_NO,LK_IZDADENA_OT,LK_IZDADENA_NA,ID) VALUES (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13,NEXT VALUE FOR H_GEN_H_CLIENTS)"
                : "UPDATE H_CLIENTS SET NAME=@p0,EGN=@p1,IS_NO_BG=@p2,GRAJDANSTVO=@p3,BORN=@p4,POL=@p5,DARJAVA=@p6,OBLAST=@p7,GRAD=@p8,ADDRESS=@p9,PHONE=@p10,LK_NO=@p11,LK_IZDADENA_OT=@p12,LK_IZDADENA_NA=@p13 WHERE ID=@p14";
            // The list is reloaded only on success, so after an error the typed values stay in the
            // editor.
            if (Class_Hotel_Utils.executeSQLWith(sql, "Грешка при записа на клиента!", values))
                showClients();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (id == "") return;
            if (MessageBox.Show("Да се изтрие ли клиентът \"" + texts[0].Text + "\" с картите му?", "Изтриване", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            // The cards are removed first and the client only if that returned true; the list is
            // reloaded either way.
            if (Class_Hotel_Delete.Delete_Client_Karta(id))
                Class_Hotel_Delete.Delete_Client(id);
            showClients();
        }
    }
}
