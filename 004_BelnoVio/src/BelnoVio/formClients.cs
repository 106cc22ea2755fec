using System.Windows.Forms;

namespace BelnoVio
{
    public class formClients : Form
    {
    }
}
