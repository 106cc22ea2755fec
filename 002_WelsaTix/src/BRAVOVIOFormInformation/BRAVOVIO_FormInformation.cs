using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BRAVOVIO_Common;

namespace BRAVOVIOFormInformation
{
    /// <summary>
    /// Editor of a saved report definition: a file in FileDir whose lines start with _TAG_SQL (the
    /// query), _TAG_EX_FIELD (a column caption, in column order) or _TAG_SUM (a summed column's caption).
    /// The fields to choose from are the columns of GetDataTable (the main report's); ticking them
    /// rewrites the select list of the query on TableName, and the rest of the query may be typed.
    /// </summary>
    public class BRAVOVIO_FormInformation : Form
    {
        public const string _TAG_SQL = "SQL=";
        public const string _TAG_EX_FIELD = "FIELD=";
        public const string _TAG_SUM = "SUM=";

        public string TableName = "";
        public DataTable GetDataTable;
        public string _mainSp = "";
        public string FileDir = "";
        /// <summary>
        /// Whether the fields start ticked (a new report); an edited one takes them from its file.
        /// </summary>
        public bool bolChecked = true;
        public string _strNameEdit = "";

        private List<string> _editFields, _editCaptions, _editSums;

        private ToolStrip toolStrip;
        private ToolStripButton btnSave, btnExit;
        private Label lblName, lblSQL;
        private TextBox txtName, txtSQL;
        private DataGridView gridFields;

