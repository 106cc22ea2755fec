/*
 * A borderless, topmost splash window centred on screen that shows the program's name and version
 * above a loading message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelnoVio
{
    /// <summary>
    /// Shown while the program connects to and updates its database.
    /// </summary>
    public class formSplash : Form
    {
        private Label lblName;
        private Label lblLoad;

        public formSplash()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.lblLoad = new Label();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Dock = DockStyle.Top;
            this.lblName.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold);
            this.lblName.ForeColor = Color.White;
            this.lblName.Size = new Size(400, 110);
            this.lblName.Text = Form1.programName + " " + Form1.programVersion;
            this.lblName.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblLoad
            // 
            this.lblLoad.Dock = DockStyle.Fill;
            this.lblLoad.ForeColor = Color.White;
            this.lblLoad.Text = "Зареждане на програмата...";
            this.lblLoad.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // formSplash
            // 
            this.BackColor = Color.SteelBlue;
            this.ClientSize = new Size(400, 160);
            this.Controls.Add(this.lblLoad);
            this.Controls.Add(this.lblName);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "formSplash";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
