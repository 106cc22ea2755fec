/*
 * A movable, resizable control that draws a text cell with optional border lines. The cell shows
 * either one aligned string or one character per equal-width cell. basePaint draws it on screen
 * from Text and the control's size. _paintCurrent draws the same layout onto a print page at an
 * offset, with data passed in. The mouse handlers share the move and resize flags, the grab point
 * p and the Cursor. Mouse moves set an edge cursor, mouse down picks resize or move from that
 * cursor, and mouse up ends both. The properties feed the fields, pen and brush that the two paint
 * routines read.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using DralaLor;

namespace BelraDor
{
    public class bravovio_DrawText : System.Windows.Forms.Control
	{
        /// <summary>
        /// Holds the mouse position within the control at the moment a move began.
        /// </summary>
        public struct _dPoint
        {
            public int X;
            public int Y;
        }

        protected string _strFormatString = "";

        /// <summary>
        /// Set in baseMouseDown and cleared in baseMouseUp. Only one of the two is set by a press.
        /// </summary>
        protected bool _bol_muve = false;
        protected bool _bol_resize=false;
        protected bool _bolLineRigth = false;
        protected bool _bolLineLeft = false;
        protected bool _bolLineTop = false;
        protected bool _bolLineBottom = false;
        protected bool _bolSeparatedText = false;
        protected bool _bolAutoSize = false;
        protected bool _bolSumField = false;
        
        protected StringAlignment _strAligment = StringAlignment.Near;
        protected StringAlignment _strLineAligment= StringAlignment.Near;
        /// <summary>
        /// Read only by _paintCurrent. On screen, the control's own background shows instead.
        /// </summary>
        protected bool _bolFillRegion = true;
        /// <summary>
        /// One shared format object. Its alignments are copied from the two alignment fields just
        /// before each use.
        /// </summary>
        protected StringFormat _strFormat = new StringFormat();
        private string strFieldName = string.Empty;

		public _dPoint p = new _dPoint();
		private SolidBrush drawBrush = new SolidBrush(Color.Black);
        public Pen _pen= new Pen(Color.Black);
        /// <summary>
        /// Replaced on every focused paint, so the hatch always uses the current BackColor.
        /// </summary>
        private HatchBrush _focusBruch= new HatchBrush(HatchStyle.Percent90, Color.White);
        /// <summary>
        /// Starts as a 60 by 20 box at the parent's origin. Enter and Leave both repaint, so the
        /// focus hatch appears and disappears. Parent is assigned after all handlers are wired, and
        /// BringToFront then puts the new element above its siblings.
        /// </summary>
        public bravovio_DrawText(Control parent)
		{
            this.Left = 0;
            this.Top = 0;
            this.Width = 60;
            this.Height = 20;
            _pen.Width =1;
            _pen.EndCap = LineCap.Round;

            this.Font = new Font("Arial", 8.5F, FontStyle.Regular);
            this.Text = "Текст";
            this.MouseDown += new MouseEventHandler(this.baseMouseDown);
            this.MouseMove += new MouseEventHandler(this.baseMouseMove);
            this.MouseUp += new MouseEventHandler(this.baseMouseUp);
            Paint += new PaintEventHandler(this.basePaint);
            Enter += new EventHandler(_Enter);
            Leave+=new EventHandler(_Enter);
            this.BackColor = Color.White;
            this.Parent = parent;
            BringToFront();
		}
     

        /// <summary>
        /// Copies every visual and data setting from the source. The copy is placed 10 pixels right
        /// of and below the source, so it does not sit exactly over it. The copy joins the same
        /// parent.
        /// </summary>
        public bravovio_DrawText(bravovio_DrawText _s)
        {
            this.Left = _s.Left + 10;
            this.Top = _s.Top + 10;
            this.Width = _s.Width;
            this.Height = _s.Height;
            this._pen.Width = _s.LineWidth;
            _pen.EndCap = LineCap.Round;
            this.Text = _s.Text;


            this.Font = _s.Font;
            this.MouseDown += new MouseEventHandler(this.baseMouseDown);
            this.MouseMove += new MouseEventHandler(this.baseMouseMove);
            this.MouseUp += new MouseEventHandler(this.baseMouseUp);
            Paint += new PaintEventHandler(this.basePaint);
            Enter += new EventHandler(_Enter);
            Leave += new EventHandler(_Enter);
            this.Parent = _s.Parent;
            this.AutoSizeText= _s.AutoSizeText;
            this.FillRegion = _s.FillRegion;
            this.BackColor = _s.BackColor;
            this.ColorText = _s.ColorText;
            this.LeftLine = _s.LeftLine;
            this.TopLine = _s.TopLine;
            this.RightLine = _s.RightLine;
            this.BottomLine = _s.BottomLine;
            this.LineWidth = _s.LineWidth;
            this.LineColor = _s.LineColor;
            this.TextAligment = _s.TextAligment;
            this.LineAligment = _s.LineAligment;
            this.SeparatedText = _s.SeparatedText;
            this.FieldName = _s.FieldName;
            this.SumField = _s.SumField;
            this.FormatString = _s.FormatString;
        }

        /// <summary>
        /// Compares Name with the enum member names Center, Far and Near, case-sensitively. Any
        /// other value, including null, gives Near.
        /// </summary>
        public StringAlignment FromString(string Name)
        {
            if (Name == StringAlignment.Center.ToString())
            {
                return StringAlignment.Center;
            }
            if (Name == StringAlignment.Far.ToString())
            {
                return StringAlignment.Far;
            }
            if (Name == StringAlignment.Near.ToString())
            {
                return StringAlignment.Near;
            }
            else
            {
                return StringAlignment.Near;
            }
        }



        /// <summary>
        /// Print counterpart of basePaint. X and Y shift the control's own location onto the page,
        /// and strData is drawn in place of Text, so one layout can print different values.
        /// </summary>
        public void _paintCurrent(PrintPageEventArgs p,  int X, int Y,string strData)
        {
            Rectangle rc;
            if (!_bolAutoSize)
            {
                rc = new Rectangle(this.Location.X + X, this.Location.Y + Y, this.Width, this.Height);
            }
            else
            {
                // Auto size measures the data with one extra "A" to leave slack at the right edge.
                // Convert.ToInt16 rounds the measured width and throws an OverflowException beyond
                // 32767.
                rc = new Rectangle(this.Location.X + X, this.Location.Y + Y,
                                Convert.ToInt16(p.Graphics.MeasureString(strData + "A", this.Font).Width),
                                Convert.ToInt16(p.Graphics.MeasureString(strData, this.Font).Height));
            }
            SolidBrush brush = new SolidBrush(this.BackColor);
            if (_bolFillRegion)
            {
                p.Graphics.FillRectangle(brush, rc);
            }
            // Disposed whether or not it filled anything, since a new brush is made for each call.
            brush.Dispose();
            if (!_bolSeparatedText)
            {
                this._strFormat.Alignment = this._strAligment;
                this._strFormat.LineAlignment = this._strLineAligment;
                p.Graphics.DrawString(strData, this.Font, this.drawBrush, rc, this._strFormat);
            }
            if (_bolLineLeft)
            {
                p.Graphics.DrawLine(_pen, rc.X, rc.Y, rc.X, rc.Y + rc.Height);
            }
            if (_bolLineRigth)
            {
                p.Graphics.DrawLine(_pen, rc.X + rc.Width, rc.Y, rc.Width + rc.X, rc.Y + rc.Height);
            }
            if (_bolLineTop)
            {
                p.Graphics.DrawLine(_pen, rc.X, rc.Y, rc.X + rc.Width, rc.Y);
            }
            if (_bolLineBottom)
            {
                p.Graphics.DrawLine(_pen, rc.X, rc.Y + rc.Height, rc.Width + rc.X, rc.Height + rc.Y);
            }
            // Separated mode draws every character into its own cell, as in boxed form fields.
            if (_bolSeparatedText)
            {
                // Returning here also keeps the cell-width division below from dividing by zero.
                if (string.IsNullOrEmpty(strData))
                {
                    return;
                }
                float hd = p.Graphics.MeasureString(this.Text, this.Font).Height;
                int strlength = strData.Length;
                // Width and length are both int, so the division truncates before it is stored as
                // a float. For Width 50 and 3 characters the cell width is 16, not 16.67. The cells
                // share the printed rectangle, which auto-size fits to the data.
                float chWidth = rc.Width / strlength;
                for (int i = 0; i < strlength; i++)
                {
                    
                    // Each character starts a third of a cell in from the cell's left edge. The
                    // vertical offset centers one line height in the control's Height: for Height
                    // 20 and a measured height 14, the text is drawn 3 pixels below rc.Y.
                    p.Graphics.DrawString(strData[i].ToString(), this.Font, this.drawBrush, rc.X + chWidth * i + chWidth / 3, rc.Y +  ((this.Height - hd) / 2));
                    if (_bolLineLeft && i > 0)
                    {
                        // Divider lines between cells are drawn only when the left border is on.
                        // The check skips i 0, because the left border already covers the first
                        // cell's edge.
                        p.Graphics.DrawLine(_pen, rc.X + chWidth * i + 1, rc.Y + 1, rc.X + chWidth * i + 1, rc.Y + ClientRectangle.Height);
                    }
                }
            }

        }
        /// <summary>
        /// Screen painting. When the control is focused, a 90 percent hatch in the background color
        /// fills the client area, inset by 3 pixels on each side, to mark the selection.
        /// </summary>
        void basePaint(Object sender, PaintEventArgs e)
        {
            if (this.Focused)
            {
               Rectangle fc = this.ClientRectangle ;
               fc.Inflate(-3, -3);
               _focusBruch.Dispose();
               _focusBruch = new HatchBrush(HatchStyle.Percent90, this.BackColor);

              e.Graphics.FillRectangle(_focusBruch, fc);
            }
            Rectangle rc;
            if (!_bolAutoSize)
            {
                rc = this.ClientRectangle;
            }
            else
            {
                // Under auto size, the measured text also resizes the control itself, so the box
                // on screen follows the text.
                rc = new Rectangle(0, 0, Convert.ToInt16(e.Graphics.MeasureString(this.Text + "A", this.Font).Width),
                    Convert.ToInt16(e.Graphics.MeasureString(this.Text, this.Font).Height));
                this.Height = rc.Height;
                this.Width = rc.Width;
            }
            // Half the pen width, negated and rounded to even. Width 1 gives 0 (-0.5 rounds to 0),
            // and width 3 gives -2. The text rectangle is shrunk by that much on each side, so the
            // text keeps clear of thick borders.
            int l = Convert.ToInt32((_pen.Width * -1) / 2);
            if (!_bolSeparatedText)
            {
                rc.Inflate(l, l);
                this._strFormat.Alignment = this._strAligment;
                this._strFormat.LineAlignment = this._strLineAligment;
                e.Graphics.DrawString(this.Text, this.Font, this.drawBrush, rc, this._strFormat);
            }
            if (_bolLineLeft)
            {
                e.Graphics.DrawLine(_pen,  0, 0,0, ClientRectangle.Height - 2);
            }
            if (_bolLineRigth)
            {
                // The right and bottom lines sit 2 pixels in from the client edge, so they stay
                // inside the visible area.
                e.Graphics.DrawLine(_pen,ClientRectangle.Width - 2,  0,ClientRectangle.Width - 2,  ClientRectangle.Height - 2);
            }
            if (_bolLineTop)
            {
                e.Graphics.DrawLine(_pen,  0, 0,  ClientRectangle.Width - 2,  0);
            }
            if (_bolLineBottom)
            {
                e.Graphics.DrawLine(_pen,  0,  ClientRectangle.Height - 2, ClientRectangle.Width - 2,  ClientRectangle.Height - 2);
            }
            if (_bolSeparatedText)
            {
                if (this.Text.Length == 0)
                {
                    return;
                }
                float hd = e.Graphics.MeasureString(this.Text, this.Font).Height;
                int strlength = this.Text.Length;
                // Same integer division as the print path, for example Width 60 with 7 characters
                // gives cells 8 wide.
                float chWidth = this.Width / strlength;
                for (int i = 0; i < strlength; i++)
                {
                    e.Graphics.DrawString(this.Text[i].ToString(), this.Font, this.drawBrush, chWidth * i + chWidth / 3, ((this.Height - hd) / 2));
                    if (_bolLineLeft && i > 0)
                    {
                        e.Graphics.DrawLine(_pen, chWidth * i + 1, 0, chWidth * i + 1, ClientRectangle.Height - 2);
                    }
                }
            }
        }
        void _Enter(Object o, EventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// A press resizes only when a previous mouse move has already set an edge cursor.
        /// Otherwise it starts a move from the grab point. Cursor.Current shows the move cursor
        /// without changing the Cursor property that the resize test reads. The control always
        /// takes focus, which repaints the focus hatch.
        /// </summary>
        void baseMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (Cursor == Cursors.SizeNS || Cursor == Cursors.SizeWE)
            {
                _bol_resize= true;
            }


            if (!_bol_resize)
            {
                _bol_muve = true;
                p.X = e.X;
                p.Y = e.Y;
                Cursor.Current = Cursors.SizeAll;
            }
            this.Focus();
        }

        void baseMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (_bol_muve)
            {
                // Mouse coordinates are relative to the control, which moves with them, so adding
                // the offset from the grab point keeps that point under the pointer. Grabbed at
                // (5,5) and moved to (12,8), the control shifts 7 right and 3 down.
                this.Left = this.Left + e.X - p.X;
                this.Top = this.Top + e.Y - p.Y;
                Cursor.Current = Cursors.SizeAll;
            }
            if (!_bol_muve)
            {
                // The resize zone is 10 pixels either side of the bottom edge, then the right
                // edge. Where both match, the bottom edge wins and gives SizeNS.
                if ((e.Y >= (this.Height - 10)) && (e.Y <= (this.Height + 10)))
                {
                    Cursor = Cursors.SizeNS;
                }
                else if ((e.X >= (this.Width - 10)) && (e.X <= (this.Width + 10)))
                {
                    Cursor = Cursors.SizeWE;
                }
                else if ((e.X != this.Width) || (e.Y != this.Height))
                {
                    Cursor = Cursors.Default;
                }
            }
            // During a resize, the pointer position becomes the new height or width. Positions
            // under 10 are ignored, so a drag cannot make the control smaller than 10 pixels.
            if (_bol_resize)
            {
                if (Cursor == Cursors.SizeNS)
                {
                    if (e.Y < 10)
                    {
                        return;
                    }
                    this.Height = e.Y;
                    Refresh();
                }
                if (Cursor == Cursors.SizeWE)
                {
                    if (e.X < 10)
                    {
                        return;
                    }
                    this.Width = e.X;
                    Refresh();
                }

            }
            
        }
		/// <summary>
		/// Ends both a move and a resize. The cursor is left as it is until the next mouse move
		/// updates it.
		/// </summary>
		void baseMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		    _bol_muve = false;
            _bol_resize = false;

		}

		#region public properties


		/// <summary>
		/// Stored as the color of the text brush that both paint routines use.
		/// </summary>
		public Color ColorText
		{
			get
			{
				return drawBrush.Color;
			}
			set
			{
				drawBrush.Color  = value;
			}
		}

		public bool LeftLine
		{
			get
			{
				return _bolLineLeft;
			}
			set
			{
				_bolLineLeft = value;
			}
		}

		public bool TopLine
		{
			get
			{
				return _bolLineTop;
			}
			set
			{
				_bolLineTop = value;
			}
		}

		public bool RightLine
		{
			get
			{
				return _bolLineRigth;
			}
			set
			{
				_bolLineRigth = value;
			}
		}

		public bool BottomLine
		{
			get
			{
				return _bolLineBottom;
			}
			set
			{
				_bolLineBottom = value;
			}
		}

		/// <summary>
		/// Stored in the pen. It sets the border thickness and, on screen, the text inset computed
		/// in basePaint.
		/// </summary>
		public float LineWidth
		{
			get
			{
				return _pen.Width ;
			}
			set
			{
				_pen.Width  = value;
			}
		}

		public Color LineColor
		{
			get
			{
				return _pen.Color ;
			}
			set
			{
				_pen.Color = value ;
			}
		}

		public StringAlignment TextAligment
		{
			get
			{
				return _strAligment;
			}
			set
			{
				_strAligment = value;
			}
		}

		public StringAlignment LineAligment
		{
			get
			{
				return _strLineAligment;
			}
			set
			{
				_strLineAligment = value;
			}
		}

		public bool SeparatedText
		{
			get
			{
				return _bolSeparatedText;
			}
			set
			{
				_bolSeparatedText = value;
			}

		}
        /// <summary>
        /// FieldName, SumField and FormatString are only stored and copied here. The drawing code
        /// in this class does not read them.
        /// </summary>
        public string FieldName
        {
            get
            {
                return strFieldName;

            }
            set
            {
                strFieldName=value;
            }
        }
        public bool SumField
        {
            get
            {
                return _bolSumField;
            }
            set
            {
                _bolSumField = value;
            }
        }      
        public string FormatString 
        {
            get
            {
                return _strFormatString;
            }
            set
            {
                _strFormatString=value;
            }
        }
        /// <summary>
        /// Both paint routines read this. On screen it also changes the control's size.
        /// </summary>
        public bool AutoSizeText
        {
            get
            {
                return _bolAutoSize;
            }
            set
            {
                _bolAutoSize = value;
            }
        }

        public bool FillRegion
        {
            get
            {
                return _bolFillRegion;
            }
            set
            {
                _bolFillRegion=value;
            }
        }
		#endregion

    }
}
