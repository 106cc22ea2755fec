using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace BRAVOVIOBaseDraw
{
    public class bravovio_baseDraw : Control
    {
        public virtual void _paintCurrent(PrintPageEventArgs e, int x, int y)
        {
            throw new NotImplementedException();
        }
    }
}
