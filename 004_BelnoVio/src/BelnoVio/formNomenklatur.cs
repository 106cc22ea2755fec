using System.Windows.Forms;

namespace BelnoVio
{
    public class formNomenklatur : Form
    {
    }
}
