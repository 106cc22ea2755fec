/*
 * Shows the current hotel's reservations with the sum paid on each, and acts on the selected one.
 * The grid loads when the form opens. Every action first takes the selected row through Current,
 * which stops the action when nothing is selected. Deposit, check-in and cancel reload the grid
 * afterwards so the list and the paid sums stay current. PrintReservation is static so that
 * formReservation can print the reservation it has just saved.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BelnoVio
{
    /// <summary>
    /// The chosen hotel's reservations (get_TABLE_Reservation) with their paid sums: deposit,
    /// paid sums, cancel (the row moves to H_RESERVATION_NULL with the time of cancelling), turn
    /// into a stay (check-in of the reservation's row) and print.
    /// </summary>
    public class formReservationTek : Form
    {
        private DataGridView grid;

        public formReservationTek()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, MultiSelect = false, RowHeadersVisible = false };
            grid.BackgroundColor = Color.White;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.Controls.Add(grid);
            ToolStrip ts = formNastaniavane.Tools(this);
            formNastaniavane.Tool(ts, "Депозит", res_images.Money_32x32, btnPay_Click);
            formNastaniavane.Tool(ts, "Платени суми", res_images.Document_32, btnPaySums_Click);
            formNastaniavane.Tool(ts, "Настаняване", res_images.advanced_32, btnNastani_Click);
            formNastaniavane.Tool(ts, "Анулиране", res_images.exit, btnNull_Click);
            formNastaniavane.Tool(ts, "Печат", res_images.printer_paper_32x32, btnPrint_Click);
            formNastaniavane.Tool(ts, "Изход", res_images.exit, delegate { Close(); });
            this.BackColor = Color.White;
            this.ClientSize = new Size(900, 500);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "formReservationTek";
            this.Text = "Налични резервации";
            this.Load += delegate { ShowReservations(); };
            this.ResumeLayout(false);
        }

        private void ShowReservations()
        {
            // Only this hotel's reservations are loaded, sorted by start date and then by number.
            DataTable dt = Class_Hotel_GetData.get_TABLE_Reservation("AND H_NASTANI.ID_HOTEL=@p0 ORDER BY H_NASTANI.OT_DATA,H_NASTANI.NOMER_RESERVATION", int.Parse(Form1._ID_HOTEL));
            // PAID is placed right after SUMA_ALL so the paid sum sits next to the total.
            dt.Columns.Add("PAID", typeof(decimal)).SetOrdinal(dt.Columns["SUMA_ALL"].Ordinal + 1);
            // The sum column has no alias, so it is read by position below.
            DataTable paid = Class_Hotel_Utils.fillDataTableWith("SELECT P.ID_NASTANI,SUM(P.SUMA) FROM H_NASTANI_PAYS P JOIN H_NASTANI N ON N.ID=P.ID_NASTANI "
                + "WHERE N.IS_RESERVATION=1 AND N.ID_HOTEL=@p0 GROUP BY P.ID_NASTANI", Form1._ID_HOTEL);
            foreach (DataRow r in dt.Rows)
            {
                DataRow[] p = paid.Select("ID_NASTANI=" + r["ID"]);
                // A reservation with no payments has no row in paid and gets 0.
                r["PAID"] = p.Length > 0 ? Convert.ToDecimal(p[0][1]) : 0;
            }
            grid.DataSource = dt;
            foreach (string c in new string[] { "ID", "ID_ROOM", "ID_FIRM", "ID_CLIENT", "ID_HOTEL", "ID_BUILDING" })
                grid.Columns[c].Visible = false;
            // Pairs of column name and header: heads[0], NOMER_RESERVATION, gets heads[1], and the
            // loop goes on in steps of two.
            string[] heads = { "NOMER_RESERVATION", "Номер", "NAME_RESERVATION", "Име", "NOMER", "Стая", "TYPE_RESERVATION", "Тип", "OT_DATA", "От дата", "DAYS", "Нощувки",
                "DO_DATA", "До дата", "FIRM_NAME", "Фирма", "CLIENT_NAME", "Клиент", "SUMA", "Цена за нощувка", "SUMA_ALL", "Обща сума", "BEL_RESERVATION", "Бележки", "PAID", "Платено" };
            for (int i = 0; i < heads.Length; i += 2)
                grid.Columns[heads[i]].HeaderText = heads[i + 1];
            grid.Columns["OT_DATA"].DefaultCellStyle.Format = grid.Columns["DO_DATA"].DefaultCellStyle.Format = "dd.MM.yyyy";
            grid.Columns["SUMA"].DefaultCellStyle.Format = grid.Columns["SUMA_ALL"].DefaultCellStyle.Format = grid.Columns["PAID"].DefaultCellStyle.Format = "N2";
            grid.Columns["PAID"].DefaultCellStyle.BackColor = Color.DarkSalmon;
        }

        private DataRow Current()
        {
            if (grid.CurrentRow == null)
            {
                MessageBox.Show("Изберете резервация!", "Внимание");
                return null;
            }
            // The grid is bound to a DataTable, so each row's bound item is a DataRowView.
            return ((DataRowView)grid.CurrentRow.DataBoundItem).Row;
        }

        private void btnPay_Click(object sender, EventArgs e)
        {
            DataRow r = Current();
            if (r == null) return;
            formNastaniavane.Pay(r["ID"].ToString(), "Депозит за резервация № " + r["NOMER_RESERVATION"], false);
            ShowReservations();
        }

        private void btnPaySums_Click(object sender, EventArgs e)
        {
            DataRow r = Current();
            if (r == null) return;
            formReservationPaySums f = new formReservationPaySums();
            f._ID_NASTANI = r["ID"].ToString();
            f.ShowDialog();
            f.Dispose();
        }

        private void btnNastani_Click(object sender, EventArgs e)
        {
            DataRow r = Current();
            if (r == null) return;
            formNastaniavane f = new formNastaniavane();
            f._ID_RESERVATION = r["ID"].ToString();
            formNastaniavane.ShowAsDialog(f);
            // The grid is reloaded so it shows what the check-in changed.
            ShowReservations();
        }

        private void btnNull_Click(object sender, EventArgs e)
        {
            DataRow r = Current();
            if (r == null) return;
            if (MessageBox.Show("Анулиране на резервация № " + r["NOMER_RESERVATION"] + "?", "Анулиране", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            // The copy into H_RESERVATION_NULL runs before the delete, since otherwise no row
            // would be left to copy. Both statements share @p0 (the id), @p1 (the operator) and
            // @p2 (the cancel time). Both also require IS_RESERVATION=1, so a row that is already
            // a stay is neither copied nor deleted.
            formNastaniavane.ExecAll(new string[] {
                "INSERT INTO H_RESERVATION_NULL (ID_HOTEL,ID_BUILDING,ID_OPERATOR,ID_CLIENT,ID_FIRM,DATE_NULL,NOMER_RESERVATION,OT_DATA,DAYS,DO_DATA,NAME_RESERVATION,BEL_RESERVATION,TYPE_RESERVATION) "
                    + "SELECT ID_HOTEL,ID_BUILDING,@p1,ID_CLIENT,ID_FIRM,@p2,NOMER_RESERVATION,OT_DATA,DAYS,DO_DATA,NAME_RESERVATION,BEL_RESERVATION,TYPE_RESERVATION FROM H_NASTANI WHERE ID=@p0 AND IS_RESERVATION=1",
                "DELETE FROM H_NASTANI WHERE ID=@p0 AND IS_RESERVATION=1" }, new object[] { r["ID"], Form1._ID_USER, DateTime.Now }, "Грешка при анулирането на резервацията!");
            ShowReservations();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            DataRow r = Current();
            if (r != null) PrintReservation(r["ID"].ToString());
        }

        /// <summary>
        /// Prints a reservation through a template of GalleNia\Reservation.
        /// </summary>
        internal static void PrintReservation(string id)
        {
            DataTable dt = Class_Hotel_GetData.get_TABLE_Reservation("AND H_NASTANI.ID=@p0", long.Parse(id));
            // If no reservation has this id, nothing is printed.
            if (dt.Rows.Count == 0) return;
            DataRow r = dt.Rows[0];
            Class_Hotel_Get_Info.GetClientInfo c = new Class_Hotel_Get_Info.GetClientInfo(r["ID_CLIENT"].ToString());
            Class_Hotel_Get_Info.GetFirmInfo f = new Class_Hotel_Get_Info.GetFirmInfo(r["ID_FIRM"].ToString());
            Class_Hotel_Get_Info.GetHotelInfo h = new Class_Hotel_Get_Info.GetHotelInfo(r["ID_HOTEL"].ToString());
            DataTable ds = GalbeTix.BRAVOVIOSys.CreatePrintTableReservation(false);
            // Values go in the column order of the table that CreatePrintTableReservation builds,
            // with the first three left empty. Dates print as dd.MM.yyyy and sums with two
            // decimals.
            ds.Rows.Add("", "", "", c.NAME, c.EGN, f.NAME, f.EIK, h.HOTEL_NAME, h.HOTEL_ADDRESS, h.HOTEL_PHONE,
                r["NOMER_RESERVATION"].ToString(), r["NAME_RESERVATION"].ToString(), r["TYPE_RESERVATION"].ToString(), r["NOMER"].ToString(),
                Convert.ToDateTime(r["OT_DATA"]).ToString("dd.MM.yyyy"), r["DAYS"].ToString(), Convert.ToDateTime(r["DO_DATA"]).ToString("dd.MM.yyyy"),
                Convert.ToDecimal(r["SUMA"]).ToString("F2"), Convert.ToDecimal(r["SUMA_ALL"]).ToString("F2"));
            formNastaniavane.PrintTemplate(GalbeTix.BRAVOVIOSys.strPathReportReservation, ds);
        }
    }
}
