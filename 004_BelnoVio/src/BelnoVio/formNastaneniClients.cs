using System.Windows.Forms;

namespace BelnoVio
{
    public class formNastaneniClients : Form
    {
    }
}
