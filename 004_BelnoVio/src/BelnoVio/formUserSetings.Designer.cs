using System.Drawing;
using System.Windows.Forms;

namespace BelnoVio
{
	partial class formUserSetings
	{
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
			chkList = new CheckedListBox();
			panel1 = new Panel();
			label2 = new Label();
			label1 = new Label();
			toolStrip1 = new ToolStrip();
			toolStripLabel1 = new ToolStripLabel();
			toolStripButton1 = new ToolStripButton();
			toolStripButton5 = new ToolStripButton();
			label3 = new Label();
			comboHotel = new ComboBox();
			chAllHotel = new CheckBox();
			groupBox1 = new GroupBox();
			label4 = new Label();
			comboKasa = new ComboBox();
			label6 = new Label();
			label7 = new Label();
			comboFactBroi = new ComboBox();
			label5 = new Label();
			comboFactBroiPro = new ComboBox();
			label8 = new Label();
			groupBox2 = new GroupBox();
			panel1.SuspendLayout();
			toolStrip1.SuspendLayout();
			groupBox1.SuspendLayout();
			groupBox2.SuspendLayout();
			SuspendLayout();
			// 
			// chkList
			// 
			chkList.BackColor = Color.WhiteSmoke;
			chkList.CheckOnClick = true;
			chkList.Font = new Font("Microsoft Sans Serif", 9.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
			chkList.ForeColor = Color.Black;
			chkList.FormattingEnabled = true;
			chkList.Location = new Point(3, 134);
			chkList.Name = "chkList";
			chkList.Size = new Size(521, 340);
			chkList.TabIndex = 3;
			// 
			// panel1
			// 
			panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			panel1.BackColor = Color.DimGray;
			panel1.Controls.Add(label2);
			panel1.Controls.Add(label1);
			panel1.Location = new Point(-4, 0);
			panel1.Name = "panel1";
			panel1.Size = new Size(741, 73);
			panel1.TabIndex = 30;
			// 
			// label2
			// 
			label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			label2.AutoSize = true;
			label2.BackColor = Color.Transparent;
			label2.Font = new Font("Microsoft Sans Serif", 15F, FontStyle.Bold, GraphicsUnit.Point, 204);
			label2.ForeColor = Color.White;
			label2.Location = new Point(565, 9);
			label2.Name = "label2";
			label2.Size = new Size(169, 25);
			label2.TabIndex = 30;
			label2.Text = "Нива на достъп";
			// 
			// label1
			// 
			label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 204);
			label1.ForeColor = Color.Peru;
			label1.Location = new Point(370, 38);
			label1.Name = "label1";
			label1.Size = new Size(364, 29);
			label1.TabIndex = 29;
			label1.Text = "Задайте достъпа който да има избраният потребител.";
			label1.TextAlign = ContentAlignment.TopRight;
			// 
			// toolStrip1
			// 
			toolStrip1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			toolStrip1.AutoSize = false;
			toolStrip1.BackgroundImage = res_images.fon_darkblue;
			toolStrip1.BackgroundImageLayout = ImageLayout.Stretch;
			toolStrip1.Dock = DockStyle.None;
			toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
			toolStrip1.Items.AddRange(new ToolStripItem[] { toolStripLabel1, toolStripButton1, toolStripButton5 });
			toolStrip1.Location = new Point(-4, 73);
			toolStrip1.Name = "toolStrip1";
			toolStrip1.Size = new Size(976, 44);
			toolStrip1.TabIndex = 29;
			toolStrip1.Text = "00";
			// 
			// toolStripLabel1
			// 
			toolStripLabel1.Name = "toolStripLabel1";
			toolStripLabel1.Size = new Size(10, 41);
			toolStripLabel1.Text = " ";
			// 
			// toolStripButton1
			// 
			toolStripButton1.Font = new Font("Arial", 9F, FontStyle.Bold);
			toolStripButton1.ForeColor = Color.White;
			toolStripButton1.Image = res_images.filesaveas_32;
			toolStripButton1.ImageScaling = ToolStripItemImageScaling.None;
			toolStripButton1.ImageTransparentColor = Color.Magenta;
			toolStripButton1.Name = "toolStripButton1";
			toolStripButton1.Size = new Size(79, 41);
			toolStripButton1.Text = "Запис";
			toolStripButton1.Click += toolStripButton1_Click;
			// 
			// toolStripButton5
			// 
			toolStripButton5.Font = new Font("Arial", 9F);
			toolStripButton5.ForeColor = Color.White;
			toolStripButton5.Image = res_images.exit;
			toolStripButton5.ImageScaling = ToolStripItemImageScaling.None;
			toolStripButton5.ImageTransparentColor = Color.Magenta;
			toolStripButton5.Name = "toolStripButton5";
			toolStripButton5.Size = new Size(89, 41);
			toolStripButton5.Text = "Затвори";
			toolStripButton5.Click += toolStripButton5_Click;
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 204);
			label3.Location = new Point(536, 181);
			label3.Name = "label3";
			label3.Size = new Size(97, 13);
			label3.TabIndex = 31;
			label3.Text = "Работен хотел:";
			// 
			// comboHotel
			// 
			comboHotel.BackColor = Color.WhiteSmoke;
			comboHotel.DropDownStyle = ComboBoxStyle.DropDownList;
			comboHotel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
			comboHotel.ForeColor = Color.Black;
			comboHotel.FormattingEnabled = true;
			comboHotel.Location = new Point(539, 197);
			comboHotel.Name = "comboHotel";
			comboHotel.Size = new Size(184, 21);
			comboHotel.TabIndex = 33;
			comboHotel.SelectedIndexChanged += comboHotel_SelectedIndexChanged;
			// 
			// chAllHotel
			// 
			chAllHotel.AutoSize = true;
			chAllHotel.Location = new Point(15, 13);
			chAllHotel.Name = "chAllHotel";
			chAllHotel.Size = new Size(152, 17);
			chAllHotel.TabIndex = 35;
			chAllHotel.Text = "достъп до всички хотели";
			chAllHotel.UseVisualStyleBackColor = true;
			chAllHotel.CheckedChanged += chAllHotel_CheckedChanged;
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(chAllHotel);
			groupBox1.Location = new Point(538, 134);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new Size(183, 36);
			groupBox1.TabIndex = 38;
			groupBox1.TabStop = false;
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 204);
			label4.Location = new Point(536, 225);
			label4.Name = "label4";
			label4.Size = new Size(115, 13);
			label4.TabIndex = 32;
			label4.Text = "Използвана каса:";
			// 
			// comboKasa
			// 
			comboKasa.BackColor = Color.WhiteSmoke;
			comboKasa.DropDownStyle = ComboBoxStyle.DropDownList;
			comboKasa.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
			comboKasa.ForeColor = Color.Black;
			comboKasa.FormattingEnabled = true;
			comboKasa.Location = new Point(538, 241);
			comboKasa.Name = "comboKasa";
			comboKasa.Size = new Size(184, 21);
			comboKasa.TabIndex = 34;
			// 
			// label6
			// 
			label6.AutoSize = true;
			label6.Cursor = Cursors.Hand;
			label6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 204);
			label6.ForeColor = Color.Tan;
			label6.Location = new Point(0, 118);
			label6.Name = "label6";
			label6.Size = new Size(62, 13);
			label6.TabIndex = 39;
			label6.Text = ">>всички";
			label6.Click += label6_Click;
			// 
			// label7
			// 
			label7.AutoSize = true;
			label7.Cursor = Cursors.Hand;
			label7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 204);
			label7.ForeColor = Color.Tan;
			label7.Location = new Point(72, 118);
			label7.Name = "label7";
			label7.Size = new Size(52, 13);
			label7.TabIndex = 40;
			label7.Text = ">>нищо";
			label7.Click += label7_Click;
			// 
			// comboFactBroi
			// 
			comboFactBroi.BackColor = Color.WhiteSmoke;
			comboFactBroi.DropDownStyle = ComboBoxStyle.DropDownList;
			comboFactBroi.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
			comboFactBroi.ForeColor = Color.Black;
			comboFactBroi.FormattingEnabled = true;
			comboFactBroi.Location = new Point(8, 39);
			comboFactBroi.Name = "comboFactBroi";
			comboFactBroi.Size = new Size(184, 21);
			comboFactBroi.TabIndex = 42;
			// 
			// label5
			// 
			label5.AutoSize = true;
			label5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 204);
			label5.Location = new Point(6, 23);
			label5.Name = "label5";
			label5.Size = new Size(126, 13);
			label5.TabIndex = 41;
			label5.Text = "Брояч за фактурите";
			// 
			// comboFactBroiPro
			// 
			comboFactBroiPro.BackColor = Color.WhiteSmoke;
			comboFactBroiPro.DropDownStyle = ComboBoxStyle.DropDownList;
			comboFactBroiPro.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
			comboFactBroiPro.ForeColor = Color.Black;
			comboFactBroiPro.FormattingEnabled = true;
			comboFactBroiPro.Location = new Point(8, 81);
			comboFactBroiPro.Name = "comboFactBroiPro";
			comboFactBroiPro.Size = new Size(184, 21);
			comboFactBroiPro.TabIndex = 44;
			// 
			// label8
			// 
			label8.AutoSize = true;
			label8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 204);
			label8.Location = new Point(6, 65);
			label8.Name = "label8";
			label8.Size = new Size(137, 13);
			label8.TabIndex = 43;
			label8.Text = "Брояч за проформите";
			// 
			// groupBox2
			// 
			groupBox2.Controls.Add(label5);
			groupBox2.Controls.Add(comboFactBroiPro);
			groupBox2.Controls.Add(comboFactBroi);
			groupBox2.Controls.Add(label8);
			groupBox2.Location = new Point(530, 284);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new Size(200, 113);
			groupBox2.TabIndex = 45;
			groupBox2.TabStop = false;
			groupBox2.Text = "Диапазонни броячи";
			// 
			// formUserSetings
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.White;
			ClientSize = new Size(735, 476);
			Controls.Add(groupBox2);
			Controls.Add(label7);
			Controls.Add(label6);
			Controls.Add(groupBox1);
			Controls.Add(comboKasa);
			Controls.Add(comboHotel);
			Controls.Add(label4);
			Controls.Add(label3);
			Controls.Add(panel1);
			Controls.Add(toolStrip1);
			Controls.Add(chkList);
			ForeColor = Color.Black;
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "formUserSetings";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Load += formUserSetings_Load;
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			toolStrip1.ResumeLayout(false);
			toolStrip1.PerformLayout();
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			ResumeLayout(false);
			PerformLayout();

		}

		#endregion
	}
}
