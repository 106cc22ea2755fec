/*
 * Edits two VAT groups of the current hotel, one for room nights and one for services, each chosen
 * from four letters. On load, both combo boxes show the groups stored for Form1._ID_HOTEL. Save
 * writes both with one statement keyed by hotel and option, and closes the form only if both
 * writes succeed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelnoVio
{
    /// <summary>
    /// The VAT group of the current hotel's rooms and services: the H_VAT_DEFAULT rows
    /// (OPT Form1._VAT_ROOM_OPT / _VAT_USLUGI_OPT) that getVAT_ROOM and getVAT_USLUGI read.
    /// </summary>
    public class formVATDefault : Form
    {
        private ToolStrip toolStrip1;
        private ComboBox comboRoom;
        private ComboBox comboUslugi;

        public formVATDefault()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = formZeniRooms.NewToolStrip(
                formZeniRooms.NewButton("Запис", global::BelnoVio.res_images.filesaveas_32, new EventHandler(this.btnSave_Click)),
                formZeniRooms.NewButton("Изход", global::BelnoVio.res_images.exit, delegate { Close(); }));
            this.comboRoom = formZeniRooms.NewCombo(330, 20, 60);
            this.comboUslugi = formZeniRooms.NewCombo(330, 55, 60);
            this.SuspendLayout();
            this.comboRoom.Items.AddRange(new object[] { "А", "Б", "В", "Г" });
            this.comboUslugi.Items.AddRange(new object[] { "А", "Б", "В", "Г" });
            // 
            // formVATDefault
            // 
            this.BackgroundImage = global::BelnoVio.res_images.fon_blue;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(410, 110);
            this.Controls.AddRange(new Control[] {
                this.comboRoom, this.comboUslugi,
                formZeniRooms.NewLabel("ДДС група на нощувките", 150, 23, 175),
                formZeniRooms.NewLabel("ДДС група на услугите", 150, 58, 175),
                this.toolStrip1 });
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formVATDefault";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Данъчни групи";
            this.Load += new EventHandler(this.formVATDefault_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void formVATDefault_Load(object sender, EventArgs e)
        {
            this.Text = "Данъчни групи - " + Form1._HOTEL_NAME;
            this.comboRoom.Text = Class_Hotel_GetData.getVAT_ROOM(Form1._ID_HOTEL);
            this.comboUslugi.Text = Class_Hotel_GetData.getVAT_USLUGI(Form1._ID_HOTEL);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // UPDATE OR INSERT ... MATCHING (ID_HOTEL,OPT) replaces the hotel's row for that
            // option or adds it, so a hotel needs no existing rows. Because of &&, the services
            // write runs only after the rooms write succeeds.
            const string sql = "UPDATE OR INSERT INTO H_VAT_DEFAULT (ID_HOTEL,OPT,VAT_GROUP) VALUES (@p0,@p1,@p2) MATCHING (ID_HOTEL,OPT)";
            if (Class_Hotel_Utils.executeSQLWith(sql, "Грешка при записа на данъчната група!", Form1._ID_HOTEL, Form1._VAT_ROOM_OPT, this.comboRoom.Text)
                && Class_Hotel_Utils.executeSQLWith(sql, "Грешка при записа на данъчната група!", Form1._ID_HOTEL, Form1._VAT_USLUGI_OPT, this.comboUslugi.Text))
                Close();
        }
    }
}
