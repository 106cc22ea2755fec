using System.Windows.Forms;

namespace BelnoVio
{
    public class formExportBNav : Form
    {
    }
}
