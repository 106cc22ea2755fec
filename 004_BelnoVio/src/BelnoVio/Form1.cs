/*
 * Main MDI window of a hotel management program. At load it fixes number and date formats, reads
 * hotel_settings.xml, tries to connect to the Firebird database, runs the database update, checks
 * the program version against the database version and then shows the login. Public static fields
 * hold the session state that other forms read: user, cash desk, hotel, building, connection and
 * settings. Menu handlers follow three patterns. Some close every MDI child and open one new child
 * sized to the client area. Some open a modal dialog. The rest prepare a stored procedure and hand
 * its call text, a save directory and a column list to a BRAVOVIOInfo report viewer. Hotel-scoped
 * actions call checkHotelBuild first, and leaf menu items collected at construction are enabled
 * per user after login.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Windows.Forms;
using BRAVOVIOCommon;
using FirebirdSql.Data.FirebirdClient;
using System.Threading;
using System.IO;
using System.Globalization;
using GalleNia;
using DralaLor;
using LorbeNia;
using BRAVOVIO_Updater;

namespace BelnoVio
{
    public partial class Form1 : Form
    {
        
                   
        #region Vars
        /// <summary>
        /// An empty value means nobody is logged in, and showLogin ends the program if it is still
        /// empty after the login dialog. The value "0" is treated as the administrator, which
        /// enables every collected menu item. It must hold a numeric id, because ChoiceHotel and
        /// UserMenuSet paste it straight into SQL text.
        /// </summary>
        public static string _ID_USER = "";
        /// <summary>
        /// Starts as "1"; no code in Form1 reassigns it.
        /// </summary>
        public static string _ID_KASA = "1";
        /// <summary>
        /// _USER_NAME is shown in lblUser by setStartSettings and passed to the invoice dialog as
        /// _strUserName. _USER_FULL_NAME is given to that dialog as the issuer name.
        /// </summary>
        public static string _USER_NAME = "";
        public static string _USER_FULL_NAME = "";

        public static string _ID_HOTEL = "";
        public static string _ID_BUILDING = "";

        /// <summary>
        /// These two names make up the header label text as "hotel:building" at the end of
        /// ChoiceHotel.
        /// </summary>
        public static string _HOTEL_NAME = "";
        public static string _BUILDING_NAME = "";
        
        /// <summary>
        /// Shared connection handed to every report viewer and to the invoice dialog; Form1 itself
        /// never assigns it.
        /// </summary>
        public static FbConnection mainConn = null;
        
        /// <summary>
        /// Null until Form1_Load creates it from hotel_settings.xml in the startup folder, so
        /// nothing may read settings before the form has loaded.
        /// </summary>
        public static BRAVOVIO_Settings.BRAVOVIOSettings programSetting = null;

        /// <summary>
        /// Day.month.four-digit-year pattern used for the date label; formatDate_LONG is not read
        /// inside Form1.
        /// </summary>
        public static string formatDate = "dd.MM.yyyy";
        public static string formatDate_LONG = "dd MMMM";
        
        /// <summary>
        /// Each report's save directory is this path plus the stored procedure name, for example
        /// ...\BRAVOVIO_Information\H_SP_TEK_ROOMS.
        /// </summary>
        public static string otchetDir = Application.StartupPath + "\\BRAVOVIO_Information\\";
        /// <summary>
        /// showLogin resets this on every login, creates the folder if it is missing, and then
        /// replaces it with the PIC_DIR option when that option is non-empty.
        /// </summary>
        public static string picDir = Application.StartupPath + "\\Pics\\";

        /// <summary>
        /// Room-count threshold for the check in Form1_Load. That check compares the H_ROOM row
        /// count against this value plus one. With the value 15, a table of 16 rooms leaves scr
        /// unchanged, while 17 rooms forces scr to scr_big.
        /// </summary>
        public static int _LITE_HOTEL_ROOM = 15;

        /// <summary>
        /// Read by the Avn call in Form1_Load right after GenBytesKey(scr); Form1 does not assign
        /// it.
        /// </summary>
        public static byte[] bytesKey = null;
        /// <summary>
        /// Form1_Load sets this from scr_small or scr_big according to REG_VERSION, or to scr_big
        /// by room count. It stays empty when REG_VERSION matches neither word and the room count
        /// is within the threshold.
        /// </summary>
        public static string scr = "";
        public static string scr_small = "SCR_SMALL_PLACEHOLDER";
        public static string scr_big = "SCR_BIG_PLACEHOLDER";

        /// <summary>
        /// gpk comes from Class_Hotel_Utils.get_publicKey and glk from the REG_KEY setting; both
        /// feed the Avn call.
        /// </summary>
        public static string gpk = "";
        public static string glk = "";

        /// <summary>
        /// Raw REG_VERSION setting, compared against reg_small and reg_big.
        /// </summary>
        public static string regversion = "";

        /// <summary>
        /// Holds the result of Avn from Form1_Load; nothing inside Form1 reads it afterwards.
        /// </summary>
        public static bool blnOkProg = false;

        /// <summary>
        /// The two REG_VERSION values that Form1_Load recognises; any other value selects neither
        /// scr string.
        /// </summary>
        public static string reg_small = "small";
        public static string reg_big = "big";


        /// <summary>
        /// Both values are passed to the updater dialog, with the version converted to the string
        /// "106". Form1_Load requires programVersion to equal the database version, or it runs the
        /// updater and ends the process.
        /// </summary>
        public static string programName = "Hotel";
        public static int programVersion = 106;
        #endregion
        #region SET_MENU
        //masiv s opciite ot menuto

        private ArrayList _ArrayMenu = new ArrayList();

        /// <summary>
        /// Two lists kept index for index by LoadMenuInChekList. Slot [0] holds each item's
        /// readable menu path and slot [1] the designer Name of the same item, so entry i of one
        /// list always describes entry i of the other. _ArrayMenu holds the item objects in the
        /// same order.
        /// </summary>
        public static ArrayList[] _itemsMenu ;
        #endregion        
        #region MAIN FORM INIT FUNCTIONS
        /// <summary>
        /// LoadMenuInChekList must come after InitializeComponent, because it walks menuStrip1,
        /// which exists only once the designer code has run. Each new Form1 replaces the static
        /// _itemsMenu lists.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            LoadMenuInChekList();
        }

        /// <summary>
        /// Startup order matters. Formats are set first so later parsing and display use '.' and
        /// day.month.year. The settings object must exist before the connection values are read.
        /// The database must be reachable before UpdateDb, the H_ROOM query and the version check.
        /// The window is maximised before showLogin so the first child form is sized to the full
        /// area.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            //setanestojki za datite v programata
            BRAVOVIO_Regional_Setting.SetCurrencySeparator = ".";
            BRAVOVIO_Regional_Setting.SetDeciamlSeparator = ".";
            BRAVOVIO_Regional_Setting.SetShortDateFormat = "dd.MM.yyyy";
            BRAVOVIO_Regional_Setting.SetTimeFormat = "HH:mm";

            //setanestojki za dati
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(System.Globalization.CultureInfo.CurrentCulture.Name);
            System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator = ".";

            System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator = ".";

            System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern = "dd.MM.yyyy";

            System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern = "HH:mm";

            // Settings file in the program folder; every GetString below falls back to its second
            // argument when the key is missing.
            programSetting = new BRAVOVIO_Settings.BRAVOVIOSettings(Application.StartupPath + "\\hotel_settings.xml");
            
            // Splash is shown modeless so startup work continues while it is visible.
            formSplash fs = new formSplash();
            fs.Show();

            // The defaults give a local server on port 3050, the usual Firebird port, with an
            // empty database path.
            string basepath = programSetting.GetString("basepath", "");
            string host = programSetting.GetString("host","localhost");
            string user = programSetting.GetString("user", "SYSDBA");
            string pass = programSetting.GetString("pass", "masterkey");
            string port = programSetting.GetString("port", "3050");
            // When the connection attempt fails, the database settings dialog opens modally, and
            // execution then continues straight to UpdateDb.
            if (!Class_Hotel_Utils.dbConn(host,user,pass,basepath,port))
            {
                formBases fb = new formBases();
                fb.ShowDialog();
                fb.Dispose();
            }
            // Runs before the version comparison further down.
            Class_Hotel_Update.UpdateDb();
            // This pause keeps the splash form visible for two seconds after the update. It blocks
            // the UI thread, so the splash is painted first.
            Application.DoEvents();
            Thread.Sleep(2000);
            // Splash is closed only after the update and the pause.
            fs.Dispose();
            // Exact comparisons: only the strings "small" and "big" select a value, and both
            // checks run, so the second would win if the words were equal.
            regversion = programSetting.GetString("REG_VERSION", "");
            if (regversion == reg_small) scr = scr_small;
            if (regversion == reg_big) scr = scr_big;
            // Only the row count of H_ROOM is used; the table is released right after.
            DataTable dt = Class_Hotel_Utils.fillDataTable("SELECT ID FROM H_ROOM");
            if (dt.Rows.Count > _LITE_HOTEL_ROOM + 1)
                scr = scr_big;
            dt.Dispose();
            // Order matters. GenBytesKey uses the scr value chosen above, and then the public key
            // and the stored REG_KEY are fetched and passed to Avn together with bytesKey.
            Class_Hotel_Utils.GenBytesKey(scr);
            gpk = Class_Hotel_Utils.get_publicKey();
            glk = programSetting.GetString("REG_KEY", "");
            blnOkProg = Class_Hotel_Utils.Avn(gpk, glk, bytesKey);
            // On a mismatch the user is told, the updater dialog runs, and the process ends with
            // Environment.Exit(0) regardless of what the updater did. Closing events of the open
            // forms are skipped.
            if (programVersion != Class_Hotel_Utils.getDatabaseVersion()) 
            {
                MessageBox.Show("Версията на програмата не е съвместима с версията на базата данни! Ще се осъществи проверка за актуализация!");
                UpdateProgram();
                Environment.Exit(0);
            }
            // Maximising before login means the first AutoSizeMidiForm call measures the maximised
            // MDI area.
            this.WindowState=FormWindowState.Maximized;
            showLogin();
        }
        /// <summary>
        /// Fills the header: today's date in formatDate plus the " г." suffix, and the login name
        /// from _USER_NAME.
        /// </summary>
        private void setStartSettings()
        {
            lblDateToday.Text = DateTime.Now.ToString(formatDate) + " г.";
            lblUser.Text = _USER_NAME;
        }
        #endregion

        /// <summary>
        /// For each collected leaf item, scans the user's H_USERS_SET rows for one whose
        /// RESTRICT_OPT equals the item's designer Name. For example, a single row
        /// "касиToolStripMenuItem" enables only "Каси" and disables every other collected item. A
        /// user with no rows gets all collected items disabled, and duplicate rows change nothing
        /// because the scan stops at the first match. The stored values are designer field names,
        /// so renaming a menu field in the designer orphans saved permissions.
        /// </summary>
        private void UserMenuSet(object idUser, bool isAdmin)
        {
            DataTable dt = Class_Hotel_Utils.fillDataTable("SELECT RESTRICT_OPT FROM H_USERS_SET WHERE ID_USER =" + idUser.ToString());
            bool b = false;
            for (int i=0;i<_ArrayMenu.Count;i++)
            {
                b = false;
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr[0].ToString() == (_ArrayMenu[i] as ToolStripMenuItem).Name)
                    {
                        b = true;
                        break;
                    }
                }
                // The administrator override is applied after the scan, so admins get every
                // collected item enabled whatever their rows say.
                if (isAdmin)
                    b = true;
                (_ArrayMenu[i] as ToolStripMenuItem).Enabled=b;
            }
            


        }
        #region FORM1 MDI FUNCTIONS
        /// <summary>
        /// make child form size the same as main form
        /// </summary>
        private void AutoSizeMidiForm()
        {
            // Only the active child is resized; other open children keep their size. A child's
            // Parent is the MDI client area, so it is placed 1 pixel in and made 10 pixels smaller
            // than that area in each direction.
            Form childWin = this.ActiveMdiChild;
            if (childWin==null)
                return; // no child windows
            childWin.Top = 1;
            childWin.Left = 1;
            childWin.Width = childWin.Parent.Width -10;
            childWin.Height = childWin.Parent.Height - 10;
        }
        /// <summary>
        /// close all chield forms
        /// </summary>
        private void SeekAndDestroy_ChildForm()
        {
            // MdiChildren returns an array, so disposing forms while looping does not change the
            // collection being walked. Setting the slot to null clears only this local array.
            Form[] tmpArray = this.MdiChildren;
            for (int i = 0; i < tmpArray.Length; i++)
            {
                tmpArray[i].Dispose();
                tmpArray[i] = null;
            }
        }
        /// <summary>
        /// auto size child form on change size of main form
        /// </summary>
        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the active child fitted whenever the main window changes size, including on
            // maximise.
            AutoSizeMidiForm();
        }

        #endregion
        #region SHOW FORM FUNCTIONS

        /// <summary>
        /// Replaces every open child with the start page. The three delegates point back at this
        /// form's schema, reservation and check-in handlers, so the start page's buttons go through
        /// the same checkHotelBuild guard and child replacement as the menu. The sender argument is
        /// not used.
        /// </summary>
        private void showStart(object sender)
        {
            SeekAndDestroy_ChildForm();
            formStart fs = new formStart();
            fs._delegateShowShema = new formStart.showShema(схемаХотелToolStripMenuItem_Click);
            fs._delegateshowReservation = new formStart.showReservation(резервацияToolStripMenuItem_Click);
            fs._delegateshowNastani = new formStart.showNastani(настаняванеToolStripMenuItem_Click);
            fs.MdiParent = this;
            fs.Show();
            AutoSizeMidiForm();
        }

        #endregion
        #region PART OF MENU PODRAZDENIE
        /// <summary>
        /// settingi na bd
        /// </summary>
        private void базиДанниToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Children are closed before the modal database dialog, so no open form keeps working
            // on the old database.
            SeekAndDestroy_ChildForm();
            formBases fb = new formBases();
            fb.ShowDialog();
            fb.Dispose();
        }

        /// <summary>
        /// Admin version opens the structure form without a hotel filter; the "Хотел" menu variant
        /// below passes a WHERE filter for the current hotel.
        /// </summary>
        private void хотелскаСтруктураToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SeekAndDestroy_ChildForm();
            formHotelStuct fhs = new formHotelStuct();
            fhs.MdiParent = this;
            fhs.Show();
            AutoSizeMidiForm();
        }
        #endregion
        #region MENU MAIN
        /// <summary>
        /// Closing the login without a user ends the program.
        /// </summary>
        private void showLogin()
        {
            // The login dialog is modal. If no user id is set afterwards the process ends at once;
            // otherwise the menu is enabled for that user, the header is filled and the start page
            // opens. ChoiceHotel then runs, which can open its dialog and shows the start page
            // again. Clicking the user label or "Смяна на потребител" repeats this whole sequence.
            formLogin fl = new formLogin();
            fl.ShowDialog();
            fl.Dispose();
            if (_ID_USER == "")
                Environment.Exit(0);
            else
            {
                bool isAdmin = false;
                // The user id "0" is the only one treated as administrator.
                if (_ID_USER == "0")
                    isAdmin = true;
                UserMenuSet(_ID_USER, isAdmin);
                setStartSettings();
                showStart(null);
            }
            ChoiceHotel();
            // picDir is rebuilt on every login so a PIC_DIR value from an earlier session does not
            // stay in effect when the option is now empty.
            picDir = Application.StartupPath + "\\Pics\\";
            if (!Directory.Exists(picDir))
                Directory.CreateDirectory(picDir);
            string tmpPicDir = Class_Hotel_Options.GetOption("PIC_DIR",false);
            if (tmpPicDir != "")
                picDir = tmpPicDir;
        }
        #endregion
        #region MENU ADMIN
        /// <summary>
        /// Common lists form, opened as the only MDI child and fitted to the area.
        /// </summary>
        private void общиНоменклатуриToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SeekAndDestroy_ChildForm();
            formNomenklatur fn = new formNomenklatur();
            fn.MdiParent = this;
            fn.Show();
            AutoSizeMidiForm();
        }

        /// <summary>
        /// Opens the firm form modally with TypeFirm 0 and is_insert false; unlike most handlers it
        /// leaves open children in place.
        /// </summary>
        private void основнаФирмаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            formFirms fhs = new formFirms();
            fhs.TypeFirm = 0;
            fhs.is_insert = false;
            fhs.ShowDialog();
            fhs.Dispose();
        }

        /// <summary>
        /// Hotel firms list, opened as the only MDI child without a hotel check.
        /// </summary>
        private void хотелскиФирмиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SeekAndDestroy_ChildForm();
            formHotelFirms fhf = new formHotelFirms();
            fhf.MdiParent = this;
            fhf.Show();
            AutoSizeMidiForm();
        }

        /// <summary>
        /// Wired to "Фирми и Партньори" in the Хотел menu; no hotel check is made before the
        /// partners form opens.
        /// </summary>
        private void партньориToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SeekAndDestroy_ChildForm();
            formPartners fpf = new formPartners();
            fpf.MdiParent = this;
            fpf.Show();
            AutoSizeMidiForm();
        }

        /// <summary>
        /// The users dialog is modal, and children are closed before it opens.
        /// </summary>
        private void потребителиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SeekAndDestroy_ChildForm();
            formUsers fpf = new formUsers();
            fpf.ShowDialog();
            fpf.Dispose();
        }
        #region MENU CONFIG
        /// <summary>
        /// Walks the menu two levels down from each top item. Separators are skipped. A
        /// second-level item with children adds each non-separator child, not itself; a
        /// second-level item without children adds itself. For example, "Бази данни" gives the path
        /// "Общо администриране/Бази данни", while "Цени на услугите" gives "Общо администриране
        /// /Ценови листи/Цени на услугите", with a space before the first slash. Deeper items, such
        /// as the entries under Хотел / Настройки за хотела / Ценови листи, are not collected, so
        /// UserMenuSet switches only their parent "Ценови листи".
        /// </summary>
        public void LoadMenuInChekList()
        {
            _itemsMenu = new ArrayList[2];
            _itemsMenu[0] = new ArrayList();
            _itemsMenu[1] = new ArrayList();
            foreach (ToolStripItem t in menuStrip1.Items)
            {
                // Проверка, чи дадения елемент е код елемент
                if (t is ToolStripMenuItem)
                {
                    // Обхождане в подразбиране за да намерим под елементите на дадения основен елемент
                    foreach (ToolStripItem k in ((ToolStripMenuItem)t).DropDownItems)
                    {                        
                        // Проверка, дали дадения подразбиращ елемент е код елемент
                        if (k is ToolStripSeparator)
                        { }
                        else if (((k as ToolStripMenuItem)).DropDownItems.Count > 0)
                        {
                            foreach (ToolStripItem r in ((k as ToolStripMenuItem)).DropDownItems)
                            {
                                // Проверка, дали дадения подразбиращ елемент е код елемент
                                if (r is ToolStripSeparator)
                                { }
                                else
                                {
                                    // All three lists grow together here and at the leaf branch
                                    // below, which keeps their indexes aligned.
                                    _itemsMenu[0].Add(t.Text + " /" + k.Text + "/" + r.Text);
                                    this._ArrayMenu.Add(r as ToolStripMenuItem);              
                                    _itemsMenu[1].Add(r.Name);
                                }
                            }
                        }
                        else
                        {
                            _itemsMenu[0].Add(t.Text + "/" + k.Text);                            
                            this._ArrayMenu.Add(k as ToolStripMenuItem);                            
                            _itemsMenu[1].Add(((k as ToolStripMenuItem)).Name);
                        }
                    }
                }
            }
        }
        #endregion
        #endregion
        #region MENU PUSH
        /// <summary>
        /// Also wired to the "Избор на хотел" menu item, so the label click and that item behave
        /// the same.
        /// </summary>
        private void lblHotelBuilding_Click(object sender, EventArgs e)
        {
            ChoiceHotel();
        }

        /// <summary>
        /// Admin price form without a hotel filter and without a hotel check.
        /// </summary>
        private void цениНаУслугитеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SeekAndDestroy_ChildForm();
            formZeniUslugi fzu = new formZeniUslugi();
            fzu.MdiParent = this;
            fzu.Show();
            AutoSizeMidiForm();
        }

        /// <summary>
        /// Room and board prices, admin variant without a hotel filter.
        /// </summary>
        private void цениНаСтаитеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SeekAndDestroy_ChildForm();
            formZeniRooms fzr = new formZeniRooms();
            fzr.MdiParent = this;
            fzr.Show();
            AutoSizeMidiForm();
        }

        /// <summary>
        /// Discounts, admin variant without a hotel filter.
        /// </summary>
        private void дефиниранеНаОтстъпкиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SeekAndDestroy_ChildForm();
            formOtstapki fzr = new formOtstapki();
            fzr.MdiParent = this;
            fzr.Show();
            AutoSizeMidiForm();
        }

        /// <summary>
        /// Cash desks, admin variant without a hotel filter.
        /// </summary>
        private void касиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SeekAndDestroy_ChildForm();
            formKasi fzr = new formKasi();
            fzr.MdiParent = this;
            fzr.Show();
            AutoSizeMidiForm();
        }
        #endregion
        #region IZBOR NA HOTEL
        /// <summary>
        /// Also wired to "Смяна на потребител". showLogin ends the program when _ID_USER is empty
        /// after its dialog.
        /// </summary>
        private void lblUser_Click(object sender, EventArgs e)
        {
            showLogin();
        }
        #endregion

        #region BUTTON HOTEL MENU
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            showStart(sender);
        }

        /// <summary>
        /// Hotel schema requires a chosen hotel and building. When checkHotelBuild has to ask,
        /// ChoiceHotel already replaces the children with the start page before this form opens.
        /// </summary>
        private void схемаХотелToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!checkHotelBuild()) return;
            SeekAndDestroy_ChildForm();
            formHotelShema fhs = new formHotelShema();
            fhs.MdiParent = this;
            fhs.Show();
            AutoSizeMidiForm();
        }

        /// <summary>
        /// Check-in form, guarded by the same hotel and building rule.
        /// </summary>
        private void настаняванеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!checkHotelBuild()) return;

            SeekAndDestroy_ChildForm();
            formNastaniavane fhs = new formNastaniavane();
            fhs.MdiParent = this;
            fhs.Show();
            AutoSizeMidiForm();
        

        }

        /// <summary>
        /// Returns true at once when both ids are set. Otherwise it shows a message, runs
        /// ChoiceHotel and returns true only if both ids are now non-empty. ChoiceHotel does
        /// nothing when no user is logged in, so the result stays false in that case. Because
        /// ChoiceHotel calls showStart, a successful prompt also replaces the open children with
        /// the start page.
        /// </summary>
        public bool checkHotelBuild()
        {
            bool ret =true;
            if (_ID_HOTEL == "" || _ID_BUILDING == "")
            {
                MessageBox.Show("Изберете хотел и сграда!");
                ret = false;
                ChoiceHotel();
                if (_ID_HOTEL == "" || _ID_BUILDING == "")
                    ret = false;
                else
                    ret = true;
            }
            return ret;
        }
        #endregion
        #region MENU NACHALO
        /// <summary>
        /// Program options form, opened as a child without a hotel check.
        /// </summary>
        private void настройкиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SeekAndDestroy_ChildForm();
            formOptions fo = new formOptions();
            fo.MdiParent = this;
            fo.Show();
            AutoSizeMidiForm();
        }
        #endregion
        /// <summary>
        /// Clients form, opened without a hotel check.
        /// </summary>
        private void клиентиToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SeekAndDestroy_ChildForm();
            formClients fzr = new formClients();
            fzr.MdiParent = this;
            fzr.Show();
            AutoSizeMidiForm();
        }

        /// <summary>
        /// New reservation form; also reached through the start page delegate.
        /// </summary>
        private void резервацияToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!checkHotelBuild()) return;
            SeekAndDestroy_ChildForm();
            formReservation fr = new formReservation();
            fr.MdiParent = this;
            fr.Show();
            AutoSizeMidiForm();
        }

        /// <summary>
        /// Existing reservations list, guarded by the hotel check.
        /// </summary>
        private void наличниРезервацииToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!checkHotelBuild()) return;
            SeekAndDestroy_ChildForm();
            formReservationTek fr = new formReservationTek();
            fr.MdiParent = this;
            fr.Show();
            AutoSizeMidiForm();
        }

        /// <summary>
        /// Same as the start page reached at login; the menu item passes itself as sender, which
        /// showStart ignores.
        /// </summary>
        private void началоToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showStart(sender);
        }

        /// <summary>
        /// Document generator from the BravovioCustomDocuments assembly, opened as an ordinary MDI
        /// child.
        /// </summary>
        private void документиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SeekAndDestroy_ChildForm();
            BravovioCustomDocuments.formGeneratorDoc fd = new BravovioCustomDocuments.formGeneratorDoc();
            fd.MdiParent = this;
            fd.Show();
            AutoSizeMidiForm();
        }

        /// <summary>
        /// Configures the invoice dialog entirely from here. Payment types come from H_TYPE_PAYS,
        /// with "в брой" set as the combo text. Firms with IS_HOTEL_FIRM 0 or 1 go to DataFirmi and
        /// those with 2 to DataFirmaPoluchatel. Saving, numbering, deletion and partner lookup are
        /// delegated to Class_Hotel_Insert and Class_Hotel_GetData. The report template and its
        /// folder sit under GalleNia\Factura in the program folder. The dialog is modal and open
        /// children stay in place.
        /// </summary>
        private void фактуриToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!checkHotelBuild()) return;
            TorsaVel.formFacturi f = new TorsaVel.formFacturi();
            f._strIzdatelName = _USER_FULL_NAME;
            f.cmbTypPay.DataSource = Class_Hotel_Utils.fillDataTable("SELECT ID,NAME FROM H_TYPE_PAYS");
            f.cmbTypPay.ValueMember = "Id";
            f.cmbTypPay.DisplayMember = "Name";
            f.cmbTypPay.Text = "в брой";
            f.isShowEditBlank = false;
            f._delegat_GetPartnerRow = new TorsaVel.formFacturi.GetPartnerRow(Class_Hotel_GetData.GetPartnerRow);
            f._delegtaSetFirmaFacturaOrProformaNomer = new TorsaVel.formFacturi.SetFirmaFacturaOrProformaNomer(Class_Hotel_Insert.SetFirmaFacturaOrProformaNomer);
            f._OBECT_ID = _ID_HOTEL;
            f._delegateSaveFacturi = new TorsaVel.formFacturi.SaveFacturi(Class_Hotel_Insert.SaveFacturi);
            f._fbConnection = mainConn;
            f._strUserName = _USER_NAME;
            f._strReportFile = Application.StartupPath + @"\GalleNia\Factura\Faktura.bravovioR";
            f._strReportPath = Application.StartupPath + @"\GalleNia\Factura\";
            f._delegatGetTable = new TorsaVel.formFacturi.GetTable(Class_Hotel_Utils.fillDataTable);
            f._delegateDeleteOrAnuliraneFacturi = new TorsaVel.formFacturi.DeleteOrAnuliraneFacturi(Class_Hotel_Insert.DeleteOrAnuliraneFacturi);
                                    
            f.DataFactura = GalbeTix.BRAVOVIOSys.CreatePrintTableFACTURA(false);
            f.DataFirmi = Class_Hotel_Utils.fillDataTable("SELECT ID,NAME FROM H_FIRMS WHERE IS_HOTEL_FIRM=0 OR IS_HOTEL_FIRM=1");
            f.DataFirmaPoluchatel = Class_Hotel_Utils.fillDataTable("SELECT ID,NAME FROM H_FIRMS WHERE IS_HOTEL_FIRM=2");
            f._strSpName = "HP_FACTURI";
            f._strTableSdr = "H_Facturi_Sdr";
            f.ShowDialog();
            f.Dispose();
        }

        /// <summary>
        /// Check-out list, guarded by the hotel check.
        /// </summary>
        private void напусканеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!checkHotelBuild()) return;
            SeekAndDestroy_ChildForm();
            formNapuskasti fhs = new formNapuskasti();
            fhs.MdiParent = this;
            fhs.Show();
            AutoSizeMidiForm();
        }

        /// <summary>
        /// Children are closed, then the financial operations dialog runs modally with the current
        /// hotel id.
        /// </summary>
        private void финансовиОперацииToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!checkHotelBuild()) return;
            SeekAndDestroy_ChildForm();
            formHotelFinans fhf = new formHotelFinans();
            fhf._ID_HOTEL = _ID_HOTEL;
            fhf.ShowDialog();
            fhf.Dispose();
        }

        #region SPRAVKI
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            Class_Hotel_Stored_Pro.sp_FinansOperation();
            string sPath = otchetDir + "H_SP_FINANS_OPERATION";
            string stored_pro = "H_SP_FINANS_OPERATION(@d,@d1)";
            SpravkaFinansOperation(sPath, stored_pro);
        }

        private void SpravkaFinansOperation(string gPath, string stored_pro)
        {
            BRAVOVIO_Info.BRAVOVIOInfo f = new BRAVOVIO_Info.BRAVOVIOInfo();
            f.DbConnection = mainConn;
            f.main_TableName = stored_pro;
            f.main_Name ="Справка за финансовите операции";
            f.save_Dir = gPath;
            f.AddParamProcedure("@ID_HOTEL_P", _ID_HOTEL);
            f.AddField("HOTEL_NAME", "Име хотел", typeof(string));
            f.AddField("ID_HOTEL", "ID хотел", typeof(int));
            f.AddField("OT_KASA", "От каса", typeof(string));
            f.AddField("TO_KASA", "Към каса", typeof(string));
            f.AddField("DATES", "Дата", typeof(DateTime));
            f.AddField("OPERATOR_NAME", "Оператор",typeof(string));
            f.AddField("TIP_PAY", "Вид", typeof(string));
            f.AddField("SUMA", "Сума", typeof(decimal));
            f.AddField("TIP", "Тип", typeof(string));
            f.AddField("OPISANIE", "Описание", typeof(string));
            f.SetPrintAutoSize =true;
            f.SetPrinterMargin(80, 40);
            f.SetFromatDecimal ="N2";
            f.SetParams = WelsaTix.TypeParams.paramsPrinter;
            f.Execute();
        }

        /// <summary>
        /// All-hotels payments report.
        /// </summary>
        private void плащанияToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Class_Hotel_Stored_Pro.sp_NastaniPays();
            string sPath = otchetDir + "H_SP_NASTANI_PAYS";
            string stored_pro = "H_SP_NASTANI_PAYS(@d,@d1)";
            SpravkaNastaniPays(sPath, stored_pro);
        }

        /// <summary>
        /// Payments report with 24 columns, shared with the current-hotel variant. Decimals are
        /// shown as N2 and the printer parameter set is used.
        /// </summary>
        private void SpravkaNastaniPays(string gPath, string stored_pro)
        {
            BRAVOVIO_Info.BRAVOVIOInfo f = new BRAVOVIO_Info.BRAVOVIOInfo();
            f.DbConnection = mainConn;
            f.main_TableName = stored_pro;
            f.main_Name = "Справка за плащанията";
            f.save_Dir = gPath;
            f.AddParamProcedure("@ID_HOTEL_P", _ID_HOTEL);
            f.AddField("ID_HOTEL", "ID хотел", typeof(int));
            f.AddField("HOTEL_NAME", "Име хотел", typeof(string));
            f.AddField("ID_BUILDING", "ID сграда", typeof(int));
            f.AddField("BUILDING_NAME", "Име сграда", typeof(string));
            f.AddField("ID_ROOM", "ID стая", typeof(int));
            f.AddField("ROOM_NOMER", "Стая №", typeof(int));
            f.AddField("ROOM_FIRM_ID", "Стая фирма ID", typeof(int));
            f.AddField("ID_OPERATOR", "ID оператор", typeof(int));
            f.AddField("OPERATOR_NAME", "Име оператор", typeof(string));
            f.AddField("ID_KASA", "ID каса", typeof(int));
            f.AddField("KASA_NAME", "Име каса", typeof(string));
            f.AddField("DATE_PAY", "Дата на плащане", typeof(DateTime));
            f.AddField("OPISANIE", "Описание плащане", typeof(string));
            f.AddField("ID_CLIENT", "ID клиент", typeof(int));
            f.AddField("CLIENT_NAME", "Име клиент",typeof(string));
            f.AddField("CLIENT_EGN", "ЕГН/ЛНЧ клиент", typeof(string));
            f.AddField("ID_FIRM", "ID фирма", typeof(int));
            f.AddField("S_FIRM_NAME", "Име фирма", typeof(string));
            f.AddField("S_FIRM_EIK", "ЕИК фирма", typeof(string));
            f.AddField("DOC_TYPE", "Док. тип", typeof(string));
            f.AddField("DOC_NOMER", "Док. №", typeof(int));
            f.AddField("DOC_DATA", "Док. дата", typeof(DateTime));
            f.AddField("PAY_TYPE_NAME", "вид плащане", typeof(string));
            f.AddField("SUMA", "Сума", typeof(decimal));
            f.SetPrintAutoSize = true;
            f.SetPrinterMargin(80, 40);
            f.SetFromatDecimal = "N2";
            f.SetParams = WelsaTix.TypeParams.paramsPrinter;
            f.Execute();
        }

        /// <summary>
        /// All-hotels report of cancelled reservations.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Class_Hotel_Stored_Pro.sp_ReservationNull();
            string sPath = otchetDir + "H_SP_RESERVATION_NULL";
            string stored_pro = "H_SP_RESERVATION_NULL(@d,@d1)";
            SpravkaReservationNull(sPath, stored_pro);
        }

        /// <summary>
        /// Cancelled reservations. It lists DATE_NULL and the reservation period but no room
        /// columns, unlike SpravkaReservation.
        /// </summary>
        private void SpravkaReservationNull(string gPath, string stored_pro)
        {
            BRAVOVIO_Info.BRAVOVIOInfo f = new BRAVOVIO_Info.BRAVOVIOInfo();
            f.DbConnection = mainConn;
            f.main_TableName = stored_pro;
            f.main_Name = "Справка за нулирани резервации";
            f.save_Dir = gPath;
            f.AddParamProcedure("@ID_HOTEL_P", _ID_HOTEL);
            f.AddField("ID_HOTEL", "ID хотел", typeof(int));
            f.AddField("HOTEL_NAME", "Име хотел", typeof(string));
            f.AddField("ID_BUILDING", "ID сграда", typeof(int));
            f.AddField("BUILDING_NAME", "Име сграда", typeof(string));
            f.AddField("ID_OPERATOR", "ID оператор", typeof(int));
            f.AddField("OPERATOR_NAME", "Име оператор", typeof(string));
            f.AddField("DATE_NULL", "Дата нулиране", typeof(DateTime));
            f.AddField("NOMER_RESERVATION", "Резервация №", typeof(int));
            f.AddField("OT_DATA", "От дата", typeof(DateTime));
            f.AddField("DAYS", "Дни", typeof(int));
            f.AddField("DO_DATA", "До дата", typeof(DateTime));
            f.AddField("ID_CLIENT", "ID клиент", typeof(int));
            f.AddField("CLIENT_NAME", "Име клиент", typeof(string));
            f.AddField("CLIENT_EGN", "ЕГН/ЛНЧ клиент", typeof(string));
            f.AddField("ID_FIRM", "ID фирма", typeof(int));
            f.AddField("S_FIRM_NAME", "Име фирма", typeof(string));
            f.AddField("S_FIRM_EIK", "ЕИК фирма", typeof(string));
            f.AddField("NAME_RESERVATION", "На име", typeof(string));
            f.AddField("BEL_RESERVATION", "Бележки", typeof(string));
            f.AddField("TYPE_RESERVATION", "Тип", typeof(string));
            f.SetPrintAutoSize = true;
            f.SetPrinterMargin(80, 40);
            f.SetFromatDecimal = "N2";
            f.SetParams = WelsaTix.TypeParams.paramsPrinter;
            f.Execute();
        }

        /// <summary>
        /// All-hotels reservations report.
        /// </summary>
        private void резервацииToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Class_Hotel_Stored_Pro.sp_Reservation();
            string sPath = otchetDir + "H_SP_RESERVATION";
            string stored_pro = "H_SP_RESERVATION(@d,@d1)";
            SpravkaReservation(sPath, stored_pro);
        }

        /// <summary>
        /// Same column set as the cancelled-reservations report, without DATE_NULL and with room id
        /// and number added. It is one of the reports that use the standard parameter set instead
        /// of the printer one.
        /// </summary>
        private void SpravkaReservation(string gPath, string stored_pro)
        {
            BRAVOVIO_Info.BRAVOVIOInfo f = new BRAVOVIO_Info.BRAVOVIOInfo();
            f.DbConnection = mainConn;
            f.main_TableName = stored_pro;
            f.main_Name ="Справка за резервации";
            f.save_Dir = gPath;
            f.AddParamProcedure("@ID_HOTEL_P", _ID_HOTEL);
            f.AddField("ID_HOTEL", "ID хотел", typeof(int));
            f.AddField("HOTEL_NAME", "Име хотел", typeof(string));
            f.AddField("ID_BUILDING", "ID сграда", typeof(int));
            f.AddField("BUILDING_NAME", "Име сграда", typeof(string));
            f.AddField("ID_OPERATOR", "ID оператор", typeof(int));
            f.AddField("OPERATOR_NAME", "Име оператор", typeof(string));
            f.AddField("ID_ROOM", "ID стая", typeof(int));
            f.AddField("ROOM_NOMER", "Стая №", typeof(int));
            f.AddField("NOMER_RESERVATION", "Резервация №", typeof(int));
            f.AddField("OT_DATA", "От дата", typeof(DateTime));
            f.AddField("DAYS", "Дни", typeof(int));
            f.AddField("DO_DATA", "До дата", typeof(DateTime));
            f.AddField("ID_CLIENT", "ID клиент", typeof(int));
            f.AddField("CLIENT_NAME", "Име клиент", typeof(string));
            f.AddField("CLIENT_EGN", "ЕГН/ЛНЧ клиент", typeof(string));
            f.AddField("ID_FIRM", "ID фирма", typeof(int));
            f.AddField("S_FIRM_NAME", "Име фирма", typeof(string));
            f.AddField("S_FIRM_EIK", "ЕИК фирма", typeof(string));
            f.AddField("NAME_RESERVATION", "На име", typeof(string));
            f.AddField("BEL_RESERVATION", "Бележки", typeof(string));
            f.AddField("TYPE_RESERVATION", "Тип", typeof(string));
            f.SetPrintAutoSize = true;
            f.SetPrinterMargin(80, 40);
            f.SetFromatDecimal = "N2";
            f.SetParams = WelsaTix.TypeParams.paramsStandard;
            f.Execute();
        }

        /// <summary>
        /// All-hotels report of rooms currently occupied.
        /// </summary>
        private void текущиНастаняванияToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Class_Hotel_Stored_Pro.sp_Tek_Rooms();
            string sPath = otchetDir + "H_SP_TEK_ROOMS";
            string stored_pro = "H_SP_TEK_ROOMS(@d,@d1)";
            SpravkaTekRooms(sPath, stored_pro);
        }

        /// <summary>
        /// Its column list is identical to SpravkaOldRooms; only the title differs. Room totals,
        /// discount, amount due and board sums are decimal, and the hourly-stay columns are
        /// strings.
        /// </summary>
        private void SpravkaTekRooms(string gPath, string stored_pro)
        {
            BRAVOVIO_Info.BRAVOVIOInfo f = new BRAVOVIO_Info.BRAVOVIOInfo();
            f.DbConnection = mainConn;
            f.main_TableName = stored_pro;
            f.main_Name ="Текущи - настанени стаи";
            f.save_Dir = gPath;
            f.AddParamProcedure("@ID_HOTEL_P", _ID_HOTEL);
            f.AddField("ID_HOTEL", "ID хотел", typeof(int));
            f.AddField("HOTEL_NAME", "Име хотел", typeof(string));
            f.AddField("ID_BUILDING", "ID сграда", typeof(int));
            f.AddField("BUILDING_NAME", "Име сграда", typeof(string));
            f.AddField("ID_OPERATOR", "ID оператор", typeof(int));
            f.AddField("OPERATOR_NAME", "Име оператор", typeof(string));
            f.AddField("ID_ROOM", "ID стая", typeof(int));
            f.AddField("ROOM_NOMER", "Стая №", typeof(int));
            f.AddField("TYPE_ZEL_POSET", "Цел на посещението", typeof(int));
            f.AddField("OT_DATA", "От дата", typeof(DateTime));
            f.AddField("DAYS", "Дни", typeof(int));
            f.AddField("DO_DATA", "До дата", typeof(DateTime));
            f.AddField("ID_CLIENT", "ID клиент", typeof(int));
            f.AddField("CLIENT_NAME", "Име клиент", typeof(string));
            f.AddField("CLIENT_EGN", "ЕГН/ЛНЧ клиент", typeof(string));
            f.AddField("ID_FIRM", "ID фирма", typeof(int));
            f.AddField("S_FIRM_NAME", "Име фирма", typeof(string));
            f.AddField("S_FIRM_EIK", "ЕИК фирма", typeof(string));
            f.AddField("SUMA", "Стаи-сума", typeof(decimal));
            f.AddField("OTSTAPKA", "Стаи-отстъпка", typeof(decimal));
            f.AddField("SUMA_ALL", "Стаи-за плащане", typeof(decimal));
            f.AddField("SUM_BORD", "Бординг-сума", typeof(decimal));
            f.AddField("IS_CHAS", "Почасово?", typeof(int));
            f.AddField("OT_CHAS", "От час", typeof(string));
            f.AddField("BROI_CHAS", "Брой часове", typeof(string));
            f.AddField("DO_CHAS", "До час", typeof(string));

            f.SetPrintAutoSize = true;
            f.SetPrinterMargin(80, 40);
            f.SetFromatDecimal = "N2";
            f.SetParams = WelsaTix.TypeParams.paramsStandard;
            f.Execute();
        }

        /// <summary>
        /// All-hotels report of past room stays.
        /// </summary>
        private void миналиНастаняванияToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Class_Hotel_Stored_Pro.sp_Old_Rooms();
            string sPath = otchetDir + "H_SP_OLD_ROOMS";
            string stored_pro = "H_SP_OLD_ROOMS(@d,@d1)";
            SpravkaOldRooms(sPath, stored_pro);
        }

        /// <summary>
        /// Same columns as SpravkaTekRooms. Keep both lists in step if either procedure's output
        /// changes.
        /// </summary>
        private void SpravkaOldRooms(string gPath, string stored_pro)
        {
            BRAVOVIO_Info.BRAVOVIOInfo f = new BRAVOVIO_Info.BRAVOVIOInfo();
            f.DbConnection = mainConn;
            f.main_TableName = stored_pro;
            f.main_Name = "Минали - настанени стаи";
            f.save_Dir = gPath;
            f.AddParamProcedure("@ID_HOTEL_P", _ID_HOTEL);
            f.AddField("ID_HOTEL", "ID хотел", typeof(int));
            f.AddField("HOTEL_NAME", "Име хотел", typeof(string));
            f.AddField("ID_BUILDING", "ID сграда", typeof(int));
            f.AddField("BUILDING_NAME", "Име сграда", typeof(string));
            f.AddField("ID_OPERATOR", "ID оператор", typeof(int));
            f.AddField("OPERATOR_NAME", "Име оператор", typeof(string));
            f.AddField("ID_ROOM", "ID стая", typeof(int));
            f.AddField("ROOM_NOMER", "Стая №", typeof(int));
            f.AddField("TYPE_ZEL_POSET", "Цел на посещението", typeof(int));
            f.AddField("OT_DATA", "От дата", typeof(DateTime));
            f.AddField("DAYS", "Дни", typeof(int));
            f.AddField("DO_DATA", "До дата", typeof(DateTime));
            f.AddField("ID_CLIENT", "ID клиент", typeof(int));
            f.AddField("CLIENT_NAME", "Име клиент", typeof(string));
            f.AddField("CLIENT_EGN", "ЕГН/ЛНЧ клиент", typeof(string));
            f.AddField("ID_FIRM", "ID фирма", typeof(int));
            f.AddField("S_FIRM_NAME", "Име фирма", typeof(string));
            f.AddField("S_FIRM_EIK", "ЕИК фирма", typeof(string));
            f.AddField("SUMA", "Стаи-сума", typeof(decimal));
            f.AddField("OTSTAPKA", "Стаи-отстъпка", typeof(decimal));
            f.AddField("SUMA_ALL", "Стаи-за плащане", typeof(decimal));
            f.AddField("SUM_BORD", "Бординг-сума", typeof(decimal));
            f.AddField("IS_CHAS", "Почасово?", typeof(int));
            f.AddField("OT_CHAS", "От час", typeof(string));
            f.AddField("BROI_CHAS", "Брой часове", typeof(string));
            f.AddField("DO_CHAS", "До час", typeof(string));

            f.SetPrintAutoSize = true;
            f.SetPrinterMargin(80, 40);
            f.SetFromatDecimal = "N2";
            f.SetParams = WelsaTix.TypeParams.paramsStandard;
            f.Execute();
        }

        /// <summary>
        /// All-hotels report of guests currently staying.
        /// </summary>
        private void текущиНастанениКлиентиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Class_Hotel_Stored_Pro.sp_Tek_Clients();
            string sPath = otchetDir + "H_SP_TEK_CLIENTS";
            string stored_pro = "H_SP_TEK_CLIENTS(@d,@d1)";
            SpravkaTekClients(sPath, stored_pro);
        }

        /// <summary>
        /// Client reports read FIRM_NAME and FIRM_EIK, not the S_FIRM_ names used by the room
        /// reports. They split board sums into breakfast, lunch and dinner, and OTSTAPKA is
        /// labelled as a percentage here.
        /// </summary>
        private void SpravkaTekClients(string gPath, string stored_pro)
        {
            BRAVOVIO_Info.BRAVOVIOInfo f = new BRAVOVIO_Info.BRAVOVIOInfo();
            f.DbConnection = mainConn;
            f.main_TableName = stored_pro;
            f.main_Name ="Текущи - настанени клиенти";
            f.save_Dir = gPath;
            f.AddParamProcedure("@ID_HOTEL_P", _ID_HOTEL);
            f.AddField("ID_HOTEL", "ID хотел", typeof(int));
            f.AddField("HOTEL_NAME", "Име хотел", typeof(string));
            f.AddField("ID_BUILDING", "ID сграда", typeof(int));
            f.AddField("BUILDING_NAME", "Име сграда", typeof(string));
            f.AddField("ID_OPERATOR", "ID оператор", typeof(int));
            f.AddField("OPERATOR_NAME", "Име оператор", typeof(string));
            f.AddField("ID_ROOM", "ID стая", typeof(int));
            f.AddField("ROOM_NOMER", "Стая №", typeof(int));
         
            f.AddField("OT_DATA", "От дата", typeof(DateTime));
            f.AddField("DAYS", "Дни", typeof(int));
            f.AddField("DO_DATA", "До дата", typeof(DateTime));
            f.AddField("ID_CLIENT", "ID клиент", typeof(int));
            f.AddField("CLIENT_NAME", "Име клиент", typeof(string));
            f.AddField("CLIENT_EGN", "ЕГН/ЛНЧ клиент", typeof(string));
            f.AddField("FIRM_NAME", "Фирма Име", typeof(string));
            f.AddField("FIRM_EIK", "Фирма ЕИК", typeof(string));
            f.AddField("BORD_ZAKUSKA", "Сума-закуски", typeof(decimal));
            f.AddField("BORD_OBED", "Сума-обяди", typeof(decimal));
            f.AddField("BORD_VECHERA", "Сума-вечери", typeof(decimal));
            f.AddField("ZENA_DAY", "Стай-за ден", typeof(decimal));
            f.AddField("ZENA_ALL", "Стаи-обща сума", typeof(decimal));
            f.AddField("OTSTAPKA", "Стаи-% отстъпка", typeof(decimal));
            f.AddField("ZENA_PAY", "Стаи-за плащане", typeof(decimal));
            
            
            f.SetPrintAutoSize = true;
            f.SetPrinterMargin(80, 40);
            f.SetFromatDecimal = "N2";
            f.SetParams = WelsaTix.TypeParams.paramsStandard;
            f.Execute();
        }

        /// <summary>
        /// All-hotels report of past guests.
        /// </summary>
        private void миналиНастанениКлиентиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Class_Hotel_Stored_Pro.sp_Old_Clients();
            string sPath = otchetDir + "H_SP_OLD_CLIENTS";
            string stored_pro = "H_SP_OLD_CLIENTS(@d,@d1)";
            SpravkaOldClients(sPath, stored_pro);
        }

        /// <summary>
        /// Same columns as SpravkaTekClients; only the title differs.
        /// </summary>
        private void SpravkaOldClients(string gPath, string stored_pro)
        {
            BRAVOVIO_Info.BRAVOVIOInfo f = new BRAVOVIO_Info.BRAVOVIOInfo();
            f.DbConnection = mainConn;
            f.main_TableName = stored_pro;
            f.main_Name = "Минали - настанени клиенти";
            f.save_Dir = gPath;
            f.AddParamProcedure("@ID_HOTEL_P", _ID_HOTEL);
            f.AddField("ID_HOTEL", "ID хотел", typeof(int));
            f.AddField("HOTEL_NAME", "Име хотел", typeof(string));
            f.AddField("ID_BUILDING", "ID сграда", typeof(int));
            f.AddField("BUILDING_NAME", "Име сграда", typeof(string));
            f.AddField("ID_OPERATOR", "ID оператор", typeof(int));
            f.AddField("OPERATOR_NAME", "Име оператор", typeof(string));
            f.AddField("ID_ROOM", "ID стая", typeof(int));
            f.AddField("ROOM_NOMER", "Стая №", typeof(int));
            f.AddField("OT_DATA", "От дата", typeof(DateTime));
            f.AddField("DAYS", "Дни", typeof(int));
            f.AddField("DO_DATA", "До дата", typeof(DateTime));
            f.AddField("ID_CLIENT", "ID клиент", typeof(int));
            f.AddField("CLIENT_NAME", "Име клиент", typeof(string));
            f.AddField("CLIENT_EGN", "ЕГН/ЛНЧ клиент", typeof(string));
            f.AddField("FIRM_NAME", "Фирма Име", typeof(string));
            f.AddField("FIRM_EIK", "Фирма ЕИК", typeof(string));
            f.AddField("BORD_ZAKUSKA", "Сума-закуски", typeof(decimal));
            f.AddField("BORD_OBED", "Сума-обяди", typeof(decimal));
            f.AddField("BORD_VECHERA", "Сума-вечери", typeof(decimal));
            f.AddField("ZENA_DAY", "Стай-за ден", typeof(decimal));
            f.AddField("ZENA_ALL", "Стаи-обща сума", typeof(decimal));
            f.AddField("OTSTAPKA", "Стаи-% отстъпка", typeof(decimal));
            f.AddField("ZENA_PAY", "Стаи-за плащане", typeof(decimal));


            f.SetPrintAutoSize = true;
            f.SetPrinterMargin(80, 40);
            f.SetFromatDecimal = "N2";
            f.SetParams = WelsaTix.TypeParams.paramsStandard;
            f.Execute();
        }

        /// <summary>
        /// All-hotels report of current services.
        /// </summary>
        private void текущиИзвършениУслугиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Class_Hotel_Stored_Pro.sp_Tek_Uslugi();
            string sPath = otchetDir + "H_SP_TEK_USLUGI";
            string stored_pro = "H_SP_TEK_USLUGI(@d,@d1)";
            SpravkaTekUslugi(sPath, stored_pro);
        }

        /// <summary>
        /// Service line reports give count, price, discount and amount due per service. This one
        /// and SpravkaOldUslugi use the printer parameter set.
        /// </summary>
        private void SpravkaTekUslugi(string gPath, string stored_pro)
        {
            BRAVOVIO_Info.BRAVOVIOInfo f = new BRAVOVIO_Info.BRAVOVIOInfo();
            f.DbConnection = mainConn;
            f.main_TableName = stored_pro;
            f.main_Name = "Текущи - извършени услуги";
            f.save_Dir = gPath;
            f.AddParamProcedure("@ID_HOTEL_P", _ID_HOTEL);
           
            f.AddField("ID_HOTEL", "ID хотел", typeof(int));
            f.AddField("HOTEL_NAME", "Име хотел", typeof(string));
            f.AddField("ID_BUILDING", "ID сграда", typeof(int));
            f.AddField("BUILDING_NAME", "Име сграда", typeof(string));
            f.AddField("ID_OPERATOR", "ID оператор", typeof(int));
            f.AddField("OPERATOR_NAME", "Име оператор", typeof(string));
            f.AddField("ID_ROOM", "ID стая", typeof(int));
            f.AddField("ROOM_NOMER", "Стая №", typeof(int));
            f.AddField("DATES", "Дата", typeof(DateTime));
            f.AddField("ID_CLIENT", "ID клиент", typeof(int));
            f.AddField("CLIENT_NAME", "Име клиент", typeof(string));
            f.AddField("CLIENT_EGN", "ЕГН/ЛНЧ клиент", typeof(string));
            f.AddField("ID_FIRM", "ID фирма", typeof(int));
            f.AddField("S_FIRM_NAME", "Име фирма", typeof(string));
            f.AddField("S_FIRM_EIK", "ЕИК фирма", typeof(string));
            f.AddField("USLUGA_NAME", "Вид услуга", typeof(string));
            f.AddField("BROI", "Бройка", typeof(int));
            f.AddField("SUMA", "Цена", typeof(decimal));
            f.AddField("OTSTAPKA", "Отстъпка", typeof(decimal));
            f.AddField("SUMA_PAY", "За плащане", typeof(decimal));


            f.SetPrintAutoSize = true;
            f.SetPrinterMargin(80, 40);
            f.SetFromatDecimal = "N2";
            f.SetParams = WelsaTix.TypeParams.paramsPrinter;
            f.Execute();
        }

        /// <summary>
        /// Wired to "Минали - извършени услуги" in the all-hotels reports menu.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Class_Hotel_Stored_Pro.sp_Old_Uslugi();
            string sPath = otchetDir + "H_SP_OLD_USLUGI";
            string stored_pro = "H_SP_OLD_USLUGI(@d,@d1)";
            SpravkaOldUslugi(sPath, stored_pro);
        }

        /// <summary>
        /// Same columns as SpravkaTekUslugi.
        /// </summary>
        private void SpravkaOldUslugi(string gPath, string stored_pro)
        {
            BRAVOVIO_Info.BRAVOVIOInfo f = new BRAVOVIO_Info.BRAVOVIOInfo();
            f.DbConnection = mainConn;
            f.main_TableName = stored_pro;
            f.main_Name ="Минали - извършени услуги";
            f.save_Dir = gPath;
            f.AddParamProcedure("@ID_HOTEL_P", _ID_HOTEL);

            f.AddField("ID_HOTEL", "ID хотел", typeof(int));
            f.AddField("HOTEL_NAME", "Име хотел", typeof(string));
            f.AddField("ID_BUILDING", "ID сграда", typeof(int));
            f.AddField("BUILDING_NAME", "Име сграда", typeof(string));
            f.AddField("ID_OPERATOR", "ID оператор", typeof(int));
            f.AddField("OPERATOR_NAME", "Име оператор", typeof(string));
            f.AddField("ID_ROOM", "ID стая", typeof(int));
            f.AddField("ROOM_NOMER", "Стая №", typeof(int));
            f.AddField("DATES", "Дата", typeof(DateTime));
            f.AddField("ID_CLIENT", "ID клиент", typeof(int));
            f.AddField("CLIENT_NAME", "Име клиент", typeof(string));
            f.AddField("CLIENT_EGN", "ЕГН/ЛНЧ клиент", typeof(string));
            f.AddField("ID_FIRM", "ID фирма", typeof(int));
            f.AddField("S_FIRM_NAME", "Име фирма", typeof(string));
            f.AddField("S_FIRM_EIK", "ЕИК фирма", typeof(string));
            f.AddField("USLUGA_NAME", "Вид услуга", typeof(string));
            f.AddField("BROI", "Бройка", typeof(int));
            f.AddField("SUMA", "Цена", typeof(decimal));
            f.AddField("OTSTAPKA", "Отстъпка", typeof(decimal));
            f.AddField("SUMA_PAY", "За плащане", typeof(decimal));


            f.SetPrintAutoSize = true;
            f.SetPrinterMargin(80, 40);
            f.SetFromatDecimal = "N2";
            f.SetParams = WelsaTix.TypeParams.paramsPrinter;
            f.Execute();
        }
        #endregion

        /// <summary>
        /// Does nothing when nobody is logged in. A TO_HOTEL value of "0" means the user is not
        /// tied to a hotel: the chooser opens when at least one hotel exists. Otherwise the user's
        /// hotel is fixed. For example, TO_HOTEL "3" with exactly one building whose ID is 7 sets
        /// _ID_HOTEL "3" and _ID_BUILDING "7" and reads both names without any dialog. With zero or
        /// several buildings the chooser opens with the hotel combo hidden and the hotel preset. In
        /// every case with a user, the start page replaces the children and the header label is
        /// rewritten.
        /// </summary>
        private void ChoiceHotel()
        {
            if (_ID_USER != "")
            {
                
                DataTable u = Class_Hotel_Utils.fillDataTable("SELECT * FROM H_USERS WHERE ID=" + _ID_USER);
                if (u.Rows.Count > 0)
                {
                    if (u.Rows[0]["TO_HOTEL"].ToString() == "0")
                    {
                        DataTable dt = Class_Hotel_Utils.fillDataTable("SELECT * FROM H_HOTEL");
                        if (dt.Rows.Count > 0)
                        {
                            formChoiceHotel fch = new formChoiceHotel();
                            fch.ShowDialog();
                            fch.Dispose();
                        }
                        dt.Dispose();
                    }
                    else
                    {
                        DataTable dt = Class_Hotel_Utils.fillDataTable("SELECT * FROM H_BUILDING WHERE ID_HOTEL=" + u.Rows[0]["TO_HOTEL"].ToString());
                        if (dt.Rows.Count == 1)
                        {
                            _ID_HOTEL = u.Rows[0]["TO_HOTEL"].ToString();
                            _ID_BUILDING = dt.Rows[0]["ID"].ToString();
                            DataTable h = Class_Hotel_Utils.fillDataTable("SELECT NAME FROM H_HOTEL WHERE ID=" + u.Rows[0]["TO_HOTEL"].ToString());
                            // The name lookup reads the first row directly, so the user's TO_HOTEL
                            // must refer to an existing H_HOTEL row.
                            _HOTEL_NAME =h.Rows[0]["NAME"].ToString();
                            h.Dispose();
                            _BUILDING_NAME = dt.Rows[0]["NAME"].ToString();
                        }
                        else
                        {
                            formChoiceHotel fch = new formChoiceHotel();
                            fch.comboHotel.Visible = false;
                            fch.label1.Visible = false;
                            fch._ID_HOTEL = u.Rows[0]["TO_HOTEL"].ToString();
                            fch.ShowDialog();
                            fch.Dispose();
                        }
                        dt.Dispose();
                    }
                }
                u.Dispose();
                // Runs even when the user row was not found, so the start page and label refresh
                // always follow a hotel choice.
                showStart(null);
                lblHotelBuilding.Text = _HOTEL_NAME + ":" + _BUILDING_NAME;
            }
        }


        /// <summary>
        /// User's cash desk dialog, modal, with no hotel check and no child closing.
        /// </summary>
        private void касаНаПотребителяToolStripMenuItem_Click(object sender, EventArgs e)
        {
            formHotelFinansUser fhf = new formHotelFinansUser();
            fhf.ShowDialog();
            fhf.Dispose();
        }

        /// <summary>
        /// About dialog, modal.
        /// </summary>
        private void заПрограматаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            formAbout fa = new formAbout();
            fa.ShowDialog();
            fa.Dispose();
        }

        private void уебСайтToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.hotel-vendor.example");
        }

        /// <summary>
        /// Wired to "Фактури" in the all-hotels reports menu.
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            Class_Hotel_Stored_Pro.sp_Facturi();
            string sPath = otchetDir + "H_SP_FACTURI";
            string stored_pro = "H_SP_FACTURI(@d,@d1)";
            SpravkaFacturi(sPath, stored_pro);
        }
        /// <summary>
        /// Invoice report. Its column names come from the procedure in mixed case, and the dates
        /// are typed as strings. It sets no auto-size, margins or decimal format, unlike the other
        /// builders, and goes straight to the printer parameter set.
        /// </summary>
        private void SpravkaFacturi(string gPath, string stored_pro)
        {
            BRAVOVIO_Info.BRAVOVIOInfo f = new BRAVOVIO_Info.BRAVOVIOInfo();
            f.DbConnection = mainConn;
            f.main_Name = "Фактури";
            f.main_TableName = stored_pro;
            f.save_Dir = gPath;
            f.AddParamProcedure("@ID_HOTEL_P", _ID_HOTEL);
            f.AddField("IdObect", "ID Хотел", typeof(int));
            f.AddField("ObectName", "Име на хотела", typeof(string));

            f.AddField("UserName", "Потребител", typeof(string));
            f.AddField("NomerF", "Факт.№", typeof(string));
            f.AddField("DateF", "Дата", typeof(string));
            f.AddField("DateSub", "Дата изв.", typeof(string));
            f.AddField("DateSaved", "Дата запис", typeof(string));

            f.AddField("TypFactura", "Тип", typeof(string));
            f.AddField("ToFactura", "Към факт.№", typeof(string));
            f.AddField("TypIzvestie", "Тип известие", typeof(string));
            f.AddField("OpisanieIzvestie", "Описание", typeof(string));
            f.AddField("Mestoizdavane", "Място на изд.", typeof(string));

            f.AddField("TypPlachtane", "Плащане по", typeof(string));
            f.AddField("OsnovanieBezDDS", "Основание ДДС", typeof(string));
            f.AddField("Sustavil", "Съставил", typeof(string));
            f.AddField("Priel", "Приел", typeof(string));
            f.AddField("ProcentDDS", "% ДДС", typeof(decimal));

            f.AddField("NameF", "Изп.Име", typeof(string));
            f.AddField("CityF", "Изп.град", typeof(string));
            f.AddField("AddressF", "Изп.Адрес", typeof(string));
            f.AddField("MolF", "Изп.МОЛ", typeof(string));
            f.AddField("EikF", "Изп.ЕИК", typeof(string));
            f.AddField("BancNameF", "Изп.Банка", typeof(string));
            f.AddField("BancBicF", "Изп.BIC", typeof(string));
            f.AddField("BancIbanF", "Изп.IBAN", typeof(string));
            f.AddField("DdsNomerF", "Изп.ДДС №", typeof(string));
            f.AddField("IsDDSF", "Изп.по ДДС", typeof(string));

            f.AddField("NameP", "Полч.Име", typeof(string));
            f.AddField("CityP", "Полч.Град", typeof(string));
            f.AddField("AddressP", "Полч.Адрес", typeof(string));
            f.AddField("MolP", "Полч.МОЛ", typeof(string));
            f.AddField("EikP", "Полч.ЕИК", typeof(string));
            f.AddField("BancNameP", "Полч.Банка", typeof(string));
            f.AddField("BancBicP", "Полч.BIC", typeof(string));
            f.AddField("BancIbanP", "Полч.IBAN", typeof(string));
            f.AddField("DdsNomerP", "Полч.ДДС №", typeof(string));
            f.AddField("IsDDSP", "Полч.по ДДС", typeof(string));

            f.AddField("Articul", "Артикул", typeof(string));
            f.AddField("Measure", "м.ед.", typeof(string));
            f.AddField("Kol", "Кол.", typeof(decimal));
            f.AddField("Price", "Цена", typeof(decimal));
            f.AddField("Vat_Group", "дан.гр.", typeof(string));
            f.AddField("PriceSDDS", "Цена с ДДС", typeof(decimal));
            f.AddField("Suma", "Сума", typeof(decimal));
            f.AddField("SumaSDDS", "Сума с ДДС", typeof(decimal));

            f.AddField("DateEdit", "Дата на редакция", typeof(string));
            f.AddField("Anulirana", "Анулирана", typeof(string));


            f.SetParams = WelsaTix.TypeParams.paramsPrinter;
            f.Execute();
        }

        /// <summary>
        /// Phone service prices, admin variant without a hotel filter.
        /// </summary>
        private void цениНаТелефоннитеУслугиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SeekAndDestroy_ChildForm();
            formPhone fzr = new formPhone();
            fzr.MdiParent = this;
            fzr.Show();
            AutoSizeMidiForm();
        }

        #region SPRAVKI --> SPRAVKI ZA CUSHTIA HOTEL
        private void toolStripMenuItem29_Click(object sender, EventArgs e)
        {
            if (!checkHotelBuild()) return;
            Class_Hotel_Stored_Pro.sp_FinansOperation_Hotel();
            string sPath = otchetDir + "H_SP_FINANS_OPERATION_HOTEL";
            string stored_pro = "H_SP_FINANS_OPERATION_HOTEL(@d,@d1,@ID_HOTEL_P)";
            SpravkaFinansOperation(sPath, stored_pro);
        }

        /// <summary>
        /// Current-hotel variant of the occupied rooms report, reusing SpravkaTekRooms.
        /// </summary>
        private void toolStripMenuItem19_Click(object sender, EventArgs e)
        {
            if (!checkHotelBuild()) return;
            Class_Hotel_Stored_Pro.sp_Tek_Rooms_Hotel();
            string sPath = otchetDir + "H_SP_TEK_ROOMS_HOTEL";
            string stored_pro = "H_SP_TEK_ROOMS_HOTEL(@d,@d1,@ID_HOTEL_P)";
            SpravkaTekRooms(sPath, stored_pro);
        }

        /// <summary>
        /// Current-hotel variant of the current guests report.
        /// </summary>
        private void toolStripMenuItem20_Click(object sender, EventArgs e)
        {
            if (!checkHotelBuild()) return;
            Class_Hotel_Stored_Pro.sp_Tek_Clients_Hotel();
            string sPath = otchetDir + "H_SP_TEK_CLIENTS_HOTEL";
            string stored_pro = "H_SP_TEK_CLIENTS_HOTEL(@d,@d1,@ID_HOTEL_P)";
            SpravkaTekClients(sPath, stored_pro);
        }

        /// <summary>
        /// Current-hotel variant of the current services report.
        /// </summary>
        private void toolStripMenuItem21_Click(object sender, EventArgs e)
        {
            if (!checkHotelBuild()) return;
            Class_Hotel_Stored_Pro.sp_Tek_Uslugi_Hotel();
            string sPath = otchetDir + "H_SP_TEK_USLUGI_HOTEL";
            string stored_pro = "H_SP_TEK_USLUGI_HOTEL(@d,@d1,@ID_HOTEL_P)";
            SpravkaTekUslugi(sPath, stored_pro);
        }

        /// <summary>
        /// Current-hotel variant of the past room stays report.
        /// </summary>
        private void toolStripMenuItem22_Click(object sender, EventArgs e)
        {
            if (!checkHotelBuild()) return;
            Class_Hotel_Stored_Pro.sp_Old_Rooms_Hotel();
            string sPath = otchetDir + "H_SP_OLD_ROOMS_HOTEL";
            string stored_pro = "H_SP_OLD_ROOMS_HOTEL(@d,@d1,@ID_HOTEL_P)";
            SpravkaOldRooms(sPath, stored_pro);
        }

        /// <summary>
        /// Current-hotel variant of the past guests report.
        /// </summary>
        private void toolStripMenuItem23_Click(object sender, EventArgs e)
        {
            if (!checkHotelBuild()) return;
            Class_Hotel_Stored_Pro.sp_Old_Clients_Hotel();
            string sPath = otchetDir + "H_SP_OLD_CLIENTS_HOTEL";
            string stored_pro = "H_SP_OLD_CLIENTS_HOTEL(@d,@d1,@ID_HOTEL_P)";
            SpravkaOldClients(sPath, stored_pro);
        }

        /// <summary>
        /// Current-hotel variant of the past services report.
        /// </summary>
        private void toolStripMenuItem24_Click(object sender, EventArgs e)
        {
            if (!checkHotelBuild()) return;
            Class_Hotel_Stored_Pro.sp_Old_Uslugi_Hotel();
            string sPath = otchetDir + "H_SP_OLD_USLUGI_HOTEL";
            string stored_pro = "H_SP_OLD_USLUGI_HOTEL(@d,@d1,@ID_HOTEL_P)";
            SpravkaOldUslugi(sPath, stored_pro);
        }

        /// <summary>
        /// Current-hotel variant of the reservations report.
        /// </summary>
        private void toolStripMenuItem25_Click(object sender, EventArgs e)
        {
            if (!checkHotelBuild()) return;
            Class_Hotel_Stored_Pro.sp_Reservation_Hotel();
            string sPath = otchetDir + "H_SP_RESERVATION_HOTEL";
            string stored_pro = "H_SP_RESERVATION_HOTEL(@d,@d1,@ID_HOTEL_P)";
            SpravkaReservation(sPath, stored_pro);
        }

        /// <summary>
        /// Current-hotel variant of the cancelled reservations report.
        /// </summary>
        private void toolStripMenuItem26_Click(object sender, EventArgs e)
        {
            if (!checkHotelBuild()) return;
            Class_Hotel_Stored_Pro.sp_ReservationNull_Hotel();
            string sPath = otchetDir + "H_SP_RESERVATION_NULL_HOTEL";
            string stored_pro = "H_SP_RESERVATION_NULL_HOTEL(@d,@d1,@ID_HOTEL_P)";
            SpravkaReservationNull(sPath, stored_pro);
        }

        /// <summary>
        /// Current-hotel variant of the payments report.
        /// </summary>
        private void toolStripMenuItem28_Click(object sender, EventArgs e)
        {
            if (!checkHotelBuild()) return;
            Class_Hotel_Stored_Pro.sp_NastaniPays_Hotel();
            string sPath = otchetDir + "H_SP_NASTANI_PAYS_HOTEL";
            string stored_pro = "H_SP_NASTANI_PAYS_HOTEL(@d,@d1,@ID_HOTEL_P)";
            SpravkaNastaniPays(sPath, stored_pro);
        }
        #endregion
   

        /// <summary>
        /// Same structure form as the admin entry, but given the filter text built from the current
        /// hotel. When _ID_HOTEL is "3" it receives "WHERE ID=3"; the hotel check before it
        /// guarantees the id is not empty.
        /// </summary>
        private void хотелскаСтруктураToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (!checkHotelBuild()) return;
            SeekAndDestroy_ChildForm();
            formHotelStuct fhs = new formHotelStuct();
            fhs._HOTEL_WHERE = "WHERE ID=" + _ID_HOTEL;
            fhs.MdiParent = this;
            fhs.Show();
            AutoSizeMidiForm();
        }

        /// <summary>
        /// Cash desks restricted by the same WHERE filter text.
        /// </summary>
        private void касиToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (!checkHotelBuild()) return;
            SeekAndDestroy_ChildForm();
            formKasi fzr = new formKasi();
            fzr._HOTEL_WHERE = "WHERE ID=" + _ID_HOTEL;
            fzr.MdiParent = this;
            fzr.Show();
            AutoSizeMidiForm();
        }

        /// <summary>
        /// Room and board prices restricted to the current hotel.
        /// </summary>
        private void цениНаСтаитеИБордингToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!checkHotelBuild()) return;
            SeekAndDestroy_ChildForm();
            formZeniRooms fzr = new formZeniRooms();
            fzr._HOTEL_WHERE = "WHERE ID=" + _ID_HOTEL;
            fzr.MdiParent = this;
            fzr.Show();
            AutoSizeMidiForm();
        }

        /// <summary>
        /// Service prices restricted to the current hotel.
        /// </summary>
        private void цениНаУслугитеToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (!checkHotelBuild()) return;
            SeekAndDestroy_ChildForm();
            formZeniUslugi fzr = new formZeniUslugi();
            fzr._HOTEL_WHERE = "WHERE ID=" + _ID_HOTEL;
            fzr.MdiParent = this;
            fzr.Show();
            AutoSizeMidiForm();
        }

        /// <summary>
        /// Phone service prices restricted to the current hotel.
        /// </summary>
        private void цениНаТелефоннитеУслугиToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (!checkHotelBuild()) return;
            SeekAndDestroy_ChildForm();
            formPhone fzr = new formPhone();
            fzr._HOTEL_WHERE = "WHERE ID=" + _ID_HOTEL;
            fzr.MdiParent = this;
            fzr.Show();
            AutoSizeMidiForm();
        }

        /// <summary>
        /// Discounts restricted to the current hotel.
        /// </summary>
        private void отстъпкиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!checkHotelBuild()) return;
            SeekAndDestroy_ChildForm();
            formOtstapki fzr = new formOtstapki();
            fzr._HOTEL_WHERE = "WHERE ID=" + _ID_HOTEL;
            fzr.MdiParent = this;
            fzr.Show();
            AutoSizeMidiForm();
        }

        /// <summary>
        /// Registration dialog, modal, with no hotel check.
        /// </summary>
        private void регистрацияToolStripMenuItem_Click(object sender, EventArgs e)
        {
            formReg fr = new formReg();
            fr.ShowDialog();
            fr.Dispose();
        }

        /// <summary>
        /// Address cards form, guarded by the hotel check.
        /// </summary>
        private void адресниКартиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!checkHotelBuild()) return;
            SeekAndDestroy_ChildForm();
            formAK fak = new formAK();
            fak.MdiParent = this;
            fak.Show();
            AutoSizeMidiForm();
        }

        /// <summary>
        /// Firms currently staying, guarded by the hotel check.
        /// </summary>
        private void настанениФирмиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!checkHotelBuild()) return;
            SeekAndDestroy_ChildForm();
            formNastaneniFirms fnf = new formNastaneniFirms();
            fnf.MdiParent = this;
            fnf.Show();
            AutoSizeMidiForm();
        }

        /// <summary>
        /// Current-hotel invoice report, reusing SpravkaFacturi.
        /// </summary>
        private void toolStripMenuItem27_Click(object sender, EventArgs e)
        {
            if (!checkHotelBuild()) return;
            Class_Hotel_Stored_Pro.sp_Facturi_Hotel();
            string sPath = otchetDir + "H_SP_FACTURI_HOTEL";
            string stored_pro = "H_SP_FACTURI_HOTEL(@d,@d1,@ID_HOTEL_P)";
            SpravkaFacturi(sPath, stored_pro);
        }

        /// <summary>
        /// The hotel check runs, but the modal document types dialog leaves open children in place.
        /// </summary>
        private void типовеДокументиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!checkHotelBuild()) return;
            formTypeDocs ffdoc = new formTypeDocs();
            ffdoc.ShowDialog();
            ffdoc.Dispose();
        }

        /// <summary>
        /// Manual update from the Информация menu; the same method runs automatically on a version
        /// mismatch at load.
        /// </summary>
        private void актуализацияToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdateProgram();
        }

        /// <summary>
        /// Static so it needs no Form1 instance. After the modal updater closes, Application.Exit
        /// is requested only when UpdaterForm.isOK is set. On the startup path Environment.Exit
        /// follows it anyway.
        /// </summary>
        public static void UpdateProgram()
        {
            BRAVOVIO_Updater.UpdaterForm fp = new BRAVOVIO_Updater.UpdaterForm();
            fp.ProgramName = programName;
            fp.NowVersion = Convert.ToString(programVersion);
                        
                fp.ShowDialog();
                fp.Dispose();
                if (BRAVOVIO_Updater.UpdaterForm.isOK)
                    Application.Exit();
        }

        /// <summary>
        /// Fiscal device settings dialog, given the file name held in _FILE_FISKAL_PECHAT.
        /// </summary>
        private void фискалниУстройстваToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
             LorbeNia.FormOption fp = new LorbeNia.FormOption();
             fp._FILE_NAME = _FILE_FISKAL_PECHAT;
                fp.ShowDialog();
                fp.Dispose();
        }

        /// <summary>
        /// Public static strings; inside Form1 only _FILE_FISKAL_PECHAT is read, by the fiscal
        /// devices handler.
        /// </summary>
        public static string _DEFAULT_VAT_GROUP = "Б";
        public static string _VAT_ROOM_OPT = "ROOM";
        public static string _VAT_USLUGI_OPT = "USLUGI";
        public static string _FILE_FISKAL_PECHAT = "fiscal_settings.xml";
        /// <summary>
        /// Default VAT groups dialog, modal, after the hotel check.
        /// </summary>
        private void данъчниГрупиПоПодразбиранеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!checkHotelBuild()) return;
            formVATDefault fvd = new formVATDefault();
            fvd.ShowDialog();
            fvd.Dispose();
        }

        /// <summary>
        /// Guests currently staying, as an MDI child after the hotel check.
        /// </summary>
        private void настанениГостиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!checkHotelBuild()) return;
            SeekAndDestroy_ChildForm();
            formNastaneniClients fnf = new formNastaneniClients();
            fnf.MdiParent = this;
            fnf.Show();
            AutoSizeMidiForm();
        }

        /// <summary>
        /// Invoice counters and ranges dialog, with no hotel check and no child closing.
        /// </summary>
        private void броячиЗаФактуритеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            formBroiachiFact fbf = new formBroiachiFact();
            fbf.ShowDialog();
            fbf.Dispose();
        }

        /// <summary>
        /// Periodic tasks form under "Обслужване на хотела", guarded by the hotel check.
        /// </summary>
        private void периодичниЗадачиToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (!checkHotelBuild()) return;
            SeekAndDestroy_ChildForm();
            formPeriodiZadachi fpz = new formPeriodiZadachi();
            fpz.MdiParent = this;
            fpz.Show();
            AutoSizeMidiForm();
        }

        /// <summary>
        /// Wired to the "Свободни услуги" entry of the Хотел menu; it opens the free services form,
        /// not the report of the same title.
        /// </summary>
        private void хотелскиУслугиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!checkHotelBuild()) return;
            SeekAndDestroy_ChildForm();
            formFreeUslugi ffu = new formFreeUslugi();
            ffu.MdiParent = this;
            ffu.Show();
            AutoSizeMidiForm();
        }

        /// <summary>
        /// All-hotels free services report.
        /// </summary>
        private void свободниУслугиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Class_Hotel_Stored_Pro.sp_Free_Uslugi();
            string sPath = otchetDir + "H_SP_FREE_USLUGI";
            string stored_pro = "H_SP_FREE_USLUGI(@d,@d1)";
            SpravkaFreeUslugi(sPath, stored_pro);
        }
        /// <summary>
        /// Like the service reports but without room columns, since these services are not tied to
        /// a room.
        /// </summary>
        private void SpravkaFreeUslugi(string gPath, string stored_pro)
        {
            BRAVOVIO_Info.BRAVOVIOInfo f = new BRAVOVIO_Info.BRAVOVIOInfo();
            f.DbConnection = mainConn;
            f.main_TableName = stored_pro;
            f.main_Name = "Свободни услуги";
            f.save_Dir = gPath;
            f.AddParamProcedure("@ID_HOTEL_P", _ID_HOTEL);
            f.AddField("ID_HOTEL", "ID хотел", typeof(int));
            f.AddField("HOTEL_NAME", "Име хотел", typeof(string));
            f.AddField("ID_BUILDING", "ID сграда", typeof(int));
            f.AddField("BUILDING_NAME", "Име сграда", typeof(string));
            f.AddField("ID_OPERATOR", "ID оператор", typeof(int));
            f.AddField("OPERATOR_NAME", "Име оператор", typeof(string));
            f.AddField("DATES", "Дата", typeof(DateTime));
            f.AddField("ID_CLIENT", "ID клиент", typeof(int));
            f.AddField("CLIENT_NAME", "Име клиент", typeof(string));
            f.AddField("CLIENT_EGN", "ЕГН/ЛНЧ клиент", typeof(string));
            f.AddField("ID_FIRM", "ID фирма", typeof(int));
            f.AddField("S_FIRM_NAME", "Име фирма", typeof(string));
            f.AddField("S_FIRM_EIK", "ЕИК фирма", typeof(string));
            f.AddField("USLUGA_NAME", "Вид услуга", typeof(string));
            f.AddField("BROI", "Бройка", typeof(int));
            f.AddField("SUMA", "Цена", typeof(decimal));
            f.AddField("OTSTAPKA", "Отстъпка", typeof(decimal));
            f.AddField("SUMA_PAY", "За плащане", typeof(decimal));
            f.SetPrintAutoSize = true;
            f.SetPrinterMargin(80, 40);
            f.SetFromatDecimal = "N2";
            f.SetParams = WelsaTix.TypeParams.paramsPrinter;
            f.Execute();
        }

        /// <summary>
        /// Current-hotel variant of the free services report.
        /// </summary>
        private void свободниУслугиToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (!checkHotelBuild()) return;
            Class_Hotel_Stored_Pro.sp_Free_Uslugi_Hotel();
            string sPath = otchetDir + "H_SP_FREE_USLUGI_HOTEL";
            string stored_pro = "H_SP_FREE_USLUGI_HOTEL(@d,@d1,@ID_HOTEL_P)";
            SpravkaFreeUslugi(sPath, stored_pro);
        }

        /// <summary>
        /// Export dialog for "Бизнес Навигатор", modal, after the hotel check.
        /// </summary>
        private void къмБизнесНавигаторToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!checkHotelBuild()) return;
            formExportBNav fen = new formExportBNav();
            fen.ShowDialog();
            fen.Dispose();
        }

        /// <summary>
        /// Client cards form, guarded by the hotel check.
        /// </summary>
        private void клиентскиКартиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!checkHotelBuild()) return;
            SeekAndDestroy_ChildForm();
            formKartaClients fkc = new formKartaClients();
            fkc.MdiParent = this;
            fkc.Show();
            AutoSizeMidiForm();
        }

        /// <summary>
        /// Foreigner address registrations register, opened as an MDI child after the hotel check.
        /// </summary>
        private void адресниРегистрацииНаЧужденциToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!checkHotelBuild()) return;
            SeekAndDestroy_ChildForm();
            formRegister fkc = new formRegister();
            fkc.MdiParent = this;
            fkc.Show();
            AutoSizeMidiForm();
        }

        

        /// <summary>
        /// Overnight guests list from the same Регистри submenu, guarded in the same way.
        /// </summary>
        private void справкаПренощувалиГостиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!checkHotelBuild()) return;
            SeekAndDestroy_ChildForm();
            formRegisterSpisak fkc = new formRegisterSpisak();
            fkc.MdiParent = this;
            fkc.Show();
            AutoSizeMidiForm();
        }











    }
}
