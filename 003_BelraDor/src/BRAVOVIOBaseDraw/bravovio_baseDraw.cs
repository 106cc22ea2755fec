using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace BRAVOVIOBaseDraw
{
    /// <summary>
    /// Base of the drawn shapes of a band. Like bravovio_DrawText it sits on a band panel while
    /// designing, moves and resizes with the mouse, and paints itself on screen through draw and on
    /// the printed page through _paintCurrent at its location shifted by X,Y.
    /// </summary>
    public abstract class bravovio_baseDraw : Control
    {
        public bravovio_baseDraw(Control parent)
        {
            this.Width = 60;
            this.Height = 40;
            this.BackColor = Color.White;
            Movable(this);
            Paint += new PaintEventHandler(basePaint);
            this.Parent = parent;
            BringToFront();
        }

        public abstract void _paintCurrent(PrintPageEventArgs e, int X, int Y);

        /// <summary>
        /// Draws the element inside rc, on screen or on the page.
        /// </summary>
        protected abstract void draw(Graphics g, Rectangle rc);

        void basePaint(object o, PaintEventArgs e)
        {
            draw(e.Graphics, new Rectangle(0, 0, Width - 1, Height - 1));
            if (Focused)
            {
                ControlPaint.DrawFocusRectangle(e.Graphics, ClientRectangle);
            }
        }

        /// <summary>
        /// The mouse handling of bravovio_DrawText for any element: a press near the bottom or
        /// right edge (the resize cursor shows there) resizes, a press elsewhere moves by the mouse
        /// delta; the element takes the focus, and is redrawn when it gets or loses it.
        /// </summary>
        public static void Movable(Control c)
        {
            Point p = Point.Empty;
            bool muve = false;
            bool resize = false;
            c.MouseDown += delegate(object o, MouseEventArgs e)
            {
                resize = c.Cursor == Cursors.SizeNS || c.Cursor == Cursors.SizeWE;
                if (!resize)
                {
                    muve = true;
                    p = e.Location;
                }
                c.Focus();
            };
            c.MouseMove += delegate(object o, MouseEventArgs e)
            {
                if (muve)
                {
                    c.Left += e.X - p.X;
                    c.Top += e.Y - p.Y;
                }
                else if (resize)
                {
                    // As in bravovio_DrawText, sizes under 10 are ignored.
                    if (c.Cursor == Cursors.SizeNS && e.Y >= 10) c.Height = e.Y;
                    if (c.Cursor == Cursors.SizeWE && e.X >= 10) c.Width = e.X;
                    c.Refresh();
                }
                else
                {
                    // The edge zones are at most a third of the element, so a small one can still
                    // be moved.
                    if (e.Y >= c.Height - Math.Min(10, c.Height / 3)) c.Cursor = Cursors.SizeNS;
                    else if (e.X >= c.Width - Math.Min(10, c.Width / 3)) c.Cursor = Cursors.SizeWE;
                    else c.Cursor = Cursors.Default;
                }
            };
            c.MouseUp += delegate
            {
                muve = false;
                resize = false;
            };
            c.Enter += delegate { c.Refresh(); };
            c.Leave += delegate { c.Refresh(); };
        }
    }
}
