/*
 * Shows a login dialog: on load it fills the user combo with the user names of the H_USERS rows
 * returned by get_USERS, and Enter or the Вход button checks the typed name and password against
 * those rows. The first row matching both copies the user's ID, names and TO_KASA desk into
 * Form1's static fields and closes the form; with no match a message is shown and the dialog stays
 * open.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BelnoVio
{
    /// <summary>
    /// Logs a user of H_USERS in: sets Form1._ID_USER, _USER_NAME, _USER_FULL_NAME and _ID_KASA.
    /// Closed without a login, _ID_USER stays empty.
    /// </summary>
    public class formLogin : Form
    {
        private ComboBox comboUser;
        private TextBox txtPass;
        private Button btnOk;
        private Button btnCancel;
        /// <summary>
        /// User rows loaded once on Load; btnOk_Click searches these, not the database.
        /// </summary>
        private DataTable users;

        public formLogin()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Label lblUser = new Label();
            Label lblPass = new Label();
            this.comboUser = new ComboBox();
            this.txtPass = new TextBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            lblUser.Location = new Point(15, 23);
            lblUser.Size = new Size(90, 20);
            lblUser.Text = "Потребител";
            lblPass.Location = new Point(15, 53);
            lblPass.Size = new Size(90, 20);
            lblPass.Text = "Парола";
            this.comboUser.Location = new Point(110, 20);
            this.comboUser.Size = new Size(180, 21);
            this.txtPass.Location = new Point(110, 50);
            this.txtPass.PasswordChar = '*';
            this.txtPass.Size = new Size(180, 20);
            this.btnOk.Location = new Point(110, 85);
            this.btnOk.Size = new Size(85, 25);
            this.btnOk.Text = "Вход";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(205, 85);
            this.btnCancel.Size = new Size(85, 25);
            this.btnCancel.Text = "Изход";
            // 
            // formLogin
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(310, 125);
            this.Controls.AddRange(new Control[] { lblUser, lblPass, this.comboUser, this.txtPass, this.btnOk, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formLogin";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Вход в програмата";
            this.Load += new EventHandler(this.formLogin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void formLogin_Load(object sender, EventArgs e)
        {
            Form1._ID_USER = "";
            users = Class_Hotel_GetData.get_USERS("");
            foreach (DataRow r in users.Rows)
                comboUser.Items.Add(r["USER_NAME"].ToString());
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            foreach (DataRow r in users.Rows)
            {
                // comboUser.Text is compared, so a name typed into the combo counts as well as a
                // picked one; both comparisons are exact and case-sensitive.
                if (r["USER_NAME"].ToString() == comboUser.Text && r["PASS"].ToString() == txtPass.Text)
                {
                    Form1._ID_USER = r["ID"].ToString();
                    Form1._USER_NAME = r["USER_NAME"].ToString();
                    Form1._USER_FULL_NAME = r["FULL_NAME"].ToString();
                    Form1._ID_KASA = r["TO_KASA"].ToString();
                    Close();
                    return;
                }
            }
            MessageBox.Show("Грешно потребителско име или парола!");
        }
    }
}
