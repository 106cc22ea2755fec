using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace BravovioCustomDocuments
{
    /// <summary>
    /// Принадлежности / Документи: picks a template folder under GalleNia beside the program (each
    /// folder and its Custom subfolder, where the user's own documents go) and a template in it, or
    /// a new name, then opens the designer with the print table of that folder.
    /// </summary>
    public class formGeneratorDoc : Form
    {
        private string _strPath = Application.StartupPath + @"\GalleNia";

        private ToolStrip toolStrip1;
        private ComboBox cmbFolder;
        private ComboBox cmbName;

        public formGeneratorDoc()
        {
            InitializeComponent();
            if (Directory.Exists(_strPath))
            {
                foreach (string dir in Directory.GetDirectories(_strPath))
                {
                    string name = Path.GetFileName(dir);
                    cmbFolder.Items.Add(name);
                    cmbFolder.Items.Add(name + @"\Custom");
                }
            }
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.cmbFolder = new ComboBox();
            this.cmbName = new ComboBox();

            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                new ToolStripButton("Отвори", null, btnOpen_Click),
                new ToolStripButton("Изход", null, delegate { Close(); }) });

            Label lblFolder = new Label();
            lblFolder.Text = "Папка:";
            lblFolder.Location = new Point(12, 43);
            lblFolder.AutoSize = true;
            this.cmbFolder.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFolder.Location = new Point(80, 40);
            this.cmbFolder.Width = 220;
            this.cmbFolder.SelectedIndexChanged += new EventHandler(cmbFolder_SelectedIndexChanged);

            Label lblName = new Label();
            lblName.Text = "Бланка:";
            lblName.Location = new Point(12, 76);
            lblName.AutoSize = true;
            // A name that is not in the list makes a new template.
            this.cmbName.DropDownStyle = ComboBoxStyle.DropDown;
            this.cmbName.Location = new Point(80, 73);
            this.cmbName.Width = 220;

            this.Controls.AddRange(new Control[] { this.toolStrip1, lblFolder, this.cmbFolder, lblName, this.cmbName });
            this.ClientSize = new Size(330, 115);
            this.Text = "Документи";
        }

        private string FolderPath()
        {
            return _strPath + @"\" + cmbFolder.Text;
        }

        private void cmbFolder_SelectedIndexChanged(object sender, EventArgs e)
        {
            DralaLor.GalleNiaViewr.GetCreateReportsNames(FolderPath(), cmbName.Items);
            cmbName.Text = "";
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (cmbFolder.Text == "" || cmbName.Text.Trim() == "")
            {
                MessageBox.Show("Изберете папка и бланка или въведете име на нова бланка!", this.Text);
                return;
            }
            new GalleNiaAssembly.GalleNias(FolderPath() + @"\", cmbName.Text.Trim(), PrintTable(cmbFolder.Text.Split('\\')[0]));
            string name = cmbName.Text;
            cmbFolder_SelectedIndexChanged(sender, e);
            cmbName.Text = name;
        }

        /// <summary>
        /// The hotel program makes the print table of each folder with one empty row for a designer
        /// (GalbeTix.BRAVOVIOSys.CreatePrintTable&lt;folder&gt;(true)). This library cannot reference
        /// the program, so the method is found by name; a folder without one has no table.
        /// </summary>
        private static DataTable PrintTable(string folder)
        {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = a.GetType("GalbeTix.BRAVOVIOSys");
                MethodInfo m = t == null ? null : t.GetMethod("CreatePrintTable" + folder);
                if (m != null) return (DataTable)m.Invoke(null, new object[] { true });
            }
            return null;
        }
    }
}
