/*
 * Takes a payment for one stay. The payment has a first sum with its pay type, an optional second
 * sum with another type, and optionally a client picked from a given list instead of the default
 * one. The caller fills the public fields, and may prefill txtPaySum1, before showing the form;
 * Load then binds the line table, client list and pay-type combos. Each toolbar action first runs
 * SetPaySums to turn both texts into two-decimal sums, then writes payment rows and desk totals,
 * prints a chosen report, opens an invoice form or sends lines to fiscal print. Document number,
 * type and date come from formParametri's static values, which are set in its dialog and cleared
 * when this form closes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LorbeNia;

namespace BelnoVio
{
    public class formReservationPay : Form
    {
        #region == Variables ==

        private IContainer components = null;
        private Label label1;
        /// <summary>
        /// Stay id, written as ID_NASTANI on each payment row.
        /// </summary>
        public string _ID = "0";
        /// <summary>
        /// Shown as label1's text on load; without a grid it is also the name of the single fiscal
        /// line.
        /// </summary>
        public string _PAY_TITLE = "0";
        /// <summary>
        /// Written as ID_ROOM on payment rows and used to look up the issuing firm's name for an
        /// invoice.
        /// </summary>
        public string _ID_ROOM = "0";
        /// <summary>
        /// Client the payment is booked to, unless checkBox1 is ticked and comboClient supplies
        /// one.
        /// </summary>
        public string _ID_CLIENT = "0";
        /// <summary>
        /// Firm written as ID_FIRM, printed on documents and named as the invoice receiver.
        /// </summary>
        public string _ID_FIRM = "0";
        /// <summary>
        /// Written as OPISANIE with single quotes doubled, so a text like "it's" stays inside the
        /// SQL literal.
        /// </summary>
        public string _OSNOVANIE_PAY = "";
        /// <summary>
        /// Client ids offered in comboClient; an empty array disables checkBox1, so the default
        /// client is the only one used.
        /// </summary>
        public string[] id_clients = new string[0];

        /// <summary>
        /// When true, Load shows _TBL in data1 and fiscal print sends one line per grid row;
        /// otherwise fiscal print builds one line from label1.
        /// </summary>
        public bool _IS_DATAGRID = false;
        /// <summary>
        /// Line items read by printing, invoicing and grid fiscal print; with the grid shown, Load
        /// expects columns NAME, MERNA, BROI, SUMA, PAY_SUM, VAT_GROUP, OTSTAPKA and SUM_TYPE_1 to
        /// SUM_TYPE_6.
        /// </summary>
        public DataTable _TBL;
        /// <summary>
        /// Total to split between the two sums; 0 turns the split in txtPaySum1_TextChanged off.
        /// </summary>
        public decimal _SUM_START = 0;

        #endregion

        #region == protected ==

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region == InitializeComponent ==

        /// <summary>
        /// Builds the layout and wires the events. data1 starts hidden and the second-sum row
        /// starts disabled until checkBox2 is ticked. dateOt has zero width, so the DATE_PAY it
        /// supplies is whatever Value it holds, by default the moment the control was created.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.dateOt = new System.Windows.Forms.DateTimePicker();
            this.comboClient = new System.Windows.Forms.ComboBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.comboPayType1 = new System.Windows.Forms.ComboBox();
            this.txtPaySum2 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.comboPayType = new System.Windows.Forms.ComboBox();
            this.txtPaySum1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.data1 = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.data1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(177, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(317, 77);
            this.label1.TabIndex = 0;
            this.label1.Text = "заплащане за ...";
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripSeparator3,
            this.toolStripButton6,
            this.toolStripSeparator4,
            this.toolStripButton3,
            this.toolStripButton4,
            this.toolStripSeparator1,
            this.toolStripButton5,
            this.toolStripSeparator2,
            this.toolStripButton2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(159, 292);
            this.toolStrip1.TabIndex = 45;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.toolStripButton1.Image = global::BelnoVio.res_images.Money_32x32;
            this.toolStripButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(157, 36);
            this.toolStripButton1.Text = "Плащане";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(157, 6);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripButton6.Image = global::BelnoVio.res_images.printer_paper_32x32;
            this.toolStripButton6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripButton6.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(157, 36);
            this.toolStripButton6.Text = "Фискален печат";
            this.toolStripButton6.Click += new System.EventHandler(this.toolStripButton6_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(157, 6);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripButton3.Image = global::BelnoVio.res_images.advanced_32;
            this.toolStripButton3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripButton3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(157, 36);
            this.toolStripButton3.Text = "Параметри документ";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripButton4.Image = global::BelnoVio.res_images.printer_paper_32x32;
            this.toolStripButton4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripButton4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(157, 36);
            this.toolStripButton4.Text = "Печат документ";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(157, 6);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripButton5.Image = global::BelnoVio.res_images.Document_32;
            this.toolStripButton5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripButton5.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(157, 36);
            this.toolStripButton5.Text = "Фактура";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(157, 6);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripButton2.Image = global::BelnoVio.res_images.exit;
            this.toolStripButton2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(157, 36);
            this.toolStripButton2.Text = "Отказ";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // dateOt
            // 
            this.dateOt.CustomFormat = "dd.MM.yyyy";
            this.dateOt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateOt.Location = new System.Drawing.Point(23, 158);
            this.dateOt.Name = "dateOt";
            this.dateOt.Size = new System.Drawing.Size(0, 20);
            this.dateOt.TabIndex = 67;
            // 
            // comboClient
            // 
            this.comboClient.BackColor = System.Drawing.Color.Gainsboro;
            this.comboClient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboClient.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.comboClient.ForeColor = System.Drawing.Color.Black;
            this.comboClient.FormattingEnabled = true;
            this.comboClient.Location = new System.Drawing.Point(305, 186);
            this.comboClient.Name = "comboClient";
            this.comboClient.Size = new System.Drawing.Size(202, 24);
            this.comboClient.TabIndex = 86;
            // 
            // checkBox1
            // 
            this.checkBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.checkBox1.ForeColor = System.Drawing.Color.Black;
            this.checkBox1.Location = new System.Drawing.Point(163, 182);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(144, 32);
            this.checkBox1.TabIndex = 85;
            this.checkBox1.Text = "Избери определен клиент за плащането";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Beige;
            this.panel1.BackgroundImage = global::BelnoVio.res_images.fon_blue;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.checkBox2);
            this.panel1.Controls.Add(this.comboPayType1);
            this.panel1.Controls.Add(this.txtPaySum2);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.comboPayType);
            this.panel1.Controls.Add(this.txtPaySum1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(161, 221);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(346, 69);
            this.panel1.TabIndex = 98;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.BackColor = System.Drawing.Color.Transparent;
            this.checkBox2.Location = new System.Drawing.Point(12, 39);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(15, 14);
            this.checkBox2.TabIndex = 104;
            this.checkBox2.UseVisualStyleBackColor = false;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // comboPayType1
            // 
            this.comboPayType1.BackColor = System.Drawing.Color.White;
            this.comboPayType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPayType1.Enabled = false;
            this.comboPayType1.ForeColor = System.Drawing.Color.Black;
            this.comboPayType1.FormattingEnabled = true;
            this.comboPayType1.Location = new System.Drawing.Point(211, 36);
            this.comboPayType1.Name = "comboPayType1";
            this.comboPayType1.Size = new System.Drawing.Size(127, 21);
            this.comboPayType1.TabIndex = 103;
            // 
            // txtPaySum2
            // 
            this.txtPaySum2.BackColor = System.Drawing.Color.White;
            this.txtPaySum2.Enabled = false;
            this.txtPaySum2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtPaySum2.ForeColor = System.Drawing.Color.DodgerBlue;
            this.txtPaySum2.Location = new System.Drawing.Point(137, 37);
            this.txtPaySum2.Name = "txtPaySum2";
            this.txtPaySum2.Size = new System.Drawing.Size(72, 20);
            this.txtPaySum2.TabIndex = 102;
            this.txtPaySum2.Tag = "";
            this.txtPaySum2.Text = "0.00";
            this.txtPaySum2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPaySum2.Validated += new System.EventHandler(this.txtPaySum_Validated);
            this.txtPaySum2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPaySum_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Enabled = false;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label9.Location = new System.Drawing.Point(33, 40);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(98, 13);
            this.label9.TabIndex = 101;
            this.label9.Text = "Плащана сума:";
            // 
            // comboPayType
            // 
            this.comboPayType.BackColor = System.Drawing.Color.White;
            this.comboPayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPayType.ForeColor = System.Drawing.Color.Black;
            this.comboPayType.FormattingEnabled = true;
            this.comboPayType.Location = new System.Drawing.Point(211, 10);
            this.comboPayType.Name = "comboPayType";
            this.comboPayType.Size = new System.Drawing.Size(127, 21);
            this.comboPayType.TabIndex = 100;
            // 
            // txtPaySum1
            // 
            this.txtPaySum1.BackColor = System.Drawing.Color.White;
            this.txtPaySum1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtPaySum1.ForeColor = System.Drawing.Color.DodgerBlue;
            this.txtPaySum1.Location = new System.Drawing.Point(137, 11);
            this.txtPaySum1.Name = "txtPaySum1";
            this.txtPaySum1.Size = new System.Drawing.Size(72, 20);
            this.txtPaySum1.TabIndex = 99;
            this.txtPaySum1.Tag = "";
            this.txtPaySum1.Text = "0.00";
            this.txtPaySum1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPaySum1.TextChanged += new System.EventHandler(this.txtPaySum1_TextChanged);
            this.txtPaySum1.Validated += new System.EventHandler(this.txtPaySum_Validated);
            this.txtPaySum1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPaySum_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new System.Drawing.Point(33, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 13);
            this.label2.TabIndex = 98;
            this.label2.Text = "Плащана сума:";
            // 
            // data1
            // 
            this.data1.AllowUserToAddRows = false;
            this.data1.AllowUserToDeleteRows = false;
            this.data1.AllowUserToResizeColumns = false;
            this.data1.AllowUserToResizeRows = false;
            this.data1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.data1.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.data1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.data1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.data1.Location = new System.Drawing.Point(161, 1);
            this.data1.MultiSelect = false;
            this.data1.Name = "data1";
            this.data1.ReadOnly = true;
            this.data1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.data1.ShowRowErrors = false;
            this.data1.Size = new System.Drawing.Size(346, 175);
            this.data1.TabIndex = 99;
            this.data1.Visible = false;
            // 
            // formReservationPay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(510, 292);
            this.Controls.Add(this.data1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.comboClient);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.dateOt);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formReservationPay";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Плащане";
            this.Load += new System.EventHandler(this.formReservationPay_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formReservationPay_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.data1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region == Ctor ==
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private DateTimePicker dateOt;
        private ToolStripButton toolStripButton5;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButton6;
        private ToolStripSeparator toolStripSeparator4;
        private Panel panel1;
        private DataGridView data1;
        private Label label2;
        private ComboBox comboPayType;
        public TextBox txtPaySum1;
        private ComboBox comboPayType1;
        public TextBox txtPaySum2;
        private Label label9;
        private CheckBox checkBox2;
        public ComboBox comboClient;
        public CheckBox checkBox1;
        /// <summary>
        /// Set on load from a prefilled first sum; a prefill that cannot be converted leaves it 0.
        /// </summary>
        private decimal pSum = 0;
        public formReservationPay()
        {
            InitializeComponent();
        }
        #endregion

        #region == Methods ==

        /// <summary>
        /// Opens the document parameters dialog. The type, number and date it keeps in
        /// formParametri's static fields are what the pay and print actions read afterwards.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            formParametri ffp = new formParametri();
            ffp.ShowDialog();
            ffp.Dispose();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Clears formParametri's static document values so the next payment form does not reuse
        /// this one's document.
        /// </summary>
        private void formReservationPay_FormClosing(object sender, FormClosingEventArgs e)
        {
            formParametri.clearParameters();
        }

        /// <summary>
        /// The grid setup hides quantity, unit and per-type columns and leaves the name and the
        /// PAY_SUM column (salmon, two decimals) visible. The client and pay-type combos are bound
        /// after it.
        /// </summary>
        private void formReservationPay_Load(object sender, EventArgs e)
        {
            if (_IS_DATAGRID)
            {
                data1.Visible = true;
                data1.DataSource = _TBL;
                data1.Columns["NAME"].HeaderText = "Име";
                data1.Columns["MERNA"].Visible = false;
                data1.Columns["BROI"].Visible = false;
                data1.Columns["SUMA"].Visible = false;
                data1.Columns["PAY_SUM"].HeaderText = "Сума";
                data1.Columns["PAY_SUM"].DefaultCellStyle.BackColor = Color.DarkSalmon;
                data1.Columns["VAT_GROUP"].Visible = false;
                data1.Columns["OTSTAPKA"].Visible = false;
                data1.Columns["SUM_TYPE_1"].Visible = false;
                data1.Columns["SUM_TYPE_2"].Visible = false;
                data1.Columns["SUM_TYPE_3"].Visible = false;
                data1.Columns["SUM_TYPE_4"].Visible = false;
                data1.Columns["SUM_TYPE_5"].Visible = false;
                data1.Columns["SUM_TYPE_6"].Visible = false;
                data1.Columns["MERNA"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                data1.Columns["BROI"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                data1.Columns["PAY_SUM"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                data1.Columns["PAY_SUM"].DefaultCellStyle.Format = "N2";
                data1.Columns["PAY_SUM"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            }
            label1.Text = _PAY_TITLE;

            if (id_clients.Length > 0)
            {
                comboClient.ValueMember = "ID";
                comboClient.DisplayMember = "NAME";
                // Builds an OR chain over the ids, e.g. {"5","9"} gives "WHERE ID=5 OR ID=9".
                string strSQL = "SELECT * FROM H_CLIENTS WHERE ID=" + id_clients[0];
                for (int i = 1; i < id_clients.Length; i++)
                {
                    strSQL += " OR ID=" + id_clients[i];
                }
                comboClient.DataSource = Class_Hotel_Utils.fillDataTable(strSQL, Form1.mainConn);
            }
            else
            {
                checkBox1.Enabled = false;
            }

            // The client combo starts disabled and unticked whatever the caller set; only
            // checkBox1 enables it.
            comboClient.Enabled = false;
            checkBox1.Checked = false;

            comboPayType.ValueMember = "ID";
            comboPayType.DisplayMember = "NAME";
            comboPayType.DataSource = Class_Hotel_GetData.getNom_TYPE_PAYS("");
            // Setting Text selects the item whose display name matches, so the first type defaults
            // to cash and the second to bank transfer when such names exist.
            comboPayType.Text = "в брой";

            comboPayType1.ValueMember = "ID";
            comboPayType1.DisplayMember = "NAME";
            comboPayType1.DataSource = Class_Hotel_GetData.getNom_TYPE_PAYS("");
            comboPayType1.Text = "банков превод";

            if (txtPaySum1.Text != "0.00")
            {
                try
                {
                    pSum = Convert.ToDecimal(txtPaySum1.Text);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Prints a report chosen from the finance report folder, one row per _TBL line. Nothing is
        /// printed when _TBL has no rows or the user cancels the list.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            SetPaySums();

            if (_TBL.Rows.Count < 1)
                return;

            // Slot 0 collects report names for the selection list and slot 1 the matching paths;
            // ConfigPrintIndex picks the same position in both.
            ArrayList[] reportsArray = new ArrayList[2];
            reportsArray[0] = new ArrayList();
            reportsArray[1] = new ArrayList();

            int ConfigPrintIndex = 0;
            string ReportName = "";

            string reportPath = GalbeTix.BRAVOVIOSys.strPathReportFinans;
            DralaLor.GalleNiaViewr.GetNameDocumnetsReports(reportPath, reportsArray, true);

            if (BRAVOVIO_Utils.BRAVOVIOUtils.OutputList(reportsArray[0], ref ReportName, ref ConfigPrintIndex, "Документи", "Изберете документ"))
            {
                if (ReportName != "")
                {
                    reportPath = (reportsArray[1][ConfigPrintIndex]).ToString();
                    // The document names the client the payment is booked to (comboClient when chosen).
                    Class_Hotel_Get_Info.GetClientInfo get_user = new Class_Hotel_Get_Info.GetClientInfo(checkBox1.Checked ? comboClient.SelectedValue.ToString() : _ID_CLIENT);
                    Class_Hotel_Get_Info.GetFirmInfo get_firm = new Class_Hotel_Get_Info.GetFirmInfo(_ID_FIRM);
                    Class_Hotel_Get_Info.GetHotelInfo get_hotel = new Class_Hotel_Get_Info.GetHotelInfo(Form1._ID_HOTEL);

                    DataTable ds = GalbeTix.BRAVOVIOSys.CreatePrintTableFinans(false);

                    decimal SumSum = 0;
                    for (int i = 0; i < _TBL.Rows.Count; i++)
                    {
                        DataRow rowPrint = ds.NewRow();
                        rowPrint["DOC_NOMER"] = formParametri._NOMER_DOC;
                        rowPrint["DOC_TYPE"] = formParametri._TYPE_DOC;
                        rowPrint["DOC_DATA"] = formParametri._DATE_DOC.ToString(Form1.formatDate);
                        // With no document type chosen, the number, type and date are blanked,
                        // including the date, which would otherwise print formParametri's stored
                        // default.
                        if (formParametri._TYPE_DOC == "")
                        {
                            rowPrint["DOC_NOMER"] = "";
                            rowPrint["DOC_TYPE"] = "";
                            rowPrint["DOC_DATA"] = "";
                        }

                        rowPrint["T_CLIENT_NAME"] = get_user.NAME;
                        rowPrint["T_CLIENT_EGN"] = get_user.EGN;
                        rowPrint["FIRM_NAME"] = get_firm.NAME;
                        rowPrint["FIRM_EIK"] = get_firm.EIK;
                        rowPrint["HOTEL_NAME"] = get_hotel.HOTEL_NAME;
                        rowPrint["HOTEL_ADDRESS"] = get_hotel.HOTEL_ADDRESS;
                        rowPrint["HOTEL_PHONE"] = get_hotel.HOTEL_PHONE;
                        rowPrint["D_USLUGA"] = _TBL.Rows[i]["NAME"].ToString();
                        rowPrint["MIARKA"] = _TBL.Rows[i]["MERNA"].ToString();
                        rowPrint["KOL"] = _TBL.Rows[i]["BROI"].ToString();
                        try
                        {
                            // Unit price is the line sum over the quantity, e.g. PAY_SUM 90 and
                            // BROI 3 give 30; a BROI of 0 or non-integer text throws, and the cell
                            // is left empty.
                            rowPrint["ED_ZENA"] = Decimal.Parse(_TBL.Rows[i]["PAY_SUM"].ToString()) / Int32.Parse(_TBL.Rows[i]["BROI"].ToString());
                        }
                        catch
                        {
                            rowPrint["ED_ZENA"] = "";
                        }
                        rowPrint["STOINOST"] = _TBL.Rows[i]["PAY_SUM"].ToString();

                        // The same paid total, both sums together, is written on every row.
                        decimal PaySumAll = Convert.ToDecimal(txtPaySum1.Text) + Convert.ToDecimal(txtPaySum2.Text);
                        rowPrint["PAY_SUM"] = PaySumAll.ToString("F2");

                        try
                        {
                            // SumSum adds up the line sums (PAY_SUM, printed as STOINOST). Values
                            // that cannot be converted are skipped.
                            SumSum += Convert.ToDecimal(_TBL.Rows[i]["PAY_SUM"].ToString());
                        }
                        catch
                        {

                        }

                        ds.Rows.Add(rowPrint);
                    }
                    // The grand total is only known after the loop, so it is written to each row
                    // in a second pass.
                    for (int i = 0; i < ds.Rows.Count; i++)
                        ds.Rows[i]["SUM_ZENA"] = SumSum.ToString("F2");

                    DralaLor.GalleNiaViewr.GalleNiaExecute(reportPath, ds);
                }
            }
        }

        /// <summary>
        /// Books the payment. Each non-zero sum gets one insert into H_NASTANI_PAYS and one update
        /// of its pay-type column in H_KASI. All statements go to executeSQLBig together, then the
        /// form closes.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            SetPaySums();

            decimal SumPay1 = Convert.ToDecimal(txtPaySum1.Text);
            decimal SumPay2 = Convert.ToDecimal(txtPaySum2.Text);

            string strDocType = "";
            // The literal text null goes into the SQL as a NULL when no document type is set;
            // otherwise date and number become quoted literals.
            string strDocNomer = "null";
            string strDocData = "null";
            if (formParametri._TYPE_DOC != "")
            {
                strDocData = "'" + formParametri._DATE_DOC.ToString(Form1.formatDate) + "'";
                strDocNomer = "'" + (formParametri._NOMER_DOC ?? "").Replace("'", "''") + "'";
                strDocType = formParametri._TYPE_DOC;
            }

            string strOsnovanieSql = (_OSNOVANIE_PAY ?? "").Replace("'", "''");
            string strDocTypeSql = (strDocType ?? "").Replace("'", "''");

            string idClient = this._ID_CLIENT;

            if (checkBox1.Checked)
                idClient = comboClient.SelectedValue.ToString();
            // Slots 0 and 1 hold the first sum's pair and slots 2 and 3 the second's; a zero sum
            // leaves its pair unassigned and the remaining slots are never set.
            string[] SQL = new string[12];
            // Without a chosen desk the payment is booked to the hotel's default desk, the one
            // its sum is added to below.
            string idKasa = Form1._ID_KASA;
            DataTable kasa = Class_Hotel_Utils.fillDataTableWith("SELECT FIRST 1 ID FROM H_KASI WHERE ID_HOTEL=@p0 AND IS_DEFAULT=1", Form1._ID_HOTEL);
            if (idKasa == "0" && kasa.Rows.Count > 0)
                idKasa = kasa.Rows[0][0].ToString();

            if (SumPay1 != 0)
            {
                SQL[0] = "INSERT INTO H_NASTANI_PAYS (ID,ID_NASTANI,ID_HOTEL,ID_BUILDING,ID_ROOM,ID_OPERATOR,ID_KASA,DATE_PAY,OPISANIE,PAY_TYPE,SUMA,DOC_TYPE,DOC_NOMER,DOC_DATA,ID_CLIENT,ID_FIRM) ";
                SQL[0] += "VALUES (" + "NEXT VALUE FOR H_GEN_H_NASTANI_PAYS" + ","
                            + _ID + ","
                            + Form1._ID_HOTEL + ","
                            + Form1._ID_BUILDING + ","
                            + _ID_ROOM + ","
                            + Form1._ID_USER + ","
                            + idKasa + ","
                            + "'" + dateOt.Value + "',"
                            + "'" + strOsnovanieSql + "',"
                            + comboPayType.SelectedValue + ","
                            + "'" + SumPay1 + "',"
                            + "'" + strDocTypeSql + "',"
                            + strDocNomer + ","
                            + strDocData + ","
                            + idClient + ","
                            + _ID_FIRM
                            + ")";

                // The desk column is named after the pay type id, e.g. type 2 and sum 50.00 gives
                // TYPE_2=TYPE_2+50.00. With no current desk it goes to the hotel's default desk,
                // matching the idKasa fallback above.
                if (Form1._ID_KASA == "0")
                {
                    SQL[1] = "UPDATE H_KASI SET TYPE_" + comboPayType.SelectedValue + "=TYPE_" + comboPayType.SelectedValue + "+" + SumPay1 + " WHERE ID_HOTEL=" + Form1._ID_HOTEL + " AND IS_DEFAULT=1";
                }
                else
                {
                    SQL[1] = "UPDATE H_KASI SET TYPE_" + comboPayType.SelectedValue + "=TYPE_" + comboPayType.SelectedValue + "+" + SumPay1 + " WHERE ID=" + Form1._ID_KASA;
                }

            }

            // Same pair as above for the second sum, with comboPayType1's type; SetPaySums makes
            // this sum 0 when checkBox2 is unticked, so no rows are written then.
            if (SumPay2 != 0)
            {
                SQL[2] = "INSERT INTO H_NASTANI_PAYS (ID,ID_NASTANI,ID_HOTEL,ID_BUILDING,ID_ROOM,ID_OPERATOR,ID_KASA,DATE_PAY,OPISANIE,PAY_TYPE,SUMA,DOC_TYPE,DOC_NOMER,DOC_DATA,ID_CLIENT,ID_FIRM) ";
                SQL[2] += "VALUES (" + "NEXT VALUE FOR H_GEN_H_NASTANI_PAYS" + ","
                            + _ID + ","
                            + Form1._ID_HOTEL + ","
                            + Form1._ID_BUILDING + ","
                            + _ID_ROOM + ","
                            + Form1._ID_USER + ","
                            + idKasa + ","
                            + "'" + dateOt.Value + "',"
                            + "'" + strOsnovanieSql + "',"
                            + comboPayType1.SelectedValue + ","
                            + "'" + SumPay2 + "',"
                            + "'" + strDocTypeSql + "',"
                            + strDocNomer + ","
                            + strDocData + ","
                            + idClient + ","
                            + _ID_FIRM
                            + ")";

                if (Form1._ID_KASA == "0")
                {
                    SQL[3] = "UPDATE H_KASI SET TYPE_" + comboPayType1.SelectedValue + "=TYPE_" + comboPayType1.SelectedValue + "+" + SumPay2 + " WHERE ID_HOTEL=" + Form1._ID_HOTEL + " AND IS_DEFAULT=1";
                }
                else
                {
                    SQL[3] = "UPDATE H_KASI SET TYPE_" + comboPayType1.SelectedValue + "=TYPE_" + comboPayType1.SelectedValue + "+" + SumPay2 + " WHERE ID=" + Form1._ID_KASA;
                }

            }

            Class_Hotel_Utils.executeSQLBig(SQL, "Грешка при плащането!");
            this.Close();
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            e = Class_Hotel_Utils.isDOUBLE(sender, e);
        }

        /// <summary>
        /// Opens the invoice form with this program's connection, data delegates and report paths,
        /// prefilled with one numbered invoice line per _TBL row.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            SetPaySums();

            TorsaVel.formFacturi ffd = new TorsaVel.formFacturi();

            ffd._strIzdatelName = Form1._USER_FULL_NAME;
            ffd._delegat_GetPartnerRow = Class_Hotel_GetData.GetPartnerRow;
            ffd._delegtaSetFirmaFacturaOrProformaNomer = Class_Hotel_Insert.SetFirmaFacturaOrProformaNomer;
            ffd._delegateSaveFacturi = Class_Hotel_Insert.SaveFacturi;
            ffd._OBECT_ID = Form1._ID_HOTEL;
            ffd._fbConnection = Form1.mainConn;
            ffd._strUserName = Form1._USER_NAME;
            ffd._strReportFile = Application.StartupPath + @"\GalleNia\Factura\Faktura.bravovioR";
            ffd._strReportPath = Application.StartupPath + @"\GalleNia\Factura\";
            ffd._delegatGetTable = new TorsaVel.formFacturi.GetTable(Class_Hotel_Utils.fillDataTable);
            ffd._delegateDeleteOrAnuliraneFacturi = new TorsaVel.formFacturi.DeleteOrAnuliraneFacturi(Class_Hotel_Insert.DeleteOrAnuliraneFacturi);
            ffd.cmbTypPay.DataSource = Class_Hotel_Utils.fillDataTable("SELECT ID,NAME FROM H_TYPE_PAYS");
            ffd.cmbTypPay.ValueMember = "Id";
            ffd.cmbTypPay.DisplayMember = "Name";
            ffd.cmbTypPay.Text = "в брой";

            DataTable ds = GalbeTix.BRAVOVIOSys.CreatePrintTableFACTURA(false);

            // N counts from 1. When PAY_SUM over BROI cannot be computed, the price becomes 0; an
            // empty VAT_GROUP takes the hotel's room VAT group.
            for (int i = 0; i < _TBL.Rows.Count; i++)
            {
                DataRow rowPrint = ds.NewRow();
                rowPrint["N"] = i + 1;
                rowPrint["Articul"] = _TBL.Rows[i]["NAME"].ToString();
                rowPrint["MerEd"] = _TBL.Rows[i]["MERNA"].ToString();
                try
                {
                    rowPrint["Kol"] = _TBL.Rows[i]["BROI"].ToString();
                }
                catch
                {
                    rowPrint["Kol"] = 1;
                }
                try
                {
                    rowPrint["PriceDDS"] = Decimal.Parse(_TBL.Rows[i]["PAY_SUM"].ToString()) / Int32.Parse(_TBL.Rows[i]["BROI"].ToString());
                }
                catch
                {
                    rowPrint["PriceDDS"] = 0;
                }
                rowPrint["VatGroup"] = _TBL.Rows[i]["VAT_GROUP"].ToString();
                if (_TBL.Rows[i]["VAT_GROUP"].ToString() == "")
                    rowPrint["VatGroup"] = Class_Hotel_GetData.getVAT_ROOM(Form1._ID_HOTEL);
                ds.Rows.Add(rowPrint);
            }

            ffd.DataFactura = ds;
            // Firms with IS_HOTEL_FIRM 0 or 1 are offered as issuers and those with 2 as
            // receivers; the defaults come from the room's firm and _ID_FIRM.
            ffd.DataFirmi = Class_Hotel_Utils.fillDataTable("SELECT ID,NAME FROM H_FIRMS WHERE IS_HOTEL_FIRM=0 OR IS_HOTEL_FIRM=1");

            ffd.DataFirmaPoluchatel = Class_Hotel_Utils.fillDataTable("SELECT ID,NAME FROM H_FIRMS WHERE IS_HOTEL_FIRM=2");
            ffd._strSpName = "HP_FACTURI";
            ffd._strTableSdr = "H_Facturi_Sdr";
            ffd._strFirmaIzdatel = Class_Hotel_GetData.getRoomFirmNAME(_ID_ROOM);
            ffd._strFirmaPoluchatel = Class_Hotel_GetData.get_Firm_Name(_ID_FIRM);

            ffd.isShowEditBlank = false;

            ffd.ShowDialog();
            ffd.Dispose();
        }

        /// <summary>
        /// While ticked, pay, print and invoice use comboClient's selected client instead of
        /// _ID_CLIENT.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
                comboClient.Enabled = true;
            else
                comboClient.Enabled = false;
        }

        /// <summary>
        /// Sends the sale to the fiscal print form. Each sum is added to one of six totals by its
        /// pay type id, 1 to 6, e.g. first sum 100 as type 1 and second 40 as type 2 give cash
        /// 100.00 and bankTransfer 40.00. An id outside 1 to 6 adds to no total.
        /// </summary>
        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            SetPaySums();
            decimal cash = 0;
            decimal bankTransfer = 0;
            decimal cheque = 0;
            decimal credit = 0;
            decimal debitCard = 0;
            decimal barter = 0;

            if (comboPayType.SelectedValue.ToString() == "1")
                cash = Convert.ToDecimal(txtPaySum1.Text);
            if (comboPayType.SelectedValue.ToString() == "2")
                bankTransfer = Convert.ToDecimal(txtPaySum1.Text);
            if (comboPayType.SelectedValue.ToString() == "3")
                cheque = Convert.ToDecimal(txtPaySum1.Text);
            if (comboPayType.SelectedValue.ToString() == "4")
                credit = Convert.ToDecimal(txtPaySum1.Text);
            if (comboPayType.SelectedValue.ToString() == "5")
                debitCard = Convert.ToDecimal(txtPaySum1.Text);
            if (comboPayType.SelectedValue.ToString() == "6")
                barter = Convert.ToDecimal(txtPaySum1.Text);

            // The second payment type is checked after the first; when both combos select the same
            // type, the two sums are added.
            if (comboPayType1.SelectedValue.ToString() == "1")
                cash += Convert.ToDecimal(txtPaySum2.Text);
            if (comboPayType1.SelectedValue.ToString() == "2")
                bankTransfer += Convert.ToDecimal(txtPaySum2.Text);
            if (comboPayType1.SelectedValue.ToString() == "3")
                cheque += Convert.ToDecimal(txtPaySum2.Text);
            if (comboPayType1.SelectedValue.ToString() == "4")
                credit += Convert.ToDecimal(txtPaySum2.Text);
            if (comboPayType1.SelectedValue.ToString() == "5")
                debitCard += Convert.ToDecimal(txtPaySum2.Text);
            if (comboPayType1.SelectedValue.ToString() == "6")
                barter += Convert.ToDecimal(txtPaySum2.Text);

            FormPrint ffb = new FormPrint();
            DataTable tbl = FormPrint._CreateTable();

            // Without a grid, one receipt line is built from the title label, with quantity 1 and
            // both sums together as its price and sum.
            if (!_IS_DATAGRID)
            {
                string sumAll = (Convert.ToDecimal(txtPaySum1.Text) + Convert.ToDecimal(txtPaySum2.Text)).ToString("F2");
                tbl.Rows.Add("", label1.Text, "1", sumAll, Class_Hotel_GetData.getVAT_ROOM(Form1._ID_HOTEL), "0",
                    sumAll, cash.ToString("F2"), bankTransfer.ToString("F2"), cheque.ToString("F2"), credit.ToString("F2"), debitCard.ToString("F2"), barter.ToString("F2"));
            }
            else
            {
                // Each grid row becomes a line with its own name, quantity, sum, VAT group,
                // discount and line sum, while every line carries the same per-type totals.
                for (int i = 0; i < data1.Rows.Count; i++)
                {
                    tbl.Rows.Add("",
                        data1["NAME", i].Value.ToString(),
                        data1["BROI", i].Value.ToString(),
                        data1["SUMA", i].Value.ToString(),
                        data1["VAT_GROUP", i].Value.ToString(),
                        data1["OTSTAPKA", i].Value.ToString(),
                        data1["PAY_SUM", i].Value.ToString(),
                        cash.ToString("F2"),
                        bankTransfer.ToString("F2"),
                        cheque.ToString("F2"),
                        credit.ToString("F2"),
                        debitCard.ToString("F2"),
                        barter.ToString("F2")
                        );
                }
            }
            // The table is handed over with the fiscal file name; the print form does the output.
            ffb._TBL_PRINT = tbl;
            ffb._FILE_NAME = Form1._FILE_FISKAL_PECHAT;
            ffb.ShowDialog();
            ffb.Dispose();
        }

        private void textBox7_KeyPress(object sender, KeyPressEventArgs e)
        {
            e = Class_Hotel_Utils.isDOUBLE(sender, e);
        }

        #endregion

        #region == Methods ==

        /// <summary>
        /// Empty or unparseable text in either field becomes 0.00, and valid input is reformatted
        /// to two decimals, e.g. "12.5" becomes "12.50". The second sum is 0.00 while its box is
        /// unchecked. Every action button calls this before reading the sums. The first sum's
        /// reformat does not split the total again, so a second sum that is unticked or typed stays.
        /// </summary>
        private void SetPaySums()
        {
            // The handler is reattached at the end; both conversions catch their errors, so that
            // line is always reached.
            txtPaySum1.TextChanged -= txtPaySum1_TextChanged;
            if (txtPaySum1.Text == "")
                txtPaySum1.Text = "0.00";
            if (txtPaySum2.Text == "" || !checkBox2.Checked)
                txtPaySum2.Text = "0.00";
            try
            {
                decimal pay1 = Convert.ToDecimal(txtPaySum1.Text);
                txtPaySum1.Text = pay1.ToString("F2");
            }
            catch
            {
                txtPaySum1.Text = "0.00";
            }
            try
            {
                decimal pay2 = Convert.ToDecimal(txtPaySum2.Text);
                txtPaySum2.Text = pay2.ToString("F2");
            }
            catch
            {
                txtPaySum2.Text = "0.00";
            }
            txtPaySum1.TextChanged += txtPaySum1_TextChanged;
        }
        #endregion

        #region == Event ==
        /// <summary>
        /// Shared by both sum boxes; isDOUBLE decides which keys are accepted.
        /// </summary>
        private void txtPaySum_KeyPress(object sender, KeyPressEventArgs e)
        {
            e = Class_Hotel_Utils.isDOUBLE(sender, e);
        }

        /// <summary>
        /// The second payment's label, sum and type are editable only while this box is checked.
        /// The sum stays in the field when it is unchecked, and SetPaySums then counts it as 0.00.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox2.Checked)
            {
                label9.Enabled = true;
                txtPaySum2.Enabled = true;
                comboPayType1.Enabled = true;
            }
            else
            {
                label9.Enabled = false;
                txtPaySum2.Enabled = false;
                comboPayType1.Enabled = false;
            }
        }

        /// <summary>
        /// Shared by both sum boxes: a box left empty shows 0.00 once focus leaves it.
        /// </summary>
        private void txtPaySum_Validated(object sender, EventArgs e)
        {
            if ((sender as TextBox).Text == "")
                (sender as TextBox).Text = "0.00";
        }

        /// <summary>
        /// Splits _SUM_START between the two sums as the first one is typed. E.g. with 150 and a
        /// first sum of 100, checkBox2 is ticked and the second becomes 50.00. At exactly 150 the
        /// second is 0.00 and the box is unticked again. Text that cannot be parsed counts as 0,
        /// giving the whole 150 to the second sum. Above 150 nothing changes and the previous
        /// second sum stays.
        /// </summary>
        private void txtPaySum1_TextChanged(object sender, EventArgs e)
        {
            if (_SUM_START != 0)
            {
                decimal tmp = 0;
                try
                {
                    tmp = decimal.Parse(txtPaySum1.Text);
                }
                catch
                {
                    tmp = 0;
                }

                if (tmp <= _SUM_START)
                {
                    checkBox2.Checked = true;
                    decimal tmp2 = _SUM_START - tmp;
                    // "N2" gives two decimals and may add group separators for large sums,
                    // following the current culture.
                    txtPaySum2.Text = tmp2.ToString("N2");
                }
                if (tmp == _SUM_START)
                {
                    checkBox2.Checked = false;
                }
            }
        }
        #endregion
    }
}
