using System.Windows.Forms;

namespace BelnoVio
{
    public class formReg : Form
    {
    }
}
