/*
 * Shows one cash desk: the desk whose id is in Form1._ID_KASA, or the current hotel's default desk
 * when that id is 0 or not a number. On load it uses formHotelFinans helpers to fill three grids:
 * the desk's balances, the payments booked to it, and the cash operations that name it as source
 * or target. When no desk row is found, only a message is shown and the grids stay empty.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BelnoVio
{
    /// <summary>
    /// Каса на потребителя: the logged-in user's cash desk (Form1._ID_KASA; "0" is the default desk
    /// of the current hotel, as the payment dialog books it) with its balance per pay type, its
    /// payments and its cash operations.
    /// </summary>
    public class formHotelFinansUser : Form
    {
        private ToolStrip toolStrip1;
        private Label lblKasa;
        private DataGridView gridKasa;
        private DataGridView gridPays;
        private DataGridView gridOper;

        public formHotelFinansUser()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.lblKasa = new Label();
            this.gridKasa = formHotelFinans.NewGrid(new Point(140, 40), new Size(610, 60));
            this.gridPays = formHotelFinans.NewGrid(new Point(140, 130), new Size(610, 190));
            this.gridOper = formHotelFinans.NewGrid(new Point(140, 350), new Size(610, 160));
            this.gridPays.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.SuspendLayout();
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = DockStyle.Left;
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Size = new Size(130, 520);
            this.toolStrip1.Items.Add(formZeniRooms.NewButton("Изход", res_images.exit, delegate { this.Close(); }));
            this.lblKasa.AutoSize = true;
            this.lblKasa.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold);
            this.lblKasa.Location = new Point(140, 12);
            this.Controls.Add(this.lblKasa);
            AddLabel("Плащания", 110);
            AddLabel("Операции", 330);
            this.BackColor = Color.White;
            this.ClientSize = new Size(760, 520);
            this.Controls.Add(this.gridKasa);
            this.Controls.Add(this.gridPays);
            this.Controls.Add(this.gridOper);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formHotelFinansUser";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Каса на потребителя";
            this.Load += new EventHandler(this.formHotelFinansUser_Load);
            this.ResumeLayout(false);
        }

        private void AddLabel(string text, int y)
        {
            Label l = new Label();
            l.AutoSize = true;
            l.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            l.Location = new Point(140, y);
            l.Text = text;
            this.Controls.Add(l);
        }

        private void formHotelFinansUser_Load(object sender, EventArgs e)
        {
            int id, hotel;
            int.TryParse(Form1._ID_KASA, out id);
            int.TryParse(Form1._ID_HOTEL, out hotel);
            // An empty or non-numeric desk id parses to 0, which selects the hotel's default desk
            // instead of a desk by id.
            DataTable kasa = id == 0
                ? Class_Hotel_Utils.fillDataTableWith("SELECT * FROM H_KASI WHERE ID_HOTEL=@p0 AND IS_DEFAULT=1", hotel)
                : Class_Hotel_Utils.fillDataTableWith("SELECT * FROM H_KASI WHERE ID=@p0", id);
            if (kasa.Rows.Count == 0)
            {
                lblKasa.Text = "Потребителят няма каса.";
                return;
            }
            // Only the first matching row is used, so one desk is shown even if several are marked
            // default.
            DataRow k = kasa.Rows[0];
            lblKasa.Text = "Каса: " + k["NAME"];
            formHotelFinans.ShowKasi(gridKasa, kasa);
            // Payments made with desk "0" are booked to the hotel's default desk, so they belong
            // to it.
            string sql = "SELECT P.DATE_PAY,P.OPISANIE,T.NAME,P.SUMA,U.USER_NAME FROM H_NASTANI_PAYS P JOIN H_TYPE_PAYS T ON T.ID=P.PAY_TYPE LEFT JOIN H_USERS U ON U.ID=P.ID_OPERATOR WHERE P.ID_KASA=@p0";
            object[] values = { k["ID"] };
            if (k["IS_DEFAULT"].ToString() == "1")
            {
                sql += " OR (P.ID_KASA=0 AND P.ID_HOTEL=@p1)";
                // The value list grows with the extra condition, so @p1 receives the desk's hotel.
                values = new object[] { k["ID"], k["ID_HOTEL"] };
            }
            formHotelFinans.ShowTable(gridPays, Class_Hotel_Utils.fillDataTableWith(sql + " ORDER BY P.DATE_PAY DESC", values),
                "Дата", "Описание", "Начин на плащане", "Сума", "Оператор");
            // Operations store desk names, so a desk is matched by NAME within its hotel. The name
            // is passed twice, for @p1 and @p2.
            formHotelFinans.ShowOperations(gridOper, formHotelFinans.Operations("WHERE ID_HOTEL=@p0 AND (OT_KASA=@p1 OR TO_KASA=@p2)", k["ID_HOTEL"], k["NAME"], k["NAME"]));
        }
    }
}
