/*
 * The report designer's surface: a gray, scrolling page panel and five band panels (title, header,
 * detail, footer and final detail). Each band is docked to the top, starts 60 pixels high, and
 * labels itself with its name at the top right and its current height at the bottom right. All
 * bands share the page's static mouse handlers and one static drag flag. Mouse down sets the flag,
 * moves near a bottom edge show the resize cursor, moves while the flag is set resize the band,
 * and mouse up clears the flag.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace GalleNia
{
	public class BRAVOVIO_Page : System.Windows.Forms.Panel
	{
        /// <summary>
        /// Static, so every band shares one drag state.
        /// </summary>
        public static bool _bol_muve = false;

	public BRAVOVIO_Page()
	{
            this.AutoScroll = true;
            this.Dock = DockStyle.Fill;
            this.BackColor = Color.DimGray;
            this.BorderStyle = BorderStyle.FixedSingle;
	}
		/// <summary>
		/// Drag-resizes a band from its bottom edge. A move within 10 pixels of the bottom edge,
		/// with no button held, shows the SizeNS cursor, and a move while the flag is set and that
		/// cursor shows makes the mouse Y the new height.
		/// </summary>
		public static  void  mauseMuve(object o, MouseEventArgs e)
		{
                if (_bol_muve && (o as Panel).Cursor == Cursors.SizeNS)
                {
                    // Once a band reaches 14 pixels or less, the drag stops, the band snaps to 16
                    // pixels and the cursor resets. Pointer positions under 16 are ignored, so
                    // dragging to y 9 leaves the height unchanged.
                    if ((o as Panel).Height <= 14)
                    {
                        _bol_muve = false;
                        (o as Panel).Height = 16;
                        (o as Panel).Cursor = Cursors.Default;
                        return;
                    }
                    _bol_muve = true;
                    if (e.Y >= 16)
                    {
                        (o as Panel).Height = e.Y;
                        (o as Panel).Refresh();
                    }
                }
                else  if (!_bol_muve && (e.Y >= ((o as Panel).Height - 10)) && (e.Y <= ((o as Panel).Height + 10)))
	            {
		            (o as Panel).Cursor = Cursors.SizeNS;
                }
                else if ((e.X != (o as Panel).Width) || (e.Y != (o as Panel).Height))
                {
		            (o as Panel).Cursor = Cursors.Default;
		        }
		}
		/// <summary>
		/// Any press sets the flag, even away from the edge. The resize branch also needs the
		/// SizeNS cursor, which only an earlier move near the bottom edge sets.
		/// </summary>
		public static  void  mauseDown(object o, MouseEventArgs e)
		{
		    if (!_bol_muve)
		    {
		        _bol_muve = true;
		    }
		}
		public static  void  mouseUp(object o, MouseEventArgs e)
		{
		    _bol_muve = false;
        }
        /// <summary>
        /// Repaints after a size change, so the height label is drawn again at the new bottom.
        /// </summary>
        public static void _Resize(object o, EventArgs e)
        {
            (o as Panel).Refresh();
        }
	}

	public class BRAVOVIO_PageTitle : System.Windows.Forms.Panel
	{
        const string _title = "Title";

        public BRAVOVIO_PageTitle()
        {
            // Docked to the top like the other bands. Bands stack in the parent's control order,
            // and changing Height pushes the bands below it down.
            this.Dock = DockStyle.Top;
            this.Height = 60;
            this.BackColor = SystemColors.Window;
            this.BorderStyle = BorderStyle.FixedSingle;
            Paint += new PaintEventHandler(titlePaint);
            MouseMove += new MouseEventHandler(BRAVOVIO_Page.mauseMuve);
            MouseDown += new MouseEventHandler(BRAVOVIO_Page.mauseDown);
            MouseUp += new MouseEventHandler(BRAVOVIO_Page.mouseUp);
            Resize += new EventHandler(BRAVOVIO_Page._Resize);
        
        }
        void titlePaint(object o, PaintEventArgs p)
        {
            // The name is right-aligned at the top. The height is right-aligned 1 pixel in from
            // the edge and drawn 15 pixels above the bottom, in blue.
            p.Graphics.DrawString(_title, this.Font, Brushes.Black, this.Width - p.Graphics.MeasureString(_title, this.Font).Width, 2);
            p.Graphics.DrawString(this.Height.ToString(), this.Font, Brushes.Blue, this.Width - p.Graphics.MeasureString(this.Height.ToString(), this.Font).Width-1, this.Height - 15);

        }

    }

	public class BRAVOVIO_PageHedar : System.Windows.Forms.Panel
	{
        const string _hedar = "Hedar";

        public BRAVOVIO_PageHedar()
        {
            this.Dock = DockStyle.Top;
            this.Height = 60;
            this.BackColor = SystemColors.Window;
            this.BorderStyle = BorderStyle.FixedSingle;
            Paint += new PaintEventHandler(hedarPaint);
            MouseMove += new MouseEventHandler(BRAVOVIO_Page.mauseMuve);
            MouseDown += new MouseEventHandler(BRAVOVIO_Page.mauseDown);
            MouseUp += new MouseEventHandler(BRAVOVIO_Page.mouseUp);
            Resize += new EventHandler(BRAVOVIO_Page._Resize);
        }

	    void hedarPaint(object o, PaintEventArgs p)
        {
            p.Graphics.DrawString(_hedar, this.Font, Brushes.Black, this.Width - p.Graphics.MeasureString(_hedar, this.Font).Width, 2);
            p.Graphics.DrawString(this.Height.ToString(), this.Font, Brushes.Blue, this.Width - p.Graphics.MeasureString(this.Height.ToString(),this.Font).Width-1, this.Height - 15);

        }

    }

	/// <summary>
	/// Same layout, handlers and labels as the other bands, for the detail band.
	/// </summary>
	public class BRAVOVIO_PageDetail : System.Windows.Forms.Panel
	{
       const string _deatil ="Deatil";

        public BRAVOVIO_PageDetail()
        {
            this.Dock = DockStyle.Top;
            this.Height = 60;
            this.BackColor = SystemColors.Window;
            this.BorderStyle = BorderStyle.FixedSingle;
            Paint += new PaintEventHandler(detailPaint);
            MouseMove += new MouseEventHandler(BRAVOVIO_Page.mauseMuve);
            MouseDown += new MouseEventHandler(BRAVOVIO_Page.mauseDown);
            MouseUp += new MouseEventHandler(BRAVOVIO_Page.mouseUp);
            Resize += new EventHandler(BRAVOVIO_Page._Resize);
        }
        void detailPaint(object o, PaintEventArgs p)
        {
            p.Graphics.DrawString(_deatil, this.Font, Brushes.Black, this.Width - p.Graphics.MeasureString("Detail", this.Font).Width, 2);
            p.Graphics.DrawString(this.Height.ToString(), this.Font, Brushes.Blue, this.Width - p.Graphics.MeasureString(this.Height.ToString(),this.Font).Width - 1, this.Height - 15);
        }
    }

	/// <summary>
	/// Same layout, handlers and labels as the other bands, for the footer band.
	/// </summary>
	public class BRAVOVIO_PageFooter : System.Windows.Forms.Panel
	{

       const string _footer ="Footer";

        public BRAVOVIO_PageFooter()
        {
            this.Dock = DockStyle.Top;
            this.Height = 60;
            this.BackColor = SystemColors.Window;
            this.BorderStyle = BorderStyle.FixedSingle;
            Paint += new PaintEventHandler(footerPaint);
            MouseMove += new MouseEventHandler(BRAVOVIO_Page.mauseMuve);
            MouseDown += new MouseEventHandler(BRAVOVIO_Page.mauseDown);
            MouseUp += new MouseEventHandler(BRAVOVIO_Page.mouseUp);
            Resize += new EventHandler(BRAVOVIO_Page._Resize);

        }

        void footerPaint(object o, PaintEventArgs p)
        {
            p.Graphics.DrawString(_footer, this.Font, Brushes.Black, this.Width - p.Graphics.MeasureString(_footer, this.Font).Width, 2);
            p.Graphics.DrawString(this.Height.ToString(), this.Font, Brushes.Blue, this.Width - p.Graphics.MeasureString(this.Height.ToString(),this.Font).Width - 1, this.Height - 15);

        }


	}

	/// <summary>
	/// Same layout, handlers and labels as the other bands, for the final detail band.
	/// </summary>
	public class BRAVOVIO_PageDetailFinal : System.Windows.Forms.Panel
	{
        const string _detailFinal = "DetailFinal";

        public BRAVOVIO_PageDetailFinal()
        {
            this.Dock = DockStyle.Top;
            this.Height = 60;
            this.BackColor = SystemColors.Window;
            this.BorderStyle = BorderStyle.FixedSingle;
            Paint += new PaintEventHandler(finalPaint);
            MouseMove += new MouseEventHandler(BRAVOVIO_Page.mauseMuve);
            MouseDown += new MouseEventHandler(BRAVOVIO_Page.mauseDown);
            MouseUp += new MouseEventHandler(BRAVOVIO_Page.mouseUp);
            Resize += new EventHandler(BRAVOVIO_Page._Resize);
        }


        void finalPaint(object o, PaintEventArgs p)
        {
            p.Graphics.DrawString(_detailFinal, this.Font, Brushes.Black, this.Width - p.Graphics.MeasureString(_detailFinal, this.Font).Width, 2);
            p.Graphics.DrawString(this.Height.ToString(), this.Font, Brushes.Blue, this.Width - p.Graphics.MeasureString(this.Height.ToString(), this.Font).Width - 1, this.Height - 15);
        }

    }
}
