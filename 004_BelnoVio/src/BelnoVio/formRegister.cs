using System.Windows.Forms;

namespace BelnoVio
{
    public class formRegister : Form
    {
    }
}
