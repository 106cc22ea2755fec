using System.Windows.Forms;

namespace LorbeNia
{
    /// <summary>
    /// Hidden option of the receipt dialog: _RETURN_OPTION is the first line of the order file.
    /// </summary>
    public class HiddenOption : Form
    {
        public static string _RETURN_OPTION = "";
    }
}
