/*
 * Drives the fiscal printing form end to end. SaveSettings fills and saves the fiscal options
 * through FormOption into a settings file named per test. Each test then points a FormPrint at
 * that file, fills its _TBL_PRINT rows and shows it under Ui.Run, pressing buttons from the dialog
 * callback. What printing produced is read back afterwards: either the order file an external
 * driver gets in a folder, or the record FiscalDevice/<model>_COM3.txt a device gets. Finally
 * blocks remove the settings file, the record or folder, and the static HiddenOption state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using LorbeNia;
using Xunit;

namespace Tests
{
    public class FiscalTests
    {
        /// <summary>
        /// Reads a private instance field by name through reflection; a wrong name makes GetField
        /// return null, so GetValue then throws NullReferenceException.
        /// </summary>
        internal static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Saves the fiscal settings through Настройки за хотела / Фискални устройства into a file
        /// of this test beside the program, and returns its name.
        /// </summary>
        static string SaveSettings(bool device, string model, string folder, bool showPechat)
        {
            // A fresh GUID in the name keeps each test's settings apart; the callers delete the
            // file from Application.StartupPath when done.
            string name = "fiscal_" + Guid.NewGuid().ToString("N") + ".xml";
            FormOption fo = new FormOption();
            fo._FILE_NAME = name;
            Ui.Run(() => fo.ShowDialog(), f =>
            {
                // The callback sees every form Ui.Run reports, but only the options form itself is
                // filled.
                if (f != fo) return;
                Field<RadioButton>(fo, device ? "rbOsnovni" : "rbOther").Checked = true;
                Field<TextBox>(fo, "txtModel").Text = model;
                Field<ComboBox>(fo, "comboCom").Text = "COM3";
                // Choosing the device clears the driver selection with -1, while the external
                // driver takes the first entry.
                Field<ComboBox>(fo, "comboDriver").SelectedIndex = device ? -1 : 0;
                Field<TextBox>(fo, "txtFolder").Text = folder;
                Field<CheckBox>(fo, "checkShowPechat").Checked = showPechat;
                // Запис saves the settings, and fo is disposed only after ShowDialog has returned.
                Ui.Find<Button>(fo, b => b.Text == "Запис").PerformClick();
            });
            fo.Dispose();
            return name;
        }

        [Fact]
        public void ExternalDriver_WritesTheOrderFile_HiddenOptionFirst()
        {
            // A new empty folder per run, so Assert.Single below counts only the file this print
            // writes.
            string folder = Path.Combine(Path.GetTempPath(), "fiscal_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            FormPrint fp = new FormPrint();
            fp._FILE_NAME = SaveSettings(false, "", folder, true);
            fp._TBL_PRINT = FormPrint._CreateTable();
            // Thirteen columns per row; in the second row, column 5 (zero based) holds "5" and
            // becomes the "@-5" suffix of its line, while "0" in the first row adds nothing.
            fp._TBL_PRINT.Rows.Add("", "Нощувка", "2", "50.00", "Б", "0", "100.00", "0.00", "0.00", "5.00", "95.00", "10.00", "0.00");
            fp._TBL_PRINT.Rows.Add("", "Закуска", "3", "5.00", "Б", "5", "10.00", "0.00", "0.00", "1.00", "1.00", "1.00", "0.00");
            try
            {
                Ui.Run(() => fp.ShowDialog(), f =>
                {
                    if (f == fp)
                    {
                        // Key "1" opens the hidden option, then the button prints.
                        typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { new KeyPressEventArgs('1') });
                        Ui.Find<Button>(f, b => b.Text == "ПЕЧАТ").PerformClick();
                    }
                    else if (f is HiddenOption)
                    {
                        Ui.Find<TextBox>(f, t => true).Text = "R1";
                        Ui.Find<Button>(f, b => b.Text == "OK").PerformClick();
                    }
                });
                string[] files = Directory.GetFiles(folder);
                Assert.Single(files);
                // The option "R1" typed into HiddenOption comes first. The three payment lines
                // match the first row alone: $N95.00, $C5.00 and $D10.00 are its columns 10, 9 and
                // 11, not the column sums 96.00, 6.00 and 11.00.
                Assert.Equal(new[] { "R1", "@Нощувка@2@50.00@Б", "@Закуска@3@5.00@Б@-5", "$N95.00", "$C5.00", "$D10.00" },
                    File.ReadAllLines(files[0]));
            }
            finally
            {
                fp.Dispose();
                File.Delete(Application.StartupPath + "/" + fp._FILE_NAME);
                Directory.Delete(folder, true);
                // _RETURN_OPTION is static, so it is reset here for tests that run later in the
                // same process.
                HiddenOption._RETURN_OPTION = "";
            }
        }

        [Fact]
        public void Device_ReceivesEachItemAndTheTotalOfPaySum()
        {
            // A random model name gives each test its own record file under FiscalDevice.
            string model = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
            FormPrint fp = new FormPrint();
            fp._FILE_NAME = SaveSettings(true, model, "", false);
            fp._TBL_PRINT = FormPrint._CreateTable();
            fp._TBL_PRINT.Rows.Add("1", "Нощувка", "1", "12.50", "Б", "0", "12.5");
            fp._TBL_PRINT.Rows.Add("2", "Закуска", "2", "2.00", "Б", "1", "3");
            string record = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FiscalDevice", model + "_COM3.txt");
            try
            {
                // No button is pressed here: with checkShowPechat unticked, the test expects that
                // showing the form alone writes the record, and that Ui.Run lists no dialogs.
                Assert.Empty(Ui.Run(() => fp.ShowDialog()));
                string[] lines = File.ReadAllLines(record);
                Assert.StartsWith("OPEN", lines[0]);
                Assert.EndsWith(model + " COM3 9600", lines[0]);
                // Each ITEM line joins columns 0, 1, 2, 3, 6 and 4 with semicolons, and TOTAL sums
                // column 6: 12.5 + 3 = 15.50.
                Assert.Equal(new[] { "ITEM 1;Нощувка;1;12.50;12.5;Б", "ITEM 2;Закуска;2;2.00;3;Б", "TOTAL 15.50;0", "CLOSE" },
                    new List<string>(lines).GetRange(1, 4));
            }
            finally
            {
                fp.Dispose();
                File.Delete(Application.StartupPath + "/" + fp._FILE_NAME);
                File.Delete(record);
            }
        }

        [Fact]
        public void Device_AnEmptyPaySum_StillClosesTheReceipt()
        {
            string model = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
            FormPrint fp = new FormPrint();
            fp._FILE_NAME = SaveSettings(true, model, "", true);
            fp._TBL_PRINT = FormPrint._CreateTable();
            fp._TBL_PRINT.Rows.Add("1", "Нощувка", "1", "12.50", "Б", "0", "");
            string record = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FiscalDevice", model + "_COM3.txt");
            try
            {
                Ui.Run(() => fp.ShowDialog(), f =>
                {
                    // With column 6 empty, the press ends in FormatException. The record below
                    // still holds the ITEM line and CLOSE, with no TOTAL between them.
                    Assert.Throws<FormatException>(() => Ui.Find<Button>(f, b => b.Text == "ПЕЧАТ").PerformClick());
                });
                string[] lines = File.ReadAllLines(record);
                Assert.Equal(new[] { "ITEM 1;Нощувка;1;12.50;;Б", "CLOSE" }, System.Linq.Enumerable.Skip(lines, 1));
            }
            finally
            {
                fp.Dispose();
                File.Delete(Application.StartupPath + "/" + fp._FILE_NAME);
                File.Delete(record);
            }
        }

        [Fact]
        public void NoDataOrNoSettings_ShowTheMessage_AndTheProgramStaysOpen()
        {
            Form main = new Form();
            main.Show();
            FormPrint empty = new FormPrint();
            empty._TBL_PRINT = FormPrint._CreateTable();
            FormPrint unset = new FormPrint();
            unset._FILE_NAME = "fiscal_none_" + Guid.NewGuid().ToString("N") + ".xml";
            unset._TBL_PRINT = FormPrint._CreateTable();
            unset._TBL_PRINT.Rows.Add("1", "Нощувка", "1", "10", "Б", "0", "10");
            List<string> dialogs = Ui.Run(() => { empty.ShowDialog(); unset.ShowDialog(); });
            // Each of the two forms yields this caption followed by an empty entry: the first form
            // has no rows, and the second has a settings file that was never saved.
            Assert.Equal(new[] { "Печат фискално устройство", "", "Печат фискално устройство", "" }, dialogs);
            Assert.False(main.IsDisposed);
            // The messages must not end the program: the main form stays undisposed and is still
            // listed in Application.OpenForms.
            Assert.Contains(main, new List<Form>(OpenForms()));
            main.Dispose();
        }

        /// <summary>
        /// Wraps the non-generic Application.OpenForms in a typed sequence so that List&lt;Form&gt;
        /// can copy it.
        /// </summary>
        static IEnumerable<Form> OpenForms()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }
    }
}
