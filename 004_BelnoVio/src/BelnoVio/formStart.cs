/*
 * A borderless start page of three buttons that does nothing itself. Each button's Click handler
 * passes its sender and event arguments on to one of three public delegate fields, so the code
 * that creates the form decides what each button opens. The handlers call the delegates directly,
 * so all three must be set before the page is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelnoVio
{
    /// <summary>
    /// The start page: its buttons open the hotel scheme, a reservation and a check-in through
    /// the delegates Form1 sets.
    /// </summary>
    public class formStart : Form
    {
        public delegate void showShema(object sender, EventArgs e);
        public delegate void showReservation(object sender, EventArgs e);
        public delegate void showNastani(object sender, EventArgs e);

        public showShema _delegateShowShema;
        public showReservation _delegateshowReservation;
        public showNastani _delegateshowNastani;

        private Button btnShema;
        private Button btnReservation;
        private Button btnNastani;

        public formStart()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds a flat blue button at x 40 and the given top, wires its Click and adds it to the
        /// form. The three calls use tops of 40, 120 and 200, which leaves 20 pixels between the
        /// 60-high buttons.
        /// </summary>
        private Button AddButton(string text, int top, EventHandler click)
        {
            Button b = new Button();
            b.BackColor = Color.SteelBlue;
            b.FlatStyle = FlatStyle.Flat;
            b.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold);
            b.ForeColor = Color.White;
            b.Location = new Point(40, top);
            b.Size = new Size(320, 60);
            b.Text = text;
            b.Click += click;
            this.Controls.Add(b);
            return b;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.btnShema = AddButton("Схема хотел", 40, new EventHandler(this.btnShema_Click));
            this.btnReservation = AddButton("Резервация", 120, new EventHandler(this.btnReservation_Click));
            this.btnNastani = AddButton("Настаняване", 200, new EventHandler(this.btnNastani_Click));
            // 
            // formStart
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(600, 400);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "formStart";
            this.Text = "Начало";
            this.ResumeLayout(false);
        }

        private void btnShema_Click(object sender, EventArgs e)
        {
            _delegateShowShema(sender, e);
        }

        private void btnReservation_Click(object sender, EventArgs e)
        {
            _delegateshowReservation(sender, e);
        }

        private void btnNastani_Click(object sender, EventArgs e)
        {
            _delegateshowNastani(sender, e);
        }
    }
}
