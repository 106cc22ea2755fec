/*
 * Takes a bill handed in as a DataTable of string columns and sends it to a fiscal device, as
 * configured in an XML settings file in the application folder. The caller sets _TBL_PRINT before
 * the form loads. FormPrint_Load then checks that the table has rows and reads USE_OPTION, DRIVER
 * and DRIVER_FOLDER into fields. It prints at once, or waits for the button when IS_SHOW_PECHAT is
 * true. FiscalPrint either writes an '@'-separated text file into the driver folder or drives the
 * device object over a COM port, then closes the form.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace LorbeNia
{
    public partial class FormPrint : Form
    {
        /// <summary>
        /// Created in FormPrint_Load only after the input table passes its check; FiscalPrint reads
        /// MODEL, COM and SPEED from it, so FiscalPrint depends on Load having run first.
        /// </summary>
        BRAVOVIO_Settings.BRAVOVIOSettings programSetting;      
        /// <summary>
        /// Resolved against Application.StartupPath in Load; being public, a caller can point the
        /// form at another settings file before showing it.
        /// </summary>
        public String _FILE_NAME = "fiscal_settings.xml";

        #region TableSmetkaColumns
        /// <summary>
        /// Column names shared by _CreateTable and FiscalPrint; a table built elsewhere must use
        /// these exact names, because the DataRow lookups in FiscalPrint throw on a missing column.
        /// </summary>
        class TableSmetkaColumns
        {
            public static string _KOD               ="KOD";
            public static string _NAME              ="NAME";
            public static string _BROIKA            ="BROI";
            public static string _ED_ZENA           ="ZENA"; 
            public static string _OTSTAPKA          ="OTSTAPKA";
            public static string _PAY_SUM           ="PAY_SUM"; 
            public static string _VAT_GROUP         ="VAT_GROUP";
            /// <summary>
            /// Of the payment-type columns, FiscalPrint reads only SUM_TYPE_3, SUM_TYPE_4 and
            /// SUM_TYPE_5, and only from the first row, in the file branch.
            /// </summary>
            public static string _SUM_TYPE_1_BROI   ="SUM_TYPE_1";
            public static string _SUM_TYPE_2_BANK_TRANSFER ="SUM_TYPE_2";
            public static string _SUM_TYPE_3_CHEK          ="SUM_TYPE_3";
            public static string _SUM_TYPE_4_KREDIT        ="SUM_TYPE_4";
            public static string _SUM_TYPE_5_DEBIT_CARD    ="SUM_TYPE_5";
            public static string _SUM_TYPE_6_BARTER        ="SUM_TYPE_6"; 
        }
        #endregion

        /// <summary>
        /// The bill to print, one row per item; it must be assigned before the form is shown, since
        /// Load closes the form when it is null or has no rows.
        /// </summary>
        public DataTable _TBL_PRINT;

        /// <summary>
        /// Filled from the settings in Load: use_opt selects the branch in FiscalPrint, driver
        /// selects the file format, and driver_folder is where createFileName places the file.
        /// </summary>
        private string use_opt="";
        private string driver = "";
        private string driver_folder = "";

        public FormPrint()
        {
            InitializeComponent();            
        }

        // ---------------------------------------        
        public static DataTable _CreateTable()
        {
            // Every column is typed as string, so quantities, prices and sums travel as text and
            // are handed to the file or device exactly as the caller wrote them; the captions only
            // affect display.
            DataTable TBL = new DataTable();
            TBL.TableName = "PrintTable";

            DataColumn KOD = new DataColumn(TableSmetkaColumns._KOD, typeof(String));
            KOD.Caption = "Код";
            TBL.Columns.Add(KOD);

            DataColumn NAME = new DataColumn(TableSmetkaColumns._NAME, typeof(String));
            NAME.Caption = "Име";
            TBL.Columns.Add(NAME);

            DataColumn BROIKA = new DataColumn(TableSmetkaColumns._BROIKA, typeof(String));
            BROIKA.Caption = "Брой";
            TBL.Columns.Add(BROIKA);
            
            DataColumn ED_ZENA = new DataColumn(TableSmetkaColumns._ED_ZENA, typeof(String));
            ED_ZENA.Caption = "Цена";
            TBL.Columns.Add(ED_ZENA);

            DataColumn VAT_GROUP = new DataColumn(TableSmetkaColumns._VAT_GROUP, typeof(String));
            VAT_GROUP.Caption = "Дан.група";
            TBL.Columns.Add(VAT_GROUP);             

            DataColumn OTSTAPKA = new DataColumn(TableSmetkaColumns._OTSTAPKA, System.Type.GetType("System.String"));
            OTSTAPKA.Caption = "Отстъпка";
            TBL.Columns.Add(OTSTAPKA);  

            DataColumn PAY_SUM = new DataColumn(TableSmetkaColumns._PAY_SUM, System.Type.GetType("System.String"));
            PAY_SUM.Caption = "Сума за плащане";
            TBL.Columns.Add(PAY_SUM);

            DataColumn SUM_TYPE_1_BROI = new DataColumn(TableSmetkaColumns._SUM_TYPE_1_BROI, System.Type.GetType("System.String"));
            SUM_TYPE_1_BROI.Caption = "Сума в брой";
            TBL.Columns.Add(SUM_TYPE_1_BROI);

            DataColumn SUM_TYPE_2_BANK_TRANSFER = new DataColumn(TableSmetkaColumns._SUM_TYPE_2_BANK_TRANSFER, System.Type.GetType("System.String"));
            SUM_TYPE_2_BANK_TRANSFER.Caption = "Сума с банков превод";
            TBL.Columns.Add(SUM_TYPE_2_BANK_TRANSFER);

            DataColumn SUM_TYPE_3_CHEK = new DataColumn(TableSmetkaColumns._SUM_TYPE_3_CHEK, System.Type.GetType("System.String"));
            SUM_TYPE_3_CHEK.Caption = "Сума с чек";
            TBL.Columns.Add(SUM_TYPE_3_CHEK);

            DataColumn SUM_TYPE_4_KREDIT = new DataColumn(TableSmetkaColumns._SUM_TYPE_4_KREDIT, System.Type.GetType("System.String"));
            SUM_TYPE_4_KREDIT.Caption = "Сума с кредит";
            TBL.Columns.Add(SUM_TYPE_4_KREDIT);

            DataColumn SUM_TYPE_5_DEBIT_CARD = new DataColumn(TableSmetkaColumns._SUM_TYPE_5_DEBIT_CARD, System.Type.GetType("System.String"));
            SUM_TYPE_5_DEBIT_CARD.Caption = "Сума с дебитна карта";
            TBL.Columns.Add(SUM_TYPE_5_DEBIT_CARD);

            DataColumn SUM_TYPE_6_BARTER = new DataColumn(TableSmetkaColumns._SUM_TYPE_6_BARTER, System.Type.GetType("System.String"));
            SUM_TYPE_6_BARTER.Caption = "Сума бартер";
            TBL.Columns.Add(SUM_TYPE_6_BARTER);  

            return TBL;
        }

        // ---------------------------------------
        private void FormPrint_Load(object sender, EventArgs e)
        {
            try
            {
                // A null _TBL_PRINT throws here, and the catch gives it the same message and close
                // as an empty table.
                if (_TBL_PRINT.Rows.Count > 0)
                { }
                else
                {
                    MessageBox.Show("Не са подадени данни за печат!");
                    Close(); return;
                }
            }
            catch
            {
                MessageBox.Show("Не са подадени данни за печат!");
                Close(); return;
            }
            
            // Settings are read only after the table check, so a form closed for missing data
            // never opens the settings file.
            programSetting   = new BRAVOVIO_Settings.BRAVOVIOSettings(Application.StartupPath + "\\" + _FILE_NAME);
            use_opt = programSetting.GetString("USE_OPTION", "");
            driver  = programSetting.GetString("DRIVER", "");
            driver_folder = programSetting.GetString("DRIVER_FOLDER", "");

            // An empty USE_OPTION means nothing is configured. The FormOption._USE_OPTION_OTHER
            // option also needs a driver name here, while the other option's MODEL is checked only
            // inside FiscalPrint.
            if (use_opt=="")
            {
                MessageBox.Show("Няма настройка за фискалните устройства!");
                Close(); return;
            }

            if (use_opt == FormOption._USE_OPTION_OTHER)
            {
                if (driver == "")
                {
                    MessageBox.Show("Няма настройка за фискалните устройства!");
                    Close(); return;
                }
            }

            // With IS_SHOW_PECHAT false, which is also the default when the key is missing,
            // printing starts straight from Load and FiscalPrint closes the form; otherwise the
            // form stays open until btnPrint is clicked.
            if (!programSetting.GetBool("IS_SHOW_PECHAT", false))
            {
                FiscalPrint();
            }
        }

        // ---------------------------------------
        private void FormPrint_KeyPress(object sender, KeyPressEventArgs e)
        {
            HiddenOption form_HiddenOption;
            // Both the form and btnPrint are wired to this handler, so typing 1 while the button
            // has focus still opens HiddenOption; it is shown modally and disposed once it is
            // closed.
            if (e.KeyChar.ToString() == "1")
            {
                form_HiddenOption = new HiddenOption();
                form_HiddenOption.ShowDialog();
                form_HiddenOption.Dispose();
            }
        }
        
        // ---------------------------------------        
        private void btnPrint_Click(object sender, EventArgs e)
        {
            FiscalPrint();
        }

        // ---------------------------------------
        private string createFileName()
        {
            // An empty folder only triggers a warning and does not stop the write; the returned
            // path then begins with a backslash.
            if (driver_folder == "") MessageBox.Show("Не е зададена папка за запис в настройките! Възможно е да възникнат грешки!");

            // Built from the current time down to milliseconds, with unpadded parts joined by '_';
            // for example, 5 March at 14:07:09.042 gives 5_3_<year>_14_7_9_42.txt.
            return driver_folder + "\\" + DateTime.Now.Date.Day + "_" + DateTime.Now.Month + "_" + DateTime.Now.Year + "_" + DateTime.Now.Hour + "_" + DateTime.Now.Minute + "_" + DateTime.Now.Second + "_" + DateTime.Now.Millisecond + ".txt";
        }

        // ---------------------------------------
        private void FiscalPrint()
        {
            /////////////////////////////////////////////////
            ///ПЕЧАТ С ОСНОВНИ ФИСКАЛНИ УСТРОЙСТВА НЕ ИЗТЕГЛЯЩИ ДРАЙВЕР! 
            /////////////////////////////////////////////////
            if (use_opt == FormOption._USE_OPTION_OTHER)
            {
                //--------------------------------------------------
                if (driver == "Драйвер на 'РГБ и ИЗОТ-СЕРВИЗ'")
                {
                    // For this driver name the file holds HiddenOption._RETURN_OPTION as its first
                    // line, then one '@'-separated line per item, then three payment lines taken
                    // from row 0. Any other driver name writes nothing, and the form still closes.
                    using (System.IO.StreamWriter file = System.IO.File.CreateText(createFileName()))
                    {
                        file.WriteLine(HiddenOption._RETURN_OPTION);
                    
                        for (int i = 0; i < _TBL_PRINT.Rows.Count; i++)
                        {
                            // A discount of "0" or empty gives the five-field line
                            // KOD@NAME@BROI@ZENA@VAT_GROUP. Any other text is appended as a sixth
                            // field with a leading minus, so OTSTAPKA 10 adds @-10; text such as
                            // "0.00" also counts as a discount.
                            if (_TBL_PRINT.Rows[i][TableSmetkaColumns._OTSTAPKA].ToString() == "0" || _TBL_PRINT.Rows[i][TableSmetkaColumns._OTSTAPKA].ToString() == "")
                            {
                                file.WriteLine(_TBL_PRINT.Rows[i][TableSmetkaColumns._KOD].ToString() + "@" + _TBL_PRINT.Rows[i][TableSmetkaColumns._NAME].ToString() + "@" + _TBL_PRINT.Rows[i][TableSmetkaColumns._BROIKA].ToString() + "@" + _TBL_PRINT.Rows[i][TableSmetkaColumns._ED_ZENA].ToString() + "@" +_TBL_PRINT.Rows[i][TableSmetkaColumns._VAT_GROUP].ToString());
                            }
                            else
                            {
                                  file.WriteLine(_TBL_PRINT.Rows[i][TableSmetkaColumns._KOD].ToString() + "@" + _TBL_PRINT.Rows[i][TableSmetkaColumns._NAME].ToString() + "@" + _TBL_PRINT.Rows[i][TableSmetkaColumns._BROIKA].ToString() + "@" + _TBL_PRINT.Rows[i][TableSmetkaColumns._ED_ZENA].ToString() + "@" +_TBL_PRINT.Rows[i][TableSmetkaColumns._VAT_GROUP].ToString()+ "@-" + _TBL_PRINT.Rows[i][TableSmetkaColumns._OTSTAPKA].ToString());
                            }
                        }

                        // Payment lines come from the first row only: $N carries SUM_TYPE_4, $C
                        // carries SUM_TYPE_3 and $D carries SUM_TYPE_5, while the SUM_TYPE_1,
                        // SUM_TYPE_2 and SUM_TYPE_6 columns are not written.
                        file.WriteLine("$N" + _TBL_PRINT.Rows[0][TableSmetkaColumns._SUM_TYPE_4_KREDIT].ToString());
                        file.WriteLine("$C" + _TBL_PRINT.Rows[0][TableSmetkaColumns._SUM_TYPE_3_CHEK].ToString());
                        file.WriteLine("$D" + _TBL_PRINT.Rows[0][TableSmetkaColumns._SUM_TYPE_5_DEBIT_CARD].ToString());
                        file.Close();
                    }
                }
                //--------------------------------------------------
            }

            /////////////////////////////////////////////////
            ///ПЕЧАТ С ОСНОВНИ ФИСКАЛНИ УСТРОЙСТВА
            /////////////////////////////////////////////////
            else if (use_opt == FormOption._USE_OPTION_OSNOVNI)
            {
                // SPEED falls back to 9600 when missing. An empty MODEL skips the device entirely,
                // so nothing is printed and the form just closes.
                string model   = programSetting.GetString("MODEL", "");
                string COM     = programSetting.GetString("COM", "");
                int speed      = programSetting.GetInt("SPEED", 9600);
          
                //СТАРТИРАНЕ НА ПЕЧАТ 
                if (model != "")
                {
                    // OpenFisk sits before the try, so the finally below covers only the work done
                    // after the port has opened; from then on CloseFisk and Destroy run even when
                    // sending an item throws.
                    BRAVOVIODev.BravovioPrintDevFisk _BravovioPrintDevFisk = new BRAVOVIODev.BravovioPrintDevFisk(model);

                    _BravovioPrintDevFisk.PortNomer = COM;
                    _BravovioPrintDevFisk.PortSpeed = speed.ToString();
                    _BravovioPrintDevFisk.OpenFisk();
                    decimal SumaPlashtane = 0;
                    try
                    {
                        foreach (DataRow row in _TBL_PRINT.Rows)
                        {
                            // Each item goes to the device with its PAY_SUM alongside quantity and
                            // unit price, and that same PAY_SUM feeds the running total.
                            _BravovioPrintDevFisk.PrintFR(row[TableSmetkaColumns._KOD].ToString(), row[TableSmetkaColumns._NAME].ToString(), row[TableSmetkaColumns._BROIKA].ToString(), row[TableSmetkaColumns._ED_ZENA].ToString(), row[TableSmetkaColumns._PAY_SUM].ToString(),row[TableSmetkaColumns._VAT_GROUP].ToString());
                            // PAY_SUM is parsed with the current culture. An empty or non-numeric
                            // value throws FormatException after some items have already been sent
                            // to the device; the receipt and the port are still closed below.
                            SumaPlashtane += decimal.Parse(row[TableSmetkaColumns._PAY_SUM].ToString());
                        }
                        // The total is formatted with two decimals using the current culture's
                        // separator; for example, items with PAY_SUM 3.5 and 1.25 give "4.75".
                        _BravovioPrintDevFisk.PrintTotalFiskal(SumaPlashtane.ToString("0.00"), 0);
                    }
                    finally
                    {
                        _BravovioPrintDevFisk.CloseFisk();
                        _BravovioPrintDevFisk.Destroy();
                    }
                    _BravovioPrintDevFisk = null;                
                }
            }

            // Closes the form after any branch that completes, including those that sent nothing
            // to a file or device.
            Close();
        }
    }
}
