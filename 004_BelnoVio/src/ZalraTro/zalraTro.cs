/*
 * Draws one room as a small owner-painted tile and keeps a selection state that is shared, through
 * the parent's Name, with sibling tiles on the same parent. The owner sets the text, counts and
 * status flags through properties, and basePaint reads all of them on every repaint. Holding Ctrl
 * while a tile has focus sets the parent's Name to "1", so clicks toggle tiles on and off.
 * Releasing Ctrl sets it to "0", so a click first clears every selected sibling. A balloon tooltip
 * shows Hint when the mouse enters a tile.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ZalraTro
{
    /// <summary>
    /// A Control subclass that does all its own drawing in basePaint; its appearance depends only
    /// on the fields below and its current size.
    /// </summary>
    public class zalraTro : Control
    {
        /// <summary>
        /// Start and end colours of the diagonal gradient background.
        /// </summary>
        private Color _colorPrelivane1 = Color.White;
        private Color _colorPrelivane2 = Color.Black;

        private string _strRoomNo = "";
        private string _strZaetost = "";

        /// <summary>
        /// Status flags, each adding a label box along the bottom edge. CleanRoom starts true, so a
        /// new tile shows its box until it is cleared.
        /// </summary>
        private bool _bolClean = true;
        private bool _bolBloked = false;
        private bool _bolNapuska = false;
        private int _IdRoom;

        public struct _dPoint { public int X; public int Y; };

        private string _strTypRoom = "";

        public _dPoint p = new _dPoint();
        bool _BolSelected = false;

        /// <summary>
        /// Bed counts are kept as strings and drawn exactly as given, with no parsing or checking.
        /// </summary>
        private string _strAllBed = "", _strBusyBed = "", _strFreeBed = "";
        private string _hint = "";
        /// <summary>
        /// Public, so callers can restyle the right and bottom edge lines drawn in basePaint.
        /// </summary>
        public Pen _pen = new Pen(Color.Black);

        /// <summary>
        /// Each tile owns its own ToolTip, which is reused on every mouse enter.
        /// </summary>
        ToolTip t;
        /// <summary>
        /// Places the tile at 0,0 with a 60x20 size inside parent. The owner is expected to move
        /// and resize it afterwards.
        /// </summary>
        public zalraTro(Control parent)
        {
            Parent = parent;

            Left = 0;
            Top = 0;
            Width = 60;
            Height = 20;
            _pen.Width = 2f;
            _pen.EndCap = LineCap.Round;
            _pen.Color = Color.Black;
            t = new ToolTip();

            this.MouseDown += new MouseEventHandler(baseMouseDown);
            this.KeyDown += new KeyEventHandler(zalraTro_KeyDown);
            this.KeyUp += new KeyEventHandler(zalraTro_KeyUp);
            this.Paint += new PaintEventHandler(basePaint);
            this.Enter += new EventHandler(_Enter);
            this.MouseEnter += new EventHandler(baseMouseEnter);
            this.MouseLeave += new EventHandler(baseMouseLeave);

            this.BackColor = Color.White;
            Parent = parent;
            // Raises the tile above the parent's earlier children, so later tiles cover earlier
            // ones where they overlap.
            this.BringToFront();



        }

        public void basePaint(object sender, PaintEventArgs e)
        {
            GraphicsPath a = new GraphicsPath();
            Rectangle r = DisplayRectangle;

            // The gradient runs from ColorFill_1 at the top left to ColorFill_2 at the bottom
            // right.
            LinearGradientBrush b = new LinearGradientBrush(r, _colorPrelivane1, _colorPrelivane2, LinearGradientMode.ForwardDiagonal);
            e.Graphics.FillRectangle(b, 0, 0, DisplayRectangle.Width, DisplayRectangle.Height);
            // A 2-pixel line on the right and bottom edges gives a raised, shadowed look over the
            // thin black border drawn next.
            e.Graphics.DrawLine(_pen, this.Width - 1, 0, this.Width - 1, this.Height - 1);
            e.Graphics.DrawLine(_pen, 0, this.Height - 1, this.Width - 1, this.Height - 1);
            r.Inflate(0, 0);
            e.Graphics.DrawRectangle(Pens.Black, r);
            a.AddRectangle(r);
            // A selected tile gets a silver hatch inset 3 pixels on every side, so the border and
            // edge lines still show.
            if (SelectRoom)
            {
                Rectangle rs = r;

                rs.Inflate(-3, -3);
                HatchBrush b1 = new HatchBrush(HatchStyle.Percent80, Color.Silver);
                e.Graphics.FillRectangle(b1, rs);
            }

            e.Graphics.DrawString(_strRoomNo, new Font("Arial", 16, FontStyle.Bold), Brushes.DodgerBlue, 3f, 3f);

            Font f1 = new Font("Arial", 9, FontStyle.Bold);
            // Right-aligns the type text: x is Width minus the measured text width minus 4. For a
            // 120-wide tile and text 30 wide, x is 86.
            e.Graphics.DrawString(_strTypRoom, f1, Brushes.LightCoral, Width - e.Graphics.MeasureString(_strTypRoom, f1).Width - 4f, 3f);

            // The header sits 15 pixels above the middle and the counts sit at the middle. On the
            // default 60x20 tile, these give y = -5 and y = 10, so the header is partly cut off.
            e.Graphics.DrawString("Общо/Заети/Свободни", new Font("Arial", 8, FontStyle.Regular), Brushes.Black, 10, this.Height / 2 - 15);
            e.Graphics.DrawString("   " + AllBed + "      " + BusyBed + "      " + FreeBed,
                new Font("Arial", 10, FontStyle.Bold), Brushes.Black, 10, this.Height / 2);

            Pen p;
            // The bottom strip is split in two. The left box starts at x=3 with width Width/2-3,
            // and the right box starts at Width/2+3 with width Width/2-8. At width 60, these are
            // 27 and 22 wide, from x=3 and x=33.
            if (CleanRoom)
            {
                p = new Pen(Brushes.White);
                p.Width = 1f;
                e.Graphics.DrawRectangle(p, 3, this.Height - 17, this.Width / 2 - 3, 12);
                e.Graphics.FillRectangle(Brushes.DimGray, 3, this.Height - 17, this.Width / 2 - 3, 12);
                e.Graphics.DrawString("За чистене", new Font("Arial", 8, FontStyle.Regular), p.Brush, 4f, this.Height - 19);
            }
            if (BlokedRoom)
            {
                p = new Pen(Brushes.White);
                p.Width = 1f;
                e.Graphics.DrawRectangle(p, this.Width / 2 + 3, this.Height - 17, this.Width / 2 - 8, 12);
                e.Graphics.FillRectangle(Brushes.IndianRed, this.Width / 2 + 3, this.Height - 17, this.Width / 2 - 8, 12);
                e.Graphics.DrawString("Блокирана", new Font("Arial", 8, FontStyle.Regular), p.Brush, this.Width / 2 + 4, this.Height - 19);
            }
            // Drawn after the blocked box over the same x range, but 18 high instead of 12, so it
            // covers that box when both flags are set.
            if (NapuskaRoom)
            {
                p = new Pen(Brushes.Black);
                p.Width = 1f;
                e.Graphics.DrawRectangle(p, this.Width / 2 + 3, this.Height - 22, this.Width / 2 - 8, 18);
                e.Graphics.FillRectangle(Brushes.WhiteSmoke, this.Width / 2 + 3, this.Height - 22, this.Width / 2 - 8, 18);
                e.Graphics.DrawString("НАПУСКА", new Font("Arial", 8, FontStyle.Bold), p.Brush, this.Width / 2 + 6, this.Height - 18);
            }

            // The clip region is rebuilt from the display rectangle on every paint.
            this.Region = new System.Drawing.Region(a);
        }

        /// <summary>
        /// Like every property below, the setter only stores the value. Nothing changes on screen
        /// until the tile is refreshed or invalidated.
        /// </summary>
        public Color ColorFill_1
        {
            set
            {
                this._colorPrelivane1 = value;
            }
            get
            {
                return this._colorPrelivane1;
            }
        }
        public Color ColorFill_2
        {
            set
            {
                this._colorPrelivane2 = value;
            }
            get
            {
                return this._colorPrelivane2;
            }
        }
        public string RoomNo
        {
            set
            {
                this._strRoomNo = value;
            }
            get
            {
                return this._strRoomNo;
            }
        }
        public string Zaetost
        {
            set
            {
                this._strZaetost = value;
            }
            get
            {
                return this._strZaetost;
            }
        }
        public string TypRoom
        {
            set
            {
                this._strTypRoom = value;
            }
            get
            {
                return this._strTypRoom;
            }
        }
        public int IdRoom
        {
            set
            {
                this._IdRoom = value;
            }
            get
            {
                return this._IdRoom;
            }
        }
        public bool SelectRoom
        {
            get
            {
                return this._BolSelected;
            }
            set
            {
                this._BolSelected = value;
            }
        }
        public bool CleanRoom
        {
            set
            {
                this._bolClean = value;
            }
            get
            {
                return this._bolClean;
            }
        }
        public bool BlokedRoom
        {
            set
            {
                this._bolBloked = value;
            }
            get
            {
                return this._bolBloked;
            }
        }
        public bool NapuskaRoom
        {
            set
            {
                this._bolNapuska = value;
            }
            get
            {
                return this._bolNapuska;
            }
        }
        public string AllBed
        {
            set
            {
                this._strAllBed = value;
            }
            get
            {
                return this._strAllBed;
            }
        }
        public string BusyBed
        {
            set
            {
                this._strBusyBed = value;
            }
            get
            {
                return this._strBusyBed;
            }
        }
        public string FreeBed
        {
            set
            {
                this._strFreeBed = value;
            }
            get
            {
                return this._strFreeBed;
            }
        }
        public string Hint
        {
            set
            {
                this._hint = value;
            }
            get
            {
                return this._hint;
            }
        }



        /// <summary>
        /// Takes focus on Enter so that this tile receives the KeyDown and KeyUp events that track
        /// Ctrl.
        /// </summary>
        void _Enter(object o, EventArgs e)
        {

            this.Focus();

        }
        /// <summary>
        /// Selection follows the parent's Name. With "0", all siblings are cleared and this tile is
        /// selected. With "1", a selected tile is deselected and any other tile is selected. Any
        /// other Name value selects this tile and keeps all siblings as they are.
        /// </summary>
        void baseMouseDown(object sender, MouseEventArgs e)
        {

            if (Parent.Name == "0") UnSelectAll();

            this.Refresh();
            this.Focus();
            if (this.Parent.Name == "1" && this.SelectRoom) this.SelectRoom = false;
            else this.SelectRoom = true;
            // Repaints the parent so that other controls drawn over it show the new selection
            // state.
            this.Parent.Refresh();

        }
        /// <summary>
        /// With an empty Hint, no tooltip is configured or shown. Otherwise the title shows the
        /// room number and the body shows the hint.
        /// </summary>
        void baseMouseEnter(object sender, EventArgs e)
        {
            if (this._hint != "")
            {
                this.t.Active = true;
                this.t.ToolTipTitle = this._strRoomNo;
                this.t.IsBalloon = true;
                this.t.ToolTipIcon = ToolTipIcon.Info;
                this.t.SetToolTip(this, this._hint);
            }

        }
        /// <summary>
        /// Turning Active off hides the balloon until the next enter turns it back on.
        /// </summary>
        void baseMouseLeave(object sender, EventArgs e)
        {
            if (this._hint != "")
                this.t.Active = false;
        }

        void baseMouseLeave(object sender, MouseEventArgs e)
        {

        }
        /// <summary>
        /// Releasing Ctrl sets the parent back to single-select mode for the next click.
        /// </summary>
        private void zalraTro_KeyUp(object sender, KeyEventArgs k)
        {
            if (k.KeyCode == Keys.ControlKey)
            {
                this.Parent.Name = "0";
            }
        }

        /// <summary>
        /// Pressing Ctrl switches the parent to toggle mode. This reaches the tile only while it
        /// has keyboard focus.
        /// </summary>
        private void zalraTro_KeyDown(object sender, KeyEventArgs k)
        {
            if (k.KeyCode == Keys.ControlKey) this.Parent.Name = "1";

        }
        /// <summary>
        /// Walks only the parent's direct children and skips controls that are not zalraTro. It
        /// refreshes only the tiles whose selection it actually cleared.
        /// </summary>
        private void UnSelectAll()
        {
            foreach (Control t in this.Parent.Controls)
            {
                if (t is zalraTro)
                {
                    if ((t as zalraTro).SelectRoom == true)
                    {
                        (t as zalraTro).SelectRoom = false;
                        (t as zalraTro).Refresh();
                    }
                }
            }
        }
    }
}
