using System.Windows.Forms;

namespace BelnoVio
{
    public class formNastaneniFirms : Form
    {
    }
}
