using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace BRAVOVIO_Utils
{
    /// <summary>
    /// The kinds of message ShowMessage and MessageBoxReturn show.
    /// </summary>
    public class BRAVOVIOLib
    {
        public const int Warning = 1;
        public const int YesNo = 2;
    }

    public class BRAVOVIOUtils
    {
        /// <summary>
        /// KeyPress handler of a field that takes whole numbers only.
        /// </summary>
        public static void KeyPressInt(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        /// <summary>
        /// value filled with fill up to len characters, on the left or the right; cut shortens a
        /// longer value to len. For example ("41", 10, true, true, "0") gives "0000000041".
        /// </summary>
        public static string FillEmptyChar(string value, int len, bool left, bool cut, string fill)
        {
            string s = value ?? "";
            while (s.Length < len) s = left ? fill + s : s + fill;
            if (cut && s.Length > len) s = left ? s.Substring(s.Length - len) : s.Substring(0, len);
            return s;
        }

        /// <summary>
        /// Whether key may be added to the number typed so far: a digit, or the decimal separator
        /// once.
        /// </summary>
        public static bool AllowString(char key, string text, string decSep)
        {
            if (char.IsDigit(key)) return true;
            return key.ToString() == decSep && (text == null || !text.Contains(decSep));
        }

        public static void ShowMessage(string text, string caption, int type)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK, type == BRAVOVIOLib.Warning ? MessageBoxIcon.Warning : MessageBoxIcon.Information);
        }

        /// <summary>
        /// Asks a question; true when the user answers Yes.
        /// </summary>
        public static bool MessageBoxReturn(string text, string caption, int type)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        static readonly string[] units = { "", "един", "два", "три", "четири", "пет", "шест", "седем", "осем", "девет",
            "десет", "единадесет", "дванадесет", "тринадесет", "четиринадесет", "петнадесет", "шестнадесет",
            "седемнадесет", "осемнадесет", "деветнадесет" };
        static readonly string[] tens = { "", "", "двадесет", "тридесет", "четиридесет", "петдесет", "шестдесет",
            "седемдесет", "осемдесет", "деветдесет" };
        static readonly string[] hundreds = { "", "сто", "двеста", "триста", "четиристотин", "петстотин", "шестстотин",
            "седемстотин", "осемстотин", "деветстотин" };

        /// <summary>
        /// The words of n (0..999), "и" before the last one; feminine gives "една", "две".
        /// </summary>
        static string[] Words999(int n, bool feminine)
        {
            ArrayList w = new ArrayList();
            if (n >= 100) w.Add(hundreds[n / 100]);
            int r = n % 100;
            if (r >= 20)
            {
                w.Add(tens[r / 10]);
                r %= 10;
            }
            if (r > 0) w.Add(feminine && r == 1 ? "една" : feminine && r == 2 ? "две" : units[r]);
            if (w.Count > 1) w.Insert(w.Count - 1, "и");
            return (string[])w.ToArray(typeof(string));
        }

        /// <summary>
        /// A whole number in words: "хиляда двеста и петдесет", "две хиляди", "един милион и пет".
        /// </summary>
        static string Words(long n, bool feminine)
        {
            if (n == 0) return "нула";
            // Groups of three digits with their name in the singular and plural.
            string[,] names = { { "", "" }, { "хиляда", "хиляди" }, { "милион", "милиона" }, { "милиард", "милиарда" } };
            string s = "";
            for (int g = 0; n > 0; g++, n /= 1000)
            {
                int k = (int)(n % 1000);
                if (k == 0) continue;
                string[] w = g == 1 && k == 1 ? new string[] { "хиляда" } : Words999(k, g == 1 || (g == 0 && feminine));
                string group = string.Join(" ", w) + (g > 0 && !(g == 1 && k == 1) ? " " + names[g, k == 1 ? 0 : 1] : "");
                // A last group of one number word is joined with "и": "хиляда и пет", "два милиона и сто хиляди".
                if (s == "" && n >= 1000 && w.Length == 1) group = "и " + group;
                s = group + " " + s;
            }
            return s.Trim();
        }

        /// <summary>
        /// A sum in Bulgarian words, as printed on invoices: 1250.50 gives
        /// "хиляда двеста и петдесет лева и петдесет стотинки".
        /// </summary>
        public static string Slovom(decimal sum)
        {
            sum = Math.Round(Math.Abs(sum), 2);
            long leva = (long)Math.Truncate(sum);
            int st = (int)((sum - leva) * 100);
            string s = Words(leva, false) + (leva == 1 ? " лев" : " лева");
            if (st > 0) s += " и " + Words(st, true) + (st == 1 ? " стотинка" : " стотинки");
            return s;
        }

        /// <summary>
        /// A dialog that lists items under title; true when one is chosen, with its text in name
        /// and its position in index.
        /// </summary>
        public static bool OutputList(IList items, ref string name, ref int index, string caption, string title)
        {
            using (Form f = new Form())
            {
                f.Text = caption;
                f.StartPosition = FormStartPosition.CenterParent;
                f.FormBorderStyle = FormBorderStyle.FixedDialog;
                f.MinimizeBox = f.MaximizeBox = false;
                f.ClientSize = new Size(320, 300);
                Label lbl = new Label { Text = title, Location = new Point(10, 10), AutoSize = true };
                ListBox list = new ListBox { Location = new Point(10, 32), Size = new Size(300, 220) };
                foreach (object o in items) list.Items.Add(o);
                if (index >= 0 && index < list.Items.Count) list.SelectedIndex = index;
                Button ok = new Button { Text = "Избор", DialogResult = DialogResult.OK, Location = new Point(150, 262) };
                Button cancel = new Button { Text = "Отказ", DialogResult = DialogResult.Cancel, Location = new Point(235, 262) };
                list.DoubleClick += delegate { if (list.SelectedIndex >= 0) f.DialogResult = DialogResult.OK; };
                f.Controls.AddRange(new Control[] { lbl, list, ok, cancel });
                f.AcceptButton = ok;
                f.CancelButton = cancel;
                if (f.ShowDialog() != DialogResult.OK || list.SelectedIndex < 0) return false;
                index = list.SelectedIndex;
                name = list.SelectedItem.ToString();
                return true;
            }
        }
    }
}
