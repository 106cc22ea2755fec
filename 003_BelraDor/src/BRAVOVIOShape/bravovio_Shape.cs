/*
 * Draws the frame, and the fill when asked, in one draw method. The base class calls it for the
 * screen with the client area less one pixel, and _paintCurrent calls it for the page with the
 * element's band position shifted by X,Y. Style setters call Refresh so the designer redraws at
 * once. Field and VisiblePaint do not, since neither changes screen painting.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace BRAVOVIOShape
{
    /// <summary>
    /// A rectangle or an ellipse, framed and optionally filled with BackColor. Bound to a Field it
    /// prints only on the rows whose value is True.
    /// </summary>
    public class bravovio_Shape : BRAVOVIOBaseDraw.bravovio_baseDraw
    {
        private string _strField = "";
        private bool _bolVisiblePaint = true;
        private bool _bolEllipse = false;
        private bool _bolFillRegion = false;
        private Color _lineColor = Color.Black;
        private float _lineWidth = 1;

        public bravovio_Shape(Control parent) : base(parent)
        {
        }

        public string Field
        {
            get { return _strField; }
            set { _strField = value; }
        }

        /// <summary>
        /// Set by the printer from Field for each row; a hidden shape is not printed.
        /// </summary>
        public bool VisiblePaint
        {
            get { return _bolVisiblePaint; }
            set { _bolVisiblePaint = value; }
        }

        public bool Ellipse
        {
            get { return _bolEllipse; }
            set { _bolEllipse = value; Refresh(); }
        }

        public bool FillRegion
        {
            get { return _bolFillRegion; }
            set { _bolFillRegion = value; Refresh(); }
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

        public override void _paintCurrent(PrintPageEventArgs e, int X, int Y)
        {
            // Only the printed output checks VisiblePaint, so a hidden shape still shows in the
            // designer.
            if (_bolVisiblePaint)
            {
                // A 60x40 shape at Left 10, Top 5 printed with X 20, Y 30 draws at 30,35, size
                // 60x40. The screen gets Width-1 and Height-1, so the printed frame reaches one
                // unit further.
                draw(e.Graphics, new Rectangle(this.Left + X, this.Top + Y, this.Width, this.Height));
            }
        }

        protected override void draw(Graphics g, Rectangle rc)
        {
            // Brush and pen are made for each call and disposed at its end. The brush is made even
            // when FillRegion is off.
            using (SolidBrush brush = new SolidBrush(this.BackColor))
            using (Pen pen = new Pen(_lineColor, _lineWidth))
            {
                if (_bolEllipse)
                {
                    // Filling before framing keeps the outline on top of the fill.
                    if (_bolFillRegion) g.FillEllipse(brush, rc);
                    g.DrawEllipse(pen, rc);
                }
                else
                {
                    // A pen wider than one is centred on the rectangle edge, so on screen half of
                    // it is clipped by the control bounds.
                    if (_bolFillRegion) g.FillRectangle(brush, rc);
                    g.DrawRectangle(pen, rc);
                }
            }
        }
    }
}
