using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Runs code that opens modal dialogs: each dialog that opens (ShowDialog, MessageBox) is
    /// handed to onDialog, which may fill it in and close it; one still open afterwards is closed.
    /// The captions of the dialogs are returned in the order they opened.
    /// </summary>
    public static class Ui
    {
        public static List<string> Run(Action body, Action<Form> onDialog = null)
        {
            List<string> seen = new List<string>();
            HashSet<Form> handled = new HashSet<Form>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form f in new List<Form>(OpenForms()))
                {
                    if (!f.Modal || !f.Visible || handled.Contains(f)) continue;
                    handled.Add(f);
                    seen.Add(f.Text);
                    // Handled outside the tick, so that a dialog this one opens meets the timer again.
                    Form g = f;
                    g.BeginInvoke((MethodInvoker)delegate
                    {
                        if (onDialog != null) onDialog(g);
                        if (!g.IsDisposed && g.Visible) g.Close();
                    });
                }
            };
            timer.Start();
            try
            {
                body();
            }
            finally
            {
                timer.Dispose();
            }
            return seen;
        }

        static IEnumerable<Form> OpenForms()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }

        public static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                T t = c as T;
                if (t != null && match(t)) return t;
                T inner = Find(c, match);
                if (inner != null) return inner;
            }
            return null;
        }
    }
}
