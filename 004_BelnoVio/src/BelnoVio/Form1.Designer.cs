namespace BelnoVio
{
    partial class Form1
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.lblHotelBuilding = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblDateToday = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.управлениеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.базиДанниToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.потребителиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.настройкиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.основнаФирмаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.хотелскиФирмиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.общиНоменклатуриToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.хотелскаСтруктураToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ценовиЛистиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.цениНаСтаитеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.цениНаУслугитеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.цениНаТелефоннитеУслугиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.дефиниранеНаОтстъпкиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.касиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.броячиЗаФактуритеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.хотелToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.резервацияToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.наличниРезервацииToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.настаняванеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.напусканеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.настанениГостиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.настанениФирмиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.клиентскиКартиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.хотелToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.началоToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.схемаХотелToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.хотелскиУслугиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.обслужванеНаХотелаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.периодичниЗадачиToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.адресниКартиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.регистриToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.адресниРегистрацииНаЧужденциToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.справкаПренощувалиГостиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.клиентиToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.финансовиОперацииToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.касаНаПотребителяToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.настройкиЗаХотелаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.хотелскаСтруктураToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ценовиЛистиToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.цениНаСтаитеИБордингToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.цениНаУслугитеToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.цениНаТелефоннитеУслугиToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.отстъпкиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.данъчниГрупиПоПодразбиранеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.касиToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.фискалниУстройстваToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.справкиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.справкиЗаВсичкиХотелиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.свободниУслугиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
            this.справкиЗаТекущияХотелToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem24 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem25 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem26 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.свободниУслугиToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem27 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem28 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem29 = new System.Windows.Forms.ToolStripMenuItem();
            this.принадлежностиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.типовеДокументиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.документиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.фактуриToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.експортСчетоводниПрограмиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.къмБизнесНавигаторToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.информацияToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.заПрограматаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.уебСайтToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.регистрацияToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.актуализацияToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel3 = new System.Windows.Forms.Panel();
            this.menuStrip1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 651);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(973, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Silver;
            this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 76);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(67, 575);
            this.panel2.TabIndex = 19;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.ForeColor = System.Drawing.Color.Gainsboro;
            this.label2.Location = new System.Drawing.Point(768, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "Потребител:";
            // 
            // lblHotelBuilding
            // 
            this.lblHotelBuilding.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHotelBuilding.BackColor = System.Drawing.Color.Transparent;
            this.lblHotelBuilding.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblHotelBuilding.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblHotelBuilding.ForeColor = System.Drawing.Color.White;
            this.lblHotelBuilding.Location = new System.Drawing.Point(667, 5);
            this.lblHotelBuilding.Name = "lblHotelBuilding";
            this.lblHotelBuilding.Size = new System.Drawing.Size(294, 17);
            this.lblHotelBuilding.TabIndex = 5;
            this.lblHotelBuilding.Text = "Изберете Хотел";
            this.lblHotelBuilding.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblHotelBuilding.Click += new System.EventHandler(this.lblHotelBuilding_Click);
            // 
            // lblUser
            // 
            this.lblUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUser.AutoSize = true;
            this.lblUser.BackColor = System.Drawing.Color.Transparent;
            this.lblUser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUser.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblUser.ForeColor = System.Drawing.Color.DarkGray;
            this.lblUser.Location = new System.Drawing.Point(856, 24);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(107, 17);
            this.lblUser.TabIndex = 3;
            this.lblUser.Text = "Администратор";
            this.lblUser.Click += new System.EventHandler(this.lblUser_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.ForeColor = System.Drawing.Color.Gainsboro;
            this.label1.Location = new System.Drawing.Point(812, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Дата:";
            // 
            // lblDateToday
            // 
            this.lblDateToday.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDateToday.AutoSize = true;
            this.lblDateToday.BackColor = System.Drawing.Color.Transparent;
            this.lblDateToday.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDateToday.ForeColor = System.Drawing.Color.DarkGray;
            this.lblDateToday.Location = new System.Drawing.Point(856, 45);
            this.lblDateToday.Name = "lblDateToday";
            this.lblDateToday.Size = new System.Drawing.Size(86, 17);
            this.lblDateToday.TabIndex = 2;
            this.lblDateToday.Text = "01.01.2000 г.";
            // 
            // menuStrip1
            // 
            this.menuStrip1.AutoSize = false;
            this.menuStrip1.BackColor = System.Drawing.Color.Transparent;
            this.menuStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip1.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.управлениеToolStripMenuItem,
            this.хотелToolStripMenuItem,
            this.хотелToolStripMenuItem1,
            this.справкиToolStripMenuItem,
            this.принадлежностиToolStripMenuItem,
            this.информацияToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(2, 2);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(763, 71);
            this.menuStrip1.TabIndex = 9;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // управлениеToolStripMenuItem
            // 
            this.управлениеToolStripMenuItem.AutoSize = false;
            this.управлениеToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.базиДанниToolStripMenuItem,
            this.потребителиToolStripMenuItem,
            this.настройкиToolStripMenuItem,
            this.toolStripSeparator2,
            this.основнаФирмаToolStripMenuItem,
            this.хотелскиФирмиToolStripMenuItem,
            this.общиНоменклатуриToolStripMenuItem,
            this.хотелскаСтруктураToolStripMenuItem,
            this.ценовиЛистиToolStripMenuItem,
            this.касиToolStripMenuItem,
            this.броячиЗаФактуритеToolStripMenuItem});
            this.управлениеToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 9.25F, System.Drawing.FontStyle.Bold);
            this.управлениеToolStripMenuItem.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.управлениеToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("управлениеToolStripMenuItem.Image")));
            this.управлениеToolStripMenuItem.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.управлениеToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.управлениеToolStripMenuItem.Name = "управлениеToolStripMenuItem";
            this.управлениеToolStripMenuItem.Size = new System.Drawing.Size(170, 67);
            this.управлениеToolStripMenuItem.Text = "Общо администриране";
            this.управлениеToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.управлениеToolStripMenuItem.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // базиДанниToolStripMenuItem
            // 
            this.базиДанниToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.базиДанниToolStripMenuItem.Image = global::BelnoVio.res_images.Database_Add_24;
            this.базиДанниToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.базиДанниToolStripMenuItem.Name = "базиДанниToolStripMenuItem";
            this.базиДанниToolStripMenuItem.Size = new System.Drawing.Size(252, 30);
            this.базиДанниToolStripMenuItem.Text = "Бази данни";
            this.базиДанниToolStripMenuItem.Click += new System.EventHandler(this.базиДанниToolStripMenuItem_Click);
            // 
            // потребителиToolStripMenuItem
            // 
            this.потребителиToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.потребителиToolStripMenuItem.Image = global::BelnoVio.res_images.users;
            this.потребителиToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.потребителиToolStripMenuItem.Name = "потребителиToolStripMenuItem";
            this.потребителиToolStripMenuItem.Size = new System.Drawing.Size(252, 30);
            this.потребителиToolStripMenuItem.Text = "Потребители";
            this.потребителиToolStripMenuItem.Click += new System.EventHandler(this.потребителиToolStripMenuItem_Click);
            // 
            // настройкиToolStripMenuItem
            // 
            this.настройкиToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.настройкиToolStripMenuItem.Name = "настройкиToolStripMenuItem";
            this.настройкиToolStripMenuItem.Size = new System.Drawing.Size(252, 30);
            this.настройкиToolStripMenuItem.Text = "Настройки за програмата";
            this.настройкиToolStripMenuItem.Click += new System.EventHandler(this.настройкиToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(249, 6);
            // 
            // основнаФирмаToolStripMenuItem
            // 
            this.основнаФирмаToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.основнаФирмаToolStripMenuItem.Name = "основнаФирмаToolStripMenuItem";
            this.основнаФирмаToolStripMenuItem.Size = new System.Drawing.Size(252, 30);
            this.основнаФирмаToolStripMenuItem.Text = "Основна фирма";
            this.основнаФирмаToolStripMenuItem.Click += new System.EventHandler(this.основнаФирмаToolStripMenuItem_Click);
            // 
            // хотелскиФирмиToolStripMenuItem
            // 
            this.хотелскиФирмиToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.хотелскиФирмиToolStripMenuItem.Name = "хотелскиФирмиToolStripMenuItem";
            this.хотелскиФирмиToolStripMenuItem.Size = new System.Drawing.Size(252, 30);
            this.хотелскиФирмиToolStripMenuItem.Text = "Хотелски фирми";
            this.хотелскиФирмиToolStripMenuItem.Click += new System.EventHandler(this.хотелскиФирмиToolStripMenuItem_Click);
            // 
            // общиНоменклатуриToolStripMenuItem
            // 
            this.общиНоменклатуриToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.общиНоменклатуриToolStripMenuItem.Name = "общиНоменклатуриToolStripMenuItem";
            this.общиНоменклатуриToolStripMenuItem.Size = new System.Drawing.Size(252, 30);
            this.общиНоменклатуриToolStripMenuItem.Text = "Общи номенклатури";
            this.общиНоменклатуриToolStripMenuItem.Click += new System.EventHandler(this.общиНоменклатуриToolStripMenuItem_Click);
            // 
            // хотелскаСтруктураToolStripMenuItem
            // 
            this.хотелскаСтруктураToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.хотелскаСтруктураToolStripMenuItem.Name = "хотелскаСтруктураToolStripMenuItem";
            this.хотелскаСтруктураToolStripMenuItem.Size = new System.Drawing.Size(252, 30);
            this.хотелскаСтруктураToolStripMenuItem.Text = "Хотелски структури";
            this.хотелскаСтруктураToolStripMenuItem.Click += new System.EventHandler(this.хотелскаСтруктураToolStripMenuItem_Click);
            // 
            // ценовиЛистиToolStripMenuItem
            // 
            this.ценовиЛистиToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.цениНаСтаитеToolStripMenuItem,
            this.цениНаУслугитеToolStripMenuItem,
            this.цениНаТелефоннитеУслугиToolStripMenuItem,
            this.дефиниранеНаОтстъпкиToolStripMenuItem});
            this.ценовиЛистиToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ценовиЛистиToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ценовиЛистиToolStripMenuItem.Name = "ценовиЛистиToolStripMenuItem";
            this.ценовиЛистиToolStripMenuItem.Size = new System.Drawing.Size(252, 30);
            this.ценовиЛистиToolStripMenuItem.Text = "Ценови листи";
            // 
            // цениНаСтаитеToolStripMenuItem
            // 
            this.цениНаСтаитеToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.цениНаСтаитеToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.цениНаСтаитеToolStripMenuItem.Name = "цениНаСтаитеToolStripMenuItem";
            this.цениНаСтаитеToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.цениНаСтаитеToolStripMenuItem.Text = "Цени на стаи и бординг";
            this.цениНаСтаитеToolStripMenuItem.Click += new System.EventHandler(this.цениНаСтаитеToolStripMenuItem_Click);
            // 
            // цениНаУслугитеToolStripMenuItem
            // 
            this.цениНаУслугитеToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.цениНаУслугитеToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.цениНаУслугитеToolStripMenuItem.Name = "цениНаУслугитеToolStripMenuItem";
            this.цениНаУслугитеToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.цениНаУслугитеToolStripMenuItem.Text = "Цени на услугите";
            this.цениНаУслугитеToolStripMenuItem.Click += new System.EventHandler(this.цениНаУслугитеToolStripMenuItem_Click);
            // 
            // цениНаТелефоннитеУслугиToolStripMenuItem
            // 
            this.цениНаТелефоннитеУслугиToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.цениНаТелефоннитеУслугиToolStripMenuItem.Name = "цениНаТелефоннитеУслугиToolStripMenuItem";
            this.цениНаТелефоннитеУслугиToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.цениНаТелефоннитеУслугиToolStripMenuItem.Text = "Цени на телефонните услуги";
            this.цениНаТелефоннитеУслугиToolStripMenuItem.Click += new System.EventHandler(this.цениНаТелефоннитеУслугиToolStripMenuItem_Click);
            // 
            // дефиниранеНаОтстъпкиToolStripMenuItem
            // 
            this.дефиниранеНаОтстъпкиToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.дефиниранеНаОтстъпкиToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.дефиниранеНаОтстъпкиToolStripMenuItem.Name = "дефиниранеНаОтстъпкиToolStripMenuItem";
            this.дефиниранеНаОтстъпкиToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.дефиниранеНаОтстъпкиToolStripMenuItem.Text = "Отстъпки";
            this.дефиниранеНаОтстъпкиToolStripMenuItem.Click += new System.EventHandler(this.дефиниранеНаОтстъпкиToolStripMenuItem_Click);
            // 
            // касиToolStripMenuItem
            // 
            this.касиToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.касиToolStripMenuItem.Name = "касиToolStripMenuItem";
            this.касиToolStripMenuItem.Size = new System.Drawing.Size(252, 30);
            this.касиToolStripMenuItem.Text = "Каси";
            this.касиToolStripMenuItem.Click += new System.EventHandler(this.касиToolStripMenuItem_Click);
            // 
            // броячиЗаФактуритеToolStripMenuItem
            // 
            this.броячиЗаФактуритеToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.броячиЗаФактуритеToolStripMenuItem.Name = "броячиЗаФактуритеToolStripMenuItem";
            this.броячиЗаФактуритеToolStripMenuItem.Size = new System.Drawing.Size(252, 30);
            this.броячиЗаФактуритеToolStripMenuItem.Text = "Фактури - броячи и диапазони";
            this.броячиЗаФактуритеToolStripMenuItem.Click += new System.EventHandler(this.броячиЗаФактуритеToolStripMenuItem_Click);
            // 
            // хотелToolStripMenuItem
            // 
            this.хотелToolStripMenuItem.AutoSize = false;
            this.хотелToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.резервацияToolStripMenuItem,
            this.наличниРезервацииToolStripMenuItem,
            this.настаняванеToolStripMenuItem,
            this.напусканеToolStripMenuItem,
            this.toolStripSeparator3,
            this.настанениГостиToolStripMenuItem,
            this.настанениФирмиToolStripMenuItem,
            this.toolStripSeparator17,
            this.клиентскиКартиToolStripMenuItem});
            this.хотелToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 9.25F, System.Drawing.FontStyle.Bold);
            this.хотелToolStripMenuItem.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.хотелToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("хотелToolStripMenuItem.Image")));
            this.хотелToolStripMenuItem.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.хотелToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.хотелToolStripMenuItem.Name = "хотелToolStripMenuItem";
            this.хотелToolStripMenuItem.Size = new System.Drawing.Size(120, 67);
            this.хотелToolStripMenuItem.Text = "Рецепция";
            this.хотелToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.хотелToolStripMenuItem.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // резервацияToolStripMenuItem
            // 
            this.резервацияToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.резервацияToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("резервацияToolStripMenuItem.Image")));
            this.резервацияToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.резервацияToolStripMenuItem.Name = "резервацияToolStripMenuItem";
            this.резервацияToolStripMenuItem.Size = new System.Drawing.Size(201, 30);
            this.резервацияToolStripMenuItem.Text = "Резервация";
            this.резервацияToolStripMenuItem.Click += new System.EventHandler(this.резервацияToolStripMenuItem_Click);
            // 
            // наличниРезервацииToolStripMenuItem
            // 
            this.наличниРезервацииToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.наличниРезервацииToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.наличниРезервацииToolStripMenuItem.Name = "наличниРезервацииToolStripMenuItem";
            this.наличниРезервацииToolStripMenuItem.Size = new System.Drawing.Size(201, 30);
            this.наличниРезервацииToolStripMenuItem.Text = "Налични резервации";
            this.наличниРезервацииToolStripMenuItem.Click += new System.EventHandler(this.наличниРезервацииToolStripMenuItem_Click);
            // 
            // настаняванеToolStripMenuItem
            // 
            this.настаняванеToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.настаняванеToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("настаняванеToolStripMenuItem.Image")));
            this.настаняванеToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.настаняванеToolStripMenuItem.Name = "настаняванеToolStripMenuItem";
            this.настаняванеToolStripMenuItem.Size = new System.Drawing.Size(201, 30);
            this.настаняванеToolStripMenuItem.Text = "Настаняване";
            this.настаняванеToolStripMenuItem.Click += new System.EventHandler(this.настаняванеToolStripMenuItem_Click);
            // 
            // напусканеToolStripMenuItem
            // 
            this.напусканеToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.напусканеToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("напусканеToolStripMenuItem.Image")));
            this.напусканеToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.напусканеToolStripMenuItem.Name = "напусканеToolStripMenuItem";
            this.напусканеToolStripMenuItem.Size = new System.Drawing.Size(201, 30);
            this.напусканеToolStripMenuItem.Text = "Напускащи";
            this.напусканеToolStripMenuItem.Click += new System.EventHandler(this.напусканеToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(198, 6);
            // 
            // настанениГостиToolStripMenuItem
            // 
            this.настанениГостиToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.настанениГостиToolStripMenuItem.Name = "настанениГостиToolStripMenuItem";
            this.настанениГостиToolStripMenuItem.Size = new System.Drawing.Size(201, 30);
            this.настанениГостиToolStripMenuItem.Text = "Настанени гости";
            this.настанениГостиToolStripMenuItem.Click += new System.EventHandler(this.настанениГостиToolStripMenuItem_Click);
            // 
            // настанениФирмиToolStripMenuItem
            // 
            this.настанениФирмиToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.настанениФирмиToolStripMenuItem.Name = "настанениФирмиToolStripMenuItem";
            this.настанениФирмиToolStripMenuItem.Size = new System.Drawing.Size(201, 30);
            this.настанениФирмиToolStripMenuItem.Text = "Настанени фирми";
            this.настанениФирмиToolStripMenuItem.Click += new System.EventHandler(this.настанениФирмиToolStripMenuItem_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(198, 6);
            // 
            // клиентскиКартиToolStripMenuItem
            // 
            this.клиентскиКартиToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.клиентскиКартиToolStripMenuItem.Name = "клиентскиКартиToolStripMenuItem";
            this.клиентскиКартиToolStripMenuItem.Size = new System.Drawing.Size(201, 30);
            this.клиентскиКартиToolStripMenuItem.Text = "Клиентски карти";
            this.клиентскиКартиToolStripMenuItem.Click += new System.EventHandler(this.клиентскиКартиToolStripMenuItem_Click);
            // 
            // хотелToolStripMenuItem1
            // 
            this.хотелToolStripMenuItem1.AutoSize = false;
            this.хотелToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.началоToolStripMenuItem,
            this.схемаХотелToolStripMenuItem,
            this.toolStripSeparator15,
            this.хотелскиУслугиToolStripMenuItem,
            this.обслужванеНаХотелаToolStripMenuItem,
            this.toolStripSeparator1,
            this.адресниКартиToolStripMenuItem,
            this.регистриToolStripMenuItem,
            this.toolStripSeparator4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripSeparator6,
            this.клиентиToolStripMenuItem1,
            this.toolStripMenuItem7,
            this.toolStripSeparator7,
            this.финансовиОперацииToolStripMenuItem,
            this.касаНаПотребителяToolStripMenuItem,
            this.toolStripSeparator8,
            this.настройкиЗаХотелаToolStripMenuItem,
            this.фискалниУстройстваToolStripMenuItem});
            this.хотелToolStripMenuItem1.Font = new System.Drawing.Font("Tahoma", 9.25F, System.Drawing.FontStyle.Bold);
            this.хотелToolStripMenuItem1.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.хотелToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("хотелToolStripMenuItem1.Image")));
            this.хотелToolStripMenuItem1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.хотелToolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.хотелToolStripMenuItem1.Name = "хотелToolStripMenuItem1";
            this.хотелToolStripMenuItem1.Size = new System.Drawing.Size(94, 67);
            this.хотелToolStripMenuItem1.Text = "Хотел";
            this.хотелToolStripMenuItem1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.хотелToolStripMenuItem1.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // началоToolStripMenuItem
            // 
            this.началоToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.началоToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.началоToolStripMenuItem.Name = "началоToolStripMenuItem";
            this.началоToolStripMenuItem.Size = new System.Drawing.Size(213, 30);
            this.началоToolStripMenuItem.Text = "Начало";
            this.началоToolStripMenuItem.Click += new System.EventHandler(this.началоToolStripMenuItem_Click);
            // 
            // схемаХотелToolStripMenuItem
            // 
            this.схемаХотелToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.схемаХотелToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("схемаХотелToolStripMenuItem.Image")));
            this.схемаХотелToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.схемаХотелToolStripMenuItem.Name = "схемаХотелToolStripMenuItem";
            this.схемаХотелToolStripMenuItem.Size = new System.Drawing.Size(213, 30);
            this.схемаХотелToolStripMenuItem.Text = "Схема хотел";
            this.схемаХотелToolStripMenuItem.Click += new System.EventHandler(this.схемаХотелToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(210, 6);
            // 
            // хотелскиУслугиToolStripMenuItem
            // 
            this.хотелскиУслугиToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.хотелскиУслугиToolStripMenuItem.Name = "хотелскиУслугиToolStripMenuItem";
            this.хотелскиУслугиToolStripMenuItem.Size = new System.Drawing.Size(213, 30);
            this.хотелскиУслугиToolStripMenuItem.Text = "Свободни услуги";
            this.хотелскиУслугиToolStripMenuItem.Click += new System.EventHandler(this.хотелскиУслугиToolStripMenuItem_Click);
            // 
            // обслужванеНаХотелаToolStripMenuItem
            // 
            this.обслужванеНаХотелаToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.периодичниЗадачиToolStripMenuItem1});
            this.обслужванеНаХотелаToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.обслужванеНаХотелаToolStripMenuItem.Name = "обслужванеНаХотелаToolStripMenuItem";
            this.обслужванеНаХотелаToolStripMenuItem.Size = new System.Drawing.Size(213, 30);
            this.обслужванеНаХотелаToolStripMenuItem.Text = "Обслужване на хотела";
            // 
            // периодичниЗадачиToolStripMenuItem1
            // 
            this.периодичниЗадачиToolStripMenuItem1.Name = "периодичниЗадачиToolStripMenuItem1";
            this.периодичниЗадачиToolStripMenuItem1.Size = new System.Drawing.Size(186, 22);
            this.периодичниЗадачиToolStripMenuItem1.Text = "Периодични задачи";
            this.периодичниЗадачиToolStripMenuItem1.Click += new System.EventHandler(this.периодичниЗадачиToolStripMenuItem1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(210, 6);
            // 
            // адресниКартиToolStripMenuItem
            // 
            this.адресниКартиToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.адресниКартиToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("адресниКартиToolStripMenuItem.Image")));
            this.адресниКартиToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.адресниКартиToolStripMenuItem.Name = "адресниКартиToolStripMenuItem";
            this.адресниКартиToolStripMenuItem.Size = new System.Drawing.Size(213, 30);
            this.адресниКартиToolStripMenuItem.Text = "Адресни карти";
            this.адресниКартиToolStripMenuItem.Click += new System.EventHandler(this.адресниКартиToolStripMenuItem_Click);
            // 
            // регистриToolStripMenuItem
            // 
            this.регистриToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.адресниРегистрацииНаЧужденциToolStripMenuItem,
            this.справкаПренощувалиГостиToolStripMenuItem});
            this.регистриToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.регистриToolStripMenuItem.Name = "регистриToolStripMenuItem";
            this.регистриToolStripMenuItem.Size = new System.Drawing.Size(213, 30);
            this.регистриToolStripMenuItem.Text = "Регистри";
            // 
            // адресниРегистрацииНаЧужденциToolStripMenuItem
            // 
            this.адресниРегистрацииНаЧужденциToolStripMenuItem.Name = "адресниРегистрацииНаЧужденциToolStripMenuItem";
            this.адресниРегистрацииНаЧужденциToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            this.адресниРегистрацииНаЧужденциToolStripMenuItem.Text = "Адресни регистрации на чужденци";
            this.адресниРегистрацииНаЧужденциToolStripMenuItem.Click += new System.EventHandler(this.адресниРегистрацииНаЧужденциToolStripMenuItem_Click);
            // 
            // справкаПренощувалиГостиToolStripMenuItem
            // 
            this.справкаПренощувалиГостиToolStripMenuItem.Name = "справкаПренощувалиГостиToolStripMenuItem";
            this.справкаПренощувалиГостиToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            this.справкаПренощувалиГостиToolStripMenuItem.Text = "Справка - пренощували гости";
            this.справкаПренощувалиГостиToolStripMenuItem.Click += new System.EventHandler(this.справкаПренощувалиГостиToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(210, 6);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(213, 30);
            this.toolStripMenuItem5.Text = "Избор на хотел";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.lblHotelBuilding_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(213, 30);
            this.toolStripMenuItem6.Text = "Смяна на потребител";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.lblUser_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(210, 6);
            // 
            // клиентиToolStripMenuItem1
            // 
            this.клиентиToolStripMenuItem1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.клиентиToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("клиентиToolStripMenuItem1.Image")));
            this.клиентиToolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.клиентиToolStripMenuItem1.Name = "клиентиToolStripMenuItem1";
            this.клиентиToolStripMenuItem1.Size = new System.Drawing.Size(213, 30);
            this.клиентиToolStripMenuItem1.Text = "Клиенти";
            this.клиентиToolStripMenuItem1.Click += new System.EventHandler(this.клиентиToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(213, 30);
            this.toolStripMenuItem7.Text = "Фирми и Партньори";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.партньориToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(210, 6);
            // 
            // финансовиОперацииToolStripMenuItem
            // 
            this.финансовиОперацииToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.финансовиОперацииToolStripMenuItem.Name = "финансовиОперацииToolStripMenuItem";
            this.финансовиОперацииToolStripMenuItem.Size = new System.Drawing.Size(213, 30);
            this.финансовиОперацииToolStripMenuItem.Text = "Финансови операции";
            this.финансовиОперацииToolStripMenuItem.Click += new System.EventHandler(this.финансовиОперацииToolStripMenuItem_Click);
            // 
            // касаНаПотребителяToolStripMenuItem
            // 
            this.касаНаПотребителяToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.касаНаПотребителяToolStripMenuItem.Name = "касаНаПотребителяToolStripMenuItem";
            this.касаНаПотребителяToolStripMenuItem.Size = new System.Drawing.Size(213, 30);
            this.касаНаПотребителяToolStripMenuItem.Text = "Каса на потребителя";
            this.касаНаПотребителяToolStripMenuItem.Click += new System.EventHandler(this.касаНаПотребителяToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(210, 6);
            // 
            // настройкиЗаХотелаToolStripMenuItem
            // 
            this.настройкиЗаХотелаToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.хотелскаСтруктураToolStripMenuItem1,
            this.ценовиЛистиToolStripMenuItem1,
            this.касиToolStripMenuItem1});
            this.настройкиЗаХотелаToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.настройкиЗаХотелаToolStripMenuItem.Name = "настройкиЗаХотелаToolStripMenuItem";
            this.настройкиЗаХотелаToolStripMenuItem.Size = new System.Drawing.Size(213, 30);
            this.настройкиЗаХотелаToolStripMenuItem.Text = "Настройки за хотела";
            // 
            // хотелскаСтруктураToolStripMenuItem1
            // 
            this.хотелскаСтруктураToolStripMenuItem1.Name = "хотелскаСтруктураToolStripMenuItem1";
            this.хотелскаСтруктураToolStripMenuItem1.Size = new System.Drawing.Size(188, 22);
            this.хотелскаСтруктураToolStripMenuItem1.Text = "Хотелска структура";
            this.хотелскаСтруктураToolStripMenuItem1.Click += new System.EventHandler(this.хотелскаСтруктураToolStripMenuItem1_Click);
            // 
            // ценовиЛистиToolStripMenuItem1
            // 
            this.ценовиЛистиToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.цениНаСтаитеИБордингToolStripMenuItem,
            this.цениНаУслугитеToolStripMenuItem1,
            this.цениНаТелефоннитеУслугиToolStripMenuItem1,
            this.отстъпкиToolStripMenuItem,
            this.данъчниГрупиПоПодразбиранеToolStripMenuItem});
            this.ценовиЛистиToolStripMenuItem1.Name = "ценовиЛистиToolStripMenuItem1";
            this.ценовиЛистиToolStripMenuItem1.Size = new System.Drawing.Size(188, 22);
            this.ценовиЛистиToolStripMenuItem1.Text = "Ценови листи";
            // 
            // цениНаСтаитеИБордингToolStripMenuItem
            // 
            this.цениНаСтаитеИБордингToolStripMenuItem.Name = "цениНаСтаитеИБордингToolStripMenuItem";
            this.цениНаСтаитеИБордингToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.цениНаСтаитеИБордингToolStripMenuItem.Text = "Цени на стаите и бординг";
            this.цениНаСтаитеИБордингToolStripMenuItem.Click += new System.EventHandler(this.цениНаСтаитеИБордингToolStripMenuItem_Click);
            // 
            // цениНаУслугитеToolStripMenuItem1
            // 
            this.цениНаУслугитеToolStripMenuItem1.Name = "цениНаУслугитеToolStripMenuItem1";
            this.цениНаУслугитеToolStripMenuItem1.Size = new System.Drawing.Size(234, 22);
            this.цениНаУслугитеToolStripMenuItem1.Text = "Цени на услугите";
            this.цениНаУслугитеToolStripMenuItem1.Click += new System.EventHandler(this.цениНаУслугитеToolStripMenuItem1_Click);
            // 
            // цениНаТелефоннитеУслугиToolStripMenuItem1
            // 
            this.цениНаТелефоннитеУслугиToolStripMenuItem1.Name = "цениНаТелефоннитеУслугиToolStripMenuItem1";
            this.цениНаТелефоннитеУслугиToolStripMenuItem1.Size = new System.Drawing.Size(234, 22);
            this.цениНаТелефоннитеУслугиToolStripMenuItem1.Text = "Цени на телефонните услуги";
            this.цениНаТелефоннитеУслугиToolStripMenuItem1.Click += new System.EventHandler(this.цениНаТелефоннитеУслугиToolStripMenuItem1_Click);
            // 
            // отстъпкиToolStripMenuItem
            // 
            this.отстъпкиToolStripMenuItem.Name = "отстъпкиToolStripMenuItem";
            this.отстъпкиToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.отстъпкиToolStripMenuItem.Text = "Отстъпки";
            this.отстъпкиToolStripMenuItem.Click += new System.EventHandler(this.отстъпкиToolStripMenuItem_Click);
            // 
            // данъчниГрупиПоПодразбиранеToolStripMenuItem
            // 
            this.данъчниГрупиПоПодразбиранеToolStripMenuItem.Name = "данъчниГрупиПоПодразбиранеToolStripMenuItem";
            this.данъчниГрупиПоПодразбиранеToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.данъчниГрупиПоПодразбиранеToolStripMenuItem.Text = "Данъчни групи";
            this.данъчниГрупиПоПодразбиранеToolStripMenuItem.Click += new System.EventHandler(this.данъчниГрупиПоПодразбиранеToolStripMenuItem_Click);
            // 
            // касиToolStripMenuItem1
            // 
            this.касиToolStripMenuItem1.Name = "касиToolStripMenuItem1";
            this.касиToolStripMenuItem1.Size = new System.Drawing.Size(188, 22);
            this.касиToolStripMenuItem1.Text = "Каси";
            this.касиToolStripMenuItem1.Click += new System.EventHandler(this.касиToolStripMenuItem1_Click);
            // 
            // фискалниУстройстваToolStripMenuItem
            // 
            this.фискалниУстройстваToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.фискалниУстройстваToolStripMenuItem.Name = "фискалниУстройстваToolStripMenuItem";
            this.фискалниУстройстваToolStripMenuItem.Size = new System.Drawing.Size(213, 30);
            this.фискалниУстройстваToolStripMenuItem.Text = "Фискални устройства";
            this.фискалниУстройстваToolStripMenuItem.Click += new System.EventHandler(this.фискалниУстройстваToolStripMenuItem_Click);
            // 
            // справкиToolStripMenuItem
            // 
            this.справкиToolStripMenuItem.AutoSize = false;
            this.справкиToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.справкиЗаВсичкиХотелиToolStripMenuItem,
            this.справкиЗаТекущияХотелToolStripMenuItem});
            this.справкиToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 9.25F, System.Drawing.FontStyle.Bold);
            this.справкиToolStripMenuItem.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.справкиToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("справкиToolStripMenuItem.Image")));
            this.справкиToolStripMenuItem.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.справкиToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.справкиToolStripMenuItem.Name = "справкиToolStripMenuItem";
            this.справкиToolStripMenuItem.Size = new System.Drawing.Size(94, 67);
            this.справкиToolStripMenuItem.Text = "Справки";
            this.справкиToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.справкиToolStripMenuItem.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // справкиЗаВсичкиХотелиToolStripMenuItem
            // 
            this.справкиЗаВсичкиХотелиToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem8,
            this.toolStripMenuItem9,
            this.toolStripMenuItem10,
            this.toolStripSeparator9,
            this.toolStripMenuItem11,
            this.toolStripMenuItem12,
            this.toolStripMenuItem13,
            this.toolStripSeparator10,
            this.toolStripMenuItem14,
            this.toolStripMenuItem15,
            this.toolStripSeparator11,
            this.свободниУслугиToolStripMenuItem,
            this.toolStripMenuItem16,
            this.toolStripMenuItem17,
            this.toolStripMenuItem18});
            this.справкиЗаВсичкиХотелиToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.справкиЗаВсичкиХотелиToolStripMenuItem.Image = global::BelnoVio.res_images.Camembert_32;
            this.справкиЗаВсичкиХотелиToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.справкиЗаВсичкиХотелиToolStripMenuItem.Name = "справкиЗаВсичкиХотелиToolStripMenuItem";
            this.справкиЗаВсичкиХотелиToolStripMenuItem.Size = new System.Drawing.Size(234, 30);
            this.справкиЗаВсичкиХотелиToolStripMenuItem.Text = "Справки за всички хотели";
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripMenuItem8.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem8.Image")));
            this.toolStripMenuItem8.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(240, 30);
            this.toolStripMenuItem8.Text = "Текущи - настанени стаи";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.текущиНастаняванияToolStripMenuItem_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripMenuItem9.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem9.Image")));
            this.toolStripMenuItem9.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(240, 30);
            this.toolStripMenuItem9.Text = "Текущи - настанени клиенти";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.текущиНастанениКлиентиToolStripMenuItem_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripMenuItem10.Image = global::BelnoVio.res_images.Camembert_32;
            this.toolStripMenuItem10.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(240, 30);
            this.toolStripMenuItem10.Text = "Текущи - извършени услуги";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.текущиИзвършениУслугиToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(237, 6);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripMenuItem11.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem11.Image")));
            this.toolStripMenuItem11.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(240, 30);
            this.toolStripMenuItem11.Text = "Минали - настанени стаи";
            this.toolStripMenuItem11.Click += new System.EventHandler(this.миналиНастаняванияToolStripMenuItem_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripMenuItem12.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem12.Image")));
            this.toolStripMenuItem12.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(240, 30);
            this.toolStripMenuItem12.Text = "Минали - настанени клиенти";
            this.toolStripMenuItem12.Click += new System.EventHandler(this.миналиНастанениКлиентиToolStripMenuItem_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripMenuItem13.Image = global::BelnoVio.res_images.Camembert_32;
            this.toolStripMenuItem13.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(240, 30);
            this.toolStripMenuItem13.Text = "Минали - извършени услуги";
            this.toolStripMenuItem13.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(237, 6);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripMenuItem14.Image = global::BelnoVio.res_images.Camembert_32;
            this.toolStripMenuItem14.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(240, 30);
            this.toolStripMenuItem14.Text = "Резервации";
            this.toolStripMenuItem14.Click += new System.EventHandler(this.резервацииToolStripMenuItem_Click);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripMenuItem15.Image = global::BelnoVio.res_images.Camembert_32;
            this.toolStripMenuItem15.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(240, 30);
            this.toolStripMenuItem15.Text = "Нулирани резервации";
            this.toolStripMenuItem15.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(237, 6);
            // 
            // свободниУслугиToolStripMenuItem
            // 
            this.свободниУслугиToolStripMenuItem.Image = global::BelnoVio.res_images.Camembert_32;
            this.свободниУслугиToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.свободниУслугиToolStripMenuItem.Name = "свободниУслугиToolStripMenuItem";
            this.свободниУслугиToolStripMenuItem.Size = new System.Drawing.Size(240, 30);
            this.свободниУслугиToolStripMenuItem.Text = "Свободни услуги";
            this.свободниУслугиToolStripMenuItem.Click += new System.EventHandler(this.свободниУслугиToolStripMenuItem_Click);
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripMenuItem16.Image = global::BelnoVio.res_images.Camembert_32;
            this.toolStripMenuItem16.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Size = new System.Drawing.Size(240, 30);
            this.toolStripMenuItem16.Text = "Фактури";
            this.toolStripMenuItem16.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripMenuItem17.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem17.Image")));
            this.toolStripMenuItem17.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Size = new System.Drawing.Size(240, 30);
            this.toolStripMenuItem17.Text = "Плащания";
            this.toolStripMenuItem17.Click += new System.EventHandler(this.плащанияToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem18
            // 
            this.toolStripMenuItem18.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripMenuItem18.Image = global::BelnoVio.res_images.Camembert_32;
            this.toolStripMenuItem18.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            this.toolStripMenuItem18.Size = new System.Drawing.Size(240, 30);
            this.toolStripMenuItem18.Text = "Финансови операции";
            this.toolStripMenuItem18.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // справкиЗаТекущияХотелToolStripMenuItem
            // 
            this.справкиЗаТекущияХотелToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem19,
            this.toolStripMenuItem20,
            this.toolStripMenuItem21,
            this.toolStripSeparator12,
            this.toolStripMenuItem22,
            this.toolStripMenuItem23,
            this.toolStripMenuItem24,
            this.toolStripSeparator13,
            this.toolStripMenuItem25,
            this.toolStripMenuItem26,
            this.toolStripSeparator14,
            this.свободниУслугиToolStripMenuItem1,
            this.toolStripMenuItem27,
            this.toolStripMenuItem28,
            this.toolStripMenuItem29});
            this.справкиЗаТекущияХотелToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.справкиЗаТекущияХотелToolStripMenuItem.Image = global::BelnoVio.res_images.Camembert_32;
            this.справкиЗаТекущияХотелToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.справкиЗаТекущияХотелToolStripMenuItem.Name = "справкиЗаТекущияХотелToolStripMenuItem";
            this.справкиЗаТекущияХотелToolStripMenuItem.Size = new System.Drawing.Size(234, 30);
            this.справкиЗаТекущияХотелToolStripMenuItem.Text = "Справки за текущия хотел";
            // 
            // toolStripMenuItem19
            // 
            this.toolStripMenuItem19.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripMenuItem19.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem19.Image")));
            this.toolStripMenuItem19.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem19.Name = "toolStripMenuItem19";
            this.toolStripMenuItem19.Size = new System.Drawing.Size(240, 30);
            this.toolStripMenuItem19.Text = "Текущи - настанени стаи";
            this.toolStripMenuItem19.Click += new System.EventHandler(this.toolStripMenuItem19_Click);
            // 
            // toolStripMenuItem20
            // 
            this.toolStripMenuItem20.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripMenuItem20.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem20.Image")));
            this.toolStripMenuItem20.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem20.Name = "toolStripMenuItem20";
            this.toolStripMenuItem20.Size = new System.Drawing.Size(240, 30);
            this.toolStripMenuItem20.Text = "Текущи - настанени клиенти";
            this.toolStripMenuItem20.Click += new System.EventHandler(this.toolStripMenuItem20_Click);
            // 
            // toolStripMenuItem21
            // 
            this.toolStripMenuItem21.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripMenuItem21.Image = global::BelnoVio.res_images.Camembert_32;
            this.toolStripMenuItem21.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem21.Name = "toolStripMenuItem21";
            this.toolStripMenuItem21.Size = new System.Drawing.Size(240, 30);
            this.toolStripMenuItem21.Text = "Текущи - извършени услуги";
            this.toolStripMenuItem21.Click += new System.EventHandler(this.toolStripMenuItem21_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(237, 6);
            // 
            // toolStripMenuItem22
            // 
            this.toolStripMenuItem22.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripMenuItem22.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem22.Image")));
            this.toolStripMenuItem22.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem22.Name = "toolStripMenuItem22";
            this.toolStripMenuItem22.Size = new System.Drawing.Size(240, 30);
            this.toolStripMenuItem22.Text = "Минали - настанени стаи";
            this.toolStripMenuItem22.Click += new System.EventHandler(this.toolStripMenuItem22_Click);
            // 
            // toolStripMenuItem23
            // 
            this.toolStripMenuItem23.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripMenuItem23.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem23.Image")));
            this.toolStripMenuItem23.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem23.Name = "toolStripMenuItem23";
            this.toolStripMenuItem23.Size = new System.Drawing.Size(240, 30);
            this.toolStripMenuItem23.Text = "Минали - настанени клиенти";
            this.toolStripMenuItem23.Click += new System.EventHandler(this.toolStripMenuItem23_Click);
            // 
            // toolStripMenuItem24
            // 
            this.toolStripMenuItem24.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripMenuItem24.Image = global::BelnoVio.res_images.Camembert_32;
            this.toolStripMenuItem24.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem24.Name = "toolStripMenuItem24";
            this.toolStripMenuItem24.Size = new System.Drawing.Size(240, 30);
            this.toolStripMenuItem24.Text = "Минали - извършени услуги";
            this.toolStripMenuItem24.Click += new System.EventHandler(this.toolStripMenuItem24_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(237, 6);
            // 
            // toolStripMenuItem25
            // 
            this.toolStripMenuItem25.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripMenuItem25.Image = global::BelnoVio.res_images.Camembert_32;
            this.toolStripMenuItem25.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem25.Name = "toolStripMenuItem25";
            this.toolStripMenuItem25.Size = new System.Drawing.Size(240, 30);
            this.toolStripMenuItem25.Text = "Резервации";
            this.toolStripMenuItem25.Click += new System.EventHandler(this.toolStripMenuItem25_Click);
            // 
            // toolStripMenuItem26
            // 
            this.toolStripMenuItem26.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripMenuItem26.Image = global::BelnoVio.res_images.Camembert_32;
            this.toolStripMenuItem26.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem26.Name = "toolStripMenuItem26";
            this.toolStripMenuItem26.Size = new System.Drawing.Size(240, 30);
            this.toolStripMenuItem26.Text = "Нулирани резервации";
            this.toolStripMenuItem26.Click += new System.EventHandler(this.toolStripMenuItem26_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(237, 6);
            // 
            // свободниУслугиToolStripMenuItem1
            // 
            this.свободниУслугиToolStripMenuItem1.Image = global::BelnoVio.res_images.Camembert_32;
            this.свободниУслугиToolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.свободниУслугиToolStripMenuItem1.Name = "свободниУслугиToolStripMenuItem1";
            this.свободниУслугиToolStripMenuItem1.Size = new System.Drawing.Size(240, 30);
            this.свободниУслугиToolStripMenuItem1.Text = "Свободни услуги";
            this.свободниУслугиToolStripMenuItem1.Click += new System.EventHandler(this.свободниУслугиToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem27
            // 
            this.toolStripMenuItem27.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripMenuItem27.Image = global::BelnoVio.res_images.Camembert_32;
            this.toolStripMenuItem27.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem27.Name = "toolStripMenuItem27";
            this.toolStripMenuItem27.Size = new System.Drawing.Size(240, 30);
            this.toolStripMenuItem27.Text = "Фактури";
            this.toolStripMenuItem27.Click += new System.EventHandler(this.toolStripMenuItem27_Click);
            // 
            // toolStripMenuItem28
            // 
            this.toolStripMenuItem28.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripMenuItem28.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem28.Image")));
            this.toolStripMenuItem28.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem28.Name = "toolStripMenuItem28";
            this.toolStripMenuItem28.Size = new System.Drawing.Size(240, 30);
            this.toolStripMenuItem28.Text = "Плащания";
            this.toolStripMenuItem28.Click += new System.EventHandler(this.toolStripMenuItem28_Click);
            // 
            // toolStripMenuItem29
            // 
            this.toolStripMenuItem29.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripMenuItem29.Image = global::BelnoVio.res_images.Camembert_32;
            this.toolStripMenuItem29.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem29.Name = "toolStripMenuItem29";
            this.toolStripMenuItem29.Size = new System.Drawing.Size(240, 30);
            this.toolStripMenuItem29.Text = "Финансови операции";
            this.toolStripMenuItem29.Click += new System.EventHandler(this.toolStripMenuItem29_Click);
            // 
            // принадлежностиToolStripMenuItem
            // 
            this.принадлежностиToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.типовеДокументиToolStripMenuItem,
            this.документиToolStripMenuItem,
            this.toolStripSeparator5,
            this.фактуриToolStripMenuItem,
            this.toolStripSeparator16,
            this.експортСчетоводниПрограмиToolStripMenuItem});
            this.принадлежностиToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 9.25F, System.Drawing.FontStyle.Bold);
            this.принадлежностиToolStripMenuItem.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.принадлежностиToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("принадлежностиToolStripMenuItem.Image")));
            this.принадлежностиToolStripMenuItem.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.принадлежностиToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.принадлежностиToolStripMenuItem.Name = "принадлежностиToolStripMenuItem";
            this.принадлежностиToolStripMenuItem.Size = new System.Drawing.Size(137, 67);
            this.принадлежностиToolStripMenuItem.Text = "Принадлежности";
            this.принадлежностиToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.принадлежностиToolStripMenuItem.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // типовеДокументиToolStripMenuItem
            // 
            this.типовеДокументиToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.типовеДокументиToolStripMenuItem.Name = "типовеДокументиToolStripMenuItem";
            this.типовеДокументиToolStripMenuItem.Size = new System.Drawing.Size(250, 30);
            this.типовеДокументиToolStripMenuItem.Text = "Типове документи";
            this.типовеДокументиToolStripMenuItem.Click += new System.EventHandler(this.типовеДокументиToolStripMenuItem_Click);
            // 
            // документиToolStripMenuItem
            // 
            this.документиToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.документиToolStripMenuItem.Image = global::BelnoVio.res_images.Document_24;
            this.документиToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.документиToolStripMenuItem.Name = "документиToolStripMenuItem";
            this.документиToolStripMenuItem.Size = new System.Drawing.Size(250, 30);
            this.документиToolStripMenuItem.Text = "Документи";
            this.документиToolStripMenuItem.Click += new System.EventHandler(this.документиToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(247, 6);
            // 
            // фактуриToolStripMenuItem
            // 
            this.фактуриToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.фактуриToolStripMenuItem.Name = "фактуриToolStripMenuItem";
            this.фактуриToolStripMenuItem.Size = new System.Drawing.Size(250, 30);
            this.фактуриToolStripMenuItem.Text = "Фактури";
            this.фактуриToolStripMenuItem.Click += new System.EventHandler(this.фактуриToolStripMenuItem_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(247, 6);
            // 
            // експортСчетоводниПрограмиToolStripMenuItem
            // 
            this.експортСчетоводниПрограмиToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.къмБизнесНавигаторToolStripMenuItem});
            this.експортСчетоводниПрограмиToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.експортСчетоводниПрограмиToolStripMenuItem.Name = "експортСчетоводниПрограмиToolStripMenuItem";
            this.експортСчетоводниПрограмиToolStripMenuItem.Size = new System.Drawing.Size(250, 30);
            this.експортСчетоводниПрограмиToolStripMenuItem.Text = "Експорт счетоводни програми";
            // 
            // къмБизнесНавигаторToolStripMenuItem
            // 
            this.къмБизнесНавигаторToolStripMenuItem.Name = "къмБизнесНавигаторToolStripMenuItem";
            this.къмБизнесНавигаторToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.къмБизнесНавигаторToolStripMenuItem.Text = "Към \"Бизнес Навигатор\"";
            this.къмБизнесНавигаторToolStripMenuItem.Click += new System.EventHandler(this.къмБизнесНавигаторToolStripMenuItem_Click);
            // 
            // информацияToolStripMenuItem
            // 
            this.информацияToolStripMenuItem.AutoSize = false;
            this.информацияToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.заПрограматаToolStripMenuItem,
            this.уебСайтToolStripMenuItem,
            this.регистрацияToolStripMenuItem,
            this.актуализацияToolStripMenuItem});
            this.информацияToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 9.25F, System.Drawing.FontStyle.Bold);
            this.информацияToolStripMenuItem.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.информацияToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("информацияToolStripMenuItem.Image")));
            this.информацияToolStripMenuItem.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.информацияToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.информацияToolStripMenuItem.Name = "информацияToolStripMenuItem";
            this.информацияToolStripMenuItem.Size = new System.Drawing.Size(110, 67);
            this.информацияToolStripMenuItem.Text = "Информация";
            this.информацияToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.информацияToolStripMenuItem.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // заПрограматаToolStripMenuItem
            // 
            this.заПрограматаToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.заПрограматаToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("заПрограматаToolStripMenuItem.Image")));
            this.заПрограматаToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.заПрограматаToolStripMenuItem.Name = "заПрограматаToolStripMenuItem";
            this.заПрограматаToolStripMenuItem.Size = new System.Drawing.Size(170, 30);
            this.заПрограматаToolStripMenuItem.Text = "За програмата";
            this.заПрограматаToolStripMenuItem.Click += new System.EventHandler(this.заПрограматаToolStripMenuItem_Click);
            // 
            // уебСайтToolStripMenuItem
            // 
            this.уебСайтToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.уебСайтToolStripMenuItem.Name = "уебСайтToolStripMenuItem";
            this.уебСайтToolStripMenuItem.Size = new System.Drawing.Size(170, 30);
            this.уебСайтToolStripMenuItem.Text = "Уеб сайт";
            this.уебСайтToolStripMenuItem.Click += new System.EventHandler(this.уебСайтToolStripMenuItem_Click);
            // 
            // регистрацияToolStripMenuItem
            // 
            this.регистрацияToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.регистрацияToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("регистрацияToolStripMenuItem.Image")));
            this.регистрацияToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.регистрацияToolStripMenuItem.Name = "регистрацияToolStripMenuItem";
            this.регистрацияToolStripMenuItem.Size = new System.Drawing.Size(170, 30);
            this.регистрацияToolStripMenuItem.Text = "Регистрация";
            this.регистрацияToolStripMenuItem.Click += new System.EventHandler(this.регистрацияToolStripMenuItem_Click);
            // 
            // актуализацияToolStripMenuItem
            // 
            this.актуализацияToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.актуализацияToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("актуализацияToolStripMenuItem.Image")));
            this.актуализацияToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.актуализацияToolStripMenuItem.Name = "актуализацияToolStripMenuItem";
            this.актуализацияToolStripMenuItem.Size = new System.Drawing.Size(170, 30);
            this.актуализацияToolStripMenuItem.Text = "Актуализация";
            this.актуализацияToolStripMenuItem.Click += new System.EventHandler(this.актуализацияToolStripMenuItem_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.DimGray;
            this.panel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel3.BackgroundImage")));
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Controls.Add(this.menuStrip1);
            this.panel3.Controls.Add(this.lblDateToday);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.lblUser);
            this.panel3.Controls.Add(this.lblHotelBuilding);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(973, 76);
            this.panel3.TabIndex = 23;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(973, 673);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.statusStrip1);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Hotel Management System    /    BRAVOVIO Software";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblHotelBuilding;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblDateToday;
        public System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem управлениеToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem базиДанниToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem потребителиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem настройкиToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem основнаФирмаToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem хотелскиФирмиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem общиНоменклатуриToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem хотелскаСтруктураToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ценовиЛистиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem цениНаСтаитеToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem цениНаУслугитеToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem дефиниранеНаОтстъпкиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem касиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem хотелToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem резервацияToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem наличниРезервацииToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem настаняванеToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem напусканеToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem хотелToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem началоToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem схемаХотелToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem клиентиToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem финансовиОперацииToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem касаНаПотребителяToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem справкиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem принадлежностиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem документиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem фактуриToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem информацияToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem заПрограматаToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem уебСайтToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem регистрацияToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem актуализацияToolStripMenuItem;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem цениНаТелефоннитеУслугиToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem настройкиЗаХотелаToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem хотелскаСтруктураToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem ценовиЛистиToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem цениНаСтаитеИБордингToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem цениНаУслугитеToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem цениНаТелефоннитеУслугиToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem отстъпкиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem касиToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem справкиЗаВсичкиХотелиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem15;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem16;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem17;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem18;
        private System.Windows.Forms.ToolStripMenuItem справкиЗаТекущияХотелToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem19;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem20;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem21;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem22;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem23;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem24;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem25;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem26;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem27;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem28;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem29;
        private System.Windows.Forms.ToolStripMenuItem адресниКартиToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem настанениГостиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem настанениФирмиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem типовеДокументиToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem фискалниУстройстваToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem данъчниГрупиПоПодразбиранеToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem броячиЗаФактуритеToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem обслужванеНаХотелаToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem периодичниЗадачиToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem хотелскиУслугиToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem свободниУслугиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem свободниУслугиToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem експортСчетоводниПрограмиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem къмБизнесНавигаторToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripMenuItem клиентскиКартиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem регистриToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem адресниРегистрацииНаЧужденциToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem справкаПренощувалиГостиToolStripMenuItem;
    }
}
