namespace WelsaTix
{
    partial class BRAVOVIO_FormInformationEx
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BRAVOVIO_FormInformationEx));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.lblSpravka = new System.Windows.Forms.ToolStripLabel();
            this.cmbNameSp = new System.Windows.Forms.ToolStripComboBox();
            this.btnExecute = new System.Windows.Forms.ToolStripButton();
            this.sep1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnNew = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnExit = new System.Windows.Forms.ToolStripButton();
            this.toolBarParam = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.btnExport = new System.Windows.Forms.ToolStripButton();
            this.btnImport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.btnExcel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnParam = new System.Windows.Forms.ToolStripButton();
            this.lblCountRow = new System.Windows.Forms.ToolStripLabel();
            this.panel = new System.Windows.Forms.Panel();
            this.dataView = new System.Windows.Forms.DataGridView();
            this.panelDate = new System.Windows.Forms.Panel();
            this.chNoDate = new System.Windows.Forms.CheckBox();
            this.dtDateDo = new System.Windows.Forms.DateTimePicker();
            this.dtTimeDo = new System.Windows.Forms.DateTimePicker();
            this.dtDateOt = new System.Windows.Forms.DateTimePicker();
            this.dtTimeOt = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStrip.SuspendLayout();
            this.toolBarParam.SuspendLayout();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataView)).BeginInit();
            this.panelDate.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.AutoSize = false;
            this.toolStrip.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStrip.BackgroundImage")));
            this.toolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblSpravka,
            this.cmbNameSp,
            this.btnExecute,
            this.sep1,
            this.btnNew,
            this.btnEdit,
            this.btnDelete,
            this.toolStripSeparator2,
            this.btnExit});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(911, 35);
            this.toolStrip.TabIndex = 1;
            // 
            // lblSpravka
            // 
            this.lblSpravka.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSpravka.Margin = new System.Windows.Forms.Padding(0);
            this.lblSpravka.Name = "lblSpravka";
            this.lblSpravka.Size = new System.Drawing.Size(58, 35);
            this.lblSpravka.Text = "Справка";
            // 
            // cmbNameSp
            // 
            this.cmbNameSp.BackColor = System.Drawing.Color.White;
            this.cmbNameSp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNameSp.ForeColor = System.Drawing.Color.Black;
            this.cmbNameSp.Name = "cmbNameSp";
            this.cmbNameSp.Size = new System.Drawing.Size(300, 35);
            // 
            // btnExecute
            // 
            this.btnExecute.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnExecute.Image = ((System.Drawing.Image)(resources.GetObject("btnExecute.Image")));
            this.btnExecute.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(85, 32);
            this.btnExecute.Text = "Изпълни";
            this.btnExecute.ToolTipText = "Изпълни";
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // sep1
            // 
            this.sep1.Name = "sep1";
            this.sep1.Size = new System.Drawing.Size(6, 35);
            // 
            // btnNew
            // 
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(73, 32);
            this.btnNew.Text = "Създай";
            this.btnNew.ToolTipText = "Нова справка";
            // 
            // btnEdit
            // 
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(96, 32);
            this.btnEdit.Text = "Редактирай";
            this.btnEdit.ToolTipText = "Редакция";
            // 
            // btnDelete
            // 
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(71, 32);
            this.btnDelete.Text = "Изтрий";
            this.btnDelete.ToolTipText = "Изтриване";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 35);
            // 
            // btnExit
            // 
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(66, 32);
            this.btnExit.Text = "Изход";
            this.btnExit.ToolTipText = "Изход";
            // 
            // toolBarParam
            // 
            this.toolBarParam.AutoSize = false;
            this.toolBarParam.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolBarParam.BackgroundImage")));
            this.toolBarParam.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolBarParam.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolBarParam.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolBarParam.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator5,
            this.btnPrint,
            this.toolStripSeparator6,
            this.btnExport,
            this.btnImport,
            this.toolStripSeparator7,
            this.btnExcel,
            this.toolStripSeparator3,
            this.btnParam,
            this.lblCountRow});
            this.toolBarParam.Location = new System.Drawing.Point(0, 35);
            this.toolBarParam.Name = "toolBarParam";
            this.toolBarParam.Size = new System.Drawing.Size(911, 35);
            this.toolBarParam.TabIndex = 3;
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 35);
            // 
            // btnPrint
            // 
            this.btnPrint.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(71, 32);
            this.btnPrint.Text = "Печат";
            this.btnPrint.ToolTipText = "Печат";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 35);
            // 
            // btnExport
            // 
            this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
            this.btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(76, 32);
            this.btnExport.Text = "Експорт";
            this.btnExport.ToolTipText = "Експорт";
            // 
            // btnImport
            // 
            this.btnImport.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.Image")));
            this.btnImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(72, 32);
            this.btnImport.Text = "Импорт";
            this.btnImport.ToolTipText = "Импорт";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 35);
            // 
            // btnExcel
            // 
            this.btnExcel.BackColor = System.Drawing.SystemColors.Control;
            this.btnExcel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnExcel.ForeColor = System.Drawing.Color.Black;
            this.btnExcel.Image = ((System.Drawing.Image)(resources.GetObject("btnExcel.Image")));
            this.btnExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExcel.Margin = new System.Windows.Forms.Padding(2, 3, 0, 2);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(126, 30);
            this.btnExcel.Text = "Експорт към Excel";
            this.btnExcel.ToolTipText = "Експорт към Excel";
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 35);
            // 
            // btnParam
            // 
            this.btnParam.ForeColor = System.Drawing.Color.Black;
            this.btnParam.Image = ((System.Drawing.Image)(resources.GetObject("btnParam.Image")));
            this.btnParam.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnParam.Name = "btnParam";
            this.btnParam.Size = new System.Drawing.Size(110, 32);
            this.btnParam.Text = "Текущ филтър";
            this.btnParam.Click += new System.EventHandler(this.btnParam_Click);
            // 
            // lblCountRow
            // 
            this.lblCountRow.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblCountRow.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCountRow.Name = "lblCountRow";
            this.lblCountRow.Size = new System.Drawing.Size(81, 32);
            this.lblCountRow.Text = "COUNT ROW";
            // 
            // panel
            // 
            this.panel.Controls.Add(this.dataView);
            this.panel.Controls.Add(this.panelDate);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 70);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(911, 565);
            this.panel.TabIndex = 8;
            // 
            // dataView
            // 
            this.dataView.AllowUserToAddRows = false;
            this.dataView.AllowUserToDeleteRows = false;
            this.dataView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            this.dataView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataView.BackgroundColor = System.Drawing.Color.Linen;
            this.dataView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataView.Location = new System.Drawing.Point(0, 27);
            this.dataView.Name = "dataView";
            this.dataView.ReadOnly = true;
            this.dataView.Size = new System.Drawing.Size(911, 538);
            this.dataView.TabIndex = 1;
            // 
            // panelDate
            // 
            this.panelDate.BackColor = System.Drawing.Color.DarkGray;
            this.panelDate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelDate.BackgroundImage")));
            this.panelDate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelDate.Controls.Add(this.chNoDate);
            this.panelDate.Controls.Add(this.dtDateDo);
            this.panelDate.Controls.Add(this.dtTimeDo);
            this.panelDate.Controls.Add(this.dtDateOt);
            this.panelDate.Controls.Add(this.dtTimeOt);
            this.panelDate.Controls.Add(this.label2);
            this.panelDate.Controls.Add(this.label1);
            this.panelDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDate.ForeColor = System.Drawing.Color.Black;
            this.panelDate.Location = new System.Drawing.Point(0, 0);
            this.panelDate.Name = "panelDate";
            this.panelDate.Size = new System.Drawing.Size(911, 27);
            this.panelDate.TabIndex = 2;
            // 
            // chNoDate
            // 
            this.chNoDate.AutoSize = true;
            this.chNoDate.BackColor = System.Drawing.Color.Transparent;
            this.chNoDate.ForeColor = System.Drawing.Color.White;
            this.chNoDate.Location = new System.Drawing.Point(432, 6);
            this.chNoDate.Name = "chNoDate";
            this.chNoDate.Size = new System.Drawing.Size(84, 17);
            this.chNoDate.TabIndex = 11;
            this.chNoDate.Text = "Без период";
            this.chNoDate.UseVisualStyleBackColor = false;
            this.chNoDate.CheckedChanged += new System.EventHandler(this.chNoDate_CheckedChanged);
            // 
            // dtDateDo
            // 
            this.dtDateDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDateDo.Location = new System.Drawing.Point(309, 4);
            this.dtDateDo.Name = "dtDateDo";
            this.dtDateDo.Size = new System.Drawing.Size(104, 20);
            this.dtDateDo.TabIndex = 9;
            this.dtDateDo.Value = new System.DateTime(2007, 11, 6, 0, 0, 0, 0);
            // 
            // dtTimeDo
            // 
            this.dtTimeDo.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtTimeDo.Location = new System.Drawing.Point(240, 4);
            this.dtTimeDo.Name = "dtTimeDo";
            this.dtTimeDo.ShowUpDown = true;
            this.dtTimeDo.Size = new System.Drawing.Size(68, 20);
            this.dtTimeDo.TabIndex = 8;
            this.dtTimeDo.Value = new System.DateTime(2007, 11, 6, 23, 59, 59, 0);
            // 
            // dtDateOt
            // 
            this.dtDateOt.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDateOt.Location = new System.Drawing.Point(106, 4);
            this.dtDateOt.Name = "dtDateOt";
            this.dtDateOt.Size = new System.Drawing.Size(101, 20);
            this.dtDateOt.TabIndex = 7;
            this.dtDateOt.Value = new System.DateTime(2007, 11, 6, 0, 0, 0, 0);
            // 
            // dtTimeOt
            // 
            this.dtTimeOt.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtTimeOt.Location = new System.Drawing.Point(37, 4);
            this.dtTimeOt.Name = "dtTimeOt";
            this.dtTimeOt.ShowUpDown = true;
            this.dtTimeOt.Size = new System.Drawing.Size(68, 20);
            this.dtTimeOt.TabIndex = 6;
            this.dtTimeOt.Value = new System.DateTime(2007, 11, 6, 0, 0, 0, 0);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(210, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "До:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(6, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "От:";
            // 
            // BRAVOVIO_FormInformationEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(911, 635);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.toolBarParam);
            this.Controls.Add(this.toolStrip);
            this.Name = "BRAVOVIO_FormInformationEx";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BRAVOVIO Система за отчети";
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.toolBarParam.ResumeLayout(false);
            this.toolBarParam.PerformLayout();
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataView)).EndInit();
            this.panelDate.ResumeLayout(false);
            this.panelDate.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripButton btnExecute;
        private System.Windows.Forms.ToolStrip toolBarParam;
        private System.Windows.Forms.DataGridView dataView;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripComboBox cmbNameSp;
        private System.Windows.Forms.ToolStripLabel lblSpravka;
        private System.Windows.Forms.ToolStripButton btnExit;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnNew;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripSeparator sep1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnExcel;
        private System.Windows.Forms.ToolStripButton btnParam;
        private System.Windows.Forms.Panel panelDate;
        private System.Windows.Forms.DateTimePicker dtDateDo;
        private System.Windows.Forms.DateTimePicker dtTimeDo;
        private System.Windows.Forms.DateTimePicker dtDateOt;
        private System.Windows.Forms.DateTimePicker dtTimeOt;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton btnPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton btnExport;
        private System.Windows.Forms.ToolStripButton btnImport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.CheckBox chNoDate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel lblCountRow;
    }
}
