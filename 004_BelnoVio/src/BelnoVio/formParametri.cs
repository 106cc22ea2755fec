/*
 * Collects a document type, number and date into static fields that outlive the form, so values
 * entered once are offered again the next time it opens, until clearParameters resets them. Save
 * writes them back only when both type and number are filled in; closing any other way leaves them
 * as they were.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelnoVio
{
    /// <summary>
    /// Type, number and date of the payment document, kept for the payment dialog.
    /// </summary>
    public class formParametri : Form
    {
        public static string _TYPE_DOC = "";
        public static string _NOMER_DOC = "";
        /// <summary>
        /// The current time is taken once, when the class is first used, and again on each
        /// clearParameters call.
        /// </summary>
        public static DateTime _DATE_DOC = DateTime.Now;

        private ToolStrip toolStrip1;
        private ComboBox comboType;
        private TextBox txtNomer;
        private DateTimePicker dateDoc;

        public formParametri()
        {
            InitializeComponent();
        }

        public static void clearParameters()
        {
            _TYPE_DOC = "";
            _NOMER_DOC = "";
            _DATE_DOC = DateTime.Now;
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.comboType = new ComboBox();
            this.txtNomer = new TextBox();
            this.dateDoc = new DateTimePicker();
            this.SuspendLayout();
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = DockStyle.Left;
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Size = new Size(130, 130);
            this.toolStrip1.Items.Add(formZeniRooms.NewButton("Запис", res_images.filesaveas_32, this.btnSave_Click));
            this.toolStrip1.Items.Add(formZeniRooms.NewButton("Отказ", res_images.exit, delegate { this.Close(); }));
            this.comboType.DropDownStyle = ComboBoxStyle.DropDownList;
            // DOC_NOMER is an INTEGER column: only digits are taken.
            this.txtNomer.KeyPress += delegate(object s, KeyPressEventArgs e) { e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar); };
            this.txtNomer.MaxLength = 9;
            this.dateDoc.Format = DateTimePickerFormat.Custom;
            this.dateDoc.CustomFormat = "dd.MM.yyyy";
            formFreeUslugi.AddField(this, "Вид документ:", this.comboType, 140, 15);
            formFreeUslugi.AddField(this, "Номер:", this.txtNomer, 140, 50);
            formFreeUslugi.AddField(this, "Дата:", this.dateDoc, 140, 85);
            this.BackColor = Color.White;
            this.ClientSize = new Size(450, 130);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formParametri";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Параметри на документа";
            this.Load += new EventHandler(this.formParametri_Load);
            this.ResumeLayout(false);
        }

        private void formParametri_Load(object sender, EventArgs e)
        {
            comboType.DisplayMember = "NAME";
            comboType.DataSource = Class_Hotel_GetData.getNom_TYPE_DOCS(false);
            // An empty stored type leaves the combo on whatever entry the binding selected.
            if (_TYPE_DOC != "") comboType.Text = _TYPE_DOC;
            txtNomer.Text = _NOMER_DOC;
            dateDoc.Value = _DATE_DOC;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (comboType.Text == "" || txtNomer.Text == "")
            {
                MessageBox.Show("Изберете вид и въведете номер на документа!", "Внимание");
                return;
            }
            _TYPE_DOC = comboType.Text;
            _NOMER_DOC = txtNomer.Text;
            _DATE_DOC = dateDoc.Value;
            Close();
        }
    }
}
