using System.Windows.Forms;

namespace BelnoVio
{
    public class formUsers : Form
    {
    }
}
