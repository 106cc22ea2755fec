/*
 * Sets how the app renders, then runs Form1's message loop until that form closes.
 */
using System.Windows.Forms;

namespace BelnoVio
{
    static class Program
    {
        [System.STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
