/*
 * Edits the five connection settings kept in Form1.programSetting. Loading fills the boxes,
 * falling back to the defaults given when a key is absent. Test and Save both call
 * Class_Hotel_Utils.dbConn with the current text. Test only reports the result, while Save stores
 * first, then connects, and closes the form only when the connection succeeds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelnoVio
{
    /// <summary>
    /// The database connection (Общо администриране / Бази данни): host, port, database path, user
    /// and password in hotel_settings.xml. Saving connects with them.
    /// </summary>
    public class formBases : Form
    {
        private ToolStrip toolStrip1;
        private ToolStripButton btnTest;
        private ToolStripButton btnSave;
        private ToolStripButton btnExit;
        private TextBox txtHost;
        private TextBox txtPort;
        private TextBox txtBasePath;
        private TextBox txtUser;
        private TextBox txtPass;

        public formBases()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds a caption and a text box on one row at the given top; the label sits 3 pixels lower
        /// so its text lines up with the box, and callers space rows 27 pixels apart.
        /// </summary>
        private TextBox AddField(string caption, int top)
        {
            Label l = new Label();
            l.Location = new Point(12, top + 3);
            l.Size = new Size(110, 20);
            l.Text = caption;
            TextBox t = new TextBox();
            t.Location = new Point(125, top);
            t.Size = new Size(330, 20);
            this.Controls.Add(l);
            this.Controls.Add(t);
            return t;
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.btnTest = new ToolStripButton("Тест", global::BelnoVio.res_images.Database_Add_24, new EventHandler(this.btnTest_Click));
            this.btnSave = new ToolStripButton("Запис", global::BelnoVio.res_images.filesaveas_32, new EventHandler(this.btnSave_Click));
            this.btnExit = new ToolStripButton("Изход", global::BelnoVio.res_images.exit, new EventHandler(this.btnExit_Click));
            this.SuspendLayout();
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.btnTest, this.btnSave, this.btnExit });
            this.toolStrip1.ImageScalingSize = new Size(24, 24);
            this.Controls.Add(this.toolStrip1);
            this.txtHost = AddField("Сървър", 45);
            this.txtPort = AddField("Порт", 72);
            this.txtBasePath = AddField("База данни", 99);
            this.txtUser = AddField("Потребител", 126);
            this.txtPass = AddField("Парола", 153);
            this.txtPass.PasswordChar = '*';
            // 
            // formBases
            // 
            this.ClientSize = new Size(470, 190);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formBases";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Бази данни";
            this.Load += new EventHandler(this.formBases_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void formBases_Load(object sender, EventArgs e)
        {
            txtHost.Text = Form1.programSetting.GetString("host", "localhost");
            txtPort.Text = Form1.programSetting.GetString("port", "3050");
            txtBasePath.Text = Form1.programSetting.GetString("basepath", "");
            txtUser.Text = Form1.programSetting.GetString("user", "SYSDBA");
            txtPass.Text = Form1.programSetting.GetString("pass", "masterkey");
        }

        private bool Connect()
        {
            // dbConn takes host, user, password, path and port in that order, which differs from
            // the order of the fields on screen.
            return Class_Hotel_Utils.dbConn(txtHost.Text, txtUser.Text, txtPass.Text, txtBasePath.Text, txtPort.Text);
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            if (Connect())
                MessageBox.Show("Връзката с базата данни е успешна!");
            else
                MessageBox.Show("Няма връзка с базата данни!");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Form1.programSetting.SetString("host", txtHost.Text);
            Form1.programSetting.SetString("port", txtPort.Text);
            Form1.programSetting.SetString("basepath", txtBasePath.Text);
            Form1.programSetting.SetString("user", txtUser.Text);
            Form1.programSetting.SetString("pass", txtPass.Text);
            // The settings are already written, so they stay saved even when this connection fails
            // and the form remains open.
            if (Connect())
                Close();
            else
                MessageBox.Show("Настройките са записани, но няма връзка с базата данни!");
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
