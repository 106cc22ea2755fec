using System.Windows.Forms;

namespace BelnoVio
{
    public class formBroiachiFact : Form
    {
    }
}
