/*
 * Shows a fixed dialog with the program name, version and registration state from Form1; OK, Enter
 * or Esc closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelnoVio
{
    /// <summary>
    /// About (Информация / За програмата): the program's name and version and whether it is
    /// registered.
    /// </summary>
    public class formAbout : Form
    {
        public formAbout()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Label lblName = new Label();
            Label lblVersion = new Label();
            Label lblState = new Label();
            Button btnOk = new Button();
            this.SuspendLayout();
            lblName.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold);
            lblName.Location = new Point(15, 15);
            lblName.Size = new Size(300, 30);
            lblName.Text = Form1.programName;
            lblVersion.Location = new Point(15, 50);
            lblVersion.Size = new Size(300, 20);
            lblVersion.Text = "Версия " + Form1.programVersion;
            lblState.Location = new Point(15, 75);
            lblState.Size = new Size(300, 20);
            lblState.Text = Form1.blnOkProg ? "Регистрирана версия" : "Нерегистрирана версия";
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Location = new Point(230, 105);
            btnOk.Size = new Size(85, 25);
            btnOk.Text = "OK";
            // 
            // formAbout
            // 
            this.AcceptButton = btnOk;
            this.CancelButton = btnOk;
            this.ClientSize = new Size(330, 140);
            this.Controls.AddRange(new Control[] { lblName, lblVersion, lblState, btnOk });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "За програмата";
            this.ResumeLayout(false);
        }
    }
}
