using System.Windows.Forms;

namespace BelnoVio
{
    public class formFreeUslugi : Form
    {
    }
}
