using System.Windows.Forms;

namespace BelnoVio
{
    public class formNapuskasti : Form
    {
    }
}
