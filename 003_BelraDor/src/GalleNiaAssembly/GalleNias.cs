using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BelraDor;
using GalleNia;
using ValsaRex;

namespace GalleNiaAssembly
{
    /// <summary>
    /// The template designer: opens the template reportName in reportPath (a new one when the file
    /// is not there) with the columns of table to bind elements to, and shows it modally. The page
    /// holds the five bands; elements are added to the band last clicked, moved and resized with
    /// the mouse, bound to a column through the field list and edited, like the page size, margins
    /// and document name, in the property grid.
    /// </summary>
    public class GalleNias : Form
    {
        private string _strFile;
        private DataTable _table;
        private _PageProperty _pageProperty = new _PageProperty();
        private BRAVOVIO_Page _page = new BRAVOVIO_Page();
        private Panel[] _bands = { new BRAVOVIO_PageTitle(), new BRAVOVIO_PageHedar(), new BRAVOVIO_PageDetail(), new BRAVOVIO_PageDetailFinal(), new BRAVOVIO_PageFooter() };
        private Panel _band;
        private Control _selected;
        private bool _bolLoad = false;

        private ToolStrip toolStrip1;
        private ToolStripComboBox cmbField;
        private ToolStripButton btnPreview;
        private PropertyGrid propertyGrid1;
        private Panel panelHost;

        public GalleNias(string reportPath, string reportName, DataTable table)
        {
            _strFile = reportPath + reportName + RenteTro.BRAVOVIO_PrintReport._bravovioExt;
            _table = table;
            InitializeComponent();
            this.Text = "Бланка - " + reportName;
            LoadReport(reportName);
            ShowDialog();
            Dispose();
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.cmbField = new ToolStripComboBox();
            this.btnPreview = new ToolStripButton("Преглед", null, btnPreview_Click);
            this.propertyGrid1 = new PropertyGrid();
            this.panelHost = new Panel();

            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                new ToolStripButton("Запис", null, btnSave_Click),
                this.btnPreview,
                new ToolStripSeparator(),
                new ToolStripButton("Текст", null, delegate { AddElement(new bravovio_DrawText(_band)); }),
                new ToolStripButton("Дата", null, delegate { AddElement(new bravovio_DrawDateTime(_band)); }),
                new ToolStripButton("Страница №", null, btnNumberPage_Click),
                new ToolStripButton("Отметка", null, delegate { AddElement(new BRAVOVIOChekBox.bravovio_drawCheckBox(_band)); }),
                new ToolStripButton("Фигура", null, delegate { AddElement(new BRAVOVIOShape.bravovio_Shape(_band)); }),
                new ToolStripButton("Линия", null, delegate { AddElement(new BRAVOVIO_GenDrawLine.bravovio_DrawLine(_band)); }),
                new ToolStripButton("Изтрий", null, btnDelete_Click),
                new ToolStripSeparator(),
                new ToolStripButton("Страница", null, delegate { propertyGrid1.SelectedObject = _pageProperty; }),
                new ToolStripLabel("Поле:"),
                this.cmbField,
                new ToolStripButton("Изход", null, delegate { Close(); }) });
            this.btnPreview.Enabled = _table != null;

            this.cmbField.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbField.Size = new Size(180, 25);
            this.cmbField.Items.Add("");
            if (_table != null)
            {
                foreach (DataColumn col in _table.Columns) this.cmbField.Items.Add(col.ColumnName);
            }
            this.cmbField.SelectedIndexChanged += new EventHandler(cmbField_SelectedIndexChanged);

            this.propertyGrid1.Dock = DockStyle.Right;
            this.propertyGrid1.Width = 280;
            this.propertyGrid1.PropertyValueChanged += delegate { if (_selected != null) _selected.Refresh(); };

            this.panelHost.Dock = DockStyle.Fill;
            this.panelHost.AutoScroll = true;
            this.panelHost.BackColor = SystemColors.ControlDark;

            // The page is as large as the paper (the _PageProperty setters size it); the bands
            // dock top inside its margins, the last added on top.
            this._page.Dock = DockStyle.None;
            this._page.AutoScroll = false;
            this._page.Location = new Point(10, 10);
            for (int i = _bands.Length - 1; i >= 0; i--)
            {
                this._page.Controls.Add(_bands[i]);
                _bands[i].MouseDown += new MouseEventHandler(band_MouseDown);
            }
            this.panelHost.Controls.Add(this._page);