        public BRAVOVIO_FormInformation()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            toolStrip = new ToolStrip();
            btnSave = new ToolStripButton("Запис");
            btnExit = new ToolStripButton("Изход");
            lblName = new Label();
            lblSQL = new Label();
            txtName = new TextBox();
            txtSQL = new TextBox();
            gridFields = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)gridFields).BeginInit();
            SuspendLayout();
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip.Items.AddRange(new ToolStripItem[] { btnSave, new ToolStripSeparator(), btnExit });
            btnSave.Click += new EventHandler(btnSave_Click);
            btnExit.Click += delegate { Close(); };
            lblName.Text = "Име на справката:";
            lblName.Location = new Point(8, 36);
            lblName.Size = new Size(110, 18);
            txtName.Location = new Point(120, 33);
            txtName.Size = new Size(452, 20);
            gridFields.AllowUserToAddRows = false;
            gridFields.AllowUserToDeleteRows = false;
            gridFields.AllowUserToResizeRows = false;
            gridFields.RowHeadersVisible = false;
            gridFields.BackgroundColor = Color.White;
            gridFields.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridFields.Location = new Point(8, 60);
            gridFields.Size = new Size(564, 260);
            gridFields.Columns.Add(new DataGridViewCheckBoxColumn { Name = "CHECK", HeaderText = "Избор", Width = 50 });
            gridFields.Columns.Add(new DataGridViewTextBoxColumn { Name = "FIELD", HeaderText = "Поле", ReadOnly = true, Width = 160 });
            gridFields.Columns.Add(new DataGridViewTextBoxColumn { Name = "CAPTION", HeaderText = "Заглавие", Width = 240 });
            gridFields.Columns.Add(new DataGridViewCheckBoxColumn { Name = "SUM", HeaderText = "Сума", Width = 50 });
            gridFields.CurrentCellDirtyStateChanged += delegate { if (gridFields.IsCurrentCellDirty) gridFields.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            lblSQL.Text = "SQL:";
            lblSQL.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblSQL.Location = new Point(8, 326);
            lblSQL.Size = new Size(100, 16);
            txtSQL.Multiline = true;
            txtSQL.ScrollBars = ScrollBars.Vertical;
            txtSQL.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtSQL.Location = new Point(8, 344);
            txtSQL.Size = new Size(564, 70);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(580, 422);
            Controls.Add(txtSQL);
            Controls.Add(lblSQL);
            Controls.Add(gridFields);
            Controls.Add(txtName);
            Controls.Add(lblName);
            Controls.Add(toolStrip);
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Нова справка";
            ((System.ComponentModel.ISupportInitialize)gridFields).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Reads a saved definition to edit: its name (kept), query, captions and summed columns.
        /// </summary>
        public void EditInformation(string filePath)
        {
            _editFields = new List<string>();
            _editCaptions = new List<string>();
            _editSums = new List<string>();
            foreach (string s in File.ReadAllLines(filePath))
            {
                if (s.StartsWith(_TAG_SQL)) txtSQL.Text = s.Substring(_TAG_SQL.Length);
                else if (s.StartsWith(_TAG_EX_FIELD)) _editCaptions.Add(s.Substring(_TAG_EX_FIELD.Length));
                else if (s.StartsWith(_TAG_SUM)) _editSums.Add(s.Substring(_TAG_SUM.Length));
            }
            string sql = txtSQL.Text;
            int from = sql.IndexOf(" from ", StringComparison.OrdinalIgnoreCase);
            if (sql.StartsWith("select ", StringComparison.OrdinalIgnoreCase) && from > 7)
                foreach (string f in sql.Substring(7, from - 7).Split(','))
                    _editFields.Add(f.Trim());
            txtName.Text = _strNameEdit != "" ? _strNameEdit : Path.GetFileName(filePath);
            txtName.ReadOnly = true;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            foreach (DataColumn c in GetDataTable.Columns)
            {
                bool check = bolChecked;
                string caption = c.Caption;
                if (_editFields != null)
                {
                    int i = _editFields.IndexOf(c.ColumnName);
                    check = i >= 0;
                    if (check && i < _editCaptions.Count) caption = _editCaptions[i];
                }
                bool sum = _editSums != null && check && _editSums.Contains(caption);
                int n = gridFields.Rows.Add(check, c.ColumnName, caption, sum);
                Type t = c.DataType;
                gridFields.Rows[n].Cells["SUM"].ReadOnly = !(t == typeof(decimal) || t == typeof(double) || t == typeof(float) || t == typeof(int) || t == typeof(long) || t == typeof(short));
            }
            if (txtSQL.Text == "") SetSelectList();
            gridFields.CellValueChanged += new DataGridViewCellEventHandler(gridFields_CellValueChanged);
        }

        private void gridFields_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 0) SetSelectList();
        }

        /// <summary>
        /// select (the ticked fields) from TableName, keeping what was typed after TableName.
        /// </summary>
        private void SetSelectList()
        {
            List<string> fields = new List<string>();
            foreach (DataGridViewRow r in gridFields.Rows)
                if (Equals(r.Cells["CHECK"].Value, true)) fields.Add(r.Cells["FIELD"].Value.ToString());
            int i = txtSQL.Text.IndexOf(TableName);
            string tail = (TableName != "" && i >= 0) ? txtSQL.Text.Substring(i + TableName.Length) : "";
            txtSQL.Text = "select " + string.Join(", ", fields.ToArray()) + " from " + TableName + tail;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            gridFields.EndEdit();
            string name = txtName.Text.Trim();
            if (name == "" || name == _mainSp || name.IndexOfAny("\\/:*?\"<>|".ToCharArray()) >= 0)
            {
                BRAVOVIO_Utils.ShowMessage("Въведете валидно име на справката !", "Съобщение", BRAVOVIO_Utils.MessageBoxButtons.OK);
                return;
            }
            if (txtSQL.Text.Trim() == "")
            {
                BRAVOVIO_Utils.ShowMessage("Въведете SQL на справката !", "Съобщение", BRAVOVIO_Utils.MessageBoxButtons.OK);
                return;
            }
            string path = FileDir + "\\" + name;
            if (_strNameEdit == "" && File.Exists(path))
            {
                BRAVOVIO_Utils.ShowMessage("Справка с това име вече съществува !", "Съобщение", BRAVOVIO_Utils.MessageBoxButtons.OK);
                return;
            }
            List<string> lines = new List<string>();
            lines.Add(_TAG_SQL + txtSQL.Text.Replace("\r", " ").Replace("\n", " "));
            foreach (DataGridViewRow r in gridFields.Rows)
                if (Equals(r.Cells["CHECK"].Value, true))
                    lines.Add(_TAG_EX_FIELD + r.Cells["CAPTION"].Value);
            foreach (DataGridViewRow r in gridFields.Rows)
                if (Equals(r.Cells["CHECK"].Value, true) && Equals(r.Cells["SUM"].Value, true))
                    lines.Add(_TAG_SUM + r.Cells["CAPTION"].Value);
            if (lines.Count == 1)
            {
                BRAVOVIO_Utils.ShowMessage("Изберете поне едно поле !", "Съобщение", BRAVOVIO_Utils.MessageBoxButtons.OK);
                return;
            }
            Directory.CreateDirectory(FileDir);
            File.WriteAllLines(path, lines.ToArray());
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The name of the column of table whose caption is caption (the caption itself when none is).
        /// </summary>
        public static string GetFieldNameByCaption(string caption, DataTable table)
        {
            foreach (DataColumn c in table.Columns)
                if (c.Caption == caption) return c.ColumnName;
            return caption;
        }
    }
}
