using System.Windows.Forms;

namespace BelnoVio
{
    public class formNastaniavane : Form
    {
    }
}
