using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BRAVOVIO_Common;

namespace GarveFen
{
    /// <summary>
    /// Filter dialog of the report browser: adds conditions on the field _strField (a value and a
    /// comparison), removes them or clears them all. The conditions are kept while the dialog is
    /// reused for the same table and set as the view's RowFilter (joined with AND) whenever they
    /// change and when the dialog closes, because the browser clears the filter before showing it.
    /// </summary>
    public class GarveFenParamForm : Form
    {
        private static readonly string[] Ops = { "=", "<>", ">", ">=", "<", "<=", "съдържа" };

        private DataView _view;
        public string _strField = "";
        private List<string> _filters = new List<string>();

        private ToolStrip toolStrip;
        private ToolStripButton btnAdd, btnRemove, btnClear, btnExit;
        private Label lblField;
        private ComboBox cmbOp, cmbValue;
        private ListBox lstFilters;

        public GarveFenParamForm(DataView view)
        {
            InitializeComponent();
            _view = view;
        }

        /// <summary>
        /// A view of another table (a new run of the report) starts with no conditions.
        /// </summary>
        public DataView SetDataView
        {
            set
            {
                if (_view == null || value.Table != _view.Table)
                {
                    _filters.Clear();
                    lstFilters.Items.Clear();
                }
                _view = value;
            }
        }

        private void InitializeComponent()
        {
            toolStrip = new ToolStrip();
            btnAdd = new ToolStripButton("Добави");
            btnRemove = new ToolStripButton("Премахни");
            btnClear = new ToolStripButton("Изчисти");
            btnExit = new ToolStripButton("Изход");
            lblField = new Label();
            cmbOp = new ComboBox();
            cmbValue = new ComboBox();
            lstFilters = new ListBox();
            SuspendLayout();
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip.Items.AddRange(new ToolStripItem[] { btnAdd, btnRemove, btnClear, new ToolStripSeparator(), btnExit });
            btnAdd.Click += new EventHandler(btnAdd_Click);
            btnRemove.Click += new EventHandler(btnRemove_Click);
            btnClear.Click += new EventHandler(btnClear_Click);
            btnExit.Click += delegate { Close(); };
            lblField.Location = new Point(8, 34);
            lblField.Size = new Size(380, 18);
            lblField.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            cmbOp.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbOp.Items.AddRange(Ops);
            cmbOp.SelectedIndex = 0;
            cmbOp.Location = new Point(8, 56);
            cmbOp.Size = new Size(90, 21);
            cmbValue.Location = new Point(104, 56);
            cmbValue.Size = new Size(284, 21);
            lstFilters.Location = new Point(8, 86);
            lstFilters.Size = new Size(380, 160);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(396, 254);
            Controls.Add(lstFilters);
            Controls.Add(cmbValue);
            Controls.Add(cmbOp);
            Controls.Add(lblField);
            Controls.Add(toolStrip);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Филтър";
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Each time the dialog opens: the field's caption and its distinct values to pick from.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible || !_view.Table.Columns.Contains(_strField)) return;
            lblField.Text = "Поле: " + _view.Table.Columns[_strField].Caption;
            SortedSet<string> values = new SortedSet<string>();
            foreach (DataRowView r in _view)
                if (r[_strField] != DBNull.Value) values.Add(r[_strField].ToString());
            cmbValue.Items.Clear();
            foreach (string v in values) cmbValue.Items.Add(v);
            cmbValue.Text = "";
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Apply();
            base.OnFormClosed(e);
        }

        private void Apply()
        {
            _view.RowFilter = string.Join(" AND ", _filters.ToArray());
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            DataColumn c = _view.Table.Columns[_strField];
            if (c == null) return;
            string op = cmbOp.Text;
            string col = "[" + _strField.Replace("]", "\\]") + "]";
            string expr;
            if (op == "съдържа")
            {
                expr = "CONVERT(" + col + ", 'System.String') LIKE '*" + cmbValue.Text.Replace("'", "''") + "*'";
            }
            else
            {
                object v;
                try
                {
                    v = Convert.ChangeType(cmbValue.Text, c.DataType, CultureInfo.CurrentCulture);
                }
                catch (Exception)
                {
                    BRAVOVIO_Utils.ShowMessage("Невалидна стойност за полето " + c.Caption + " !", "Съобщение", BRAVOVIO_Utils.MessageBoxButtons.OK);
                    return;
                }
                string lit;
                if (v is string) lit = "'" + ((string)v).Replace("'", "''") + "'";
                else if (v is DateTime) lit = "#" + ((DateTime)v).ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#";
                else lit = Convert.ToString(v, CultureInfo.InvariantCulture);
                expr = col + " " + op + " " + lit;
            }
            _filters.Add(expr);
            lstFilters.Items.Add(c.Caption + " " + op + " " + cmbValue.Text);
            Apply();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            int i = lstFilters.SelectedIndex;
            if (i < 0) return;
            _filters.RemoveAt(i);
            lstFilters.Items.RemoveAt(i);
            Apply();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            _filters.Clear();
            lstFilters.Items.Clear();
            Apply();
        }
    }
}
