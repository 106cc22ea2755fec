/*
 * Shows a report form that runs a Firebird query, fills a grid with the result, and offers
 * filtering, a totals row, printing and Excel export. The caller sets the connection, table name,
 * report directory, main report name and parameter mode, registers fields with AddField and any
 * extra parameters, then calls Execute to fill the report list. The main report's query is built
 * from the registered fields. Every other report, and the main one in single mode, takes its SQL,
 * column captions and summed columns from tagged lines in a text file of the same name in the
 * directory. ExecuteSp replaces _tableEx on each run, and filtering, printing and export all read
 * that table or its DefaultView.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using BRAVOVIO_Common;
using GarveFen;

namespace WelsaTix
{
    public partial class BRAVOVIO_FormInformationEx : Form
    {
        /// <summary>
        /// Schema built by AddField: one typed column per registered field, with its caption. It is
        /// never filled with data and is handed to the report editor form as its field list.
        /// </summary>
        private DataTable   _table;
        /// <summary>
        /// Result of the last query run. ExecuteSp disposes it and creates a new one on every run,
        /// so any holder of an older reference sees a stale table.
        /// </summary>
        private DataTable   _tableEx;
        private string      _strTabeName = "";
        private string      _strDir = "";
        /// <summary>
        /// Comma-separated select list from GetMainSQlField, rebuilt at the start of every
        /// ExecuteSp.
        /// </summary>
        private string      _strFieldSQL;
        /// <summary>
        /// Captions in AddField order. AddDefSpColName assigns them by position, so the first
        /// caption goes to result column 0, the second to column 1, and so on.
        /// </summary>
        private Queue<string> _qFieldCaption = new Queue<string>();
        private FbConnection _fbCon;
        private FbCommand   comand;
        /// <summary>
        /// Field names in AddField order, used only to build the select list of the main report.
        /// </summary>
        private System.Collections.ArrayList _listMainField;
        private bool _printAutoSize;


        /// <summary>
        /// Name of the built-in report. It is always item 0 of the combo box and has no file in the
        /// report directory.
        /// </summary>
        private string _MainName = "";
        public TypeParams pr;
        private string _strFormatDecimal = "N2";
        /// <summary>
        /// Parameter names and values are kept in two parallel lists. Entry i of one belongs with
        /// entry i of the other.
        /// </summary>
        private System.Collections.ArrayList _listParamProcedure;
        private System.Collections.ArrayList _listParamValue;
        /// <summary>
        /// Both margins start at -1 and stay there until SetPrinterMargin is called. They are
        /// passed unchanged to the print object.
        /// </summary>
        private float _printMarginLef = -1;
        private float _printmarginTop = -1;

        /// <summary>
        /// Created on first use in btnParam_Click and reused afterwards, so a filter form keeps its
        /// instance between calls.
        /// </summary>
        private GarveFenParamForm frmParam;
        /// <summary>
        /// Index of the appended totals row, or -1 when the current result has none. ExecuteSp
        /// resets it on every run.
        /// </summary>
        public int intSumFieldNumber = -1;
        /// <summary>
        /// When true, only the main report is listed, its SQL is read from the file named like the
        /// main report, and the create, edit and delete buttons are hidden.
        /// </summary>
        public bool fbolSingeinfo;
        #region Деклариране на методите и събитията
        public BRAVOVIO_FormInformationEx()
        {
            InitializeComponent();
            // The designer wires execute, print, Excel, filter and the checkbox. The remaining
            // toolbar buttons are wired here.
            btnNew.Click     += new EventHandler(btnNew_Clik);
            btnEdit.Click    += new EventHandler(btnEdit_Clik);
            btnDelete.Click  += new EventHandler(btnDelete_Clik);
            btnExit.Click    += new EventHandler(btnExit_Clik);
            btnExport.Click  += new EventHandler(Clik_Export);
            btnImport.Click  += new EventHandler(Clik_Import);
            //--
            _table = new DataTable();
            _tableEx = new DataTable();
            // Both date pickers start on today, overriding the designer's values. The end time is
            // set to the current time, while the start time keeps the designer's midnight value.
            dtDateOt.Value = DateTime.Now;
            dtDateDo.Value = dtDateOt.Value;
            dtTimeDo.Value = DateTime.Now;
            comand = new FbCommand();
            _listMainField = new System.Collections.ArrayList();

            this.ShowInTaskbar = false;
            this.WindowState = FormWindowState.Maximized;
            lblCountRow.Text = "";
            frmParam = null;
            _listParamProcedure = new System.Collections.ArrayList();
            _listParamValue = new System.Collections.ArrayList();
        }
        #endregion

        #region Парамтри на справката

        public void AddParamsProcedure(string strParam, string strValue)
        {
            _listParamProcedure.Add(strParam);
            _listParamValue.Add(strValue);
        }

        /// <summary>
        /// Must be called before Execute and before any run, and in the same order as the columns
        /// the main query returns. The field is added to the schema, the caption queue and the
        /// select list.
        /// </summary>
        public void AddField(string strField, string strDisplay, Type type)
        {
            DataColumn c = new DataColumn();
            c.DataType = type;
            c.ColumnName = strField;
            c.Caption = strDisplay;
            _qFieldCaption.Enqueue(strDisplay);
            _table.Columns.Add(c);
            _listMainField.Add(strField);
        }

        /// <summary>
        /// Joins the registered field names with ", " and drops the trailing separator. For
        /// example, ID and NAME give "ID, NAME, ", which becomes "ID, NAME". With no fields the
        /// result is "", and the query then reads "select  from table".
        /// </summary>
        private string GetMainSQlField()
        {
            string strfield = "";
            for (int i = 0; i < _listMainField.Count; i++)
            {
                strfield += _listMainField[i].ToString() + ", ";
            }
            if (strfield.Length == 0)
            {
                return strfield;
            }
            else
            {
                return strfield.Remove(strfield.Length - 2, 2);
            }
        }

        public string TabeName
        {
            get { return _strTabeName; }
            set { _strTabeName = value; }
        }

        public string Dir
        {
            get { return _strDir; }
            set { _strDir = value; }
        }

        public string MainName
        {
            get { return _MainName; }
            set { _MainName = value; }
        }

        public TypeParams SetParams
        {
            get { return pr; }
            set { pr = value; }
        }

        /// <summary>
        /// Write-only. ExecuteSp begins a transaction on this connection, so it must be open by the
        /// time a report is run.
        /// </summary>
        public FbConnection dbConection
        {
            set { _fbCon = value; }
        }

        public string FormatDecimal
        {
            get { return _strFormatDecimal; }
            set { _strFormatDecimal = value; }
        }

        #endregion

        #region Зареждане на спрвка и информация за нея

        /// <summary>
        /// Returns the text after the SQL tag on the first line that starts with it, or "" if no
        /// line does. The file is spName inside _strDir. This is called before the try block in
        /// ExecuteSp, so a missing file throws out of ExecuteSp rather than reaching its error
        /// message.
        /// </summary>
        private string GetSQL(string spName)
        {
            string strFilePath = _strDir + "\\" + spName;
            using (StreamReader reader = new StreamReader(strFilePath))
            {
                string s = "";
                while ((s = reader.ReadLine()) != null)
                {
                    if (s.StartsWith(BRAVOVIOFormInformation.BRAVOVIO_FormInformation._TAG_SQL))
                    {
                        reader.Close();
                        return s.Remove(0, BRAVOVIOFormInformation.BRAVOVIO_FormInformation._TAG_SQL.Length);
                    }
                }
                reader.Close();
            }
            return "";
        }

        /// <summary>
        /// Each line starting with the field tag captions the next column by position: the first
        /// such line captions column 0, the second column 1, and so on. More tagged lines than
        /// result columns make the column indexer throw. That happens inside ExecuteSp's try, so it
        /// ends in a rollback.
        /// </summary>
        private void GetFieldCaption(string spName)
        {
            string strFilePath = _strDir + "\\" + spName;
            string strField = "";
            int intCount = 0;
            using (StreamReader reader = new StreamReader(strFilePath))
            {
                string s;
                while ((s = reader.ReadLine()) != null)
                {
                    if (s.StartsWith(BRAVOVIOFormInformation.BRAVOVIO_FormInformation._TAG_EX_FIELD))
                    {
                        strField = s.Remove(0, BRAVOVIOFormInformation.BRAVOVIO_FormInformation._TAG_EX_FIELD.Length);
                        //--
                        _tableEx.Columns[intCount].Caption = strField;
                        intCount++;
                    }
                }
                reader.Close();
            }
        }

        /// <summary>
        /// Сумиране на стойности в колона
        /// </summary>
        /// <param name="spName"></param>
        private int GetSumField(string spName)
        {
            string strFilePath = _strDir + "\\" + spName;
            string strCap;
            Queue<string> queue = new Queue<string>();
            //--
            using (StreamReader reader = new StreamReader(strFilePath))
            {
                string s;
                while ((s = reader.ReadLine()) != null)
                {
                    if (s.StartsWith(BRAVOVIOFormInformation.BRAVOVIO_FormInformation._TAG_SUM))
                    {
                        strCap = s.Remove(0, BRAVOVIOFormInformation.BRAVOVIO_FormInformation._TAG_SUM.Length);
                        //--
                        strCap = BRAVOVIOFormInformation.BRAVOVIO_FormInformation.GetFieldNameByCaption(strCap, _tableEx);
                        queue.Enqueue(strCap);
                    }
                }
                int x = SumField(queue);
                reader.Close();
                queue = null;
                return x;
            }
        }

        /// <summary>
        /// Appends one row holding, for each listed column, the sum over the rows currently visible
        /// in DefaultView, so an active filter limits the totals. Columns not listed stay empty in
        /// that row.
        /// </summary>
        private int SumField(Queue<string> qstrField)
        {
            int intReturnRow = -1;
            if (qstrField.Count == 0)
            {
                return intReturnRow;
            }

            // The count before the append is the index the new row will take. For example, 10 data
            // rows give index 10.
            intReturnRow = _tableEx.Rows.Count; // Взима индекса на добавянето nov red 
            //--
            decimal dec = new decimal();
            decimal decSum = new decimal();
            DataRow rowA = _tableEx.NewRow();
            //--
            foreach (string strField in qstrField)
            {
                dec = 0;
                decSum = 0;
                //--
                foreach (DataRowView DR in _tableEx.DefaultView)
                {
                    // Values that do not parse count as zero, DBNull among them, because its text
                    // is empty. For example, 1.5, an empty cell and 2 sum to 3.5. Parsing uses the
                    // current culture, which is also the culture ToString wrote the value in.
                    decimal.TryParse(DR[strField].ToString(), out dec);
                    decSum += dec;
                    dec = 0;
                }

                rowA[strField] = decSum;
            }

            // The sums are added through the view, so the grid bound to _tableEx shows the new row
            // at its end.
            DataRowView rowAut = _tableEx.DefaultView.AddNew();
            rowAut.Row.ItemArray = rowA.ItemArray;

            //--Боядисване на сумирания ред
            dataView.Rows[dataView.Rows.Count - 1].DefaultCellStyle.BackColor = Color.AliceBlue;
            foreach (string strField1 in qstrField)
            {
                dataView.Rows[dataView.Rows.Count - 1].Cells[strField1].Style.ForeColor = Color.Red;
            }

            return intReturnRow;
        }

        #endregion

        #region Изпълнение на справката

        /// <summary>
        /// Runs the selected report and rebinds the grid. The main report uses the generated select
        /// unless single mode is on. Any other report, or single mode, uses the SQL from its file.
        /// Date parameters depend on pr and the no-period checkbox.
        /// </summary>
        private void ExecuteSp()
        {
            _strFieldSQL = GetMainSQlField();
            //--
            string strSQL = "select " + _strFieldSQL + " from " + _strTabeName;

            if (_MainName != cmbNameSp.Text)
            {
                strSQL = GetSQL(cmbNameSp.Text);
            }
            if (fbolSingeinfo)
            {
                strSQL = GetSQL(cmbNameSp.Text);
            }
            comand.Connection = _fbCon;
            comand.CommandText = strSQL;
            comand.Parameters.Clear();
            //--
            _tableEx.Dispose();
            _tableEx = null;
            _tableEx = new DataTable();
            //--

            DateTime dtWork;
#region Параметри
            if (pr == TypeParams.prDate)
            {
                if (chNoDate.Checked == false)
                {
                    // In date mode only the calendar day is sent. @d and @d1 are both at midnight,
                    // so a query comparing against @d1 with <= covers only the first instant of
                    // the end day.
                    dtWork = DateTime.Parse(dtDateOt.Text);
                    comand.Parameters.Add("@d", FbDbType.TimeStamp).Value = dtWork.Date;
                    dtWork = DateTime.Parse(dtDateDo.Text);
                    comand.Parameters.Add("@d1", FbDbType.TimeStamp).Value = dtWork.Date;
                }
                else
                {
                    // Ticking "no period" sends the widest DateTime range, so the query gets
                    // bounds instead of being left without parameters.
                    comand.Parameters.Add("@d", FbDbType.TimeStamp).Value = DateTime.MinValue.Date;
                    comand.Parameters.Add("@d1", FbDbType.TimeStamp).Value = DateTime.MaxValue.Date;
                }
            }
            //---
            TimeSpan span;
            if (pr == TypeParams.prDateTime)
            {
                if (chNoDate.Checked == false)
                {
                    // In date-time mode the time picker's time of day is added to the date. For
                    // example, the end date at midnight plus 23:59:59 gives the last second of
                    // that day.
                    dtWork = DateTime.Parse(dtDateOt.Text);
                    span = TimeSpan.Parse(dtTimeOt.Text);
                    dtWork += span;
                    comand.Parameters.Add("@d", FbDbType.TimeStamp).Value = dtWork;
                    dtWork = DateTime.Parse(dtDateDo.Text);
                    span = TimeSpan.Parse(dtTimeDo.Text);
                    dtWork += span;
                    comand.Parameters.Add("@d1", FbDbType.TimeStamp).Value = dtWork;
                }
                else
                {
                    comand.Parameters.Add("@d", FbDbType.TimeStamp).Value = DateTime.MinValue.Date;
                    comand.Parameters.Add("@d1", FbDbType.TimeStamp).Value = DateTime.MaxValue.Date;
                }
            }
            //---
            if (_listParamProcedure.Count > 0)
            {
                for (int i = 0; i < _listParamProcedure.Count; i++)
                {
                    comand.Parameters.Add(_listParamProcedure[i].ToString(), FbDbType.VarChar).Value = _listParamValue[i].ToString();
                }
            }
#endregion
            //---
            try
            {
                // The command runs once here and again inside Fill. The rows come from the Fill
                // run.
                comand.Transaction = _fbCon.BeginTransaction();
                comand.ExecuteNonQuery();
                FbDataAdapter fb = new FbDataAdapter(comand);
                _tableEx.Clear();
                _tableEx.Columns.Clear();
                fb.Fill(_tableEx);
                dataView.DataSource = _tableEx;
                //--
                this.intSumFieldNumber = -1;
                if ((_MainName != cmbNameSp.Text) || fbolSingeinfo)
                {
                    
                    GetFieldCaption(cmbNameSp.Text);
                    intSumFieldNumber = GetSumField(cmbNameSp.Text);
                }
                else
                {
                    // The main report takes captions from the AddField queue by position. If
                    // AddField was called more times than the query returns columns, this throws
                    // and the run rolls back.
                    AddDefSpColName(_tableEx);
                }
                //--
                comand.Transaction.Commit();
                ArangDataColumn(dataView, _tableEx);
                fb.Dispose();
                // The totals row, when there is one, is not counted.
                lblCountRow.Text = "Брой записи: " + (_tableEx.DefaultView.Count - (intSumFieldNumber > -1 ? 1 : 0)).ToString();
            }
            catch (Exception ex)
            {
                // Clearing the columns removes headers left over from the previous result.
                dataView.Columns.Clear();
                BRAVOVIO_Utils.ShowMessage(ex.Message, "Грешка", BRAVOVIO_Utils.MessageBoxButtons.OK);
                comand.Transaction.Rollback();
                lblCountRow.Text = "";
            }
        }

        /// <summary>
        /// Подрежда стойностите в колоните. Дясно подрежда цифрите и ляв текста.
        /// </summary>
        private void ArangDataColumn(DataGridView dv, DataTable t)
        {
            for (int i = 0; i < t.Columns.Count; i++)
            {
                dv.Columns[i].HeaderText = t.Columns[i].Caption;
                dv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                //--
                if (t.Columns[i].DataType == typeof(decimal) ||
                    t.Columns[i].DataType == typeof(double) ||
                    t.Columns[i].DataType == typeof(float))
                {
                    dv.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    // The default "N2" shows two decimals with group separators in the current
                    // culture, for example 1234.5 as 1,234.50 under en-US. Integer columns below
                    // are only right-aligned, with no format applied.
                    dv.Columns[i].DefaultCellStyle.Format = _strFormatDecimal;
                }
                //--
                if (t.Columns[i].DataType == typeof(Int32) || t.Columns[i].DataType == typeof(Int64))
                {
                    dv.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
        }

        /// <summary>
        /// Assigns queued captions to columns 0, 1, 2 and onward. Columns beyond the number of
        /// captions keep their column names as headers.
        /// </summary>
        private void AddDefSpColName(DataTable t)
        {
            int i = 0;
            foreach (string s in _qFieldCaption)
            {
                t.Columns[i].Caption = s;
                i++;
            }
        }
        
        #endregion

        #region Избор и изтриване на справка

        /// <summary>
        /// Rebuilds the report list. The main report is always item 0 and is selected. Other items
        /// are the file names in _strDir, and the directory is created if it does not exist.
        /// </summary>
        private void GetSpNames()
        {
            cmbNameSp.Items.Clear();
            //--
            cmbNameSp.Items.Add(_MainName);
            if (fbolSingeinfo)
            {
                
                cmbNameSp.SelectedIndex = 0;
                return;
            }
            //--
            if (!Directory.Exists(_strDir))
            {
                Directory.CreateDirectory(_strDir);
            }
            //--
            DirectoryInfo di = new DirectoryInfo(_strDir);
            FileInfo[] fi = di.GetFiles();
            //--
            for (int i = 0; i < fi.Length; i++)
            {
                cmbNameSp.Items.Add(fi[i].Name);
            }
            cmbNameSp.SelectedIndex = 0;
            di = null;
        }

        /// <summary>
        /// Entry point for the caller once all properties, fields and parameters are set. It fills
        /// the report list and adapts the toolbar and date panel to pr and single mode. It does not
        /// run a query; the execute button does that.
        /// </summary>
        public void Execute()
        {
            GetSpNames();
            //--
            if (pr == TypeParams.prNone)
            {
                panelDate.Visible = false;
                dtTimeOt.Visible = false;
                dtTimeDo.Visible = false;
                dtDateOt.Visible = false;
                dtDateDo.Visible = false;
            }
            else if (pr == TypeParams.prDate)
            {
                // In date mode the time pickers stay disabled. chNoDate_CheckedChanged leaves them
                // alone in this mode.
                dtTimeOt.Enabled = false;
                dtTimeDo.Enabled = false;
            }
            if (fbolSingeinfo)
            {
                btnNew.Visible = false;
                sep1.Visible = false;
                btnEdit.Visible = false;
                btnDelete.Visible = false;
                
            }
        }

        /// <summary>
        /// The main report cannot be deleted and is refused without a message. The file removed is
        /// named by the combo text. The caller passes that same text, and the list is rebuilt
        /// afterwards.
        /// </summary>
        private void DeleteSp(string strName)
        {
            if (strName != _MainName)
            {
                if (BRAVOVIO_Utils.MessageBoxReturn("Желаете ли да изтриете ?", "Съобщение", BRAVOVIO_Utils.MessageBoxButtons.OKCancel))
                {
                    File.Delete(_strDir + "\\" + cmbNameSp.Text);
                    GetSpNames();
                }
            }
        }

        #endregion

        #region Импорт и експорт на справка
        /// <summary>
        /// Sends each result column with its caption and the width of the grid column at the same
        /// index.
        /// </summary>
        private void AddColumnToPrint(ref BRAVOVIO_PrintData.BRAVOVIOPrintData p)
        {
            for (int i = 0; i < _tableEx.Columns.Count; i++)
            {
                p.AddColumns(_tableEx.Columns[i].ColumnName, _tableEx.Columns[i].Caption, dataView.Columns[i].Width);
            }
        }

        public bool SetPrintAutoSize
        {
            set { _printAutoSize = value; }
        }

        public void SetPrinterMargin(float dblMarginleft, float dblMargintTop)
        {
            _printMarginLef = dblMarginleft;
            _printmarginTop = dblMargintTop;
        }
        #endregion

        #region Събития
        /// <summary>
        /// Opens the report editor with the field schema, table name, main name and directory, then
        /// lists the directory again so a newly saved report appears.
        /// </summary>
        private void btnNew_Clik(object o, EventArgs e)
        {

            BRAVOVIOFormInformation.BRAVOVIO_FormInformation frm = new BRAVOVIOFormInformation.BRAVOVIO_FormInformation();
            frm.TableName = _strTabeName;
            frm.GetDataTable = _table;
            frm._mainSp = _MainName;
            frm.FileDir = _strDir;
            frm.ShowDialog();
            frm.Dispose();
            GetSpNames();
        }

        private void btnEdit_Clik(object o, EventArgs e)
        {
            // The main report has no file to edit, so editing it is refused with a message.
            if (_MainName == cmbNameSp.Text)
            {
                BRAVOVIO_Utils.ShowMessage("Неможете да редактирате тази справка !", "Съобщение", BRAVOVIO_Utils.MessageBoxButtons.OK);
                return;
            }

            BRAVOVIOFormInformation.BRAVOVIO_FormInformation frm = new BRAVOVIOFormInformation.BRAVOVIO_FormInformation();
            frm.Text = "Редакция на справка - " + cmbNameSp.Text;
            frm.bolChecked = false;
            frm.TableName = _strTabeName;
            frm._mainSp = _MainName;
            frm.GetDataTable = _table;
            frm.FileDir = _strDir;
            frm._strNameEdit = cmbNameSp.Text;
            // The selected report's file is loaded into the editor before the editor is shown.
            frm.EditInformation(_strDir + "\\" + cmbNameSp.Text);
            frm.ShowDialog();
            frm.Dispose();

        }

        private void btnDelete_Clik(object o, EventArgs e)
        {
            DeleteSp(cmbNameSp.Text);
        }

        private void btnExit_Clik(object o, EventArgs e)
        {
            Close();
        }

        private void Clik_Export(object o, EventArgs e)
        {
            // Item 0 is the main report, which has no file to copy.
            if (cmbNameSp.SelectedIndex == 0) return;
            //--
            SaveFileDialog fd = new SaveFileDialog();
            fd.Title = "Експорт на справка";
            if (fd.ShowDialog() == DialogResult.OK)
            {
                // Copies the selected report file to the chosen path, overwriting any file already
                // there.
                File.Copy(_strDir + "\\" + cmbNameSp.Text, fd.FileName, true);
            }
            fd.Dispose();
        }

        private void Clik_Import(object o, EventArgs e)
        {
            if (!Directory.Exists(_strDir))
            {
                Directory.CreateDirectory(_strDir);
            }
            //--
            OpenFileDialog fd = new OpenFileDialog();
            fd.Title = "Импорт на справка";
            if (fd.ShowDialog() == DialogResult.OK)
            {
                // The chosen file is copied into the report directory under its own name,
                // replacing a report of the same name, and the source is then deleted, so the
                // import moves the file.
                File.Copy(fd.FileName, _strDir + "\\" + fd.SafeFileName, true);
                File.Delete(fd.FileName);
                GetSpNames();
            }
            fd.Dispose();
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            // Nothing is exported when the grid is empty. The suggested file name is the report
            // name with an .xls extension.
            if (dataView.RowCount > 0)
            {
                SaveFileDialog d1 = new SaveFileDialog();
                d1.DefaultExt = "xls";
                d1.FileName = cmbNameSp.Text;
                if (d1.ShowDialog() == DialogResult.OK)
                {
                    SaveExcelFile(d1.FileName);
                }
                d1.Dispose();
            }
        }

        #endregion

        #region Експорт към Excel

        /// <summary>
        /// Writes the workbook with the CarlosAg ExcelXmlWriter library. Row 1 is a title with the
        /// report name and the date picker texts, merged across all columns. Row 2 holds the
        /// captions. Then comes one row per row of _tableEx, with values written as their raw
        /// ToString text, not in the grid's display format.
        /// </summary>
        private void SaveExcelFile(string strFileName)
        {
            string strFilePath = strFileName;
            //--
            CarlosAg.ExcelXmlWriter.Workbook w = new CarlosAg.ExcelXmlWriter.Workbook();
            //--
            // Properties - Свойства
            w.Properties.Author = "BRAVOVIO Software";
            w.Properties.Title = cmbNameSp.Text;
            w.Properties.Created = System.DateTime.Now;
            // Styles
            // стил за заглавие
            CarlosAg.ExcelXmlWriter.WorksheetStyle style = w.Styles.Add("HeaderStyle");
            style.Font.FontName = "Tahoma";
            style.Font.Size = 10;
            style.Font.Bold = true;
            style.Alignment.Horizontal = CarlosAg.ExcelXmlWriter.StyleHorizontalAlignment.Center;
            style.Font.Color = "Black";
            style.Interior.Color = "Gainsboro";
            style.Interior.Pattern = CarlosAg.ExcelXmlWriter.StyleInteriorPattern.Solid;
            style.Borders.Add(CarlosAg.ExcelXmlWriter.StylePosition.Bottom, CarlosAg.ExcelXmlWriter.LineStyleOption.Continuous, 1);
            style.Borders.Add(CarlosAg.ExcelXmlWriter.StylePosition.Left, CarlosAg.ExcelXmlWriter.LineStyleOption.Continuous, 1);
            style.Borders.Add(CarlosAg.ExcelXmlWriter.StylePosition.Top, CarlosAg.ExcelXmlWriter.LineStyleOption.Continuous, 1);
            style.Borders.Add(CarlosAg.ExcelXmlWriter.StylePosition.Right, CarlosAg.ExcelXmlWriter.LineStyleOption.Continuous, 1);
            // стил по подразбиране
            style = w.Styles.Add("Default");
            style.Font.FontName = "Tahoma";
            style.Font.Size = 10;
            // стил за центриране
            style = w.Styles.Add("DefaultCenter");
            style.Font.FontName = "Tahoma";
            style.Font.Size = 16;
            style.Alignment.Horizontal = CarlosAg.ExcelXmlWriter.StyleHorizontalAlignment.Center;
            style.Borders.Add(CarlosAg.ExcelXmlWriter.StylePosition.Bottom, CarlosAg.ExcelXmlWriter.LineStyleOption.Continuous, 1);
            style.Borders.Add(CarlosAg.ExcelXmlWriter.StylePosition.Left, CarlosAg.ExcelXmlWriter.LineStyleOption.Continuous, 1);
            style.Borders.Add(CarlosAg.ExcelXmlWriter.StylePosition.Top, CarlosAg.ExcelXmlWriter.LineStyleOption.Continuous, 1);
            style.Borders.Add(CarlosAg.ExcelXmlWriter.StylePosition.Right, CarlosAg.ExcelXmlWriter.LineStyleOption.Continuous, 1);

            // Стил за подразбиране за ляво изравняване
            style = w.Styles.Add("DefaultLeft");
            style.Font.FontName = "Tahoma";
            style.Font.Size = 10;
            style.Alignment.Horizontal = CarlosAg.ExcelXmlWriter.StyleHorizontalAlignment.Left;
            style.Borders.Add(CarlosAg.ExcelXmlWriter.StylePosition.Bottom, CarlosAg.ExcelXmlWriter.LineStyleOption.Continuous, 1);
            style.Borders.Add(CarlosAg.ExcelXmlWriter.StylePosition.Left, CarlosAg.ExcelXmlWriter.LineStyleOption.Continuous, 1);
            style.Borders.Add(CarlosAg.ExcelXmlWriter.StylePosition.Top, CarlosAg.ExcelXmlWriter.LineStyleOption.Continuous, 1);
            style.Borders.Add(CarlosAg.ExcelXmlWriter.StylePosition.Right, CarlosAg.ExcelXmlWriter.LineStyleOption.Continuous, 1);
            // Стил за подразбиране за дясно изравняване
            style = w.Styles.Add("DefaultRight");
            style.Font.FontName = "Tahoma";
            style.Font.Size = 10;
            style.Alignment.Horizontal = CarlosAg.ExcelXmlWriter.StyleHorizontalAlignment.Right;
            style.Borders.Add(CarlosAg.ExcelXmlWriter.StylePosition.Bottom, CarlosAg.ExcelXmlWriter.LineStyleOption.Continuous, 1);
            style.Borders.Add(CarlosAg.ExcelXmlWriter.StylePosition.Left, CarlosAg.ExcelXmlWriter.LineStyleOption.Continuous, 1);
            style.Borders.Add(CarlosAg.ExcelXmlWriter.StylePosition.Top, CarlosAg.ExcelXmlWriter.LineStyleOption.Continuous, 1);
            style.Borders.Add(CarlosAg.ExcelXmlWriter.StylePosition.Right, CarlosAg.ExcelXmlWriter.LineStyleOption.Continuous, 1);
            // Запълване на данни
            // Страница 
            CarlosAg.ExcelXmlWriter.Worksheet sheet = w.Worksheets.Add(cmbNameSp.Text);
            // Първи ред
            CarlosAg.ExcelXmlWriter.WorksheetRow row = sheet.Table.Rows.Add();
            CarlosAg.ExcelXmlWriter.WorksheetCell cell = new CarlosAg.ExcelXmlWriter.WorksheetCell(cmbNameSp.Text + " от дата " + dtDateOt.Text + " до " + dtDateDo.Text);
            // MergeAcross counts extra cells to the right. For example, five columns give 4, so
            // the title spans all five.
            cell.MergeAcross = _tableEx.Columns.Count - 1;
            //--
            cell.StyleID = "DefaultCenter";
            row.Cells.Add(cell);
            // Подредба и ширина на колоните
            for (int i = 0; i < _tableEx.Columns.Count; i++)
            {
                CarlosAg.ExcelXmlWriter.WorksheetColumn col = sheet.Table.Columns.Add();
                // Column widths follow the grid's current widths plus 20.
                col.Width = dataView.Columns[i].Width + 20;
            }

            // Втори ред - приемаме че са имена на колони за заглавка
            row = sheet.Table.Rows.Add();
            foreach (DataColumn c in _tableEx.Columns)
            {
                row.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(c.Caption, "HeaderStyle"));
            }
            //--
            // Данни
            string strItem = "";
            foreach (DataRow r in _tableEx.Rows)
            {
                strItem = "";
                row = sheet.Table.Rows.Add();
                for (int i = 0; i < _tableEx.Columns.Count; i++)
                {
                    strItem = r[i].ToString();
                    // Numeric columns get the right-aligned style and all others the left-aligned
                    // one. Every cell is written as text.
                    if (ChekColoqnaTypeIsCivfra(_tableEx.Columns[i]))
                    {
                        row.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(strItem, "DefaultRight"));
                    }
                    else
                    {
                        row.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(strItem, "DefaultLeft"));
                    }

                }
            }
            //--
            w.Save(strFilePath);
        }

        /// <summary>
        /// True for double, float, decimal and 16-, 32- and 64-bit integer columns.
        /// </summary>
        private bool ChekColoqnaTypeIsCivfra(DataColumn c)
        {
            if (c.DataType == typeof(double) ||
                c.DataType == typeof(Int64) ||
                c.DataType == typeof(Int32) ||
                c.DataType == typeof(Int32) ||
                c.DataType == typeof(Int16) ||
                c.DataType == typeof(decimal) ||
                c.DataType == typeof(float))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion        

        /// <summary>
        /// Needs a current cell, because the filter form starts on that cell's column. The filter
        /// is cleared and the totals row removed before the form opens, so the form works on data
        /// rows only. After it closes, totals are recomputed over the newly filtered view. The
        /// returned index is not stored, so intSumFieldNumber keeps its earlier value.
        /// </summary>
        private void btnParam_Click(object sender, EventArgs e)
        {
            if (dataView.CurrentCell != null)
            {
                this._tableEx.DefaultView.RowFilter = "";
                if (this.intSumFieldNumber > -1)
                {
                    // The totals index is used as a DefaultView index, which matches the table
                    // index only while the view is unfiltered. That is why the filter is cleared
                    // first.
                    _tableEx.DefaultView.Delete(intSumFieldNumber);
                }
                //--
                if (frmParam == null)  frmParam = new GarveFenParamForm(_tableEx.DefaultView);
                else  frmParam.SetDataView  =  _tableEx.DefaultView;
                //--
                frmParam.Text = "Текущи филтри";
                frmParam._strField = dataView.Columns[dataView.CurrentCell.ColumnIndex].Name;
                frmParam.ShowDialog();
                if (this.intSumFieldNumber > -1)
                {
                    GetSumField(cmbNameSp.Text);
                }
                //--
                // The totals row, when there is one, is not counted.
                lblCountRow.Text = "Брой записи: " + (_tableEx.DefaultView.Count - (intSumFieldNumber > -1 ? 1 : 0)).ToString();
            }
        }

        private void btnExecute_Click(object sender, EventArgs e)
        {
            ExecuteSp();
        }

        /// <summary>
        /// Enables the date pickers only when a period applies. Time pickers are toggled only
        /// outside date mode, where Execute disabled them for good.
        /// </summary>
        private void chNoDate_CheckedChanged(object sender, EventArgs e)
        {
            dtDateOt.Enabled = !chNoDate.Checked;
            if ((pr != TypeParams.prDate))
            {
                dtTimeOt.Enabled = !chNoDate.Checked;
                dtTimeDo.Enabled = !chNoDate.Checked;
            }
            dtDateDo.Enabled = !chNoDate.Checked;
        }

        /// <summary>
        /// Prints DefaultView, so an active filter and the totals row are included as shown. Column
        /// widths come from the grid through AddColumnToPrint.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (_tableEx.Rows.Count == 0) return;
            //--
            BRAVOVIO_PrintData.BRAVOVIOPrintData p = new BRAVOVIO_PrintData.BRAVOVIOPrintData();
            p.SetPrinter(true);
            p.SetAutoSize = _printAutoSize;
            p.SetMargins(_printMarginLef, _printmarginTop);
            p.Data = _tableEx.DefaultView;
            AddColumnToPrint(ref p);
            p.Title = "Справка : " + this.cmbNameSp.Text;
            p.Print();
            p = null;
        }
        
    }
}
