using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace BRAVOVIOChekBox
{
    public class bravovio_drawCheckBox : Control
    {
        public string FieldName;
        public bool Checked;

        public void _paintCurrent_(PrintPageEventArgs e, int x, int y, bool check)
        {
            throw new NotImplementedException();
        }
    }
}
