using System.Windows.Forms;

namespace BRAVOVIO_Common
{
    public class BRAVOVIO_Utils
    {
        public enum MessageBoxButtons { OK, OKCancel }

        public static void ShowMessage(string text, string caption, MessageBoxButtons buttons)
        {
            MessageBox.Show(text, caption, (System.Windows.Forms.MessageBoxButtons)buttons);
        }

        /// <summary>
        /// True when the user answers OK (or Yes).
        /// </summary>
        public static bool MessageBoxReturn(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, (System.Windows.Forms.MessageBoxButtons)buttons) == DialogResult.OK;
        }
    }
}