            this.Controls.Add(this.panelHost);
            this.Controls.Add(this.propertyGrid1);
            this.Controls.Add(this.toolStrip1);
            this.ClientSize = new Size(1100, 750);
            this.StartPosition = FormStartPosition.CenterScreen;
            SetBand(_bands[0]);
        }

        /// <summary>
        /// A new template is an A4 page named after its file; an existing one shows its page, the
        /// heights of the bands it has and their elements.
        /// </summary>
        private void LoadReport(string reportName)
        {
            _pageProperty._page = _page;
            _pageProperty._G = _page.CreateGraphics();
            bravovio_pageStruct ps = new bravovio_pageStruct();
            ps.NameDoc = reportName;
            ps.PageHeight = 297;
            ps.PageWidth = 210;
            ps.margin = new Padding(10);
            if (File.Exists(_strFile))
            {
                galleNiaSettings.galleNiaSettings set = new galleNiaSettings.galleNiaSettings();
                ps = set.GetPageProperty(_strFile);
                DetailsPage dp = set.GetDetaiPage();
                DetailsPage.Band[] heights = { dp.title, dp.hedar, dp.detail, dp.final, dp.footer };
                for (int i = 0; i < _bands.Length; i++)
                {
                    if (heights[i].Height != null) _bands[i].Height = int.Parse(heights[i].Height.ToString());
                    foreach (Control c in heights[i]._component)
                    {
                        c.Parent = _bands[i];
                        c.Enter += new EventHandler(element_Enter);
                        if (c is bravovio_DrawText) ShowField((bravovio_DrawText)c);
                    }
                }
            }
            _pageProperty.NameDocument = ps.NameDoc;
            _pageProperty.PageHeight = (int)ps.PageHeight;
            _pageProperty.PageWidth = (int)ps.PageWidth;
            _pageProperty.Margin = ps.margin;
            propertyGrid1.SelectedObject = _pageProperty;
        }

        private void SetBand(Panel band)
        {
            foreach (Panel b in _bands) b.BackColor = SystemColors.Window;
            _band = band;
            _band.BackColor = Color.LightYellow;
        }

        private void band_MouseDown(object o, MouseEventArgs e)
        {
            SetBand((Panel)o);
            propertyGrid1.SelectedObject = _pageProperty;
        }

        private void AddElement(Control c)
        {
            c.Left = 5;
            c.Top = 5;
            c.Enter += new EventHandler(element_Enter);
            c.Focus();
            element_Enter(c, EventArgs.Empty);
        }

        private void btnNumberPage_Click(object sender, EventArgs e)
        {
            bravovio_DrawDateTime c = new bravovio_DrawDateTime(_band);
            c.TypText = bravovio_DrawDateTime.TypeText.bravovioNumberPage;
            AddElement(c);
        }

        /// <summary>
        /// The element chosen shows in the property grid and its column in the field list.
        /// </summary>
        private void element_Enter(object o, EventArgs e)
        {
            _selected = (Control)o;
            propertyGrid1.SelectedObject = _selected;
            string field = null;
            if (_selected is bravovio_DrawText) field = ((bravovio_DrawText)_selected).FieldName;
            if (_selected is BRAVOVIOChekBox.bravovio_drawCheckBox) field = ((BRAVOVIOChekBox.bravovio_drawCheckBox)_selected).FieldName;
            if (_selected is BRAVOVIOShape.bravovio_Shape) field = ((BRAVOVIOShape.bravovio_Shape)_selected).Field;
            _bolLoad = true;
            cmbField.SelectedIndex = cmbField.Items.IndexOf(field ?? "");
            cmbField.Enabled = field != null;
            _bolLoad = false;
        }

        /// <summary>
        /// Binds the chosen element to the column.
        /// </summary>
        private void cmbField_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bolLoad || _selected == null) return;
            string field = cmbField.Text;
            if (_selected is bravovio_DrawText)
            {
                ((bravovio_DrawText)_selected).FieldName = field;
                ShowField((bravovio_DrawText)_selected);
            }
            if (_selected is BRAVOVIOChekBox.bravovio_drawCheckBox) ((BRAVOVIOChekBox.bravovio_drawCheckBox)_selected).FieldName = field;
            if (_selected is BRAVOVIOShape.bravovio_Shape) ((BRAVOVIOShape.bravovio_Shape)_selected).Field = field;
            _selected.Refresh();
            propertyGrid1.Refresh();
        }

        /// <summary>
        /// A text bound to a column shows the column name while designing (its Text is not
        /// printed).
        /// </summary>
        private static void ShowField(bravovio_DrawText c)
        {
            if (c.FieldName != "" && !(c is bravovio_DrawDateTime)) c.Text = "[" + c.FieldName + "]";
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (_selected == null) return;
            _selected.Parent.Controls.Remove(_selected);
            _selected.Dispose();
            _selected = null;
            propertyGrid1.SelectedObject = _pageProperty;
        }

        /// <summary>
        /// Writes the page and the bands that hold elements, in their order on the band (the
        /// front one first, as the printer draws it last).
        /// </summary>
        private void SaveReport(string file)
        {
            bravovio_pageStruct ps = new bravovio_pageStruct();
            ps.NameDoc = _pageProperty.NameDocument;
            ps.PageHeight = _pageProperty.PageHeight;
            ps.PageWidth = _pageProperty.PageWidth;
            ps.margin = _pageProperty.Margin;
            DetailsPage dp = new DetailsPage();
            DetailsPage.Band[] heights = { dp.title, dp.hedar, dp.detail, dp.final, dp.footer };
            for (int i = 0; i < _bands.Length; i++)
            {
                heights[i]._component = new ArrayList(_bands[i].Controls);
                if (_bands[i].Controls.Count > 0) heights[i].Height = _bands[i].Height;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            galleNiaSettings.galleNiaSettings.Save(file, ps, dp);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveReport(_strFile);
            MessageBox.Show("Бланката е записана.", this.Text);
        }

        /// <summary>
        /// Prints the design as it is now (from a copy in the temporary folder) with the table.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            string file = Path.Combine(Path.GetTempPath(), "GalleNiaPreview" + RenteTro.BRAVOVIO_PrintReport._bravovioExt);
            SaveReport(file);
            DralaLor.GalleNiaViewr.GalleNiaExecute(file, _table);
        }
    }
}
