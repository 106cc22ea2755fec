/*
 * Shows saved invoices from a Firebird selectable stored procedure for a from/to date-time range,
 * and lets the user pick one to edit, delete or annul. The caller must set _dbConnection,
 * _strSpName, _OBECT_ID, _strTableSdrName and both delegates before the buttons are used. Load
 * fills the grid. Edit copies the current row into factura, builds its item table through
 * getTable, stores the id and closes with OK. Delete and Annul pass action codes 3 and 4 to
 * deleteOrAnuliraneFactura, and Exit closes with Cancel.
 */
#region References
using System;
using System.Data;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
#endregion

namespace TorsaVel
{
	public class formFacturiSaved : Form
	{
		/// <summary>
		/// ToolStripLabel lblDo.
		/// </summary>
		private ToolStripLabel lblDo;

		/// <summary>
		/// DateTimePicker dtDateDo.
		/// </summary>
		private DateTimePicker dtDateDo;

		/// <summary>
		/// DateTimePicker dtTimeDo.
		/// </summary>
		private DateTimePicker dtTimeDo;

		/// <summary>
		/// ToolStripLabel lblOt.
		/// </summary>
		private ToolStripLabel lblOt;

		/// <summary>
		/// DateTimePicker dtDateOt.
		/// </summary>
		private DateTimePicker dtDateOt;

		/// <summary>
		/// DateTimePicker dtTimeOt.
		/// </summary>
		private DateTimePicker dtTimeOt;

		/// <summary>
		/// ToolStrip toolBarParam.
		/// </summary>
		private ToolStrip toolBarParam;

		/// <summary>
		/// ToolStripButton btnLoad.
		/// </summary>
		private ToolStripButton btnLoad;

		/// <summary>
		/// struct_Factura factura.
		/// </summary>
		public struct_Factura factura = new struct_Factura();

		/// <summary>
		/// Name of the selectable stored procedure, concatenated straight into the FROM clause and
		/// called with three parameters: start time, end time and _OBECT_ID.
		/// </summary>
		public string _strSpName;

		/// <summary>
		/// ToolStrip toolDtrip.
		/// </summary>
		private ToolStrip toolDtrip;

		/// <summary>
		/// ToolStripButton btnEdit.
		/// </summary>
		private ToolStripButton btnEdit;

		/// <summary>
		/// ToolStripButton btnAnulirane.
		/// </summary>
		private ToolStripButton btnAnulirane;

		private ToolStripButton btnDel;
		private ToolStripButton btnExit;

		/// <summary>
		/// Table holding invoice item lines; CreateTableEditFactura filters it by IdFactura.
		/// </summary>
		public string _strTableSdrName;
		/// <summary>
		/// Called with SQL text and the connection; the DataTable it returns is disposed here after
		/// its rows are copied.
		/// </summary>
		public formFacturi.GetTable getTable;
		/// <summary>
		/// Called with an action code, the invoice Id cell value, the current time as text and the
		/// connection.
		/// </summary>
		public formFacturi.DeleteOrAnuliraneFacturi deleteOrAnuliraneFactura;

		/// <summary>
		/// StatusStrip ststusStrip.
		/// </summary>
		private StatusStrip ststusStrip;

		/// <summary>
		/// ToolStripStatusLabel lblTursene.
		/// </summary>
		private ToolStripStatusLabel lblTursene;

		/// <summary>
		/// ToolStripStatusLabel lblSearch.
		/// </summary>
		private ToolStripStatusLabel lblSearch;

		/// <summary>
		/// DataGridView grid.
		/// </summary>
		private DataGridView grid;

		/// <summary>
		/// Must be open before Load is pressed, since a transaction is begun on it.
		/// </summary>
		public FbConnection _dbConnection;

		/// <summary>
		/// Item rows of the invoice chosen by Edit, numbered from 1; read by the caller after an OK
		/// result.
		/// </summary>
		public DataTable tabeEdit;

		public object _OBECT_ID;

		/// <summary>
		/// Raw Id cell value of the invoice chosen by Edit.
		/// </summary>
		public object idEditF;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Last loaded result and the grid's data source; each Load replaces it with a new table.
		/// </summary>
		private DataTable table;

