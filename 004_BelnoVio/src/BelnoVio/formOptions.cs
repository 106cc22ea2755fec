/*
 * Loads two option values into a text box and a check box when the form opens, and writes both
 * back on Save. The check box is stored as "1" when ticked and "0" otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelnoVio
{
    /// <summary>
    /// The program options the code reads, through Class_Hotel_Options: PIC_DIR (Form1, at the
    /// next login) and IS_FACT_DIAPAZON (GetPartnerRow).
    /// </summary>
    public class formOptions : Form
    {
        private TextBox txtPicDir;
        private CheckBox chkFactDiapazon;

        public formOptions()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            ToolStrip tool = new ToolStrip();
            tool.ImageScalingSize = new Size(32, 32);
            tool.Items.Add(new ToolStripButton("Запис", res_images.filesaveas_32, btnSave_Click));
            tool.Items.Add(new ToolStripSeparator());
            tool.Items.Add(new ToolStripButton("Изход", res_images.exit, delegate { Close(); }));
            Label lblPic = new Label();
            lblPic.Text = "Папка за снимките";
            lblPic.Location = new Point(10, 63);
            lblPic.AutoSize = true;
            txtPicDir = new TextBox();
            txtPicDir.Location = new Point(130, 60);
            txtPicDir.Size = new Size(400, 20);
            chkFactDiapazon = new CheckBox();
            chkFactDiapazon.Text = "Номерата на фактурите от броячите на хотела и потребителя";
            chkFactDiapazon.Location = new Point(130, 90);
            chkFactDiapazon.Size = new Size(400, 20);
            this.BackColor = Color.White;
            this.ClientSize = new Size(550, 130);
            this.Controls.AddRange(new Control[] { lblPic, txtPicDir, chkFactDiapazon, tool });
            this.Text = "Настройки за програмата";
            this.Load += formOptions_Load;
        }

        private void formOptions_Load(object sender, EventArgs e)
        {
            txtPicDir.Text = Class_Hotel_Options.GetOption("PIC_DIR", false);
            // Any stored value other than "1", including none, shows as unticked.
            chkFactDiapazon.Checked = Class_Hotel_Options.GetOption("IS_FACT_DIAPAZON", true) == "1";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Class_Hotel_Options.SetOption("PIC_DIR", txtPicDir.Text.Trim());
            // Both options are written on every save, whether changed or not.
            Class_Hotel_Options.SetOption("IS_FACT_DIAPAZON", chkFactDiapazon.Checked ? "1" : "0");
            MessageBox.Show("Настройките са записани!");
        }
    }
}
