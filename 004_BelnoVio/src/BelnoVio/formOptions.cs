using System.Windows.Forms;

namespace BelnoVio
{
    public class formOptions : Form
    {
    }
}
