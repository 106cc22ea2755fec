/*
 * Drives the registration and updater dialogs modally and checks what they show and save.
 * NewSettings first points the shared static Form1.programSetting at a fresh temporary XML file,
 * so the test can reload what the dialogs wrote. Ui.Run shows each dialog and passes every form
 * that appears to a callback, which acts only on the dialog under test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using BelnoVio;
using BRAVOVIO_Updater;
using Xunit;

namespace Tests
{
    public class RegistrationTests
    {
        /// <summary>
        /// Replaces the static settings with ones backed by a unique temp file and returns its
        /// path, so the caller can reopen the file and delete it.
        /// </summary>
        static string NewSettings()
        {
            string path = Path.Combine(Path.GetTempPath(), "hotel_settings_" + Guid.NewGuid().ToString("N") + ".xml");
            Form1.programSetting = new BRAVOVIO_Settings.BRAVOVIOSettings(path);
            return path;
        }

        [Fact]
        public void Registration_RefusesAnEmptyAndAMadeUpKey_ForBothVersions_AndKeepsThemSaved()
        {
            string path = NewSettings();
            Form1.gpk = Class_Hotel_Utils.get_publicKey();
            formReg fr = new formReg();
            List<string> shown = new List<string>();
            // The callback records the public key, then tries 2 versions × 2 keys, so shown should
            // hold 1 + 4 = 5 entries.
            Ui.Run(() => fr.ShowDialog(), f =>
            {
                if (f != fr) return;
                shown.Add(FiscalTests.Field<TextBox>(fr, "txtPublicKey").Text);
                foreach (string version in new[] { Form1.reg_small, Form1.reg_big })
                    foreach (string key in new[] { "", "0123-4567-89AB-CDEF-0123" })
                    {
                        FiscalTests.Field<ComboBox>(fr, "comboVersion").SelectedItem = version;
                        FiscalTests.Field<TextBox>(fr, "txtKey").Text = key;
                        // The first toolstrip item submits the chosen version and key.
                        FiscalTests.Field<ToolStrip>(fr, "toolStrip1").Items[0].PerformClick();
                        shown.Add(FiscalTests.Field<Label>(fr, "lblState").Text);
                    }
            });
            fr.Dispose();
            // The same state text after all four attempts means neither key registered either
            // version.
            Assert.Equal(new[] { Form1.gpk, "Нерегистрирана версия", "Нерегистрирана версия", "Нерегистрирана версия", "Нерегистрирана версия" }, shown);
            // The reloaded file holds the last attempt (big version, made-up key), so refused
            // input is still saved.
            BRAVOVIO_Settings.BRAVOVIOSettings saved = new BRAVOVIO_Settings.BRAVOVIOSettings(path);
            Assert.Equal(Form1.reg_big, saved.GetString("REG_VERSION", ""));
            Assert.Equal("0123-4567-89AB-CDEF-0123", saved.GetString("REG_KEY", ""));
            File.Delete(path);
        }

        /// <summary>
        /// Presses Update only when the dialog enables it. It returns the static isOK, which can
        /// still be read after the form is disposed.
        /// </summary>
        static bool Update(string nowVersion)
        {
            UpdaterForm fp = new UpdaterForm();
            fp.ProgramName = Form1.programName;
            fp.NowVersion = nowVersion;
            Ui.Run(() => fp.ShowDialog(), f =>
            {
                if (f == fp && FiscalTests.Field<ToolStripButton>(fp, "btnUpdate").Enabled)
                    FiscalTests.Field<ToolStripButton>(fp, "btnUpdate").PerformClick();
            });
            fp.Dispose();
            return UpdaterForm.isOK;
        }

        [Fact]
        public void Updater_CopiesANewerVersion_AndLeavesAnEqualOneAlone()
        {
            string path = NewSettings();
            string source = Path.Combine(Path.GetTempPath(), "update_" + Guid.NewGuid().ToString("N"));
            string sub = "upd_" + Guid.NewGuid().ToString("N");
            // An update should copy the version folder's contents into the application base
            // directory, giving BaseDirectory/sub/a.txt.
            Directory.CreateDirectory(Path.Combine(source, Form1.programName, "107", sub));
            File.WriteAllText(Path.Combine(source, Form1.programName, "107", sub, "a.txt"), "107");
            Form1.programSetting.SetString("UPDATE_DIR", source);
            string copied = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, sub, "a.txt");
            try
            {
                // The equal version runs first, so the missing file shows nothing was copied; then
                // 106 < 107 triggers the copy.
                Assert.False(Update("107"));
                Assert.False(File.Exists(copied));
                Assert.True(Update("106"));
                Assert.Equal("107", File.ReadAllText(copied));
            }
            finally
            {
                Directory.Delete(source, true);
                if (Directory.Exists(Path.GetDirectoryName(copied))) Directory.Delete(Path.GetDirectoryName(copied), true);
                File.Delete(path);
            }
        }
    }
}
