using System.Windows.Forms;

namespace BelnoVio
{
    public class formAbout : Form
    {
    }
}
