/*
 * Checks a folder-based update source for a newer numbered version of a program and copies it next
 * to the running exe. ProgramName and NowVersion must be set before the form is shown, because
 * Load reads them. Load scans the source folder, remembers the highest version folder in
 * newFolder, and enables the update button only when such a folder exists. The click handler
 * copies that folder's tree into the base directory. The static isOK is reset on each load and set
 * only after every file has been copied.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BRAVOVIO_Updater
{
    /// <summary>
    /// Looks for a newer version of ProgramName than NowVersion and copies it; isOK tells that it did.
    /// The update source is the folder UPDATE_DIR of hotel_settings.xml: each version of a program
    /// is a folder &lt;UPDATE_DIR&gt;\&lt;ProgramName&gt;\&lt;version number&gt; holding its files as
    /// they go beside the exe.
    /// </summary>
    public class UpdaterForm : Form
    {
        public string ProgramName = "";
        public string NowVersion = "";
        public static bool isOK = false;

        private Label lblNow;
        private Label lblNew;
        private ToolStripButton btnUpdate;
        private string newFolder = "";

        public UpdaterForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            ToolStrip toolStrip1 = new ToolStrip();
            this.lblNow = new Label();
            this.lblNew = new Label();
            this.btnUpdate = new ToolStripButton("Актуализация", global::BelnoVio.res_images.next_32, new EventHandler(this.btnUpdate_Click));
            this.SuspendLayout();
            toolStrip1.Items.AddRange(new ToolStripItem[] { this.btnUpdate,
                new ToolStripButton("Изход", global::BelnoVio.res_images.exit, delegate { Close(); }) });
            toolStrip1.ImageScalingSize = new Size(24, 24);
            this.lblNow.Location = new Point(12, 45);
            this.lblNow.Size = new Size(400, 20);
            this.lblNew.Location = new Point(12, 70);
            this.lblNew.Size = new Size(400, 40);
            // 
            // UpdaterForm
            // 
            this.ClientSize = new Size(420, 115);
            this.Controls.AddRange(new Control[] { toolStrip1, this.lblNow, this.lblNew });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdaterForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Актуализация";
            this.Load += new EventHandler(this.UpdaterForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void UpdaterForm_Load(object sender, EventArgs e)
        {
            isOK = false;
            lblNow.Text = ProgramName + ", текуща версия: " + NowVersion;
            btnUpdate.Enabled = false;
            string updateDir = BelnoVio.Form1.programSetting.GetString("UPDATE_DIR", "");
            string source = Path.Combine(updateDir, ProgramName);
            if (updateDir == "" || !Directory.Exists(source))
            {
                lblNew.Text = "Няма източник за актуализация (UPDATE_DIR): " + source;
                return;
            }
            int now = Convert.ToInt32(NowVersion);
            int best = now;
            // Subfolders whose names are not whole numbers, or are not above the best so far, are
            // skipped. For example, with now 105 and folders 104, 106, "old" and 107, best ends at
            // 107.
            foreach (string dir in Directory.GetDirectories(source))
            {
                int v;
                if (int.TryParse(Path.GetFileName(dir), out v) && v > best)
                {
                    best = v;
                    newFolder = dir;
                }
            }
            // Equal here means no folder was higher, so newFolder still holds "" and the button
            // stays disabled.
            if (best == now)
            {
                lblNew.Text = "Няма по-нова версия.";
                return;
            }
            lblNew.Text = "Нова версия: " + best;
            btnUpdate.Enabled = true;
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            string target = AppDomain.CurrentDomain.BaseDirectory;
            try
            {
                foreach (string file in Directory.GetFiles(newFolder, "*", SearchOption.AllDirectories))
                {
                    // Cutting off the version folder and its separator keeps the relative path, so
                    // <source>\107\sub\a.dll lands at <target>\sub\a.dll.
                    string dest = Path.Combine(target, file.Substring(newFolder.Length + 1));
                    Directory.CreateDirectory(Path.GetDirectoryName(dest));
                    // A running program's own files can't be written over: the old one is moved aside.
                    if (File.Exists(dest + ".old")) File.Delete(dest + ".old");
                    if (File.Exists(dest)) File.Move(dest, dest + ".old");
                    File.Copy(file, dest);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Грешка при актуализацията: " + ex.Message);
                // Files copied before the error stay in place, and isOK remains false.
                return;
            }
            isOK = true;
            MessageBox.Show("Програмата е актуализирана. Стартирайте я отново!");
            Close();
        }
    }
}
