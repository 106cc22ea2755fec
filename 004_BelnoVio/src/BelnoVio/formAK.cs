/*
 * Lists the guests of the current hotel's stays that are not reservations, and the address cards.
 * It adds a card for the selected guest and prints one through a chosen report template. Opening
 * the form runs sp_AK_Clients and then showData, and showData rebuilds both grids again after each
 * add. Adding and printing both read the hidden ID_CLIENT of the current guest row; printing fills
 * a one-row table through CreatePrintTable. That table's layout, and the folder its templates are
 * listed from, depend on whether the guest is a foreigner.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GalbeTix;

namespace BelnoVio
{
    /// <summary>
    /// Адресни карти of the current hotel: the guests of its stays, from whom a card is added to
    /// H_AK_CLIENTS and printed (AK_Bul for a Bulgarian, AK_Other for a foreigner), and the cards
    /// as H_SP_AK_CLIENTS lists them.
    /// </summary>
    public class formAK : Form
    {
        private ToolStrip toolStrip1;
        private DataGridView gridGuests;
        private DataGridView gridAK;

        public formAK()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.gridGuests = formHotelFinans.NewGrid(Point.Empty, Size.Empty);
            this.gridAK = formHotelFinans.NewGrid(Point.Empty, Size.Empty);
            this.SuspendLayout();
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = DockStyle.Left;
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Size = new Size(150, 500);
            this.toolStrip1.Items.Add(formZeniRooms.NewButton("Добави карта", res_images.Database_Add_24, this.btnAdd_Click));
            this.toolStrip1.Items.Add(formZeniRooms.NewButton("Печат", res_images.printer_paper_32x32, this.btnPrint_Click));
            this.toolStrip1.Items.Add(new ToolStripSeparator());
            this.toolStrip1.Items.Add(formZeniRooms.NewButton("Изход", res_images.exit, delegate { this.Close(); }));
            this.Controls.Add(TwoLists("Настанени гости", this.gridGuests, "Адресни карти", this.gridAK));
            this.Controls.Add(this.toolStrip1);
            this.BackColor = Color.White;
            this.ClientSize = new Size(800, 500);
            this.Name = "formAK";
            this.ShowIcon = false;
            this.Text = "Адресни карти";
            this.Load += new EventHandler(this.formAK_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Stacks the arguments in the order given. A string becomes a bold, auto-sized label row,
        /// and a control gets a 50% row, so the two grids share the height left after the titles
        /// evenly.
        /// </summary>
        private static Control TwoLists(string title1, DataGridView grid1, string title2, DataGridView grid2)
        {
            TableLayoutPanel p = new TableLayoutPanel();
            p.Dock = DockStyle.Fill;
            p.ColumnCount = 1;
            foreach (object o in new object[] { title1, grid1, title2, grid2 })
            {
                Control c = o as Control;
                if (c == null)
                {
                    c = new Label();
                    c.AutoSize = true;
                    c.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
                    c.Text = (string)o;
                    p.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                }
                else
                    p.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
                c.Dock = DockStyle.Fill;
                p.Controls.Add(c);
            }
            return p;
        }

        /// <summary>
        /// TryParse leaves 0 when Form1._ID_HOTEL is not a number, so every query then asks for
        /// hotel 0.
        /// </summary>
        private int HotelId()
        {
            int id;
            int.TryParse(Form1._ID_HOTEL, out id);
            return id;
        }

        private void formAK_Load(object sender, EventArgs e)
        {
            // Runs once per opening, before the grids are first filled.
            Class_Hotel_Stored_Pro.sp_AK_Clients();
            showData();
        }

        private void showData()
        {
            // Stays are joined to their H_NASTANI header so rows with IS_RESERVATION set are left
            // out; rows are ordered by room number, then name.
            formHotelFinans.ShowTable(gridGuests, Class_Hotel_Utils.fillDataTableWith(
                "SELECT S.ID_CLIENT,R.NOMER,C.NAME,C.EGN,C.GRAJDANSTVO,S.OT_DATA,S.DO_DATA FROM H_NASTANI_ROOMS S JOIN H_NASTANI N ON N.ID=S.ID_NASTANI JOIN H_CLIENTS C ON C.ID=S.ID_CLIENT JOIN H_ROOM R ON R.ID=S.ID_ROOM WHERE S.ID_HOTEL=@p0 AND N.IS_RESERVATION=0 ORDER BY R.NOMER,C.NAME", HotelId()),
                "", "Стая", "Име", "ЕГН", "Гражданство", "От дата", "До дата");
            // ID_CLIENT stays in the table but is hidden; the add and print buttons read it from
            // the current row.
            gridGuests.Columns["ID_CLIENT"].Visible = false;
            formHotelFinans.ShowTable(gridAK, Class_Hotel_Utils.fillDataTableWith("SELECT * FROM H_SP_AK_CLIENTS(@p0)", HotelId()),
                "Име", "ЕГН", "Чужденец", "Гражданство", "Роден", "Пол", "Държава", "Град", "Адрес", "Документ №", "Издаден от", "Издаден на");
        }

        /// <summary>
        /// Warns when no row is current but still returns that null, so each caller has to stop on
        /// null itself.
        /// </summary>
        private DataGridViewRow Guest()
        {
            if (gridGuests.CurrentRow == null)
                MessageBox.Show("Изберете гост!", "Адресни карти");
            return gridGuests.CurrentRow;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            DataGridViewRow g = Guest();
            if (g == null) return;
            object client = g.Cells["ID_CLIENT"].Value;
            // Inserts only when the hotel has no card for this client yet, so pressing the button
            // twice leaves one card.
            if (Class_Hotel_Utils.fillDataTableWith("SELECT ID_CLIENT FROM H_AK_CLIENTS WHERE ID_HOTEL=@p0 AND ID_CLIENT=@p1", HotelId(), client).Rows.Count == 0)
                Class_Hotel_Utils.executeSQLWith("INSERT INTO H_AK_CLIENTS (ID_HOTEL,ID_CLIENT) VALUES (@p0,@p1)", "Грешка при записа на адресната карта!", HotelId(), client);
            // Refreshes even when nothing was inserted or the insert failed.
            showData();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            DataGridViewRow g = Guest();
            if (g == null) return;
            string reportPath;
            DataTable ds = CreatePrintTable(g.Cells["ID_CLIENT"].Value.ToString(), g.Cells["NOMER"].Value.ToString(), out reportPath);
            // Two parallel lists filled from reportPath: list 0 holds the names shown for
            // choosing, and list 1 holds what GalleNiaExecute runs at the same index.
            ArrayList[] reportsArray = { new ArrayList(), new ArrayList() };
            int index = 0;
            string reportName = "";
            DralaLor.GalleNiaViewr.GetNameDocumnetsReports(reportPath, reportsArray, true);
            // Prints only when OutputList returns true and a non-empty name was chosen; index then
            // points into both lists.
            if (BRAVOVIO_Utils.BRAVOVIOUtils.OutputList(reportsArray[0], ref reportName, ref index, "Документи", "Изберете документ") && reportName != "")
                DralaLor.GalleNiaViewr.GalleNiaExecute(reportsArray[1][index].ToString(), ds);
        }

        /// <summary>
        /// The address card of a guest in a room: the AK_Other table and its template folder for a
        /// foreigner (IS_NO_BG "1"), else the AK_Bul ones.
        /// </summary>
        internal static DataTable CreatePrintTable(string idClient, string room, out string reportPath)
        {
            Class_Hotel_Get_Info.GetClientInfo c = new Class_Hotel_Get_Info.GetClientInfo(idClient);
            Class_Hotel_Get_Info.GetHotelInfo h = new Class_Hotel_Get_Info.GetHotelInfo(Form1._ID_HOTEL);
            // Only the exact string "1" counts as foreign; any other value gets the Bulgarian
            // table and templates.
            bool foreign = c.IS_NO_BG == "1";
            DataTable ds = foreign ? BRAVOVIOSys.CreatePrintTableAK_Other(false) : BRAVOVIOSys.CreatePrintTableAK_Bul(false);
            reportPath = foreign ? BRAVOVIOSys.strPathReportAK_Other : BRAVOVIOSys.strPathReportAK_Bul;
            DataRow r = ds.NewRow();
            r["NAME"] = c.NAME;
            // Date turns an unset date into an empty cell instead of a printed minimum date.
            r["BORN_DATE"] = Date(c.BORN);
            r["EGN"] = c.EGN;
            r["BORN_GRAD"] = c.GRAD;
            r["BORN_OBLAST"] = c.OBLAST;
            r["LK_NO"] = c.LK_NO;
            r["LK_IZDADENA_NA"] = Date(c.LK_IZDADENA_NA);
            // The address city is filled from the same GRAD value as the birth city.
            r["ADDRESS_GRAD"] = c.GRAD;
            r["ADDRESS_STREET"] = c.ADDRESS;
            r["HOTEL_NAME"] = h.HOTEL_NAME;
            r["HOTEL_STREET"] = h.HOTEL_ADDRESS;
            r["ROOM"] = room;
            r["DATA_NOW"] = DateTime.Now.ToString(Form1.formatDate);
            // Nationality, country and sex are filled only on the foreigners' table.
            if (foreign)
            {
                r["NATIONALITY"] = c.GRAJDANSTVO;
                r["BORN_DARJAVA"] = c.DARJAVA;
                r["POL"] = c.POL;
                string pol = c.POL.ToLower();
                // Lower-cased first letter picks the English word, e.g. "Мъж" becomes "мъж" and
                // gives "male"; anything starting with neither letter is copied unchanged.
                r["POL_EN"] = pol.StartsWith("м") ? "male" : pol.StartsWith("ж") ? "female" : c.POL;
            }
            ds.Rows.Add(r);
            return ds;
        }

        /// <summary>
        /// DateTime.MinValue stands for "no date" and gives ""; any other date is formatted with
        /// Form1.formatDate.
        /// </summary>
        private static string Date(DateTime d)
        {
            return d == DateTime.MinValue ? "" : d.ToString(Form1.formatDate);
        }
    }
}
