namespace TorsaVel
{
	partial class formFacturi
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formFacturi));
			this.tsMenu = new System.Windows.Forms.ToolStrip();
			this.btnSave = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.btnEditFactura = new System.Windows.Forms.ToolStripButton();
			this.lblBroiCopia = new System.Windows.Forms.ToolStripLabel();
			this.txtCopyCount = new System.Windows.Forms.ToolStripTextBox();
			this.tsbtnExit = new System.Windows.Forms.ToolStripButton();
			this.btnPrint = new System.Windows.Forms.ToolStripButton();
			this.btnPreview = new System.Windows.Forms.ToolStripButton();
			this.btnEditBlanka = new System.Windows.Forms.ToolStripButton();
			this.btnExit = new System.Windows.Forms.ToolStripButton();
			this.grbSudurjanie = new System.Windows.Forms.GroupBox();
			this.btnDelRow = new System.Windows.Forms.Button();
			this.btnNewRow = new System.Windows.Forms.Button();
			this.txtSuma = new System.Windows.Forms.TextBox();
			this.lblSumPay = new System.Windows.Forms.Label();
			this.txtProcent = new System.Windows.Forms.TextBox();
			this.вlblDanStavka = new System.Windows.Forms.Label();
			this.txtSumaBezDDS = new System.Windows.Forms.TextBox();
			this.lblObchto = new System.Windows.Forms.Label();
			this.gridSdrFactura = new System.Windows.Forms.DataGridView();
			this.panel = new System.Windows.Forms.Panel();
			this.grbFirma = new System.Windows.Forms.GroupBox();
			this.txtF_BIC = new System.Windows.Forms.TextBox();
			this.txtF_Eik = new System.Windows.Forms.TextBox();
			this.txtF_Grad = new System.Windows.Forms.TextBox();
			this.cmbNachiFirmi = new System.Windows.Forms.ComboBox();
			this.txtF_DDSNo = new System.Windows.Forms.TextBox();
			this.lblF_DDSNo = new System.Windows.Forms.Label();
			this.txtF_Banka = new System.Windows.Forms.TextBox();
			this.lblFAdres = new System.Windows.Forms.Label();
			this.lblFGrad = new System.Windows.Forms.Label();
			this.lblNachiFirmi = new System.Windows.Forms.Label();
			this.txtF_MOL = new System.Windows.Forms.TextBox();
			this.lblF_Mol = new System.Windows.Forms.Label();
			this.txtF_IBAN = new System.Windows.Forms.TextBox();
			this.lblF_Iban = new System.Windows.Forms.Label();
			this.lblFBIC = new System.Windows.Forms.Label();
			this.lblFBanka = new System.Windows.Forms.Label();
			this.lblF_EIK = new System.Windows.Forms.Label();
			this.txtF_Adress = new System.Windows.Forms.TextBox();
			this.grbOther = new System.Windows.Forms.GroupBox();
			this.txtPoluchilName = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lblSustavil = new System.Windows.Forms.Label();
			this.txtSustavilName = new System.Windows.Forms.TextBox();
			this.grbNoDDS = new System.Windows.Forms.GroupBox();
			this.txtOtherAlinea = new System.Windows.Forms.TextBox();
			this.chkOtherChlen = new System.Windows.Forms.CheckBox();
			this.chkChlen119 = new System.Windows.Forms.CheckBox();
			this.grbTypPay = new System.Windows.Forms.GroupBox();
			this.cmbTypPay = new System.Windows.Forms.ComboBox();
			this.grbPoluchatle = new System.Windows.Forms.GroupBox();
			this.txtPol_EIK = new System.Windows.Forms.TextBox();
			this.cmbFirmaPoluchatel = new System.Windows.Forms.ComboBox();
			this.lblPlGrad = new System.Windows.Forms.Label();
			this.txtPol_Grad = new System.Windows.Forms.TextBox();
			this.lblPolAdres = new System.Windows.Forms.Label();
			this.txtPol_Adress = new System.Windows.Forms.TextBox();
			this.txtPol_Iban = new System.Windows.Forms.TextBox();
			this.lblPol_DDSNo = new System.Windows.Forms.Label();
			this.txtPol_DDSNO = new System.Windows.Forms.TextBox();
			this.txtPol_Banka = new System.Windows.Forms.TextBox();
			this.txtPol_Mol = new System.Windows.Forms.TextBox();
			this.lblMol = new System.Windows.Forms.Label();
			this.lbl_Pol_Iban = new System.Windows.Forms.Label();
			this.lblBic = new System.Windows.Forms.Label();
			this.txtPol_Bic = new System.Windows.Forms.TextBox();
			this.lblBankName = new System.Windows.Forms.Label();
			this.lblEik = new System.Windows.Forms.Label();
			this.вlblZaFirma = new System.Windows.Forms.Label();
			this.grbDanniFactura = new System.Windows.Forms.GroupBox();
			this.txtKumFacturaNO = new System.Windows.Forms.TextBox();
			this.rbtnProFormFactura = new System.Windows.Forms.RadioButton();
			this.lblDataDanSubitie = new System.Windows.Forms.Label();
			this.dtDateDanSubitie = new System.Windows.Forms.DateTimePicker();
			this.txtMyastoNaIzdavane = new System.Windows.Forms.TextBox();
			this.lblMyasto = new System.Windows.Forms.Label();
			this.txtOpisanieIzvestie = new System.Windows.Forms.TextBox();
			this.lblOsnovaneIzvestie = new System.Windows.Forms.Label();
			this.lblIzvesti = new System.Windows.Forms.Label();
			this.chkCreditIzvestie = new System.Windows.Forms.CheckBox();
			this.chkDebitIzvestie = new System.Windows.Forms.CheckBox();
			this.dtDateFactura = new System.Windows.Forms.DateTimePicker();
			this.lblDateFactura = new System.Windows.Forms.Label();
			this.txtFacturaNo = new System.Windows.Forms.TextBox();
			this.lblFacturaNO = new System.Windows.Forms.Label();
			this.rbtnFactura = new System.Windows.Forms.RadioButton();
			this.tsMenu.SuspendLayout();
			this.grbSudurjanie.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSdrFactura)).BeginInit();
			this.panel.SuspendLayout();
			this.grbFirma.SuspendLayout();
			this.grbOther.SuspendLayout();
			this.grbNoDDS.SuspendLayout();
			this.grbTypPay.SuspendLayout();
			this.grbPoluchatle.SuspendLayout();
			this.grbDanniFactura.SuspendLayout();
			this.SuspendLayout();
			// 
			// tsMenu
			// 
			this.tsMenu.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tsMenu.BackgroundImage")));
			this.tsMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.tsMenu.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.tsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btnSave,
			this.toolStripButton1,
			this.btnEditFactura,
			this.lblBroiCopia,
			this.txtCopyCount,
			this.tsbtnExit,
			this.btnPrint,
			this.btnPreview,
			this.btnEditBlanka,
			this.btnExit});
			this.tsMenu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.tsMenu.Location = new System.Drawing.Point(0, 0);
			this.tsMenu.Name = "tsMenu";
			this.tsMenu.Size = new System.Drawing.Size(794, 39);
			this.tsMenu.TabIndex = 11;
			// 
			// btnSave
			// 
			this.btnSave.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.btnSave.ForeColor = System.Drawing.Color.White;
			this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
			this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSave.Margin = new System.Windows.Forms.Padding(0, 1, 16, 2);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(76, 36);
			this.btnSave.Text = "Запис";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.ForeColor = System.Drawing.Color.White;
			this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
			this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new System.Drawing.Size(68, 36);
			this.toolStripButton1.Text = "Нова";
			this.toolStripButton1.ToolTipText = "Изчисти";
			this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
			// 
			// btnEditFactura
			// 
			this.btnEditFactura.ForeColor = System.Drawing.Color.White;
			this.btnEditFactura.Image = ((System.Drawing.Image)(resources.GetObject("btnEditFactura.Image")));
			this.btnEditFactura.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnEditFactura.Name = "btnEditFactura";
			this.btnEditFactura.Size = new System.Drawing.Size(139, 36);
			this.btnEditFactura.Text = "Редакция фактура";
			this.btnEditFactura.ToolTipText = "Изчисти";
			this.btnEditFactura.Click += new System.EventHandler(this.btnEditFactura_Click);
			// 
			// lblBroiCopia
			// 
			this.lblBroiCopia.ForeColor = System.Drawing.Color.White;
			this.lblBroiCopia.Margin = new System.Windows.Forms.Padding(20, 12, 0, 2);
			this.lblBroiCopia.Name = "lblBroiCopia";
			this.lblBroiCopia.Size = new System.Drawing.Size(64, 13);
			this.lblBroiCopia.Text = "Брой копия";
			// 
			// txtCopyCount
			// 
			this.txtCopyCount.Margin = new System.Windows.Forms.Padding(1, 8, 0, 0);
			this.txtCopyCount.Name = "txtCopyCount";
			this.txtCopyCount.Size = new System.Drawing.Size(35, 21);
			this.txtCopyCount.Text = "1";
			this.txtCopyCount.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tsbtnExit
			// 
			this.tsbtnExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnExit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnExit.Name = "tsbtnExit";
			this.tsbtnExit.Size = new System.Drawing.Size(23, 4);
			this.tsbtnExit.ToolTipText = "Изход";
			// 
			// btnPrint
			// 
			this.btnPrint.ForeColor = System.Drawing.Color.White;
			this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
			this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(74, 36);
			this.btnPrint.Text = "Печат";
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// btnPreview
			// 
			this.btnPreview.ForeColor = System.Drawing.Color.White;
			this.btnPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview.Image")));
			this.btnPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Size = new System.Drawing.Size(86, 36);
			this.btnPreview.Text = "Преглед";
			this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
			// 
			// btnEditBlanka
			// 
			this.btnEditBlanka.ForeColor = System.Drawing.Color.White;
			this.btnEditBlanka.Image = ((System.Drawing.Image)(resources.GetObject("btnEditBlanka.Image")));
			this.btnEditBlanka.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnEditBlanka.Name = "btnEditBlanka";
			this.btnEditBlanka.Size = new System.Drawing.Size(79, 36);
			this.btnEditBlanka.Text = "Бланка";
			this.btnEditBlanka.Click += new System.EventHandler(this.btnEditBlanka_Click);
			// 
			// btnExit
			// 
			this.btnExit.ForeColor = System.Drawing.Color.White;
			this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
			this.btnExit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(74, 36);
			this.btnExit.Text = "Изход";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// grbSudurjanie
			// 
			this.grbSudurjanie.BackColor = System.Drawing.Color.Transparent;
			this.grbSudurjanie.Controls.Add(this.btnDelRow);
			this.grbSudurjanie.Controls.Add(this.btnNewRow);
			this.grbSudurjanie.Controls.Add(this.txtSuma);
			this.grbSudurjanie.Controls.Add(this.lblSumPay);
			this.grbSudurjanie.Controls.Add(this.txtProcent);
			this.grbSudurjanie.Controls.Add(this.вlblDanStavka);
			this.grbSudurjanie.Controls.Add(this.txtSumaBezDDS);
			this.grbSudurjanie.Controls.Add(this.lblObchto);
			this.grbSudurjanie.Controls.Add(this.gridSdrFactura);
			this.grbSudurjanie.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.grbSudurjanie.ForeColor = System.Drawing.Color.Black;
			this.grbSudurjanie.Location = new System.Drawing.Point(4, 260);
			this.grbSudurjanie.Name = "grbSudurjanie";
			this.grbSudurjanie.Size = new System.Drawing.Size(784, 199);
			this.grbSudurjanie.TabIndex = 2;
			this.grbSudurjanie.TabStop = false;
			this.grbSudurjanie.Text = " Стоки/Услуги  ";
			// 
			// btnDelRow
			// 
			this.btnDelRow.Location = new System.Drawing.Point(97, 170);
			this.btnDelRow.Name = "btnDelRow";
			this.btnDelRow.Size = new System.Drawing.Size(91, 23);
			this.btnDelRow.TabIndex = 35;
			this.btnDelRow.Text = "Изтриване";
			this.btnDelRow.UseVisualStyleBackColor = true;
			this.btnDelRow.Click += new System.EventHandler(this.btnDelRow_Click);
			// 
			// btnNewRow
			// 
			this.btnNewRow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.btnNewRow.Location = new System.Drawing.Point(6, 170);
			this.btnNewRow.Name = "btnNewRow";
			this.btnNewRow.Size = new System.Drawing.Size(90, 23);
			this.btnNewRow.TabIndex = 34;
			this.btnNewRow.Text = "Нов ред";
			this.btnNewRow.UseVisualStyleBackColor = true;
			this.btnNewRow.Click += new System.EventHandler(this.btnNewRow_Click);
			// 
			// txtSuma
			// 
			this.txtSuma.AcceptsTab = true;
			this.txtSuma.BackColor = System.Drawing.Color.White;
			this.txtSuma.ForeColor = System.Drawing.Color.Black;
			this.txtSuma.Location = new System.Drawing.Point(685, 175);
			this.txtSuma.Name = "txtSuma";
			this.txtSuma.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.txtSuma.Size = new System.Drawing.Size(93, 21);
			this.txtSuma.TabIndex = 18;
			// 
			// lblSumPay
			// 
			this.lblSumPay.AutoSize = true;
			this.lblSumPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblSumPay.Location = new System.Drawing.Point(595, 180);
			this.lblSumPay.Name = "lblSumPay";
			this.lblSumPay.Size = new System.Drawing.Size(84, 15);
			this.lblSumPay.TabIndex = 17;
			this.lblSumPay.Text = "Сума с ДДС";
			// 
			// txtProcent
			// 
			this.txtProcent.AcceptsTab = true;
			this.txtProcent.BackColor = System.Drawing.Color.White;
			this.txtProcent.ForeColor = System.Drawing.Color.Black;
			this.txtProcent.Location = new System.Drawing.Point(532, 175);
			this.txtProcent.MaxLength = 3;
			this.txtProcent.Name = "txtProcent";
			this.txtProcent.ReadOnly = true;
			this.txtProcent.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.txtProcent.Size = new System.Drawing.Size(57, 21);
			this.txtProcent.TabIndex = 16;
			this.txtProcent.TextChanged += new System.EventHandler(this.txtProcent_TextChanged);
			// 
			// вlblDanStavka
			// 
			this.вlblDanStavka.AutoSize = true;
			this.вlblDanStavka.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.вlblDanStavka.Location = new System.Drawing.Point(383, 181);
			this.вlblDanStavka.Name = "вlblDanStavka";
			this.вlblDanStavka.Size = new System.Drawing.Size(143, 15);
			this.вlblDanStavka.TabIndex = 15;
			this.вlblDanStavka.Text = "Данъчна ставка Х %";
			// 
			// txtSumaBezDDS
			// 
			this.txtSumaBezDDS.AcceptsTab = true;
			this.txtSumaBezDDS.BackColor = System.Drawing.Color.White;
			this.txtSumaBezDDS.ForeColor = System.Drawing.Color.Black;
			this.txtSumaBezDDS.Location = new System.Drawing.Point(297, 175);
			this.txtSumaBezDDS.Name = "txtSumaBezDDS";
			this.txtSumaBezDDS.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.txtSumaBezDDS.Size = new System.Drawing.Size(80, 21);
			this.txtSumaBezDDS.TabIndex = 14;
			// 
			// lblObchto
			// 
			this.lblObchto.AutoSize = true;
			this.lblObchto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblObchto.Location = new System.Drawing.Point(248, 181);
			this.lblObchto.Name = "lblObchto";
			this.lblObchto.Size = new System.Drawing.Size(43, 15);
			this.lblObchto.TabIndex = 3;
			this.lblObchto.Text = "Общо";
			// 
			// gridSdrFactura
			// 
			this.gridSdrFactura.AllowUserToAddRows = false;
			this.gridSdrFactura.AllowUserToDeleteRows = false;
			this.gridSdrFactura.AllowUserToResizeRows = false;
			this.gridSdrFactura.BackgroundColor = System.Drawing.Color.Gainsboro;
			this.gridSdrFactura.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridSdrFactura.GridColor = System.Drawing.Color.Black;
			this.gridSdrFactura.Location = new System.Drawing.Point(7, 17);
			this.gridSdrFactura.Name = "gridSdrFactura";
			this.gridSdrFactura.ReadOnly = true;
			this.gridSdrFactura.RowHeadersWidth = 18;
			this.gridSdrFactura.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.gridSdrFactura.Size = new System.Drawing.Size(772, 149);
			this.gridSdrFactura.TabIndex = 1;
			this.gridSdrFactura.CurrentCellChanged += new System.EventHandler(this.gridSdrFactura_CurrentCellChanged);
			this.gridSdrFactura.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridSdrFactura_KeyDown);
			this.gridSdrFactura.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridSdrFactura_KeyPress);
			// 
			// panel
			// 
			this.panel.BackColor = System.Drawing.Color.White;
			this.panel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel.BackgroundImage")));
			this.panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel.Controls.Add(this.grbFirma);
			this.panel.Controls.Add(this.grbSudurjanie);
			this.panel.Controls.Add(this.grbOther);
			this.panel.Controls.Add(this.grbNoDDS);
			this.panel.Controls.Add(this.grbTypPay);
			this.panel.Controls.Add(this.grbPoluchatle);
			this.panel.Controls.Add(this.grbDanniFactura);
			this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel.Location = new System.Drawing.Point(0, 39);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(794, 532);
			this.panel.TabIndex = 13;
			// 
			// grbFirma
			// 
			this.grbFirma.BackColor = System.Drawing.Color.Transparent;
			this.grbFirma.Controls.Add(this.txtF_BIC);
			this.grbFirma.Controls.Add(this.txtF_Eik);
			this.grbFirma.Controls.Add(this.txtF_Grad);
			this.grbFirma.Controls.Add(this.cmbNachiFirmi);
			this.grbFirma.Controls.Add(this.txtF_DDSNo);
			this.grbFirma.Controls.Add(this.lblF_DDSNo);
			this.grbFirma.Controls.Add(this.txtF_Banka);
			this.grbFirma.Controls.Add(this.lblFAdres);
			this.grbFirma.Controls.Add(this.lblFGrad);
			this.grbFirma.Controls.Add(this.lblNachiFirmi);
			this.grbFirma.Controls.Add(this.txtF_MOL);
			this.grbFirma.Controls.Add(this.lblF_Mol);
			this.grbFirma.Controls.Add(this.txtF_IBAN);
			this.grbFirma.Controls.Add(this.lblF_Iban);
			this.grbFirma.Controls.Add(this.lblFBIC);
			this.grbFirma.Controls.Add(this.lblFBanka);
			this.grbFirma.Controls.Add(this.lblF_EIK);
			this.grbFirma.Controls.Add(this.txtF_Adress);
			this.grbFirma.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.grbFirma.ForeColor = System.Drawing.Color.Black;
			this.grbFirma.Location = new System.Drawing.Point(399, 96);
			this.grbFirma.Name = "grbFirma";
			this.grbFirma.Size = new System.Drawing.Size(390, 162);
			this.grbFirma.TabIndex = 14;
			this.grbFirma.TabStop = false;
			this.grbFirma.Text = "Изпълнител";
			// 
			// txtF_BIC
			// 
			this.txtF_BIC.AcceptsTab = true;
			this.txtF_BIC.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.txtF_BIC.BackColor = System.Drawing.Color.White;
			this.txtF_BIC.ForeColor = System.Drawing.Color.Black;
			this.txtF_BIC.Location = new System.Drawing.Point(133, 102);
			this.txtF_BIC.Name = "txtF_BIC";
			this.txtF_BIC.Size = new System.Drawing.Size(125, 21);
			this.txtF_BIC.TabIndex = 20;
			// 
			// txtF_Eik
			// 
			this.txtF_Eik.AcceptsTab = true;
			this.txtF_Eik.BackColor = System.Drawing.Color.White;
			this.txtF_Eik.ForeColor = System.Drawing.Color.Black;
			this.txtF_Eik.Location = new System.Drawing.Point(133, 67);
			this.txtF_Eik.Name = "txtF_Eik";
			this.txtF_Eik.Size = new System.Drawing.Size(125, 21);
			this.txtF_Eik.TabIndex = 18;
			// 
			// txtF_Grad
			// 
			this.txtF_Grad.BackColor = System.Drawing.Color.White;
			this.txtF_Grad.ForeColor = System.Drawing.Color.Black;
			this.txtF_Grad.Location = new System.Drawing.Point(5, 67);
			this.txtF_Grad.Name = "txtF_Grad";
			this.txtF_Grad.Size = new System.Drawing.Size(125, 21);
			this.txtF_Grad.TabIndex = 28;
			// 
			// cmbNachiFirmi
			// 
			this.cmbNachiFirmi.BackColor = System.Drawing.Color.White;
			this.cmbNachiFirmi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.cmbNachiFirmi.ForeColor = System.Drawing.Color.Black;
			this.cmbNachiFirmi.FormattingEnabled = true;
			this.cmbNachiFirmi.Location = new System.Drawing.Point(5, 30);
			this.cmbNachiFirmi.Name = "cmbNachiFirmi";
			this.cmbNachiFirmi.Size = new System.Drawing.Size(188, 23);
			this.cmbNachiFirmi.TabIndex = 26;
			this.cmbNachiFirmi.SelectedIndexChanged += new System.EventHandler(this.cmbNachiFirmi_SelectedIndexChanged);
			// 
			// txtF_DDSNo
			// 
			this.txtF_DDSNo.AcceptsTab = true;
			this.txtF_DDSNo.BackColor = System.Drawing.Color.White;
			this.txtF_DDSNo.ForeColor = System.Drawing.Color.Black;
			this.txtF_DDSNo.Location = new System.Drawing.Point(262, 67);
			this.txtF_DDSNo.Name = "txtF_DDSNo";
			this.txtF_DDSNo.Size = new System.Drawing.Size(125, 21);
			this.txtF_DDSNo.TabIndex = 33;
			// 
			// lblF_DDSNo
			// 
			this.lblF_DDSNo.AutoSize = true;
			this.lblF_DDSNo.Location = new System.Drawing.Point(259, 52);
			this.lblF_DDSNo.Name = "lblF_DDSNo";
			this.lblF_DDSNo.Size = new System.Drawing.Size(48, 15);
			this.lblF_DDSNo.TabIndex = 32;
			this.lblF_DDSNo.Text = "ДДС №";
			// 
			// txtF_Banka
			// 
			this.txtF_Banka.BackColor = System.Drawing.Color.White;
			this.txtF_Banka.ForeColor = System.Drawing.Color.Black;
			this.txtF_Banka.Location = new System.Drawing.Point(5, 102);
			this.txtF_Banka.Name = "txtF_Banka";
			this.txtF_Banka.Size = new System.Drawing.Size(125, 21);
			this.txtF_Banka.TabIndex = 31;
			// 
			// lblFAdres
			// 
			this.lblFAdres.AutoSize = true;
			this.lblFAdres.Location = new System.Drawing.Point(199, 15);
			this.lblFAdres.Name = "lblFAdres";
			this.lblFAdres.Size = new System.Drawing.Size(41, 15);
			this.lblFAdres.TabIndex = 30;
			this.lblFAdres.Text = "Адрес";
			this.lblFAdres.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblFGrad
			// 
			this.lblFGrad.AutoSize = true;
			this.lblFGrad.Location = new System.Drawing.Point(3, 52);
			this.lblFGrad.Name = "lblFGrad";
			this.lblFGrad.Size = new System.Drawing.Size(35, 15);
			this.lblFGrad.TabIndex = 29;
			this.lblFGrad.Text = "Град";
			// 
			// lblNachiFirmi
			// 
			this.lblNachiFirmi.AutoSize = true;
			this.lblNachiFirmi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblNachiFirmi.Location = new System.Drawing.Point(2, 15);
			this.lblNachiFirmi.Name = "lblNachiFirmi";
			this.lblNachiFirmi.Size = new System.Drawing.Size(138, 15);
			this.lblNachiFirmi.TabIndex = 27;
			this.lblNachiFirmi.Text = "Фирма/Изпълнител";
			// 
			// txtF_MOL
			// 
			this.txtF_MOL.BackColor = System.Drawing.Color.White;
			this.txtF_MOL.ForeColor = System.Drawing.Color.Black;
			this.txtF_MOL.Location = new System.Drawing.Point(5, 137);
			this.txtF_MOL.Name = "txtF_MOL";
			this.txtF_MOL.Size = new System.Drawing.Size(382, 21);
			this.txtF_MOL.TabIndex = 25;
			// 
			// lblF_Mol
			// 
			this.lblF_Mol.AutoSize = true;
			this.lblF_Mol.Location = new System.Drawing.Point(3, 122);
			this.lblF_Mol.Name = "lblF_Mol";
			this.lblF_Mol.Size = new System.Drawing.Size(32, 15);
			this.lblF_Mol.TabIndex = 24;
			this.lblF_Mol.Text = "Мол";
			// 
			// txtF_IBAN
			// 
			this.txtF_IBAN.BackColor = System.Drawing.Color.White;
			this.txtF_IBAN.ForeColor = System.Drawing.Color.Black;
			this.txtF_IBAN.Location = new System.Drawing.Point(262, 102);
			this.txtF_IBAN.Name = "txtF_IBAN";
			this.txtF_IBAN.Size = new System.Drawing.Size(125, 21);
			this.txtF_IBAN.TabIndex = 23;
			// 
			// lblF_Iban
			// 
			this.lblF_Iban.AutoSize = true;
			this.lblF_Iban.Location = new System.Drawing.Point(259, 87);
			this.lblF_Iban.Name = "lblF_Iban";
			this.lblF_Iban.Size = new System.Drawing.Size(34, 15);
			this.lblF_Iban.TabIndex = 22;
			this.lblF_Iban.Text = "IBAN";
			// 
			// lblFBIC
			// 
			this.lblFBIC.AutoSize = true;
			this.lblFBIC.Location = new System.Drawing.Point(130, 87);
			this.lblFBIC.Name = "lblFBIC";
			this.lblFBIC.Size = new System.Drawing.Size(26, 15);
			this.lblFBIC.TabIndex = 21;
			this.lblFBIC.Text = "BIC";
			// 
			// lblFBanka
			// 
			this.lblFBanka.AutoSize = true;
			this.lblFBanka.Location = new System.Drawing.Point(3, 87);
			this.lblFBanka.Name = "lblFBanka";
			this.lblFBanka.Size = new System.Drawing.Size(42, 15);
			this.lblFBanka.TabIndex = 19;
			this.lblFBanka.Text = "Банка";
			// 
			// lblF_EIK
			// 
			this.lblF_EIK.AutoSize = true;
			this.lblF_EIK.Location = new System.Drawing.Point(130, 52);
			this.lblF_EIK.Name = "lblF_EIK";
			this.lblF_EIK.Size = new System.Drawing.Size(32, 15);
			this.lblF_EIK.TabIndex = 17;
			this.lblF_EIK.Text = "ЕИК";
			// 
			// txtF_Adress
			// 
			this.txtF_Adress.AcceptsTab = true;
			this.txtF_Adress.BackColor = System.Drawing.Color.White;
			this.txtF_Adress.ForeColor = System.Drawing.Color.Black;
			this.txtF_Adress.Location = new System.Drawing.Point(199, 31);
			this.txtF_Adress.Name = "txtF_Adress";
			this.txtF_Adress.Size = new System.Drawing.Size(188, 21);
			this.txtF_Adress.TabIndex = 16;
			// 
			// grbOther
			// 
			this.grbOther.BackColor = System.Drawing.Color.Transparent;
			this.grbOther.Controls.Add(this.txtPoluchilName);
			this.grbOther.Controls.Add(this.label1);
			this.grbOther.Controls.Add(this.lblSustavil);
			this.grbOther.Controls.Add(this.txtSustavilName);
			this.grbOther.Location = new System.Drawing.Point(495, 459);
			this.grbOther.Name = "grbOther";
			this.grbOther.Size = new System.Drawing.Size(286, 64);
			this.grbOther.TabIndex = 13;
			this.grbOther.TabStop = false;
			// 
			// txtPoluchilName
			// 
			this.txtPoluchilName.AcceptsTab = true;
			this.txtPoluchilName.BackColor = System.Drawing.Color.White;
			this.txtPoluchilName.ForeColor = System.Drawing.Color.Black;
			this.txtPoluchilName.Location = new System.Drawing.Point(70, 37);
			this.txtPoluchilName.Name = "txtPoluchilName";
			this.txtPoluchilName.Size = new System.Drawing.Size(212, 20);
			this.txtPoluchilName.TabIndex = 15;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 43);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 13);
			this.label1.TabIndex = 14;
			this.label1.Text = "Получател";
			// 
			// lblSustavil
			// 
			this.lblSustavil.AutoSize = true;
			this.lblSustavil.Location = new System.Drawing.Point(8, 19);
			this.lblSustavil.Name = "lblSustavil";
			this.lblSustavil.Size = new System.Drawing.Size(56, 13);
			this.lblSustavil.TabIndex = 13;
			this.lblSustavil.Text = "Съставил";
			// 
			// txtSustavilName
			// 
			this.txtSustavilName.AcceptsTab = true;
			this.txtSustavilName.BackColor = System.Drawing.Color.White;
			this.txtSustavilName.ForeColor = System.Drawing.Color.Black;
			this.txtSustavilName.Location = new System.Drawing.Point(70, 12);
			this.txtSustavilName.Name = "txtSustavilName";
			this.txtSustavilName.Size = new System.Drawing.Size(211, 20);
			this.txtSustavilName.TabIndex = 12;
			// 
			// grbNoDDS
			// 
			this.grbNoDDS.BackColor = System.Drawing.Color.Transparent;
			this.grbNoDDS.Controls.Add(this.txtOtherAlinea);
			this.grbNoDDS.Controls.Add(this.chkOtherChlen);
			this.grbNoDDS.Controls.Add(this.chkChlen119);
			this.grbNoDDS.Location = new System.Drawing.Point(196, 459);
			this.grbNoDDS.Name = "grbNoDDS";
			this.grbNoDDS.Size = new System.Drawing.Size(293, 64);
			this.grbNoDDS.TabIndex = 6;
			this.grbNoDDS.TabStop = false;
			this.grbNoDDS.Text = " Основание за неначисление на ДДС  ";
			// 
			// txtOtherAlinea
			// 
			this.txtOtherAlinea.AcceptsTab = true;
			this.txtOtherAlinea.BackColor = System.Drawing.Color.White;
			this.txtOtherAlinea.Enabled = false;
			this.txtOtherAlinea.ForeColor = System.Drawing.Color.Black;
			this.txtOtherAlinea.Location = new System.Drawing.Point(6, 37);
			this.txtOtherAlinea.Name = "txtOtherAlinea";
			this.txtOtherAlinea.Size = new System.Drawing.Size(281, 20);
			this.txtOtherAlinea.TabIndex = 12;
			// 
			// chkOtherChlen
			// 
			this.chkOtherChlen.AutoSize = true;
			this.chkOtherChlen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.chkOtherChlen.Location = new System.Drawing.Point(225, 19);
			this.chkOtherChlen.Name = "chkOtherChlen";
			this.chkOtherChlen.Size = new System.Drawing.Size(62, 17);
			this.chkOtherChlen.TabIndex = 1;
			this.chkOtherChlen.Text = "Друго";
			this.chkOtherChlen.UseVisualStyleBackColor = true;
			this.chkOtherChlen.Click += new System.EventHandler(this.chkOtherChlen_Click);
			// 
			// chkChlen119
			// 
			this.chkChlen119.AutoSize = true;
			this.chkChlen119.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.chkChlen119.Location = new System.Drawing.Point(6, 17);
			this.chkChlen119.Name = "chkChlen119";
			this.chkChlen119.Size = new System.Drawing.Size(105, 17);
			this.chkChlen119.TabIndex = 0;
			this.chkChlen119.Text = "чл. 113, ал. 9";
			this.chkChlen119.UseVisualStyleBackColor = true;
			this.chkChlen119.Click += new System.EventHandler(this.chkChlen119_Click);
			// 
			// grbTypPay
			// 
			this.grbTypPay.BackColor = System.Drawing.Color.Transparent;
			this.grbTypPay.Controls.Add(this.cmbTypPay);
			this.grbTypPay.Location = new System.Drawing.Point(4, 459);
			this.grbTypPay.Name = "grbTypPay";
			this.grbTypPay.Size = new System.Drawing.Size(186, 64);
			this.grbTypPay.TabIndex = 5;
			this.grbTypPay.TabStop = false;
			this.grbTypPay.Text = " Начин на плащане  ";
			// 
			// cmbTypPay
			// 
			this.cmbTypPay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTypPay.FormattingEnabled = true;
			this.cmbTypPay.Location = new System.Drawing.Point(7, 35);
			this.cmbTypPay.Name = "cmbTypPay";
			this.cmbTypPay.Size = new System.Drawing.Size(173, 21);
			this.cmbTypPay.TabIndex = 0;
			// 
			// grbPoluchatle
			// 
			this.grbPoluchatle.BackColor = System.Drawing.Color.Transparent;
			this.grbPoluchatle.Controls.Add(this.txtPol_EIK);
			this.grbPoluchatle.Controls.Add(this.cmbFirmaPoluchatel);
			this.grbPoluchatle.Controls.Add(this.lblPlGrad);
			this.grbPoluchatle.Controls.Add(this.txtPol_Grad);
			this.grbPoluchatle.Controls.Add(this.lblPolAdres);
			this.grbPoluchatle.Controls.Add(this.txtPol_Adress);
			this.grbPoluchatle.Controls.Add(this.txtPol_Iban);
			this.grbPoluchatle.Controls.Add(this.lblPol_DDSNo);
			this.grbPoluchatle.Controls.Add(this.txtPol_DDSNO);
			this.grbPoluchatle.Controls.Add(this.txtPol_Banka);
			this.grbPoluchatle.Controls.Add(this.txtPol_Mol);
			this.grbPoluchatle.Controls.Add(this.lblMol);
			this.grbPoluchatle.Controls.Add(this.lbl_Pol_Iban);
			this.grbPoluchatle.Controls.Add(this.lblBic);
			this.grbPoluchatle.Controls.Add(this.txtPol_Bic);
			this.grbPoluchatle.Controls.Add(this.lblBankName);
			this.grbPoluchatle.Controls.Add(this.lblEik);
			this.grbPoluchatle.Controls.Add(this.вlblZaFirma);
			this.grbPoluchatle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.grbPoluchatle.ForeColor = System.Drawing.Color.Black;
			this.grbPoluchatle.Location = new System.Drawing.Point(5, 96);
			this.grbPoluchatle.Name = "grbPoluchatle";
			this.grbPoluchatle.Size = new System.Drawing.Size(390, 161);
			this.grbPoluchatle.TabIndex = 1;
			this.grbPoluchatle.TabStop = false;
			this.grbPoluchatle.Text = " Получател  ";
			// 
			// txtPol_EIK
			// 
			this.txtPol_EIK.AcceptsTab = true;
			this.txtPol_EIK.BackColor = System.Drawing.Color.White;
			this.txtPol_EIK.ForeColor = System.Drawing.Color.Black;
			this.txtPol_EIK.Location = new System.Drawing.Point(133, 67);
			this.txtPol_EIK.Name = "txtPol_EIK";
			this.txtPol_EIK.Size = new System.Drawing.Size(125, 21);
			this.txtPol_EIK.TabIndex = 16;
			// 
			// cmbFirmaPoluchatel
			// 
			this.cmbFirmaPoluchatel.BackColor = System.Drawing.Color.White;
			this.cmbFirmaPoluchatel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.cmbFirmaPoluchatel.ForeColor = System.Drawing.Color.Black;
			this.cmbFirmaPoluchatel.FormattingEnabled = true;
			this.cmbFirmaPoluchatel.Location = new System.Drawing.Point(5, 30);
			this.cmbFirmaPoluchatel.Name = "cmbFirmaPoluchatel";
			this.cmbFirmaPoluchatel.Size = new System.Drawing.Size(188, 23);
			this.cmbFirmaPoluchatel.TabIndex = 15;
			this.cmbFirmaPoluchatel.SelectedIndexChanged += new System.EventHandler(this.cmbFirmaPoluchatel_SelectedIndexChanged);
			// 
			// lblPlGrad
			// 
			this.lblPlGrad.AutoSize = true;
			this.lblPlGrad.Location = new System.Drawing.Point(2, 52);
			this.lblPlGrad.Name = "lblPlGrad";
			this.lblPlGrad.Size = new System.Drawing.Size(35, 15);
			this.lblPlGrad.TabIndex = 31;
			this.lblPlGrad.Text = "Град";
			// 
			// txtPol_Grad
			// 
			this.txtPol_Grad.AcceptsTab = true;
			this.txtPol_Grad.BackColor = System.Drawing.Color.White;
			this.txtPol_Grad.ForeColor = System.Drawing.Color.Black;
			this.txtPol_Grad.Location = new System.Drawing.Point(5, 67);
			this.txtPol_Grad.Name = "txtPol_Grad";
			this.txtPol_Grad.Size = new System.Drawing.Size(125, 21);
			this.txtPol_Grad.TabIndex = 30;
			// 
			// lblPolAdres
			// 
			this.lblPolAdres.AutoSize = true;
			this.lblPolAdres.Location = new System.Drawing.Point(196, 15);
			this.lblPolAdres.Name = "lblPolAdres";
			this.lblPolAdres.Size = new System.Drawing.Size(41, 15);
			this.lblPolAdres.TabIndex = 29;
			this.lblPolAdres.Text = "Адрес";
			// 
			// txtPol_Adress
			// 
			this.txtPol_Adress.AcceptsTab = true;
			this.txtPol_Adress.BackColor = System.Drawing.Color.White;
			this.txtPol_Adress.ForeColor = System.Drawing.Color.Black;
			this.txtPol_Adress.Location = new System.Drawing.Point(199, 31);
			this.txtPol_Adress.Name = "txtPol_Adress";
			this.txtPol_Adress.Size = new System.Drawing.Size(188, 21);
			this.txtPol_Adress.TabIndex = 28;
			// 
			// txtPol_Iban
			// 
			this.txtPol_Iban.AcceptsTab = true;
			this.txtPol_Iban.BackColor = System.Drawing.Color.White;
			this.txtPol_Iban.ForeColor = System.Drawing.Color.Black;
			this.txtPol_Iban.Location = new System.Drawing.Point(263, 102);
			this.txtPol_Iban.Name = "txtPol_Iban";
			this.txtPol_Iban.Size = new System.Drawing.Size(125, 21);
			this.txtPol_Iban.TabIndex = 23;
			// 
			// lblPol_DDSNo
			// 
			this.lblPol_DDSNo.AutoSize = true;
			this.lblPol_DDSNo.Location = new System.Drawing.Point(260, 51);
			this.lblPol_DDSNo.Name = "lblPol_DDSNo";
			this.lblPol_DDSNo.Size = new System.Drawing.Size(48, 15);
			this.lblPol_DDSNo.TabIndex = 27;
			this.lblPol_DDSNo.Text = "ДДС №";
			// 
			// txtPol_DDSNO
			// 
			this.txtPol_DDSNO.AcceptsTab = true;
			this.txtPol_DDSNO.BackColor = System.Drawing.Color.White;
			this.txtPol_DDSNO.ForeColor = System.Drawing.Color.Black;
			this.txtPol_DDSNO.Location = new System.Drawing.Point(262, 67);
			this.txtPol_DDSNO.Name = "txtPol_DDSNO";
			this.txtPol_DDSNO.Size = new System.Drawing.Size(125, 21);
			this.txtPol_DDSNO.TabIndex = 26;
			// 
			// txtPol_Banka
			// 
			this.txtPol_Banka.AcceptsTab = true;
			this.txtPol_Banka.BackColor = System.Drawing.Color.White;
			this.txtPol_Banka.ForeColor = System.Drawing.Color.Black;
			this.txtPol_Banka.Location = new System.Drawing.Point(5, 102);
			this.txtPol_Banka.Name = "txtPol_Banka";
			this.txtPol_Banka.Size = new System.Drawing.Size(125, 21);
			this.txtPol_Banka.TabIndex = 18;
			// 
			// txtPol_Mol
			// 
			this.txtPol_Mol.AcceptsTab = true;
			this.txtPol_Mol.BackColor = System.Drawing.Color.White;
			this.txtPol_Mol.ForeColor = System.Drawing.Color.Black;
			this.txtPol_Mol.Location = new System.Drawing.Point(5, 137);
			this.txtPol_Mol.Name = "txtPol_Mol";
			this.txtPol_Mol.Size = new System.Drawing.Size(382, 21);
			this.txtPol_Mol.TabIndex = 25;
			// 
			// lblMol
			// 
			this.lblMol.AutoSize = true;
			this.lblMol.Location = new System.Drawing.Point(5, 122);
			this.lblMol.Name = "lblMol";
			this.lblMol.Size = new System.Drawing.Size(32, 15);
			this.lblMol.TabIndex = 24;
			this.lblMol.Text = "Мол";
			// 
			// lbl_Pol_Iban
			// 
			this.lbl_Pol_Iban.AutoSize = true;
			this.lbl_Pol_Iban.Location = new System.Drawing.Point(260, 87);
			this.lbl_Pol_Iban.Name = "lbl_Pol_Iban";
			this.lbl_Pol_Iban.Size = new System.Drawing.Size(34, 15);
			this.lbl_Pol_Iban.TabIndex = 22;
			this.lbl_Pol_Iban.Text = "IBAN";
			// 
			// lblBic
			// 
			this.lblBic.AutoSize = true;
			this.lblBic.Location = new System.Drawing.Point(130, 87);
			this.lblBic.Name = "lblBic";
			this.lblBic.Size = new System.Drawing.Size(26, 15);
			this.lblBic.TabIndex = 21;
			this.lblBic.Text = "BIC";
			// 
			// txtPol_Bic
			// 
			this.txtPol_Bic.AcceptsTab = true;
			this.txtPol_Bic.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.txtPol_Bic.BackColor = System.Drawing.Color.White;
			this.txtPol_Bic.ForeColor = System.Drawing.Color.Black;
			this.txtPol_Bic.Location = new System.Drawing.Point(133, 102);
			this.txtPol_Bic.Name = "txtPol_Bic";
			this.txtPol_Bic.Size = new System.Drawing.Size(125, 21);
			this.txtPol_Bic.TabIndex = 20;
			// 
			// lblBankName
			// 
			this.lblBankName.AutoSize = true;
			this.lblBankName.Location = new System.Drawing.Point(2, 87);
			this.lblBankName.Name = "lblBankName";
			this.lblBankName.Size = new System.Drawing.Size(42, 15);
			this.lblBankName.TabIndex = 19;
			this.lblBankName.Text = "Банка";
			// 
			// lblEik
			// 
			this.lblEik.AutoSize = true;
			this.lblEik.Location = new System.Drawing.Point(130, 51);
			this.lblEik.Name = "lblEik";
			this.lblEik.Size = new System.Drawing.Size(32, 15);
			this.lblEik.TabIndex = 17;
			this.lblEik.Text = "ЕИК";
			// 
			// вlblZaFirma
			// 
			this.вlblZaFirma.AutoSize = true;
			this.вlblZaFirma.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.вlblZaFirma.Location = new System.Drawing.Point(2, 15);
			this.вlblZaFirma.Name = "вlblZaFirma";
			this.вlblZaFirma.Size = new System.Drawing.Size(128, 15);
			this.вlblZaFirma.TabIndex = 14;
			this.вlblZaFirma.Text = "Фирма/Получател";
			// 
			// grbDanniFactura
			// 
			this.grbDanniFactura.BackColor = System.Drawing.Color.Transparent;
			this.grbDanniFactura.Controls.Add(this.txtKumFacturaNO);
			this.grbDanniFactura.Controls.Add(this.rbtnProFormFactura);
			this.grbDanniFactura.Controls.Add(this.lblDataDanSubitie);
			this.grbDanniFactura.Controls.Add(this.dtDateDanSubitie);
			this.grbDanniFactura.Controls.Add(this.txtMyastoNaIzdavane);
			this.grbDanniFactura.Controls.Add(this.lblMyasto);
			this.grbDanniFactura.Controls.Add(this.txtOpisanieIzvestie);
			this.grbDanniFactura.Controls.Add(this.lblOsnovaneIzvestie);
			this.grbDanniFactura.Controls.Add(this.lblIzvesti);
			this.grbDanniFactura.Controls.Add(this.chkCreditIzvestie);
			this.grbDanniFactura.Controls.Add(this.chkDebitIzvestie);
			this.grbDanniFactura.Controls.Add(this.dtDateFactura);
			this.grbDanniFactura.Controls.Add(this.lblDateFactura);
			this.grbDanniFactura.Controls.Add(this.txtFacturaNo);
			this.grbDanniFactura.Controls.Add(this.lblFacturaNO);
			this.grbDanniFactura.Controls.Add(this.rbtnFactura);
			this.grbDanniFactura.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.grbDanniFactura.ForeColor = System.Drawing.Color.Black;
			this.grbDanniFactura.Location = new System.Drawing.Point(5, 3);
			this.grbDanniFactura.Name = "grbDanniFactura";
			this.grbDanniFactura.Size = new System.Drawing.Size(783, 87);
			this.grbDanniFactura.TabIndex = 0;
			this.grbDanniFactura.TabStop = false;
			this.grbDanniFactura.Text = "                        Фактура  ";
			// 
			// txtKumFacturaNO
			// 
			this.txtKumFacturaNO.BackColor = System.Drawing.Color.White;
			this.txtKumFacturaNO.ForeColor = System.Drawing.Color.Black;
			this.txtKumFacturaNO.Location = new System.Drawing.Point(514, 24);
			this.txtKumFacturaNO.MaxLength = 10;
			this.txtKumFacturaNO.Name = "txtKumFacturaNO";
			this.txtKumFacturaNO.Size = new System.Drawing.Size(263, 21);
			this.txtKumFacturaNO.TabIndex = 9;
			// 
			// rbtnProFormFactura
			// 
			this.rbtnProFormFactura.AutoSize = true;
			this.rbtnProFormFactura.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.rbtnProFormFactura.Location = new System.Drawing.Point(6, 28);
			this.rbtnProFormFactura.Name = "rbtnProFormFactura";
			this.rbtnProFormFactura.Size = new System.Drawing.Size(142, 19);
			this.rbtnProFormFactura.TabIndex = 1;
			this.rbtnProFormFactura.Text = "Проформа фактура";
			this.rbtnProFormFactura.UseVisualStyleBackColor = true;
			this.rbtnProFormFactura.Click += new System.EventHandler(this.rbtnProFormFactura_Click);
			// 
			// lblDataDanSubitie
			// 
			this.lblDataDanSubitie.AutoSize = true;
			this.lblDataDanSubitie.Location = new System.Drawing.Point(156, 45);
			this.lblDataDanSubitie.Name = "lblDataDanSubitie";
			this.lblDataDanSubitie.Size = new System.Drawing.Size(105, 15);
			this.lblDataDanSubitie.TabIndex = 17;
			this.lblDataDanSubitie.Text = "Дата на събитие";
			// 
			// dtDateDanSubitie
			// 
			this.dtDateDanSubitie.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtDateDanSubitie.Location = new System.Drawing.Point(159, 60);
			this.dtDateDanSubitie.Name = "dtDateDanSubitie";
			this.dtDateDanSubitie.Size = new System.Drawing.Size(102, 21);
			this.dtDateDanSubitie.TabIndex = 16;
			// 
			// txtMyastoNaIzdavane
			// 
			this.txtMyastoNaIzdavane.AcceptsTab = true;
			this.txtMyastoNaIzdavane.BackColor = System.Drawing.Color.White;
			this.txtMyastoNaIzdavane.ForeColor = System.Drawing.Color.Black;
			this.txtMyastoNaIzdavane.Location = new System.Drawing.Point(273, 24);
			this.txtMyastoNaIzdavane.MaxLength = 80;
			this.txtMyastoNaIzdavane.Name = "txtMyastoNaIzdavane";
			this.txtMyastoNaIzdavane.Size = new System.Drawing.Size(232, 21);
			this.txtMyastoNaIzdavane.TabIndex = 13;
			// 
			// lblMyasto
			// 
			this.lblMyasto.AutoSize = true;
			this.lblMyasto.Location = new System.Drawing.Point(270, 8);
			this.lblMyasto.Name = "lblMyasto";
			this.lblMyasto.Size = new System.Drawing.Size(120, 15);
			this.lblMyasto.TabIndex = 12;
			this.lblMyasto.Text = "Място на издаване";
			// 
			// txtOpisanieIzvestie
			// 
			this.txtOpisanieIzvestie.AcceptsTab = true;
			this.txtOpisanieIzvestie.BackColor = System.Drawing.Color.White;
			this.txtOpisanieIzvestie.ForeColor = System.Drawing.Color.Black;
			this.txtOpisanieIzvestie.Location = new System.Drawing.Point(514, 60);
			this.txtOpisanieIzvestie.MaxLength = 150;
			this.txtOpisanieIzvestie.Name = "txtOpisanieIzvestie";
			this.txtOpisanieIzvestie.Size = new System.Drawing.Size(263, 21);
			this.txtOpisanieIzvestie.TabIndex = 11;
			// 
			// lblOsnovaneIzvestie
			// 
			this.lblOsnovaneIzvestie.AutoSize = true;
			this.lblOsnovaneIzvestie.Location = new System.Drawing.Point(511, 45);
			this.lblOsnovaneIzvestie.Name = "lblOsnovaneIzvestie";
			this.lblOsnovaneIzvestie.Size = new System.Drawing.Size(128, 15);
			this.lblOsnovaneIzvestie.TabIndex = 10;
			this.lblOsnovaneIzvestie.Text = "Основание известие";
			// 
			// lblIzvesti
			// 
			this.lblIzvesti.AutoSize = true;
			this.lblIzvesti.Location = new System.Drawing.Point(511, 8);
			this.lblIzvesti.Name = "lblIzvesti";
			this.lblIzvesti.Size = new System.Drawing.Size(99, 15);
			this.lblIzvesti.TabIndex = 8;
			this.lblIzvesti.Text = "Към фактура №";
			// 
			// chkCreditIzvestie
			// 
			this.chkCreditIzvestie.AutoSize = true;
			this.chkCreditIzvestie.Location = new System.Drawing.Point(273, 65);
			this.chkCreditIzvestie.Name = "chkCreditIzvestie";
			this.chkCreditIzvestie.Size = new System.Drawing.Size(140, 19);
			this.chkCreditIzvestie.TabIndex = 7;
			this.chkCreditIzvestie.Text = "Кредитно известие";
			this.chkCreditIzvestie.UseVisualStyleBackColor = true;
			this.chkCreditIzvestie.CheckedChanged += new System.EventHandler(this.chkCreditIzvestie_CheckedChanged);
			// 
			// chkDebitIzvestie
			// 
			this.chkDebitIzvestie.AutoSize = true;
			this.chkDebitIzvestie.Location = new System.Drawing.Point(273, 47);
			this.chkDebitIzvestie.Name = "chkDebitIzvestie";
			this.chkDebitIzvestie.Size = new System.Drawing.Size(134, 19);
			this.chkDebitIzvestie.TabIndex = 6;
			this.chkDebitIzvestie.Text = "Дебитно известие";
			this.chkDebitIzvestie.UseVisualStyleBackColor = true;
			this.chkDebitIzvestie.CheckedChanged += new System.EventHandler(this.chkDebitIzvestie_CheckedChanged);
			// 
			// dtDateFactura
			// 
			this.dtDateFactura.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtDateFactura.Location = new System.Drawing.Point(159, 24);
			this.dtDateFactura.Name = "dtDateFactura";
			this.dtDateFactura.Size = new System.Drawing.Size(102, 21);
			this.dtDateFactura.TabIndex = 5;
			// 
			// lblDateFactura
			// 
			this.lblDateFactura.AutoSize = true;
			this.lblDateFactura.Location = new System.Drawing.Point(156, 8);
			this.lblDateFactura.Name = "lblDateFactura";
			this.lblDateFactura.Size = new System.Drawing.Size(54, 15);
			this.lblDateFactura.TabIndex = 4;
			this.lblDateFactura.Text = "От дата";
			// 
			// txtFacturaNo
			// 
			this.txtFacturaNo.BackColor = System.Drawing.Color.Gainsboro;
			this.txtFacturaNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txtFacturaNo.Location = new System.Drawing.Point(6, 60);
			this.txtFacturaNo.Name = "txtFacturaNo";
			this.txtFacturaNo.ReadOnly = true;
			this.txtFacturaNo.Size = new System.Drawing.Size(142, 21);
			this.txtFacturaNo.TabIndex = 3;
			// 
			// lblFacturaNO
			// 
			this.lblFacturaNO.AutoSize = true;
			this.lblFacturaNO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblFacturaNO.Location = new System.Drawing.Point(5, 45);
			this.lblFacturaNO.Name = "lblFacturaNO";
			this.lblFacturaNO.Size = new System.Drawing.Size(81, 15);
			this.lblFacturaNO.TabIndex = 2;
			this.lblFacturaNO.Text = "Фактура №";
			// 
			// rbtnFactura
			// 
			this.rbtnFactura.AutoSize = true;
			this.rbtnFactura.Checked = true;
			this.rbtnFactura.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.rbtnFactura.Location = new System.Drawing.Point(6, 12);
			this.rbtnFactura.Name = "rbtnFactura";
			this.rbtnFactura.Size = new System.Drawing.Size(75, 19);
			this.rbtnFactura.TabIndex = 0;
			this.rbtnFactura.TabStop = true;
			this.rbtnFactura.Text = "Фактура";
			this.rbtnFactura.UseVisualStyleBackColor = true;
			this.rbtnFactura.Click += new System.EventHandler(this.rbtnFactura_Click);
			// 
			// formFacturi
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(794, 571);
			this.Controls.Add(this.panel);
			this.Controls.Add(this.tsMenu);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "formFacturi";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Фактуриране";
			this.Shown += new System.EventHandler(this.formFacturi_Shown);
			this.tsMenu.ResumeLayout(false);
			this.tsMenu.PerformLayout();
			this.grbSudurjanie.ResumeLayout(false);
			this.grbSudurjanie.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSdrFactura)).EndInit();
			this.panel.ResumeLayout(false);
			this.grbFirma.ResumeLayout(false);
			this.grbFirma.PerformLayout();
			this.grbOther.ResumeLayout(false);
			this.grbOther.PerformLayout();
			this.grbNoDDS.ResumeLayout(false);
			this.grbNoDDS.PerformLayout();
			this.grbTypPay.ResumeLayout(false);
			this.grbPoluchatle.ResumeLayout(false);
			this.grbPoluchatle.PerformLayout();
			this.grbDanniFactura.ResumeLayout(false);
			this.grbDanniFactura.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.Windows.Forms.ToolStrip tsMenu;
		private System.Windows.Forms.ToolStripButton btnEditFactura;
		private System.Windows.Forms.ToolStripButton tsbtnExit;
		private System.Windows.Forms.ToolStripButton btnPrint;
		private System.Windows.Forms.Panel panel;
		private System.Windows.Forms.GroupBox grbDanniFactura;
		private System.Windows.Forms.RadioButton rbtnProFormFactura;
		private System.Windows.Forms.RadioButton rbtnFactura;
		private System.Windows.Forms.Label lblFacturaNO;
		private System.Windows.Forms.DateTimePicker dtDateFactura;
		private System.Windows.Forms.Label lblDateFactura;
		private System.Windows.Forms.TextBox txtFacturaNo;
		private System.Windows.Forms.CheckBox chkCreditIzvestie;
		private System.Windows.Forms.CheckBox chkDebitIzvestie;
		private System.Windows.Forms.TextBox txtOpisanieIzvestie;
		private System.Windows.Forms.Label lblOsnovaneIzvestie;
		private System.Windows.Forms.TextBox txtKumFacturaNO;
		private System.Windows.Forms.Label lblIzvesti;
		private System.Windows.Forms.TextBox txtMyastoNaIzdavane;
		private System.Windows.Forms.Label lblMyasto;
		private System.Windows.Forms.GroupBox grbPoluchatle;
		private System.Windows.Forms.ComboBox cmbFirmaPoluchatel;
		private System.Windows.Forms.Label вlblZaFirma;
		private System.Windows.Forms.GroupBox grbSudurjanie;
		private System.Windows.Forms.DataGridView gridSdrFactura;
		private System.Windows.Forms.TextBox txtSuma;
		private System.Windows.Forms.Label lblSumPay;
		private System.Windows.Forms.TextBox txtProcent;
		private System.Windows.Forms.Label вlblDanStavka;
		private System.Windows.Forms.TextBox txtSumaBezDDS;
		private System.Windows.Forms.Label lblObchto;
		private System.Windows.Forms.GroupBox grbTypPay;
		private System.Windows.Forms.GroupBox grbNoDDS;
		private System.Windows.Forms.TextBox txtOtherAlinea;
		private System.Windows.Forms.CheckBox chkOtherChlen;
		private System.Windows.Forms.CheckBox chkChlen119;
		private System.Windows.Forms.GroupBox grbOther;
		private System.Windows.Forms.TextBox txtPoluchilName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblSustavil;
		private System.Windows.Forms.TextBox txtSustavilName;
		private System.Windows.Forms.DateTimePicker dtDateDanSubitie;
		private System.Windows.Forms.Label lblDataDanSubitie;
		private System.Windows.Forms.ToolStripButton btnExit;
		private System.Windows.Forms.Label lblEik;
		private System.Windows.Forms.TextBox txtPol_EIK;
		private System.Windows.Forms.TextBox txtPol_Banka;
		private System.Windows.Forms.Label lblBankName;
		private System.Windows.Forms.TextBox txtPol_Mol;
		private System.Windows.Forms.Label lblMol;
		private System.Windows.Forms.TextBox txtPol_Iban;
		private System.Windows.Forms.Label lbl_Pol_Iban;
		private System.Windows.Forms.Label lblBic;
		private System.Windows.Forms.TextBox txtPol_Bic;
		private System.Windows.Forms.GroupBox grbFirma;
		private System.Windows.Forms.Label lblNachiFirmi;
		private System.Windows.Forms.ComboBox cmbNachiFirmi;
		private System.Windows.Forms.TextBox txtF_MOL;
		private System.Windows.Forms.Label lblF_Mol;
		private System.Windows.Forms.TextBox txtF_IBAN;
		private System.Windows.Forms.Label lblF_Iban;
		private System.Windows.Forms.Label lblFBIC;
		private System.Windows.Forms.TextBox txtF_BIC;
		private System.Windows.Forms.Label lblFBanka;
		private System.Windows.Forms.TextBox txtF_Eik;
		private System.Windows.Forms.Label lblF_EIK;
		private System.Windows.Forms.TextBox txtF_Adress;
		private System.Windows.Forms.Label lblFGrad;
		private System.Windows.Forms.TextBox txtF_Grad;
		private System.Windows.Forms.Label lblFAdres;
		private System.Windows.Forms.TextBox txtF_Banka;
		private System.Windows.Forms.TextBox txtF_DDSNo;
		private System.Windows.Forms.Label lblF_DDSNo;
		private System.Windows.Forms.TextBox txtPol_DDSNO;
		private System.Windows.Forms.Label lblPol_DDSNo;
		private System.Windows.Forms.TextBox txtPol_Grad;
		private System.Windows.Forms.Label lblPolAdres;
		private System.Windows.Forms.TextBox txtPol_Adress;
		private System.Windows.Forms.Label lblPlGrad;
		private System.Windows.Forms.ToolStripButton btnSave;
		private System.Windows.Forms.Button btnNewRow;
		private System.Windows.Forms.Button btnDelRow;
		private System.Windows.Forms.ToolStripButton btnEditBlanka;
		private System.Windows.Forms.ToolStripLabel lblBroiCopia;
		private System.Windows.Forms.ToolStripTextBox txtCopyCount;
		private System.Windows.Forms.ToolStripButton toolStripButton1;
		private System.Windows.Forms.ToolStripButton btnPreview;
		public System.Windows.Forms.ComboBox cmbTypPay;
	}
}
