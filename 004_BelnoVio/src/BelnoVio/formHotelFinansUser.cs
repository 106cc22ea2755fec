using System.Windows.Forms;

namespace BelnoVio
{
    public class formHotelFinansUser : Form
    {
    }
}
