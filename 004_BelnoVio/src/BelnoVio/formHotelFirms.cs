using System.Windows.Forms;

namespace BelnoVio
{
    public class formHotelFirms : Form
    {
    }
}
