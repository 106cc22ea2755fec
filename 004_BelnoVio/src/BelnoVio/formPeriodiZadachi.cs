using System.Windows.Forms;

namespace BelnoVio
{
    public class formPeriodiZadachi : Form
    {
    }
}
