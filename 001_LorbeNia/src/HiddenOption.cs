using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorbeNia
{
    /// <summary>
    /// Hidden option of the receipt dialog: _RETURN_OPTION is the first line of the order file.
    /// </summary>
    public class HiddenOption : Form
    {
        public static string _RETURN_OPTION = "";

        private TextBox txtOption;

        public HiddenOption()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Label lbl = new Label();
            Button btnOk = new Button();
            Button btnCancel = new Button();
            this.txtOption = new TextBox();
            this.SuspendLayout();
            lbl.Location = new Point(10, 13);
            lbl.Size = new Size(270, 20);
            lbl.Text = "Първи ред на файла с поръчката";
            this.txtOption.Location = new Point(10, 35);
            this.txtOption.Size = new Size(270, 20);
            this.txtOption.Text = _RETURN_OPTION;
            btnOk.Location = new Point(100, 65);
            btnOk.Size = new Size(85, 25);
            btnOk.Text = "OK";
            btnOk.Click += new EventHandler(this.btnOk_Click);
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(195, 65);
            btnCancel.Size = new Size(85, 25);
            btnCancel.Text = "Отказ";
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(290, 100);
            this.Controls.AddRange(new Control[] { lbl, this.txtOption, btnOk, btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "HiddenOption";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Допълнителна опция";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            _RETURN_OPTION = txtOption.Text;
            Close();
        }
    }
}
