/*
 * Reads the invoice lines of the chosen period into one table, grouped so that each row is one
 * invoice and one VAT group with its net and gross sums. Every row becomes one semicolon-separated
 * text line of eleven fields. The lines are built in memory and written in a single call, and the
 * row count is reported only after that write succeeds.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace BelnoVio
{
    /// <summary>
    /// Експорт към "Бизнес Навигатор": writes the current hotel's invoices of a period (H_FACTURI /
    /// H_FACTURI_SDR; not pro-formas, not annulled) to a text file the accounting program imports,
    /// one line per invoice and VAT group. The layout is in README.md.
    /// </summary>
    public class formExportBNav : Form
    {
        private ToolStrip toolStrip1;
        private DateTimePicker dateOt;
        private DateTimePicker dateDo;
        private TextBox txtFile;

        public formExportBNav()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The period defaults to the first of the current month through today; e.g. on the 17th
        /// AddDays(-16) gives the 1st. The file defaults to BNav.txt beside the program.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.dateOt = new DateTimePicker();
            this.dateDo = new DateTimePicker();
            this.txtFile = new TextBox();
            Button btnFile = new Button();
            this.SuspendLayout();
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = DockStyle.Left;
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Size = new Size(130, 130);
            this.toolStrip1.Items.Add(formZeniRooms.NewButton("Експорт", res_images.filesaveas_32, this.btnExport_Click));
            this.toolStrip1.Items.Add(new ToolStripSeparator());
            this.toolStrip1.Items.Add(formZeniRooms.NewButton("Изход", res_images.exit, delegate { this.Close(); }));
            int y = 15;
            foreach (object[] f in new object[][] { new object[] { "От дата:", this.dateOt }, new object[] { "До дата:", this.dateDo }, new object[] { "Файл:", this.txtFile } })
            {
                Label l = new Label();
                l.AutoSize = true;
                l.Location = new Point(140, y + 3);
                l.Text = (string)f[0];
                Control c = (Control)f[1];
                c.Location = new Point(200, y);
                c.Size = new Size(110, 20);
                this.Controls.Add(l);
                this.Controls.Add(c);
                y += 32;
            }
            this.dateOt.Format = DateTimePickerFormat.Custom;
            this.dateOt.CustomFormat = Form1.formatDate;
            this.dateOt.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
            this.dateDo.Format = DateTimePickerFormat.Custom;
            this.dateDo.CustomFormat = Form1.formatDate;
            this.txtFile.Size = new Size(300, 20);
            this.txtFile.Text = Path.Combine(Application.StartupPath, "BNav.txt");
            btnFile.Location = new Point(505, 78);
            btnFile.Size = new Size(35, 23);
            btnFile.Text = "...";
            btnFile.Click += new EventHandler(this.btnFile_Click);
            this.Controls.Add(btnFile);
            this.Controls.Add(this.toolStrip1);
            this.BackColor = Color.White;
            this.ClientSize = new Size(550, 130);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formExportBNav";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Експорт към \"Бизнес Навигатор\"";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnFile_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog d = new SaveFileDialog())
            {
                d.FileName = txtFile.Text;
                d.Filter = "Текстов файл (*.txt)|*.txt|Всички файлове (*.*)|*.*";
                if (d.ShowDialog() == DialogResult.OK)
                    txtFile.Text = d.FileName;
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            if (txtFile.Text.Trim() == "")
            {
                MessageBox.Show("Изберете файл!", this.Text);
                return;
            }
            int hotel;
            // A hotel ID that is not a number leaves hotel at 0.
            int.TryParse(Form1._ID_HOTEL, out hotel);
            // Only TYPFACTURA 1 and non-annulled invoices are read. The LEFT JOIN keeps invoices
            // without a pay type, which gives an empty last field. Both dates are cut to whole
            // days for the inclusive BETWEEN.
            DataTable t = Class_Hotel_Utils.fillDataTableWith(
                "SELECT F.NOMER,F.DATAF,F.TYPIZVESTIE,F.NAMEP,F.EIKP,F.DDSNOMERP,S.VAT_GROUP,SUM(S.KOL*S.PRICE),SUM(S.KOL*S.PRICESDDS),T.NAME " +
                "FROM H_FACTURI F JOIN H_FACTURI_SDR S ON S.IDFACTURA=F.ID LEFT JOIN H_TYPE_PAYS T ON T.ID=F.TYPPLACHTANE " +
                "WHERE F.ID_OBECT=@p0 AND F.DATAF BETWEEN @p1 AND @p2 AND F.TYPFACTURA=1 AND F.ANULIRANA IS NULL " +
                "GROUP BY F.ID,F.NOMER,F.DATAF,F.TYPIZVESTIE,F.NAMEP,F.EIKP,F.DDSNOMERP,S.VAT_GROUP,T.NAME ORDER BY F.NOMER,S.VAT_GROUP",
                hotel, dateOt.Value.Date, dateDo.Value.Date);
            StringBuilder sb = new StringBuilder();
            foreach (DataRow r in t.Rows)
            {
                // Net and gross are rounded before VAT is taken as their difference, so the three
                // written amounts always add up: net 100.004 and gross 120.006 give 100.00, 120.01
                // and VAT 20.01.
                decimal net = Math.Round(Convert.ToDecimal(r[7]), 2);
                decimal all = Math.Round(Convert.ToDecimal(r[8]), 2);
                // TYPIZVESTIE 0 gives ДИ, 1 gives КИ, and anything else, null included, gives Ф.
                string type = r[2].ToString() == "0" ? "ДИ" : r[2].ToString() == "1" ? "КИ" : "Ф";
                // The invoice number is padded to ten digits (123 gives 0000000123); the amounts
                // use a dot whatever the system culture.
                sb.AppendLine(string.Join(";", new string[] {
                    Convert.ToInt64(r[0]).ToString("D10"), Convert.ToDateTime(r[1]).ToString("dd.MM.yyyy"), type,
                    Field(r[3]), Field(r[4]), Field(r[5]), Field(r[6]),
                    net.ToString("0.00", CultureInfo.InvariantCulture), (all - net).ToString("0.00", CultureInfo.InvariantCulture),
                    all.ToString("0.00", CultureInfo.InvariantCulture), Field(r[9]) }));
            }
            try
            {
                // UTF-8 without a byte order mark.
                File.WriteAllText(txtFile.Text, sb.ToString(), new UTF8Encoding(false));
            }
            catch (Exception ex)
            {
                MessageBox.Show("Грешка при записа на файла!\n" + ex.Message, "Грешка");
                return;
            }
            MessageBox.Show("Записани редове: " + t.Rows.Count + "\n" + txtFile.Text, this.Text);
        }

        private static string Field(object v)
        {
            // Keeps each record on one line with its field count: a ';' in a name becomes ',' and
            // line breaks become spaces; a DBNull gives an empty field.
            return v.ToString().Replace(";", ",").Replace("\r", " ").Replace("\n", " ").Trim();
        }
    }
}
