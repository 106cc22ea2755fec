/*
 * Shows, read-only, every guest of the current stays (not reservations) in Form1's hotel: one row
 * per guest entry with room, name, ID number, firm and dates. The query and captions are protected
 * fields read only on Load, so a subclass constructor can replace both beforehand, as
 * formNastaneniFirms does.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelnoVio
{
    /// <summary>
    /// Настанени гости: the guests staying now in the chosen hotel (H_NASTANI_ROOMS of the stays
    /// with IS_RESERVATION=0).
    /// </summary>
    public class formNastaneniClients : Form
    {
        private DataGridView gridList;
        protected string sql = "SELECT R.NOMER,C.NAME,C.EGN,F.NAME AS FIRM,G.OT_DATA,G.DO_DATA FROM H_NASTANI_ROOMS G JOIN H_NASTANI N ON N.ID=G.ID_NASTANI "
            + "JOIN H_ROOM R ON R.ID=G.ID_ROOM LEFT JOIN H_CLIENTS C ON C.ID=G.ID_CLIENT LEFT JOIN H_FIRMS F ON F.ID=N.ID_FIRM "
            + "WHERE N.IS_RESERVATION=0 AND N.ID_HOTEL=@p0 ORDER BY R.NOMER,C.NAME";
        protected string[] captions = { "Стая", "Гост", "ЕГН/ЛНЧ", "Фирма", "От", "До" };

        public formNastaneniClients()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            ToolStrip toolStrip1 = new ToolStrip();
            this.gridList = formHotelFinans.NewGrid(new Point(140, 10), new Size(610, 480));
            toolStrip1.AutoSize = false;
            toolStrip1.Dock = DockStyle.Left;
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.Size = new Size(130, 500);
            toolStrip1.Items.Add(formZeniRooms.NewButton("Изход", res_images.exit, delegate { this.Close(); }));
            this.BackColor = Color.White;
            this.ClientSize = new Size(760, 500);
            this.Controls.Add(this.gridList);
            this.Controls.Add(toolStrip1);
            this.ShowIcon = false;
            this.Text = "Настанени гости";
            this.Load += delegate { formHotelFinans.ShowTable(gridList, Class_Hotel_Utils.fillDataTableWith(sql, Form1._ID_HOTEL), captions); };
        }
    }
}
