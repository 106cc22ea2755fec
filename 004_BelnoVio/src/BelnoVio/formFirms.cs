/*
 * Builds a fixed column of twelve labelled fields, one per H_FIRMS column, and fills them on load.
 * It writes them back in one INSERT or UPDATE whose text is assembled from that same column list.
 * The caller sets TypeFirm, is_insert and _ID before the form is shown, because the load handler
 * reads them to choose the title, the visible fields and whether to query the database.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BelnoVio
{
    /// <summary>
    /// One firm's record in H_FIRMS: the fields GetPartnerRow and the invoices read. TypeFirm is
    /// its IS_HOTEL_FIRM (0 own firm, 1 hotel firm, 2 partner); is_insert makes a new firm,
    /// otherwise firm _ID is edited (0: Основна фирма). Closes with OK once saved.
    /// </summary>
    public class formFirms : Form
    {
        public int TypeFirm;
        public bool is_insert;
        public string _ID = "0";

        private static readonly string[] columns = { "NAME", "EIK", "DDS_N", "GRAD", "ADDRESS", "MOL", "BANK_NAME", "BANK_BIC", "BANK_IBAN", "TYPE_PARTNER", "FACT_N", "FACT_N_PRO" };
        private static readonly string[] labels = { "Име", "ЕИК", "ДДС номер", "Град", "Адрес", "МОЛ", "Банка", "BIC", "IBAN", "Тип партньор", "Фактура №", "Проформа №" };
        /// <summary>
        /// fields[i] and fieldLabels[i] belong to columns[i]; index 9 is a ComboBox and the rest
        /// are TextBoxes.
        /// </summary>
        private Control[] fields = new Control[12];
        private Label[] fieldLabels = new Label[12];

        public formFirms()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The invoice counters (FACT_N, FACT_N_PRO) accept only digits and control keys such as
        /// Backspace.
        /// </summary>
        private void InitializeComponent()
        {
            ToolStrip tool = new ToolStrip();
            tool.ImageScalingSize = new Size(32, 32);
            tool.Items.Add(new ToolStripButton("Запис", res_images.filesaveas_32, btnSave_Click));
            tool.Items.Add(new ToolStripSeparator());
            tool.Items.Add(new ToolStripButton("Изход", res_images.exit, delegate { Close(); }));
            this.Controls.Add(tool);
            for (int i = 0; i < columns.Length; i++)
            {
                fieldLabels[i] = new Label();
                fieldLabels[i].Text = labels[i];
                fieldLabels[i].Location = new Point(10, 53 + i * 26);
                fieldLabels[i].AutoSize = true;
                fields[i] = columns[i] == "TYPE_PARTNER" ? (Control)new ComboBox() : new TextBox();
                fields[i].Location = new Point(110, 50 + i * 26);
                fields[i].Size = new Size(300, 20);
                if (columns[i].StartsWith("FACT_N"))
                    fields[i].KeyPress += delegate (object s, KeyPressEventArgs e) { e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar); };
                this.Controls.Add(fieldLabels[i]);
                this.Controls.Add(fields[i]);
            }
            this.BackColor = Color.White;
            this.ClientSize = new Size(420, 50 + columns.Length * 26);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += formFirms_Load;
        }

        private void formFirms_Load(object sender, EventArgs e)
        {
            this.Text = TypeFirm == 0 ? "Основна фирма" : TypeFirm == 1 ? "Хотелска фирма" : "Партньор";
            ComboBox type = (ComboBox)fields[9];
            foreach (DataRow r in Class_Hotel_GetData.getNom_TYPE_PARTNER(false).Rows)
                type.Items.Add(r["NAME"].ToString());
            // A partner has a type, an issuing firm has its invoice numbers.
            for (int i = 9; i < 12; i++)
                fields[i].Visible = fieldLabels[i].Visible = (i == 9) == (TypeFirm == 2);
            // A new firm starts both invoice counters at 1 and reads nothing from the database.
            if (is_insert)
            {
                fields[10].Text = fields[11].Text = "1";
                return;
            }
            DataTable dt = Class_Hotel_Utils.fillDataTableWith("SELECT * FROM H_FIRMS WHERE ID=@p0", _ID);
            // With no row for _ID the fields stay empty.
            if (dt.Rows.Count > 0)
                for (int i = 0; i < columns.Length; i++)
                    fields[i].Text = dt.Rows[0][columns[i]].ToString();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (fields[0].Text.Trim() == "")
            {
                MessageBox.Show("Въведете име на фирмата!");
                return;
            }
            object[] values = new object[columns.Length + 1];
            for (int i = 0; i < columns.Length; i++)
                values[i] = fields[i].Text.Trim();
            long n;
            // Counters that are empty or not numbers are saved as 1, e.g. "" gives 1 and "42"
            // gives 42.
            values[10] = long.TryParse(fields[10].Text, out n) ? n : 1;
            values[11] = long.TryParse(fields[11].Text, out n) ? n : 1;
            string set = "", ps = "";
            // Builds "NAME=@p0,...,FACT_N_PRO=@p11," for the UPDATE and "@p0,...,@p11," for the
            // INSERT values, both in columns order.
            for (int i = 0; i < columns.Length; i++)
            {
                set += columns[i] + "=@p" + i + ",";
                ps += "@p" + i + ",";
            }
            // Slot @p12 is IS_HOTEL_FIRM on insert and the ID in the WHERE on update, so an update
            // leaves IS_HOTEL_FIRM as stored.
            values[12] = is_insert ? (object)TypeFirm : _ID;
            string sql = is_insert
                ? "INSERT INTO H_FIRMS (ID," + string.Join(",", columns) + ",IS_HOTEL_FIRM) VALUES (NEXT VALUE FOR H_GEN_FIRM," + ps + "@p12)"
                : "UPDATE H_FIRMS SET " + set.TrimEnd(',') + " WHERE ID=@p12";
            // Hidden fields are saved too, with whatever text they hold.
            if (Class_Hotel_Utils.executeSQLWith(sql, "Грешка при записа на фирмата!", values))
            {
                // OK is returned only after a successful write; on an error the form stays open.
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
