/*
 * Lists the guests who stayed overnight in the current hotel between two dates, taken from both
 * the current and the old stay tables, and prints the list. The constructor's flag picks the
 * foreigners-only filter and the form's name and title. For that reason it is set before
 * InitializeComponent runs. The list loads when the form opens and again on Покажи, and printing
 * uses the grid's table as shown.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BelnoVio
{
    /// <summary>
    /// Адресни регистрации на чужденци: the foreign guests (IS_NO_BG "1") who stayed overnight in
    /// the current hotel in a period, current and past stays, with their documents; printed as a
    /// list. formRegisterSpisak shows every guest the same way.
    /// </summary>
    public class formRegister : Form
    {
        private readonly bool _foreigners;
        private ToolStrip toolStrip1;
        private DateTimePicker dateOt;
        private DateTimePicker dateDo;
        private DataGridView grid;

        public formRegister() : this(true)
        {
        }

        protected formRegister(bool foreigners)
        {
            _foreigners = foreigners;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.dateOt = new DateTimePicker();
            this.dateDo = new DateTimePicker();
            this.grid = formHotelFinans.NewGrid(new Point(160, 45), new Size(630, 445));
            Panel top = new Panel();
            this.SuspendLayout();
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = DockStyle.Left;
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Size = new Size(150, 500);
            this.toolStrip1.Items.Add(formZeniRooms.NewButton("Покажи", res_images.Document_32, delegate { showData(); }));
            this.toolStrip1.Items.Add(formZeniRooms.NewButton("Печат", res_images.printer_paper_32x32, this.btnPrint_Click));
            this.toolStrip1.Items.Add(new ToolStripSeparator());
            this.toolStrip1.Items.Add(formZeniRooms.NewButton("Изход", res_images.exit, delegate { this.Close(); }));
            Label l1 = new Label();
            l1.AutoSize = true;
            l1.Location = new Point(160, 15);
            l1.Text = "От дата:";
            Label l2 = new Label();
            l2.AutoSize = true;
            l2.Location = new Point(340, 15);
            l2.Text = "До дата:";
            this.dateOt.Format = DateTimePickerFormat.Custom;
            this.dateOt.CustomFormat = Form1.formatDate;
            this.dateOt.Location = new Point(215, 12);
            this.dateOt.Size = new Size(110, 20);
            this.dateOt.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
            this.dateDo.Format = DateTimePickerFormat.Custom;
            this.dateDo.CustomFormat = Form1.formatDate;
            this.dateDo.Location = new Point(395, 12);
            this.dateDo.Size = new Size(110, 20);
            this.Controls.AddRange(new Control[] { l1, this.dateOt, l2, this.dateDo, this.grid, this.toolStrip1 });
            this.BackColor = Color.White;
            this.ClientSize = new Size(800, 500);
            this.Name = _foreigners ? "formRegister" : "formRegisterSpisak";
            this.ShowIcon = false;
            this.Text = _foreigners ? "Адресни регистрации на чужденци" : "Справка - пренощували гости";
            this.Load += delegate { showData(); };
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The guests whose overnight stay (not by the hour) in the current hotel overlaps the days
        /// ot..to, from the current and the past stays.
        /// </summary>
        internal DataTable Guests(DateTime ot, DateTime to)
        {
            int hotel;
            // If the hotel id does not parse, hotel stays 0.
            int.TryParse(Form1._ID_HOTEL, out hotel);
            // A stay falls in the period when it starts before the day after the end date and ends
            // on or after the start date. For the period 1 to 31 March, that takes in a stay from
            // 28 February to 1 March and one from 31 March to 2 April. Reservations and hourly
            // stays are left out, and a null IS_CHAS counts as 0.
            string part = "SELECT C.NAME,C.EGN,C.GRAJDANSTVO,C.BORN,C.LK_NO,C.LK_IZDADENA_OT,C.LK_IZDADENA_NA,R.NOMER,S.OT_DATA,S.DO_DATA,S.DAYS FROM {0} S JOIN {1} N ON N.ID=S.ID_NASTANI JOIN H_CLIENTS C ON C.ID=S.ID_CLIENT JOIN H_ROOM R ON R.ID=S.ID_ROOM "
                + "WHERE S.ID_HOTEL=@p0 AND N.IS_RESERVATION=0 AND COALESCE(N.IS_CHAS,0)=0 AND S.OT_DATA<@p1 AND S.DO_DATA>=@p2" + (_foreigners ? " AND C.IS_NO_BG='1'" : "");
            // ORDER BY 9,1 sorts by S.OT_DATA and then by C.NAME, since both halves share one
            // column list.
            string sql = string.Format(part, "H_NASTANI_ROOMS", "H_NASTANI") + " UNION ALL " + string.Format(part, "H_NASTANI_OLD_ROOMS", "H_NASTANI_OLD") + " ORDER BY 9,1";
            // .Date drops the time of day that the pickers' values carry.
            return Class_Hotel_Utils.fillDataTableWith(sql, hotel, to.Date.AddDays(1), ot.Date);
        }

        private void showData()
        {
            formHotelFinans.ShowTable(grid, Guests(dateOt.Value, dateDo.Value),
                "Име", "ЕГН/ЛНЧ", "Гражданство", "Роден", "Документ №", "Издаден от", "Издаден на", "Стая", "От дата", "До дата", "Нощувки");
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            DataTable t = grid.DataSource as DataTable;
            // Nothing is printed before data is shown or when the list is empty.
            if (t == null || t.Rows.Count == 0) return;
            BRAVOVIO_PrintData.BRAVOVIOPrintData p = new BRAVOVIO_PrintData.BRAVOVIOPrintData();
            p.SetPrinter(true);
            p.SetAutoSize = true;
            p.SetMargins(80, 40);
            p.Data = t.DefaultView;
            foreach (DataGridViewColumn c in grid.Columns)
                p.AddColumns(c.DataPropertyName, c.HeaderText, c.Width);
            p.Title = this.Text + " " + dateOt.Value.ToString(Form1.formatDate) + " - " + dateDo.Value.ToString(Form1.formatDate);
            p.Print();
        }
    }
}
