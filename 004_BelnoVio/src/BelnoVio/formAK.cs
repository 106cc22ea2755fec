using System.Windows.Forms;

namespace BelnoVio
{
    public class formAK : Form
    {
    }
}
