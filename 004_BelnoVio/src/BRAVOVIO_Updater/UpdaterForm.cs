using System.Windows.Forms;

namespace BRAVOVIO_Updater
{
    /// <summary>
    /// Looks for a newer version of ProgramName than NowVersion and copies it; isOK tells that it did.
    /// </summary>
    public class UpdaterForm : Form
    {
        public string ProgramName = "";
        public string NowVersion = "";
        public static bool isOK = false;
    }
}
