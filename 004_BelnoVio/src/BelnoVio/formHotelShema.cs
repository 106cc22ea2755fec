/*
 * Builds the room board for the hotel and building in Form1._ID_HOTEL and Form1._ID_BUILDING.
 * RoomsTable joins that hotel's rooms with all its current, non-reservation stays into the tile
 * table. ShowRooms hands the table to BravovioPanelRoom and lays it out again. The one context
 * menu acts on whichever tile opened it, and each action rebuilds the board after its dialog.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZalraTro;

namespace BelnoVio
{
    /// <summary>
    /// The room board of the chosen hotel and building: a tile per room (get_TABLE_Room_And_Type)
    /// coloured by its stay (free, occupied, hourly, paid in full), with beds total / busy / free
    /// and the to-clean, blocked and leaving badges. The menu of a tile starts check-in,
    /// reservation and payment for that room, then the board is drawn again.
    /// </summary>
    public class formHotelShema : Form
    {
        private BravovioPanelRoom panelRoom;
        private ContextMenuStrip menu;

        public formHotelShema()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            menu = new ContextMenuStrip();
            menu.Items.Add("Настаняване", null, menuNastani_Click);
            menu.Items.Add("Резервация", null, menuReservation_Click);
            menu.Items.Add("Плащане", null, menuPay_Click);
            panelRoom = new BravovioPanelRoom();
            panelRoom.Dock = DockStyle.Fill;
            panelRoom._menu = menu;
            this.Controls.Add(panelRoom);
            this.BackColor = Color.White;
            this.ClientSize = new Size(900, 600);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "formHotelShema";
            this.Text = "Схема хотел";
            this.Load += delegate { ShowRooms(); };
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The tile table BravovioPanelRoom paints, one row per room of the hotel and building.
        /// </summary>
        public DataTable RoomsTable()
        {
            // The columns are untyped, so they hold strings: colours by name, flags as 'True' or
            // 'False', and bed counts as text.
            DataTable t = new DataTable();
            foreach (string c in new string[] { "id", "RoomNo", "TypRoom", "zaetost", "Color1", "Color2", "Clean", "Block", "Napuska", "AllBed", "BusyBed", "FreeBed", "Hint" })
                t.Columns.Add(c);
            // int.Parse throws when the hotel or building id is empty or not a number, while the
            // stays query below takes the raw strings.
            DataTable rooms = Class_Hotel_GetData.get_TABLE_Room_And_Type("AND H_ROOM.ID_HOTEL=@p0 AND H_ROOM.ID_BUILDING=@p1 ORDER BY H_ROOM.NOMER", int.Parse(Form1._ID_HOTEL), int.Parse(Form1._ID_BUILDING));
            // DUE is the stay's sum plus board, with nulls as 0. BUSY counts the stay's guest rows
            // and PAID sums its payments.
            DataTable stays = Class_Hotel_Utils.fillDataTableWith("SELECT N.ID_ROOM,N.IS_CHAS,N.DO_DATA,N.DO_CHAS,C.NAME,COALESCE(N.SUMA_ALL,0)+COALESCE(N.SUM_BORD,0) AS DUE,"
                + "(SELECT COUNT(*) FROM H_NASTANI_ROOMS G WHERE G.ID_NASTANI=N.ID) AS BUSY,(SELECT COALESCE(SUM(P.SUMA),0) FROM H_NASTANI_PAYS P WHERE P.ID_NASTANI=N.ID) AS PAID "
                + "FROM H_NASTANI N LEFT JOIN H_CLIENTS C ON C.ID=N.ID_CLIENT WHERE N.IS_RESERVATION=0 AND N.ID_HOTEL=@p0 AND N.ID_BUILDING=@p1", Form1._ID_HOTEL, Form1._ID_BUILDING);
            foreach (DataRow r in rooms.Rows)
            {
                int all = r["BROI_GOSTI"] == DBNull.Value ? 0 : Convert.ToInt32(r["BROI_GOSTI"]);
                int busy = 0;
                Color color = panelRoom.ColorFree;
                string state = "Свободна", hint = "", napuska = "False";
                // When several stays share a room, busy beds add up and every stay adds its lines
                // to the hint. The colour and state come from the last stay in the loop.
                foreach (DataRow s in stays.Select("ID_ROOM=" + r["ID"]))
                {
                    busy += Convert.ToInt32(s["BUSY"]);
                    decimal due = Convert.ToDecimal(s["DUE"]), paid = Convert.ToDecimal(s["PAID"]);
                    DateTime to = Convert.ToDateTime(s["DO_DATA"]);
                    // Paid counts only when something is due. Due 200 and paid 200 gives
                    // 'Заета/Платена', but due 0 falls through to the hourly or plain occupied
                    // state.
                    if (paid >= due && due > 0) { color = panelRoom.ColorPay; state = "Заета/Платена"; }
                    else if (s["IS_CHAS"].ToString() == "1") { color = panelRoom.ColorPochasova; state = "Заета почасово"; }
                    else { color = panelRoom.ColorNotFree; state = "Заета"; }
                    // A stay ending today or earlier marks the room as leaving.
                    if (to.Date <= DateTime.Today) napuska = "True";
                    hint += s["NAME"] + "\nдо " + to.ToString("dd.MM.yyyy ") + s["DO_CHAS"] + ", платено " + paid.ToString("F2") + " от " + due.ToString("F2") + "\n";
                }
                // Color2 is always White. FreeBed never goes below zero: 2 beds with 3 guests give
                // 0.
                t.Rows.Add(r["ID"], r["NOMER"], r["ROOM_TYPE"], state, color.Name, "White", (r["IS_FOR_CLEAR"].ToString() == "1").ToString(),
                    (r["IS_BLOKED"].ToString() == "1").ToString(), napuska, all, busy, Math.Max(0, all - busy), hint.Trim());
            }
            return t;
        }

        public void ShowRooms()
        {
            panelRoom.DataTableRoom = RoomsTable();
            // Calls the panel's resize handler directly, so the new tiles are laid out without a
            // real resize.
            panelRoom.BravovioPanelRoom_Resize(null, EventArgs.Empty);
        }

        private string Room()
        {
            // SourceControl is the control the menu was opened on. Anything other than a room tile
            // gives null, and the actions then do nothing.
            zalraTro tile = menu.SourceControl as zalraTro;
            return tile == null ? null : tile.IdRoom.ToString();
        }

        private void menuNastani_Click(object sender, EventArgs e)
        {
            string room = Room();
            if (room == null) return;
            formNastaniavane f = new formNastaniavane();
            f._ID_ROOM = room;
            formNastaniavane.ShowAsDialog(f);
            ShowRooms();
        }

        private void menuReservation_Click(object sender, EventArgs e)
        {
            string room = Room();
            if (room == null) return;
            formReservation f = new formReservation();
            f._ID_ROOM = room;
            formNastaniavane.ShowAsDialog(f);
            ShowRooms();
        }

        private void menuPay_Click(object sender, EventArgs e)
        {
            string room = Room();
            if (room == null) return;
            // If a room has several current stays, the first row returned is the one paid.
            DataTable s = Class_Hotel_Utils.fillDataTableWith("SELECT N.ID,R.NOMER FROM H_NASTANI N JOIN H_ROOM R ON R.ID=N.ID_ROOM WHERE N.ID_ROOM=@p0 AND N.IS_RESERVATION=0", room);
            if (s.Rows.Count == 0)
            {
                MessageBox.Show("В стаята няма настанени гости!", "Плащане");
                return;
            }
            formNastaniavane.Pay(s.Rows[0]["ID"].ToString(), "Плащане за стая " + s.Rows[0]["NOMER"], true);
            ShowRooms();
        }
    }
}
