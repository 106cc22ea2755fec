using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace BRAVOVIO_GenDrawLine
{
    public class bravovio_DrawLine : Control
    {
        public void _paintCurrent(PrintPageEventArgs e, int x, int y)
        {
            throw new NotImplementedException();
        }
    }
}
