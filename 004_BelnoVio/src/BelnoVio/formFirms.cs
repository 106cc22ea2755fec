using System.Windows.Forms;

namespace BelnoVio
{
    public class formFirms : Form
    {
        public int TypeFirm;
        public bool is_insert;
    }
}
