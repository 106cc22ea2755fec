using System.Windows.Forms;

namespace BelnoVio
{
    public class formRegisterSpisak : Form
    {
    }
}
