/*
 * Shows in a read-only grid the payments recorded for one stay, looked up by the id in
 * _ID_NASTANI. The grid is filled on Load, so callers must set that field before showing the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelnoVio
{
    public class formReservationPaySums : Form
    {
        private DataGridView gridPay;

        private IContainer components = null;

        /// <summary>
        /// Read only when the form loads. Text that isn't a valid long ends up as id 0.
        /// </summary>
        public string _ID_NASTANI = "0";

        public formReservationPaySums()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            this.gridPay = new DataGridView();
            ((ISupportInitialize)this.gridPay).BeginInit();
            this.SuspendLayout();
            // 
            // gridPay
            // 
            this.gridPay.AllowUserToAddRows = false;
            this.gridPay.AllowUserToDeleteRows = false;
            this.gridPay.AllowUserToResizeColumns = false;
            this.gridPay.AllowUserToResizeRows = false;
            this.gridPay.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridPay.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.gridPay.BackgroundColor = Color.White;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.gridPay.ColumnHeadersDefaultCellStyle = headerStyle;
            this.gridPay.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridPay.Location = new Point(2, 1);
            this.gridPay.MultiSelect = false;
            this.gridPay.Name = "gridPay";
            this.gridPay.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridPay.Size = new Size(548, 349);
            this.gridPay.TabIndex = 51;
            // 
            // formReservationPaySums
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(551, 352);
            this.Controls.Add(this.gridPay);
            this.ForeColor = Color.Black;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formReservationPaySums";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Предплатени суми за резервацията";
            this.Load += new EventHandler(this.formReservationPaySums_Load);
            ((ISupportInitialize)this.gridPay).EndInit();
            this.ResumeLayout(false);
        }

        private void showPay()
        {
            long idNastani;
            // On a parse failure idNastani stays 0, so "abc" queries ID_NASTANI=0 and the grid is
            // empty.
            long.TryParse(this._ID_NASTANI, out idNastani);
            this.gridPay.DataSource = Class_Hotel_Utils.fillDataTable(
                        "SELECT H_NASTANI_PAYS.PAY_TYPE AS PAY_TYPE,H_NASTANI_PAYS.ID AS ID,H_NASTANI_PAYS.DATE_PAY AS DATE_PAY, H_NASTANI_PAYS.OPISANIE AS OPISANIE,H_TYPE_PAYS.NAME AS PAY_NAME,H_NASTANI_PAYS.SUMA AS SUMA " +
                        "FROM H_NASTANI_PAYS,H_TYPE_PAYS WHERE H_NASTANI_PAYS.PAY_TYPE=H_TYPE_PAYS.ID AND H_NASTANI_PAYS.ID_NASTANI=" + idNastani);
            // These name lookups depend on the aliases in the SELECT above. ID and PAY_TYPE stay
            // in the data but are hidden.
            this.gridPay.Columns["ID"].Visible = false;
            this.gridPay.Columns["PAY_TYPE"].Visible = false;
            this.gridPay.Columns["DATE_PAY"].HeaderText = "Дата";
            this.gridPay.Columns["OPISANIE"].HeaderText = "Описание";
            this.gridPay.Columns["PAY_NAME"].HeaderText = "По начин";
            this.gridPay.Columns["SUMA"].HeaderText = "Сума";
            // N2 shows two decimals, so 1234.5 displays as 1,234.50, with separators from the
            // current culture.
            this.gridPay.Columns["SUMA"].DefaultCellStyle.Format = "N2";
            this.gridPay.Columns["SUMA"].DefaultCellStyle.BackColor = System.Drawing.Color.DarkSalmon;
        }

        private void formReservationPaySums_Load(object sender, EventArgs e)
        {
            showPay();
        }
    }
}