      private BindingContext bCon;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formFacturiSaved));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			this.lblDo = new System.Windows.Forms.ToolStripLabel();
			this.dtDateDo = new System.Windows.Forms.DateTimePicker();
			this.dtTimeDo = new System.Windows.Forms.DateTimePicker();
			this.lblOt = new System.Windows.Forms.ToolStripLabel();
			this.dtDateOt = new System.Windows.Forms.DateTimePicker();
			this.dtTimeOt = new System.Windows.Forms.DateTimePicker();
			this.toolBarParam = new System.Windows.Forms.ToolStrip();
			this.btnLoad = new System.Windows.Forms.ToolStripButton();
			this.toolDtrip = new System.Windows.Forms.ToolStrip();
			this.btnEdit = new System.Windows.Forms.ToolStripButton();
			this.btnAnulirane = new System.Windows.Forms.ToolStripButton();
			this.btnDel = new System.Windows.Forms.ToolStripButton();
			this.btnExit = new System.Windows.Forms.ToolStripButton();
			this.ststusStrip = new System.Windows.Forms.StatusStrip();
			this.lblTursene = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblSearch = new System.Windows.Forms.ToolStripStatusLabel();
			this.grid = new System.Windows.Forms.DataGridView();
			this.toolBarParam.SuspendLayout();
			this.toolDtrip.SuspendLayout();
			this.ststusStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			this.SuspendLayout();
			// 
			// lblDo
			// 
			this.lblDo.ActiveLinkColor = System.Drawing.SystemColors.ButtonFace;
			this.lblDo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblDo.ForeColor = System.Drawing.Color.Black;
			this.lblDo.Margin = new System.Windows.Forms.Padding(142, 12, 0, 2);
			this.lblDo.Name = "lblDo";
			this.lblDo.Size = new System.Drawing.Size(21, 18);
			this.lblDo.Text = "До";
			// 
			// dtDateDo
			// 
			this.dtDateDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtDateDo.Location = new System.Drawing.Point(239, 42);
			this.dtDateDo.Name = "dtDateDo";
			this.dtDateDo.Size = new System.Drawing.Size(78, 20);
			this.dtDateDo.TabIndex = 12;
			this.dtDateDo.Value = new System.DateTime(2007, 11, 6, 0, 0, 0, 0);
			// 
			// dtTimeDo
			// 
			this.dtTimeDo.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dtTimeDo.Location = new System.Drawing.Point(181, 42);
			this.dtTimeDo.Name = "dtTimeDo";
			this.dtTimeDo.ShowUpDown = true;
			this.dtTimeDo.Size = new System.Drawing.Size(54, 20);
			this.dtTimeDo.TabIndex = 11;
			this.dtTimeDo.Value = new System.DateTime(2007, 11, 6, 23, 59, 59, 0);
			// 
			// lblOt
			// 
			this.lblOt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblOt.ForeColor = System.Drawing.Color.Black;
			this.lblOt.Margin = new System.Windows.Forms.Padding(0, 12, 0, 2);
			this.lblOt.Name = "lblOt";
			this.lblOt.Size = new System.Drawing.Size(21, 18);
			this.lblOt.Text = "От";
			// 
			// dtDateOt
			// 
			this.dtDateOt.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtDateOt.Location = new System.Drawing.Point(83, 42);
			this.dtDateOt.Name = "dtDateOt";
			this.dtDateOt.Size = new System.Drawing.Size(78, 20);
			this.dtDateOt.TabIndex = 10;
			this.dtDateOt.Value = new System.DateTime(2007, 11, 6, 0, 0, 0, 0);
			// 
			// dtTimeOt
			// 
			this.dtTimeOt.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dtTimeOt.Location = new System.Drawing.Point(24, 42);
			this.dtTimeOt.Name = "dtTimeOt";
			this.dtTimeOt.ShowUpDown = true;
			this.dtTimeOt.Size = new System.Drawing.Size(55, 20);
			this.dtTimeOt.TabIndex = 9;
			this.dtTimeOt.Value = new System.DateTime(2007, 11, 6, 0, 0, 0, 0);
			// 
			// toolBarParam
			// 
			this.toolBarParam.AutoSize = false;
			this.toolBarParam.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolBarParam.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.toolBarParam.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblOt,
            this.lblDo,
            this.btnLoad});
			this.toolBarParam.Location = new System.Drawing.Point(0, 34);
			this.toolBarParam.Name = "toolBarParam";
			this.toolBarParam.Size = new System.Drawing.Size(754, 32);
			this.toolBarParam.TabIndex = 8;
			// 
			// btnLoad
			// 
			this.btnLoad.Image = ((System.Drawing.Image)(resources.GetObject("btnLoad.Image")));
			this.btnLoad.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnLoad.Margin = new System.Windows.Forms.Padding(134, 4, 0, 2);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Size = new System.Drawing.Size(74, 26);
			this.btnLoad.Text = "Покажи";
			this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
			// 
			// toolDtrip
			// 
			this.toolDtrip.AutoSize = false;
			this.toolDtrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolDtrip.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.toolDtrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnEdit,
            this.btnAnulirane,
            this.btnDel,
            this.btnExit});
			this.toolDtrip.Location = new System.Drawing.Point(0, 0);
			this.toolDtrip.Name = "toolDtrip";
			this.toolDtrip.Size = new System.Drawing.Size(754, 34);
			this.toolDtrip.TabIndex = 13;
			// 
			// btnEdit
			// 
			this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
			this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(84, 31);
			this.btnEdit.Text = "Редакция";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnAnulirane
			// 
			this.btnAnulirane.Image = ((System.Drawing.Image)(resources.GetObject("btnAnulirane.Image")));
			this.btnAnulirane.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnAnulirane.Name = "btnAnulirane";
			this.btnAnulirane.Size = new System.Drawing.Size(90, 31);
			this.btnAnulirane.Text = "Анулиране";
			this.btnAnulirane.Click += new System.EventHandler(this.btnAnulirane_Click);
			// 
			// btnDel
			// 
			this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
			this.btnDel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new System.Drawing.Size(89, 31);
			this.btnDel.Text = "Изтриване";
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// btnExit
			// 
			this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
			this.btnExit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(66, 31);
			this.btnExit.Text = "Изход";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// ststusStrip
			// 
			this.ststusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblTursene,
            this.lblSearch});
			this.ststusStrip.Location = new System.Drawing.Point(0, 471);
			this.ststusStrip.Name = "ststusStrip";
			this.ststusStrip.Size = new System.Drawing.Size(754, 22);
			this.ststusStrip.TabIndex = 15;
			this.ststusStrip.Text = "statusStrip1";
			// 
			// lblTursene
			// 
			this.lblTursene.Name = "lblTursene";
			this.lblTursene.Size = new System.Drawing.Size(56, 17);
			this.lblTursene.Text = "Търсене: ";
			// 
			// lblSearch
			// 
			this.lblSearch.ForeColor = System.Drawing.Color.Red;
			this.lblSearch.Name = "lblSearch";
			this.lblSearch.Size = new System.Drawing.Size(0, 17);
			// 
			// grid
			// 
			this.grid.AllowUserToAddRows = false;
			this.grid.AllowUserToDeleteRows = false;
			this.grid.AllowUserToResizeRows = false;
			this.grid.BackgroundColor = System.Drawing.Color.White;
			this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid.Location = new System.Drawing.Point(0, 66);
			this.grid.MultiSelect = false;
			this.grid.Name = "grid";
			this.grid.ReadOnly = true;
			dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.ActiveCaption;
			dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.grid.RowHeadersDefaultCellStyle = dataGridViewCellStyle;
			this.grid.RowHeadersWidth = 24;
			this.grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.grid.Size = new System.Drawing.Size(754, 405);
			this.grid.TabIndex = 14;
			// 
			// formFacturiSaved
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(754, 493);
			this.Controls.Add(this.dtDateDo);
			this.Controls.Add(this.dtTimeDo);
			this.Controls.Add(this.dtDateOt);
			this.Controls.Add(this.dtTimeOt);
			this.Controls.Add(this.grid);
			this.Controls.Add(this.toolBarParam);
			this.Controls.Add(this.toolDtrip);
			this.Controls.Add(this.ststusStrip);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "formFacturiSaved";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Фактури";
			this.toolBarParam.ResumeLayout(false);
			this.toolBarParam.PerformLayout();
			this.toolDtrip.ResumeLayout(false);
			this.toolDtrip.PerformLayout();
			this.ststusStrip.ResumeLayout(false);
			this.ststusStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public formFacturiSaved()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Both date pickers are set to today, overriding the designer values. The time pickers
			// keep 00:00:00 and 23:59:59, so the default range covers the whole current day.
			this.dtDateDo.Value = DateTime.Now.Date;
			this.dtDateOt.Value = this.dtDateDo.Value;
            bCon = this.BindingContext;
		}

		#region " BUTTON PREESED "
		private void btnExit_Click(object sender, EventArgs e)
		{
			// Setting DialogResult closes the modal dialog; the caller sees Cancel.
			DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Builds the start and end timestamps from text, runs the procedure inside a transaction,
		/// binds the result to the grid and sets the column headers by position.
		/// </summary>
		private void FillDataFacturi(string timeOt, string dateOt, string timeDo, string dateDo)
		{
			FbCommand _db = new FbCommand();
			// GROUP BY over every selected column merges identical rows returned by the procedure.
			// The column order is a contract: the header setup below and the cell indices in
			// btnEdit_Click both depend on it.
			_db.CommandText = "SELECT Id, Nomerf, DateF, DateSub, Inttypfactura,Typfactura,Tofactura,Inttypizvestie,Typizvestie,Opisanieizvestie, " + "Mestoizdavane,Inttypplachtane,Typplachtane,Osnovaniebezdds,Sustavil,Priel, " + "Procentdds,Namef,Cityf,Addressf,MolF,Eikf,Bancnamef,Bancbicf,Bancibanf,Ddsnomerf,Intisddsf,Isddsf," + "Namep,Cityp,Addressp,Molp,Eikp,Bancnamep,Bancbicp,Bancibanp,Ddsnomerp,Intisddsp,Isddsp " + "FROM " + _strSpName + " (@d,@d1,@ID_HOTEL_P)" + "GROUP BY Id, Nomerf,DateF, DateSub,Inttypfactura,Typfactura,Tofactura,Inttypizvestie,Typizvestie,Opisanieizvestie, " + "Mestoizdavane,Inttypplachtane,Typplachtane,Osnovaniebezdds,Sustavil,Priel, " + "Procentdds,Namef,Cityf,Addressf,MolF,Eikf,Bancnamef,Bancbicf,Bancibanf,Ddsnomerf,Intisddsf,Isddsf," + "Namep,Cityp,Addressp,Molp,Eikp,Bancnamep,Bancbicp,Bancibanp,Ddsnomerp,Intisddsp,Isddsp ";


			// The date picker texts are parsed back in the current culture, and the time (as
			// hh:mm:ss) is added to the date. For example, date 06.11.2007 plus 23:59:59 gives
			// 06.11.2007 23:59:59.
			DateTime dt = DateTime.Parse(dateOt);
			TimeSpan ts = TimeSpan.Parse(timeOt);
			dt += ts;

			// @d is the start of the range and @d1 is the end.
			_db.Parameters.Add("@d", FbDbType.TimeStamp).Value = dt;

			dt = DateTime.Parse(dateDo);
			ts = TimeSpan.Parse(timeDo);
			dt += ts;
			_db.Parameters.Add("@d1", FbDbType.TimeStamp).Value = dt;

			_db.Connection = _dbConnection;
			_db.Transaction = _dbConnection.BeginTransaction();
			_db.Parameters.Add("@ID_HOTEL_P", FbDbType.VarChar).Value = _OBECT_ID;

			FbDataAdapter _da = new FbDataAdapter();
			_da.SelectCommand = _db;

			// A fresh table per load, so rows from an earlier range do not remain.
			table = new DataTable();
			_da.Fill(table);
			grid.Columns.Clear();
			grid.DataSource = table;

			// The hidden columns 0, 4, 7, 11, 26 and 37 are Id and the Int* code fields; the
			// visible neighbouring columns show the matching text.
			grid.Columns[0].Visible = false;
			grid.Columns[1].HeaderText = "№";
			grid.Columns[2].HeaderText = "Дата";
			grid.Columns[3].HeaderText = "Дата събитие";
			grid.Columns[4].Visible = false;
			grid.Columns[5].HeaderText = "Тип";
			grid.Columns[6].HeaderText = "Към №";
			grid.Columns[7].Visible = false;
			grid.Columns[8].HeaderText = "Известие";
			grid.Columns[9].HeaderText = "Описание известие";
			grid.Columns[10].HeaderText = "Място издаване";
			grid.Columns[11].Visible = false;
			grid.Columns[12].HeaderText = "Платено по";
			grid.Columns[13].HeaderText = "Основание ДДС";
			grid.Columns[14].HeaderText = "Съставил";
			grid.Columns[15].HeaderText = "Приел";
			grid.Columns[16].HeaderText = "ДДС %";
			grid.Columns[17].HeaderText = "Изд.име";
			grid.Columns[18].HeaderText = "Изд.град";
			grid.Columns[19].HeaderText = "Изд.адрес";
			grid.Columns[20].HeaderText = "Изд.МОЛ";
			grid.Columns[21].HeaderText = "Изд.ЕИК";
			grid.Columns[22].HeaderText = "Изд.БАНКА";
			grid.Columns[23].HeaderText = "Изд.BIC";
			grid.Columns[24].HeaderText = "Изд.IBAN";
			grid.Columns[25].HeaderText = "Изд.ДДС №";
			grid.Columns[26].Visible = false;
			grid.Columns[27].HeaderText = "Изд.по ДДС";
			grid.Columns[28].HeaderText = "Полч.име";
			grid.Columns[29].HeaderText = "Полч.град";
			grid.Columns[30].HeaderText = "Полч.адрес";
			grid.Columns[31].HeaderText = "Полч.МОЛ";
			grid.Columns[32].HeaderText = "Полч.ЕИК";
			grid.Columns[33].HeaderText = "Полч.Банка";
			grid.Columns[34].HeaderText = "Полч.BIC";
			grid.Columns[35].HeaderText = "Полч.IBAN";
			grid.Columns[36].HeaderText = "Полч.ДДС №";
			grid.Columns[37].Visible = false;
			grid.Columns[38].HeaderText = "Полч.по ДДС";

			// The commit comes only after the fill and the grid setup.
			_db.Transaction.Commit();

			_db.Dispose();
			_da.Dispose();

		}

		private void btnLoad_Click(object sender, EventArgs e)
		{
			// TimeOfDay.ToString() gives "hh:mm:ss", for example "23:59:59". The date is passed as
			// the picker's displayed Short-format text, which FillDataFacturi parses in the same
			// culture.
			FillDataFacturi(this.dtTimeOt.Value.TimeOfDay.ToString(), this.dtDateOt.Text, this.dtTimeDo.Value.TimeOfDay.ToString(), this.dtDateDo.Text);
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			// With no current row, nothing happens and the dialog stays open.
			if (grid.CurrentRow != null)
			{
				DataGridViewRow dvr = grid.CurrentRow;

				factura.NomerF = dvr.Cells[1].Value.ToString();
				// typFactura, TypIzvestie, TypPlachatane, IsDDSF and IsDDSP read the hidden Int*
				// code columns (4, 7, 11, 26, 37), not their text columns. DBNull cells become
				// empty strings.
				factura.typFactura = dvr.Cells[4].Value.ToString();
				factura.DataF = dvr.Cells[2].Value.ToString();
				factura.DataSub = dvr.Cells[3].Value.ToString();
				factura.ToFactura = dvr.Cells[6].Value.ToString();
				factura.TypIzvestie = dvr.Cells[7].Value.ToString();
				factura.OpisanieIzvestie = dvr.Cells[9].Value.ToString();
				factura.Mestoizdavane = dvr.Cells[10].Value.ToString();
				factura.TypPlachatane = dvr.Cells[11].Value.ToString();
				factura.OsnovanieNoDDS = dvr.Cells[13].Value.ToString();
				factura.Sustavil = dvr.Cells[14].Value.ToString();
				factura.Priel = dvr.Cells[15].Value.ToString();
				factura.ProcentDDS = dvr.Cells[16].Value.ToString();
				factura.NameF = dvr.Cells[17].Value.ToString();
				factura.CityF = dvr.Cells[18].Value.ToString();
				factura.AdresF = dvr.Cells[19].Value.ToString();
				factura.MolF = dvr.Cells[20].Value.ToString();
				factura.EikF = dvr.Cells[21].Value.ToString();
				factura.BancaF = dvr.Cells[22].Value.ToString();
				factura.BicF = dvr.Cells[23].Value.ToString();
				factura.IbanF = dvr.Cells[24].Value.ToString();
				factura.DdsNomerF = dvr.Cells[25].Value.ToString();
				factura.IsDDSF = dvr.Cells[26].Value.ToString();

				factura.NameP = dvr.Cells[28].Value.ToString();
				factura.CityP = dvr.Cells[29].Value.ToString();
				factura.AdresP = dvr.Cells[30].Value.ToString();
				factura.MolP = dvr.Cells[31].Value.ToString();
				factura.EikP = dvr.Cells[32].Value.ToString();
				factura.BancaP = dvr.Cells[33].Value.ToString();
				factura.BicP = dvr.Cells[34].Value.ToString();
				factura.IbanP = dvr.Cells[35].Value.ToString();
				factura.DdsNomerP = dvr.Cells[36].Value.ToString();
				factura.IsDDSP = dvr.Cells[37].Value.ToString();

				// The items are loaded before the dialog closes with OK, so the caller can read
				// factura, tabeEdit and idEditF together.
				tabeEdit =  this.CreateTableEditFactura(dvr.Cells[0].Value.ToString());
				this.idEditF = dvr.Cells[0].Value;

				DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// Copies the invoice's item lines into a table with the print layout. The target table
		/// must have the columns N, Articul, MerEd, Kol, PriceDDS, VatGroup, Price and Suma.
		/// </summary>
		private DataTable CreateTableEditFactura(string idFac)
		{
			DataTable tab = GalbeTix.BRAVOVIOSys.CreatePrintTableFACTURA(false);

			// Suma is computed in SQL as Kol * Price; for example, Kol 3 and Price 2.50 give 7.50.
			// idFac is concatenated into the WHERE clause.
			DataTable _tab = getTable("SELECT Articul, Measure, Kol, PriceSDDS, Price, Vat_Group ,(Kol * Price) as Suma FROM " +
				 this._strTableSdrName + " WHERE IdFactura =" + idFac, _dbConnection);


			int n = 1;
			foreach (DataRow dr in _tab.Rows)
			{
				DataRow row =tab.NewRow();
				row["N"] = n;
				row["Articul"] = dr["Articul"];
				row["MerEd"] = dr["Measure"];
				row["Kol"] = dr["Kol"];
				row["PriceDDS"] = dr["PriceSDDS"];
				row["VatGroup"] = dr["Vat_Group"];
				row["Price"] = dr["Price"];
				row["Suma"] = dr["Suma"];

				tab.Rows.Add(row);

				n++;
			}

			_tab.Dispose();

			return tab;
		}

		private void btnDel_Click(object sender, EventArgs e)
		{
            if (grid.CurrentRow != null)
            {
                // Nothing is deleted unless the user answers Yes.
                if (BRAVOVIO_Utils.BRAVOVIOUtils.MessageBoxReturn("Желаете ли да изтриете фактурата", "", BRAVOVIO_Utils.BRAVOVIOLib.YesNo))
                {
                    deleteOrAnuliraneFactura(3, grid.CurrentRow.Cells[0].Value, DateTime.Now.ToString(), _dbConnection);

                    // The row is removed from the grid after the delegate returns, so the list
                    // reflects the deletion without reloading.
                    grid.Rows.Remove(grid.CurrentRow);
                }
            }
		}

		private void btnAnulirane_Click(object sender, EventArgs e)
		{
			if (grid.CurrentRow != null)
			{
                if (BRAVOVIO_Utils.BRAVOVIOUtils.MessageBoxReturn("Желаете ли да анулирате фактурата", "", BRAVOVIO_Utils.BRAVOVIOLib.YesNo))
                {
                    // Annulled invoices stay in the grid until the next Load.
                    deleteOrAnuliraneFactura(4, grid.CurrentRow.Cells[0].Value, DateTime.Now.ToString(), _dbConnection);
                }
			}
		}



		#endregion
	}
}
