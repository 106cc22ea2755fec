using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace BRAVOVIOChekBox
{
    /// <summary>
    /// A check box with its Text beside it. Bound to a FieldName it is ticked on the rows whose
    /// value is True; unbound it prints as Checked.
    /// </summary>
    public class bravovio_drawCheckBox : Control
    {
        private string _strFieldName = "";
        private bool _bolChecked = false;
        private StringFormat _strFormat = new StringFormat();

        public bravovio_drawCheckBox(Control parent)
        {
            this.Width = 100;
            this.Height = 20;
            this.Font = new Font("Arial", 8.5F, FontStyle.Regular);
            this.Text = "Отметка";
            this.BackColor = Color.White;
            _strFormat.LineAlignment = StringAlignment.Center;
            BRAVOVIOBaseDraw.bravovio_baseDraw.Movable(this);
            Paint += new PaintEventHandler(basePaint);
            this.Parent = parent;
            BringToFront();
        }

        public string FieldName
        {
            get { return _strFieldName; }
            set { _strFieldName = value; }
        }

        public bool Checked
        {
            get { return _bolChecked; }
            set { _bolChecked = value; Refresh(); }
        }

        public void _paintCurrent_(PrintPageEventArgs e, int X, int Y, bool check)
        {
            draw(e.Graphics, new Rectangle(this.Left + X, this.Top + Y, this.Width, this.Height), check);
        }

        void basePaint(object o, PaintEventArgs e)
        {
            draw(e.Graphics, ClientRectangle, _bolChecked);
            if (Focused)
            {
                ControlPaint.DrawFocusRectangle(e.Graphics, ClientRectangle);
            }
        }

        /// <summary>
        /// The box is a square as high as the element (at most 14), centred on its left side; a
        /// tick is a cross in it.
        /// </summary>
        void draw(Graphics g, Rectangle rc, bool check)
        {
            int s = Math.Min(rc.Height - 2, 14);
            Rectangle box = new Rectangle(rc.X + 1, rc.Y + (rc.Height - s) / 2, s, s);
            g.DrawRectangle(Pens.Black, box);
            if (check)
            {
                g.DrawLine(Pens.Black, box.Left + 2, box.Top + 2, box.Right - 2, box.Bottom - 2);
                g.DrawLine(Pens.Black, box.Left + 2, box.Bottom - 2, box.Right - 2, box.Top + 2);
            }
            using (SolidBrush brush = new SolidBrush(this.ForeColor))
            {
                g.DrawString(this.Text, this.Font, brush, new RectangleF(box.Right + 4, rc.Y, rc.Width - s - 5, rc.Height), _strFormat);
            }
        }
    }
}
