/*
 * Defines the page and band layout records. _PageProperty keeps page size and margins in
 * millimetres and mirrors every change onto _page in device pixels, using the resolution of _G.
 */
using System;
using GalleNia;
namespace ValsaRex
{
    /// <summary>
    /// Sizes and margins in millimetres, which the print code converts on every page.
    /// </summary>
    public struct bravovio_pageStruct
    {
        public float PageHeight;
        public float PageWidth;
        public System.Windows.Forms.Padding margin;
        public string NameDoc;
    }

    public struct bravovio_pageDetailStruct
    {
        public object titleHeight;
        public object HedarHeight;
        public object DetailHeight;
        public object FooterHeight;
        public object FinalHeight;
    }

    public class _PageProperty
    {
        private string _strNameDoc;
        public BRAVOVIO_Page _page;
        public System.Drawing.Graphics _G;
        private int _PageHeight = 297;
        private int _PageWidth = 210;
        /// <summary>
        /// These defaults reach _page only once the matching setter is called.
        /// </summary>
        private System.Windows.Forms.Padding pad = new System.Windows.Forms.Padding(5, 5, 5, 5);

        /// <summary>
        /// _page and _G must be set before any setter runs. For example, 297 mm at 96 DPI gives 297
        /// * 96 / 25.4 ≈ 1122.5, which rounds to 1123.
        /// </summary>
        public int PageHeight
        {
            get { return _PageHeight; }
            set
            {
                _PageHeight = value;
                // The height is converted with DpiY and the width with DpiX.
                _page.Height = Convert.ToInt16(value * _G.DpiY / 25.4F);
            }
        }

        public int PageWidth
        {
            get { return _PageWidth; }
            set
            {
                _PageWidth = value;
                _page.Width = Convert.ToInt16(value * _G.DpiX / 25.4F);
            }
        }

        public System.Windows.Forms.Padding Margin
        {
            get { return pad; }
            set
            {
                pad = value;
                // Padding takes left, top, right and bottom, so the horizontal sides use DpiX and
                // the vertical sides use DpiY.
                _page.Padding = new System.Windows.Forms.Padding(
                    Convert.ToInt16(value.Left * _G.DpiX / 25.4F),
                    Convert.ToInt16(value.Top * _G.DpiY / 25.4F),
                    Convert.ToInt16(value.Right * _G.DpiX / 25.4F),
                    Convert.ToInt16(value.Bottom * _G.DpiY / 25.4F));
            }
        }

        public string NameDocument
        {
            get { return _strNameDoc; }
            set { _strNameDoc = value; }
        }
    }
}
