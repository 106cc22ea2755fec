using System;
using System.Windows.Forms;

namespace BelnoVio
{
    /// <summary>
    /// Type, number and date of the payment document, kept for the payment dialog.
    /// </summary>
    public class formParametri : Form
    {
        public static string _TYPE_DOC = "";
        public static string _NOMER_DOC = "";
        public static DateTime _DATE_DOC = DateTime.Now;

        public static void clearParameters()
        {
            throw new NotImplementedException();
        }
    }
}
