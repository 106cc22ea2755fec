using System.Windows.Forms;

namespace BelnoVio
{
    public class formHotelFinans : Form
    {
        public string _ID_HOTEL = "";
    }
}
