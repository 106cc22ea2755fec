/*
 * Draws one line whose position follows the control's own size. On screen basePaint draws at 0,0,
 * and on the page _paintCurrent draws at Left+X, Top+Y; both go through draw. Moving and resizing
 * come from bravovio_baseDraw.Movable. The class derives from Control, not from that base, so
 * _paintCurrent is not an override. Style setters refresh the control.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace BRAVOVIO_GenDrawLine
{
    /// <summary>
    /// A straight line across the middle of the element: horizontal along its width, or vertical
    /// along its height.
    /// </summary>
    public class bravovio_DrawLine : Control
    {
        private bool _bolVertical = false;
        private Color _lineColor = Color.Black;
        private float _lineWidth = 1;

        public bravovio_DrawLine(Control parent)
        {
            this.Width = 200;
            this.Height = 12;
            this.BackColor = Color.White;
            BRAVOVIOBaseDraw.bravovio_baseDraw.Movable(this);
            Paint += new PaintEventHandler(basePaint);
            this.Parent = parent;
            BringToFront();
        }

        public bool Vertical
        {
            get { return _bolVertical; }
            set { _bolVertical = value; Refresh(); }
        }

        public Color LineColor
        {
            get { return _lineColor; }
            set { _lineColor = value; Refresh(); }
        }

        public float LineWidth
        {
            get { return _lineWidth; }
            set { _lineWidth = value; Refresh(); }
        }

        public void _paintCurrent(PrintPageEventArgs e, int X, int Y)
        {
            // Left and Top are relative to the band panel, so X,Y must be the band's origin on the
            // page.
            draw(e.Graphics, this.Left + X, this.Top + Y);
        }

        void basePaint(object o, PaintEventArgs e)
        {
            draw(e.Graphics, 0, 0);
            if (Focused)
            {
                ControlPaint.DrawFocusRectangle(e.Graphics, ClientRectangle);
            }
        }

        void draw(Graphics g, int x, int y)
        {
            using (Pen pen = new Pen(_lineColor, _lineWidth))
            {
                if (_bolVertical)
                {
                    // Integer division puts the line at x+100 for width 200, and also for width
                    // 201.
                    g.DrawLine(pen, x + Width / 2, y, x + Width / 2, y + Height);
                }
                else
                {
                    // The line spans the full Width. At the default 200x12 it runs from x to x+200
                    // at y+6.
                    g.DrawLine(pen, x, y + Height / 2, x + Width, y + Height / 2);
                }
            }
        }
    }
}
