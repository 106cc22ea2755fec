using System.Windows.Forms;

namespace BelnoVio
{
    public class formKartaClients : Form
    {
    }
}
