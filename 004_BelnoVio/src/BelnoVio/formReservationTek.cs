using System.Windows.Forms;

namespace BelnoVio
{
    public class formReservationTek : Form
    {
    }
}
