using System.Windows.Forms;

namespace BelnoVio
{
    public class formPartners : Form
    {
    }
}
