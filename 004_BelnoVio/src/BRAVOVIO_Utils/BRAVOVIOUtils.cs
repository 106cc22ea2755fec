using System;
using System.Collections;
using System.Windows.Forms;

namespace BRAVOVIO_Utils
{
    public class BRAVOVIOLib
    {
        public const int Warning = 1;
        public const int YesNo = 2;
    }

    public class BRAVOVIOUtils
    {
        public static void KeyPressInt(object sender, KeyPressEventArgs e)
        {
            throw new NotImplementedException();
        }

        public static string FillEmptyChar(string value, int len, bool left, bool cut, string fill)
        {
            throw new NotImplementedException();
        }

        public static bool AllowString(char key, string text, string decSep)
        {
            throw new NotImplementedException();
        }

        public static void ShowMessage(string text, string caption, int type)
        {
            throw new NotImplementedException();
        }

        public static bool MessageBoxReturn(string text, string caption, int type)
        {
            throw new NotImplementedException();
        }

        public static string Slovom(decimal sum)
        {
            throw new NotImplementedException();
        }

        public static bool OutputList(IList items, ref string name, ref int index, string caption, string title)
        {
            throw new NotImplementedException();
        }
    }
}
