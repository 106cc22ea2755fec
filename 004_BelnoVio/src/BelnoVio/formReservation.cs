/*
 * Creates a single reservation. Changing the room, client, start date or nights reprices it
 * through Calc. Запис writes one H_NASTANI row, then disables saving and enables deposit and
 * print, both of which need the new row's id in _ID_NASTANI. A caller may set _ID_ROOM before
 * showing the form to preselect that room.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BelnoVio
{
    /// <summary>
    /// A new reservation: room, period, client or firm, name, type and notes, priced at the whole
    /// room's price (GetZeniRooms, the client's tariff) per night. It is a row of H_NASTANI with
    /// IS_RESERVATION=1 and the hotel's next reservation number (SUMA the price per night,
    /// SUMA_ALL the total), as get_TABLE_Reservation and H_SP_RESERVATION read it.
    /// </summary>
    public class formReservation : Form
    {
        /// <summary>
        /// "0" means no room is given; any other value must parse as an int, because Load parses
        /// it.
        /// </summary>
        public string _ID_ROOM = "0";
        public string _ID_NASTANI = "0";

        private ComboBox comboRoom, comboClient, comboFirm, comboType;
        private DateTimePicker dateOt;
        private NumericUpDown numDays;
        private TextBox txtNewName, txtNewEgn, txtName, txtBel;
        private Label lblSum;
        private ToolStripButton btnSave, btnPay, btnPrint;
        /// <summary>
        /// The per-night price Calc last worked out; it is 0 while no room is chosen.
        /// </summary>
        private decimal zenaDay = 0;

        public formReservation()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            ToolStrip ts = formNastaniavane.Tools(this);
            btnSave = formNastaniavane.Tool(ts, "Запис", res_images.filesaveas_32, btnSave_Click);
            btnPay = formNastaniavane.Tool(ts, "Депозит", res_images.Money_32x32, btnPay_Click);
            btnPrint = formNastaniavane.Tool(ts, "Печат", res_images.printer_paper_32x32, btnPrint_Click);
            formNastaniavane.Tool(ts, "Изход", res_images.exit, delegate { Close(); });
            btnPay.Enabled = btnPrint.Enabled = false;

            int x = 175;
            comboRoom = formNastaniavane.Put(this, formNastaniavane.Combo(formNastaniavane.Rooms(), "NOMER", null), "Стая", x, 15, 100);
            dateOt = formNastaniavane.Put(this, new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd.MM.yyyy" }, "От дата", x, 45, 120);
            numDays = formNastaniavane.Put(this, new NumericUpDown { Minimum = 1, Maximum = 365, Value = 1 }, "Нощувки", x, 75, 60);
            comboClient = formNastaniavane.Put(this, formNastaniavane.Combo(formNastaniavane.Clients(), "TXT", 0), "Клиент", x, 105, 300);
            txtNewName = formNastaniavane.Put(this, new TextBox(), "Нов клиент", x, 135, 300);
            txtNewEgn = formNastaniavane.Put(this, new TextBox(), null, x + 445, 135, 110);
            formNastaniavane.Put(this, new Button { Text = "Нов клиент" }, null, x + 565, 134, 90).Click += btnNewClient_Click;
            comboFirm = formNastaniavane.Put(this, formNastaniavane.Combo(Class_Hotel_Utils.fillDataTable("SELECT ID,NAME FROM H_FIRMS WHERE IS_HOTEL_FIRM=2 ORDER BY ID"), "NAME", 1), "Фирма", x, 165, 300);
            txtName = formNastaniavane.Put(this, new TextBox { MaxLength = 50 }, "Име на резервацията", x, 195, 300);
            comboType = formNastaniavane.Put(this, formNastaniavane.Combo(Class_Hotel_GetData.getNom_TYPE_RESERVATION(true), "NAME", null), "Тип", x, 225, 300);
            txtBel = formNastaniavane.Put(this, new TextBox { Multiline = true, MaxLength = 400, Height = 60 }, "Бележки", x, 255, 415);
            lblSum = formNastaniavane.Put(this, new Label { Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold), Height = 40 }, null, x, 330, 600);
            foreach (ComboBox c in new ComboBox[] { comboRoom, comboClient })
                c.SelectedIndexChanged += delegate { Calc(); };
            dateOt.ValueChanged += delegate { Calc(); };
            numDays.ValueChanged += delegate { Calc(); };

            this.BackColor = Color.White;
            this.ClientSize = new Size(860, 390);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "formReservation";
            this.Text = "Резервация";
            this.Load += delegate
            {
                if (_ID_ROOM != "0") comboRoom.SelectedValue = int.Parse(_ID_ROOM);
                Calc();
            };
            this.ResumeLayout(false);
        }

        private void Calc()
        {
            zenaDay = 0;
            if (comboRoom.SelectedValue != null)
            {
                Class_Hotel_Get_Info.GetZeniRooms z = new Class_Hotel_Get_Info.GetZeniRooms(dateOt.Value.Date, dateOt.Value.Date.AddDays((double)numDays.Value),
                    Form1._ID_HOTEL, Form1._ID_BUILDING, comboRoom.SelectedValue.ToString());
                // A foreign client gets T_ZENA_ALL; anyone else, or no client at all, gets
                // M_ZENA_ALL.
                bool t = comboClient.SelectedValue != null && formNastaniavane.IsForeign(new Class_Hotel_Get_Info.GetClientInfo(comboClient.SelectedValue.ToString()));
                zenaDay = t ? z.T_ZENA_ALL : z.M_ZENA_ALL;
            }
            // For 45.00 a night over 3 nights, the total shows 135.00 and the end date is the
            // start date plus 3 days.
            lblSum.Text = "Цена за нощувка: " + zenaDay.ToString("F2") + "   Обща сума: " + (zenaDay * numDays.Value).ToString("F2")
                + "\nДо дата: " + dateOt.Value.Date.AddDays((double)numDays.Value).ToString("dd.MM.yyyy");
        }

        private void btnNewClient_Click(object sender, EventArgs e)
        {
            string id = formNastaniavane.NewClient(txtNewName.Text, txtNewEgn.Text, null, false);
            // A null id means no client was created, so the list and the boxes stay as they are.
            if (id == null) return;
            comboClient.DataSource = formNastaniavane.Clients();
            comboClient.SelectedValue = int.Parse(id);
            txtNewName.Text = txtNewEgn.Text = "";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Saving stops when formNastaniavane.RoomUsable rejects the chosen room.
            if (!formNastaniavane.RoomUsable(comboRoom.SelectedValue, false)) return;
            string client = comboClient.SelectedValue == null ? "0" : comboClient.SelectedValue.ToString();
            string firm = comboFirm.SelectedValue == null ? "1" : comboFirm.SelectedValue.ToString();
            // Client "0" and firm "1" are the no-choice values here, so at least one other client
            // or firm is required.
            if (client == "0" && firm == "1")
            {
                MessageBox.Show("Изберете клиент или фирма!", "Внимание");
                return;
            }
            // Recalculated so the stored prices match the fields as they are now.
            Calc();
            // The reservation name falls back to the client's name and then to the firm's. It is
            // cut to 50 characters, the same limit txtName has.
            string name = txtName.Text.Trim() != "" ? txtName.Text.Trim() : client != "0" ? new Class_Hotel_Get_Info.GetClientInfo(client).NAME : comboFirm.Text;
            int nomer = Class_Hotel_GetData.getNextReservationNomer(Form1._ID_HOTEL);
            DateTime ot = dateOt.Value.Date;
            // The parameters fill @p0 to @p15 in order. DO_DATA is the start plus the nights, SUMA
            // is the price per night and SUMA_ALL is that price times the nights. IS_CHAS,
            // OTSTAPKA and SUM_BORD are written as 0.
            if (!Class_Hotel_Utils.executeSQLWith("INSERT INTO H_NASTANI (ID,ID_HOTEL,ID_BUILDING,ID_ROOM,ID_OPERATOR,ID_KASA,ID_CLIENT,ID_FIRM,IS_RESERVATION,NOMER_RESERVATION,"
                + "NAME_RESERVATION,TYPE_RESERVATION,BEL_RESERVATION,OT_DATA,DAYS,DO_DATA,IS_CHAS,SUMA,OTSTAPKA,SUMA_ALL,SUM_BORD) VALUES (NEXT VALUE FOR H_GEN_H_NASTANI,"
                + "@p0,@p1,@p2,@p3,@p4,@p5,@p6,1,@p7,@p8,@p9,@p10,@p11,@p12,@p13,0,@p14,0,@p15,0)", "Грешка при записа на резервацията!",
                Form1._ID_HOTEL, Form1._ID_BUILDING, comboRoom.SelectedValue, Form1._ID_USER, Form1._ID_KASA, client, firm, nomer,
                name.Length > 50 ? name.Substring(0, 50) : name, comboType.Text, txtBel.Text, ot, (int)numDays.Value, ot.AddDays((double)numDays.Value), zenaDay, zenaDay * numDays.Value))
                return;
            _ID_NASTANI = Class_Hotel_Get_GEN.Get_Nastani_Gen();
            // Saving is disabled after a successful insert, so each form saves at most one
            // reservation.
            btnSave.Enabled = false;
            btnPay.Enabled = btnPrint.Enabled = true;
            MessageBox.Show("Резервация № " + nomer + " е записана.", "Резервация");
        }

        private void btnPay_Click(object sender, EventArgs e)
        {
            formNastaniavane.Pay(_ID_NASTANI, "Депозит за резервация, стая " + comboRoom.Text, false);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            formReservationTek.PrintReservation(_ID_NASTANI);
        }
    }
}
