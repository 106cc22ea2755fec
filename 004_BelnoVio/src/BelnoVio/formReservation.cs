using System.Windows.Forms;

namespace BelnoVio
{
    public class formReservation : Form
    {
    }
}
