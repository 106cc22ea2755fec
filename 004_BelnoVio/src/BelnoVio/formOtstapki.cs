using System.Windows.Forms;

namespace BelnoVio
{
    public class formOtstapki : Form
    {
        /// <summary>
        /// A WHERE clause on H_HOTEL ("WHERE ID=..."): only that hotel is shown; empty means all.
        /// </summary>
        public string _HOTEL_WHERE = "";
    }
}
