/*
 * Lets the user enter a registration key. On opening, the form shows the installation's public
 * key, the stored version and key, and the state the program started with. Saving writes the
 * version and key to the settings and then checks the key against the chosen version at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelnoVio
{
    /// <summary>
    /// Registration (Информация / Регистрация): shows this installation's public key, saves
    /// REG_VERSION and REG_KEY to hotel_settings.xml and says whether Avn accepts the key.
    /// </summary>
    public class formReg : Form
    {
        private ToolStrip toolStrip1;
        private TextBox txtPublicKey;
        private ComboBox comboVersion;
        private TextBox txtKey;
        private Label lblState;

        public formReg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Places the caption at x 12 and its field at x 125 on the same row, with the caption 3
        /// pixels lower so its text lines up with the field.
        /// </summary>
        private void AddField(string caption, Control field, int top)
        {
            Label l = new Label();
            l.Location = new Point(12, top + 3);
            l.Size = new Size(110, 20);
            l.Text = caption;
            field.Location = new Point(125, top);
            field.Size = new Size(330, 20);
            this.Controls.Add(l);
            this.Controls.Add(field);
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.txtPublicKey = new TextBox();
            this.comboVersion = new ComboBox();
            this.txtKey = new TextBox();
            this.lblState = new Label();
            this.SuspendLayout();
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                new ToolStripButton("Запис", global::BelnoVio.res_images.filesaveas_32, new EventHandler(this.btnSave_Click)),
                new ToolStripButton("Изход", global::BelnoVio.res_images.exit, new EventHandler(this.btnExit_Click)) });
            this.toolStrip1.ImageScalingSize = new Size(24, 24);
            this.Controls.Add(this.toolStrip1);
            AddField("Публичен ключ", this.txtPublicKey, 45);
            AddField("Версия", this.comboVersion, 72);
            AddField("Ключ", this.txtKey, 99);
            this.txtPublicKey.ReadOnly = true;
            this.comboVersion.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboVersion.Items.AddRange(new object[] { Form1.reg_small, Form1.reg_big });
            this.lblState.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
            this.lblState.Location = new Point(125, 130);
            this.lblState.Size = new Size(330, 20);
            this.Controls.Add(this.lblState);
            // 
            // formReg
            // 
            this.ClientSize = new Size(470, 160);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formReg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Регистрация";
            this.Load += new EventHandler(this.formReg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void ShowState(bool registered)
        {
            lblState.Text = registered ? "Регистрирана версия" : "Нерегистрирана версия";
        }

        private void formReg_Load(object sender, EventArgs e)
        {
            txtPublicKey.Text = Form1.gpk;
            comboVersion.SelectedItem = Form1.programSetting.GetString("REG_VERSION", "");
            // A stored version that is not one of the two items leaves no selection, so the first
            // item is taken.
            if (comboVersion.SelectedIndex < 0) comboVersion.SelectedIndex = 0;
            txtKey.Text = Form1.programSetting.GetString("REG_KEY", "");
            // The label shows the state found at program start, not a fresh check of the key
            // shown.
            ShowState(Form1.blnOkProg);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Version and key are stored before the check, so a rejected key is kept too; the
            // check below decides only the label and the message.
            Form1.programSetting.SetString("REG_VERSION", comboVersion.Text);
            Form1.programSetting.SetString("REG_KEY", txtKey.Text);
            // bytesKey of the chosen version's scr.
            Class_Hotel_Utils.GenBytesKey(comboVersion.Text == Form1.reg_big ? Form1.scr_big : Form1.scr_small);
            bool ok = Class_Hotel_Utils.Avn(Form1.gpk, txtKey.Text, Form1.bytesKey);
            ShowState(ok);
            if (ok)
                MessageBox.Show("Ключът е приет! Регистрацията важи от следващото стартиране на програмата.");
            else
                MessageBox.Show("Невалиден ключ за регистрация!");
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
