using System.Windows.Forms;

namespace BelnoVio
{
    public class formTypeDocs : Form
    {
    }
}
