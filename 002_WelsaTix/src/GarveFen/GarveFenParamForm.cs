using System.Data;
using System.Windows.Forms;

namespace GarveFen
{
    /// <summary>
    /// Filter dialog of the report browser: filters the rows of a DataView on the field _strField.
    /// </summary>
    public class GarveFenParamForm : Form
    {
        private DataView _view;
        public string _strField = "";

        public GarveFenParamForm(DataView view)
        {
            _view = view;
        }

        public DataView SetDataView
        {
            set { _view = value; }
        }
    }
}
