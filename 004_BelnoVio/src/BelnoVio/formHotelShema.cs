using System.Windows.Forms;

namespace BelnoVio
{
    public class formHotelShema : Form
    {
    }
}
