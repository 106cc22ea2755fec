using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace BRAVOVIO_PrintData
{
    /// <summary>
    /// Prints a DataView as a table: the title, then a header of the added columns' captions and one
    /// line per row, over as many pages as needed. Widths are the grid's, in hundredths of an inch;
    /// with SetAutoSize a table wider than the page is scaled down to fit. Margins below 0 keep the
    /// printer's.
    /// </summary>
    public class BRAVOVIOPrintData
    {
        public DataView Data;
        public string Title = "";
        public bool SetAutoSize;

        private bool _preview;
        private float _left = -1, _top = -1;
        private List<string> _names = new List<string>();
        private List<string> _captions = new List<string>();
        private List<int> _widths = new List<int>();
        private int _row;

        /// <summary>
        /// True shows a print preview, from which the user prints; false prints at once.
        /// </summary>
        public void SetPrinter(bool preview)
        {
            _preview = preview;
        }

        public void SetMargins(float left, float top)
        {
            _left = left;
            _top = top;
        }

        public void AddColumns(string name, string caption, int width)
        {
            _names.Add(name);
            _captions.Add(caption);
            _widths.Add(width);
        }

        public void Print()
        {
            PrintDocument doc = new PrintDocument();
            doc.DocumentName = Title;
            if (_left >= 0)
                doc.DefaultPageSettings.Margins = new Margins((int)_left, (int)_left, (int)_top, (int)_top);
            doc.BeginPrint += delegate { _row = 0; };
            doc.PrintPage += PrintPage;
            if (_preview)
            {
                PrintPreviewDialog d = new PrintPreviewDialog();
                d.Document = doc;
                d.WindowState = FormWindowState.Maximized;
                d.ShowDialog();
                d.Dispose();
            }
            else
            {
                doc.Print();
            }
            doc.Dispose();
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle m = e.MarginBounds;
            int total = 0;
            foreach (int w in _widths) total += w;
            float scale = (SetAutoSize && total > m.Width) ? (float)m.Width / total : 1f;
            using (Font titleFont = new Font("Tahoma", 12, FontStyle.Bold))
            using (Font font = new Font("Tahoma", Math.Max(4f, 8f * scale)))
            using (Font bold = new Font(font, FontStyle.Bold))
            using (StringFormat left = new StringFormat(StringFormatFlags.NoWrap))
            using (StringFormat right = new StringFormat(StringFormatFlags.NoWrap))
            {
                left.Trimming = right.Trimming = StringTrimming.EllipsisCharacter;
                left.LineAlignment = right.LineAlignment = StringAlignment.Center;
                right.Alignment = StringAlignment.Far;
                float y = m.Top;
                g.DrawString(Title, titleFont, Brushes.Black, m.Left, y);
                y += titleFont.GetHeight(g) + 10;
                float h = font.GetHeight(g) + 6;
                PrintLine(g, bold, left, left, y, h, m.Left, scale, null);
                y += h;
                while (_row < Data.Count)
                {
                    if (y + h > m.Bottom)
                    {
                        e.HasMorePages = true;
                        return;
                    }
                    PrintLine(g, font, left, right, y, h, m.Left, scale, Data[_row]);
                    y += h;
                    _row++;
                }
            }
        }

        /// <summary>
        /// One line of cells with borders: the captions when row is null, else the row's values
        /// (numbers right aligned).
        /// </summary>
        private void PrintLine(Graphics g, Font font, StringFormat text, StringFormat number, float y, float h, float x, float scale, DataRowView row)
        {
            for (int i = 0; i < _names.Count; i++)
            {
                RectangleF r = new RectangleF(x, y, _widths[i] * scale, h);
                if (row == null) g.FillRectangle(Brushes.Gainsboro, r);
                g.DrawRectangle(Pens.Black, r.X, r.Y, r.Width, r.Height);
                object v = row == null ? _captions[i] : row[_names[i]];
                bool isDecimal = v is decimal || v is double || v is float;
                bool isNumber = isDecimal || v is int || v is long || v is short;
                RectangleF inner = new RectangleF(r.X + 2, r.Y, Math.Max(0, r.Width - 4), r.Height);
                g.DrawString(isDecimal ? string.Format("{0:N2}", v) : Convert.ToString(v), font, Brushes.Black, inner, isNumber ? number : text);
                x += r.Width;
            }
        }
    }
}
