using System.Windows.Forms;

namespace BelnoVio
{
    public class formVATDefault : Form
    {
    }
}
