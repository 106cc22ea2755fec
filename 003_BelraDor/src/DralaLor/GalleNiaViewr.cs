/*
 * Runs a report file against a DataTable through BRAVOVIO_PrintReport and lists report files found
 * in a folder. The first GalleNiaExecute asks for settings in a dialog built in code by
 * SetPrinter. The second takes the settings directly. Both stop with a message when the printer
 * name is empty. The standard-dialog variant passes the chosen PrinterSettings instead. The
 * listing methods fill lists supplied by the caller, with a blank first entry.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using GalleNia;
using RenteTro;

namespace DralaLor
{
	public static class GalleNiaViewr
	{


        public static void GalleNiaExecute(string FilePathReport, DataTable table)
		{
            // A cancelled dialog leaves isPrint false, so nothing is printed.
            BRAVOVIO_PrintSet ps = SetPrinter();
            if (ps.isPrint)
            {
                if (!isPrinterExsist(ps.PrinterName))
                {
                    return;
                }
                // The new report object is not kept, and nothing here uses it after construction.
                new BRAVOVIO_PrintReport(FilePathReport, ps.Preview, ps.PrinterName, ps.Copy, ps.Horizontal, table);
            }
		}
       
        public static void GalleNiaExecute(string FilePathReport,bool Preview,string PrinterName,int Copy,bool Horizontal,DataTable table)
        {
            if (!isPrinterExsist(PrinterName))
            {
                return;
            }
            new BRAVOVIO_PrintReport(FilePathReport, Preview, PrinterName, Copy, Horizontal, table);
        }

        /// <summary>
        /// No printer-name check is made here, because the printer comes from the standard dialog.
        /// The dialog is disposed whether or not the user confirmed.
        /// </summary>
        public static void GalleNiaExcecuteStandartDialog(string FilePathReport, bool bolPreview,DataTable table)
        {
            PrintDialog prd = new PrintDialog();
            if (prd.ShowDialog() == DialogResult.OK)
            {
                new BRAVOVIO_PrintReport(FilePathReport, bolPreview, table, prd.PrinterSettings);
            }
            prd.Dispose();
        }

        /// <summary>
        /// The list is cleared and a blank entry is added first, so index 0 means no report. Only
        /// files whose extension equals the report extension exactly are listed, with that
        /// extension cut off the name.
        /// </summary>
        public static void GetCreateReportsNames(string _stringFilePathReport, IList items)
        {
            items.Clear();
            items.Add("");
            if (Directory.Exists(_stringFilePathReport))
            {
                FileInfo[] fi;
                DirectoryInfo di = new DirectoryInfo(_stringFilePathReport);
                fi = di.GetFiles();
                for (int i=0;i<fi.Length;i++)
                {
                    if (fi[i].Extension == BRAVOVIO_PrintReport._bravovioExt)
                    {
                        items.Add(fi[i].Name.Remove(fi[i].Name.Length - BRAVOVIO_PrintReport._bravovioExt.Length));
                    }
                }
                di = null;

            }
        }
        
        
        /// <summary>
        /// Fills two parallel lists: items[0] gets each document's display name, and items[1] gets
        /// its full path at the same index, with index 0 blank in both. The name comes from the
        /// NameDocumnet child of the first GalleNia.BRAVOVIO_Page node. A matching file without
        /// that node leaves xN null, and the next line throws. XmlResolver is null, so external
        /// references in the files are not fetched.
        /// </summary>
        public static void GetNameDocumnetsReports(string _strFilePath, IList[] items, bool andCustom)
        {
            items[0].Clear();
            items[1].Clear();
            items[0].Clear(); items[0].Add("");
            items[1].Clear(); items[1].Add("");
            if (Directory.Exists(_strFilePath))
            {
                FileInfo[] fi;
                DirectoryInfo di = new DirectoryInfo(_strFilePath);
                fi = di.GetFiles();
                for (int i = 0; i < fi.Length; i++)
                {
                    if (fi[i].Extension == BRAVOVIO_PrintReport._bravovioExt)
                    {
                        XmlDocument XmlDoc = new XmlDocument();
                        XmlDoc.XmlResolver = null;
                        XmlDoc.Load(fi[i].FullName);
                        XmlNode xN = XmlDoc.SelectNodes("GalleNia.BRAVOVIO_Page").Item(0);
                        items[0].Add(xN["NameDocumnet"].InnerText);
                        items[1].Add(fi[i].FullName);
                    }
                }
                // With andCustom, files from the Custom subfolder are added after the main
                // folder's files, read the same way.
                if (andCustom)
                {
                    if (Directory.Exists(_strFilePath + "\\Custom"))
                    {
                        FileInfo[] fiC;
                        DirectoryInfo diC = new DirectoryInfo(_strFilePath + "\\Custom");
                        fiC = diC.GetFiles();
                        for (int i = 0; i < fiC.Length; i++)
                        {
                            if (fiC[i].Extension == BRAVOVIO_PrintReport._bravovioExt)
                            {
                                XmlDocument XmlDoc = new XmlDocument();
                                XmlDoc.XmlResolver = null;
                                XmlDoc.Load(fiC[i].FullName);
                                XmlNode xN = XmlDoc.SelectNodes("GalleNia.BRAVOVIO_Page").Item(0);
                                items[0].Add(xN["NameDocumnet"].InnerText);
                                items[1].Add(fiC[i].FullName);
                            }
                        }
                        di = null;
                    }
                }
                di = null;
            }

        }


        /// <summary>
        /// Only the empty string fails this check, and it shows a message first. A null name
        /// passes.
        /// </summary>
        private static bool  isPrinterExsist(string namePrinter)
        {
            if (namePrinter == "")
            {
                MessageBox.Show("Нямате инсталиран принетр !");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds a small modal dialog in code: a printer list, preview and copies fields, an
        /// orientation choice and two buttons. The returned settings are filled only when the user
        /// confirms. Otherwise isPrint stays false and the other fields keep their defaults.
        /// </summary>
        public static BRAVOVIO_PrintSet SetPrinter()
        {
            BRAVOVIO_PrintSet ps=new BRAVOVIO_PrintSet();
            ps.isPrint = false;
            Form prnf ;
            prnf = new Form();
            prnf.Text="Избор на принтер";
            prnf.FormBorderStyle=FormBorderStyle.FixedDialog;
            prnf.ControlBox=false;
            prnf.MaximizeBox=false;
            prnf.MinimizeBox=false;
            prnf.ShowInTaskbar=false;
            prnf.StartPosition=FormStartPosition.CenterParent;
            prnf.ClientSize=new Size(240,130);
            Label prnl;
            prnl=new Label();
            prnl.Parent=prnf;
            prnl.Text="Принтер:";
            prnl.Location=new Point(8,15);
            prnl.AutoSize=true;
            ComboBox prnc;
            prnc=new ComboBox();
            prnc.Parent=prnf;
            prnc.Location=new Point(62,8);
            prnc.Size=new Size(170,8);
            prnc.DropDownStyle=ComboBoxStyle.DropDownList;
            Int32 i;
            PrinterSettings prndef;
            prndef=new PrinterSettings();
            // Every installed printer is listed. prndef is fresh settings for the default printer
            // and does not change in the loop. Once the list holds that name, assigning Text
            // selects it in the drop-down list.
            for(i=0;i<PrinterSettings.InstalledPrinters.Count;i++)
            {
                prnc.Items.Add(PrinterSettings.InstalledPrinters[i]);
                if(prndef.IsDefaultPrinter)prnc.Text=prndef.PrinterName;
            }
            CheckBox prnr;
            prnr=new CheckBox();
            prnr.Parent=prnf;
            prnr.Location=new Point(62,46);
            prnr.Text="Преглед";
            prnr.AutoSize=true;
            prnr.Checked=true;
            Label prnnl;
            prnnl=new Label();
            prnnl.Parent=prnf;
            prnnl.Location=new Point(150,48);
            prnnl.Text="Копия:";
            prnnl.AutoSize=true;
            NumericUpDown prnn;
            prnn=new NumericUpDown();
            prnn.Parent=prnf;
            prnn.Location=new Point(192,40);
            prnn.Width=40;
            prnn.Value=1;
            // ReadOnly blocks typing, but the arrows still change the value. The default range of
            // 0 to 100 means 0 copies can be returned.
            prnn.ReadOnly=true;
            RadioButton prnVertical;
            prnVertical=new RadioButton();
            prnVertical.Parent=prnf;
            prnVertical.Location=new Point(140,70);
            prnVertical.Text="Вертикално";
            prnVertical.Checked=true;
            RadioButton prnHorizontal;
            prnHorizontal=new RadioButton();
            prnHorizontal.Parent=prnf;
            prnHorizontal.Location=new Point(14,70);
            prnHorizontal.Text="Хоризонтално";
            Button prnOk;
            prnOk=new Button();
            prnOk.Parent=prnf;
            prnOk.Text="Да";
            prnOk.Location=new Point(45,100);
            prnOk.Size=new Size(62,22);
            // Each button's DialogResult closes the modal form with that result. AcceptButton and
            // CancelButton map Enter and Esc onto them.
            prnOk.DialogResult=DialogResult.OK;
            prnf.AcceptButton=prnOk;
            Button prnExit;
            prnExit=new Button();
            prnExit.Parent=prnf;
            prnExit.Text="Изход";
            prnExit.Location=new Point(142,100);
            prnExit.Size=prnOk.Size;
            prnExit.DialogResult=DialogResult.Cancel;
            prnf.CancelButton=prnExit;
            if (prnf.ShowDialog() == DialogResult.OK)
            {
                ps.isPrint = true;
                ps.PrinterName = prnc.Text;
                // The control's value has no decimal places here, so its text parses as a whole
                // number.
                ps.Copy=short.Parse(prnn.Value.ToString());
                ps.Preview=prnr.Checked;
                // Both radio buttons share the form, so checking one clears the other. Portrait is
                // the default.
                ps.Horizontal = prnHorizontal.Checked;
            }
            prnf.Dispose();
            return ps;

        }

        /// <summary>
        /// Carries the dialog's choices from SetPrinter to GalleNiaExecute.
        /// </summary>
        public struct BRAVOVIO_PrintSet
        {
           public bool isPrint;
           public string PrinterName;
           public bool Preview;
           public int Copy;
           public bool Horizontal;

       }
	}
}
