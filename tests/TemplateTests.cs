/*
 * Drives the report designer, the print engine and the custom-document form through their dialogs.
 * One test saves a new template into a temporary folder, reads it back through the listing and
 * settings classes, and reopens it in the designer. Other tests write or pick a template and
 * preview it with a table. The preview prints through BitmapController, so the pixels can be
 * checked against band positions. Printer, Preview, RedRows and AssertText hold the setup and
 * pixel logic shared by the print tests. Shipped points at the GalleNia folder beside the BelnoVio
 * assembly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelraDor;
using GalleNia;
using Xunit;

namespace Tests
{
    public class TemplateTests
    {
        /// <summary>
        /// CodeBase is a URI, so LocalPath turns it into a file path before the GalleNia folder
        /// name is appended.
        /// </summary>
        static readonly string Shipped = Path.Combine(Path.GetDirectoryName(new Uri(typeof(BelnoVio.Form1).Assembly.CodeBase).LocalPath), "GalleNia");

        static string NewFolder()
        {
            // Format "N" gives the Guid as 32 hex digits with no dashes, so each call gets a
            // distinct folder name.
            string dir = Path.Combine(Path.GetTempPath(), "tpl_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        static void Click(Form f, string text)
        {
            // Only a strip placed directly on the form counts, so strips inside child controls are
            // ignored. First throws if no button carries the text.
            Ui.Find<ToolStrip>(f, t => t.Parent == f).Items.OfType<ToolStripButton>().First(b => b.Text == text).PerformClick();
        }

        [Fact]
        public void Designer_SavesANewTemplate_ListedAfterTheFolderInCustom_AndReopensWithItsElements()
        {
            string dir = NewFolder();
            // The copied shipped template gives the listing an entry before the new one, which
            // fixes the new template at index 2.
            File.Copy(Path.Combine(Shipped, "Finans", "Smetka.bravovioR"), Path.Combine(dir, "Smetka.bravovioR"));
            DataTable table = GalbeTix.BRAVOVIOSys.CreatePrintTableFinans(true);
            // The designer opens on the Custom subfolder under the name "Nov". The table supplies
            // the field names offered in the strip's combo box, such as D_USLUGA.
            Ui.Run(() => new GalleNiaAssembly.GalleNias(dir + "/Custom/", "Nov", table), f =>
            {
                if (!(f is GalleNiaAssembly.GalleNias)) return;
                Click(f, "Текст");
                Ui.Find<bravovio_DrawText>(f, c => true).Text = "Заглавие";
                Click(f, "Дата");
                Click(f, "Линия");
                // A click on the detail band makes it the band new elements go to.
                BRAVOVIO_PageDetail detail = Ui.Find<BRAVOVIO_PageDetail>(f, p => true);
                // OnMouseDown is protected, so reflection raises it with a left-button press at
                // (5,5) inside the band.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(detail, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                Click(f, "Текст");
                // Picking the field in the strip's first combo box sets it on the text element
                // just added, which is the one later read from the detail band.
                Ui.Find<ToolStrip>(f, t => t.Parent == f).Items.OfType<ToolStripComboBox>().First().SelectedItem = "D_USLUGA";
                Click(f, "Запис");
            });

            IList[] lists = { new ArrayList(), new ArrayList() };
            DralaLor.GalleNiaViewr.GetNameDocumnetsReports(dir, lists, true);
            // The first list holds display names: an empty first entry, then the copied template,
            // then the saved one.
            Assert.Equal(new object[] { "", "Сметка", "Nov" }, lists[0].Cast<object>().ToArray());

            galleNiaSettings.galleNiaSettings set = new galleNiaSettings.galleNiaSettings();
            // The second list runs parallel to the first, so index 2 gives the file of "Nov". The
            // band read comes after GetPageProperty on the same settings object.
            ValsaRex.bravovio_pageStruct page = set.GetPageProperty((string)lists[1][2]);
            ValsaRex.DetailsPage bands = set.GetDetaiPage();
            Assert.Equal("Nov", page.NameDoc);
            Assert.Equal(297, page.PageHeight);
            Assert.Equal(new Padding(10), page.margin);
            // The title band's elements come back in the reverse of their adding order: line,
            // date, then text.
            Assert.Equal(new[] { "bravovio_DrawLine", "bravovio_DrawDateTime", "bravovio_DrawText" }, bands.title._component.Cast<object>().Select(c => c.GetType().Name));
            Assert.Equal("Заглавие", ((Control)bands.title._component[2]).Text);
            Assert.Equal("dd.MM.yyyy HH:mm", ((bravovio_DrawDateTime)bands.title._component[1]).FormatDataTime);
            Assert.Equal("D_USLUGA", ((bravovio_DrawText)bands.detail._component[0]).FieldName);
            // The header band was never touched, so its height stays null.
            Assert.Null(bands.hedar.Height);

            List<string> reopened = new List<string>();
            Ui.Run(() => new GalleNiaAssembly.GalleNias(dir + "/Custom/", "Nov", table), f =>
            {
                // The reopened title yields its three elements and the detail band its single text
                // element, four entries in all. Index 2 is the title text.
                foreach (Control c in Ui.Find<BRAVOVIO_PageTitle>(f, p => true).Controls) reopened.Add(c.GetType().Name + " " + c.Text);
                reopened.Add(Ui.Find<BRAVOVIO_PageDetail>(f, p => true).Controls.Cast<bravovio_DrawText>().Single().FieldName);
            });
            Assert.Equal(4, reopened.Count);
            Assert.Equal("bravovio_DrawText Заглавие", reopened[2]);
            Assert.Equal("D_USLUGA", reopened[3]);
        }

        /// <summary>
        /// Renders each page the document prints onto a bitmap of A4 at 100 dpi.
        /// </summary>
        class BitmapController : PrintController
        {
            public List<Bitmap> Pages = new List<Bitmap>();

            public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
            {
                // 827 × 1169 pixels at 100 dpi is 8.27 × 11.69 inches, an A4 sheet. One hundredth
                // of an inch therefore maps to one pixel.
                Bitmap b = new Bitmap(827, 1169);
                b.SetResolution(100, 100);
                Pages.Add(b);
                Graphics g = Graphics.FromImage(b);
                g.Clear(Color.White);
                // The document draws each page on the returned graphics, so every printed page
                // lands in its own bitmap in Pages.
                return g;
            }
        }

        /// <summary>
        /// Mono takes its printers from CUPS and refuses page settings without one: there a
        /// pretend printer is entered in its list (listing the printers again drops it), so the
        /// pages can go to a bitmap.
        /// </summary>
        static PrinterSettings Printer()
        {
            Assembly sd = typeof(PrinterSettings).Assembly;
            Type unix = sd.GetType("System.Drawing.Printing.PrintingServicesUnix");
            // When the type is absent, plain settings are returned unchanged.
            if (unix == null) return new PrinterSettings();
            BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            Type printer = sd.GetType("System.Drawing.Printing.SysPrn+Printer");
            // The printer object is built through its first constructor with four empty strings,
            // then given default settings.
            object p = printer.GetConstructors(all)[0].Invoke(new object[] { "", "", "", "" });
            printer.GetField("Settings", all).SetValue(p, new PrinterSettings());
            ((Hashtable)unix.GetField("installed_printers", all).GetValue(null))["Test"] = p;
            unix.GetField("default_printer", all).SetValue(null, "Test");
            return new PrinterSettings();
        }

        /// <summary>
        /// Previews the template with the table through the print engine, and prints the
        /// previewed document onto bitmaps.
        /// </summary>
        static List<Bitmap> Preview(string file, DataTable table)
        {
            BitmapController pages = new BitmapController();
            PrinterSettings printer = Printer();
            // The callback reacts only to the preview dialog. It prints that dialog's document
            // through the bitmap controller before Ui.Run closes the dialog.
            List<string> dialogs = Ui.Run(() => new RenteTro.BRAVOVIO_PrintReport(file, true, table, printer), f =>
            {
                if (!(f is PrintPreviewDialog)) return;
                PrintDocument doc = ((PrintPreviewDialog)f).Document;
                doc.PrintController = pages;
                doc.Print();
            });
            // Exactly one dialog, the preview captioned "Изглед", may open, so any error message
            // fails the test.
            Assert.Equal(new[] { "Изглед" }, dialogs);
            return pages.Pages;
        }

        /// <summary>
        /// The title is 50 high with a blue box 100 wide. The header is 20 high, with a lime box
        /// and a page number 400 in from the left. The detail band is 20 high with a red box bound
        /// to N. The final band is 40 high and sums V with {0:F2}. The footer is 20 high with
        /// another page number.
        /// </summary>
        const string Report = @"<GalleNia.BRAVOVIO_Page><NameDocumnet>Т</NameDocumnet><PageHeight>297</PageHeight><PageWidth>210</PageWidth>
<Margin><Left>10</Left><Top>10</Top><Right>10</Right><Bottom>10</Bottom></Margin>
<GalleNia.BRAVOVIO_PageTitle><Height>50</Height><BelraDor.bravovio_DrawText><Width>100</Width><BackColor>Blue</BackColor></BelraDor.bravovio_DrawText></GalleNia.BRAVOVIO_PageTitle>
<GalleNia.BRAVOVIO_PageHedar><Height>20</Height><BelraDor.bravovio_DrawText><BackColor>Lime</BackColor></BelraDor.bravovio_DrawText><BelraDor.bravovio_DrawDateTime><Left>400</Left><Height>18</Height><TypText>bravovioNumberPage</TypText></BelraDor.bravovio_DrawDateTime></GalleNia.BRAVOVIO_PageHedar>
<GalleNia.BRAVOVIO_PageDetail><Height>20</Height><BelraDor.bravovio_DrawText><Height>18</Height><FieldName>N</FieldName><BackColor>Red</BackColor></BelraDor.bravovio_DrawText></GalleNia.BRAVOVIO_PageDetail>
<GalleNia.BRAVOVIO_PageDetailFinal><Height>40</Height><BelraDor.bravovio_DrawText><Width>200</Width><Height>30</Height><FieldName>V</FieldName><SumField>True</SumField><FormatString>{0:F2}</FormatString></BelraDor.bravovio_DrawText></GalleNia.BRAVOVIO_PageDetailFinal>
<GalleNia.BRAVOVIO_PageFooter><Height>20</Height><BelraDor.bravovio_DrawDateTime><Height>18</Height><TypText>bravovioNumberPage</TypText></BelraDor.bravovio_DrawDateTime></GalleNia.BRAVOVIO_PageFooter>
</GalleNia.BRAVOVIO_Page>";

        /// <summary>
        /// The rows whose detail box (red) starts in the column at x, top to bottom.
        /// </summary>
        static List<int> RedRows(Bitmap b, int x)
        {
            List<int> tops = new List<int>();
            for (int y = 1; y < b.Height; y++)
            {
                // The scan starts at y = 1 so each pixel can be compared with the one above. A top
                // is a red pixel under a non-red one.
                if (b.GetPixel(x, y).ToArgb() == Color.Red.ToArgb() && b.GetPixel(x, y - 1).ToArgb() != Color.Red.ToArgb()) tops.Add(y);
            }
            return tops;
        }

        /// <summary>
        /// The page shows text in the box as an element draws it.
        /// </summary>
        static void AssertText(Bitmap page, string text, Rectangle box)
        {
            Bitmap expected = new Bitmap(827, 1169);
            using (Graphics g = Graphics.FromImage(expected))
            {
                g.Clear(Color.White);
                // The expected bitmap draws the same text with Arial 8.5 and a default
                // StringFormat into the same box on a white page. Only the pixels inside the box
                // are compared.
                g.DrawString(text, new Font("Arial", 8.5F), Brushes.Black, box, new StringFormat());
            }
            for (int py = box.Top; py < box.Bottom; py++)
                for (int px = box.Left; px < box.Right; px++)
                    Assert.Equal(expected.GetPixel(px, py).ToArgb(), page.GetPixel(px, py).ToArgb());
        }

        [Fact]
        public void PrintReport_PrintsTitleOnce_HeaderOnEachPage_EveryRow_TheSumInTheFinalBand_AndPageNumbersFrom1()
        {
            string file = Path.Combine(NewFolder(), "T.bravovioR");
            File.WriteAllText(file, Report);
            DataTable table = new DataTable();
            table.Columns.Add("N", typeof(string));
            table.Columns.Add("V", typeof(decimal));
            // There are 60 rows, with N running "1" to "60" and V equal to i + 0.25. V totals 1830
            // + 15 = 1845.
            for (int i = 1; i <= 60; i++) table.Rows.Add(i.ToString(), i + 0.25m);

            List<Bitmap> pages = Preview(file, table);

            // 10 mm margins are 39 hundredths of an inch; bands follow each other from there.
            Assert.Equal(2, pages.Count);
            // The point (130, 55) lies inside the title box, which spans x 39 to 139 and y 39 to
            // 89.
            Assert.Equal(Color.Blue.ToArgb(), pages[0].GetPixel(130, 55).ToArgb());
            // On page 1 the header starts below the 50-high title. 15 pixels into it is y = 104.
            Assert.Equal(Color.Lime.ToArgb(), pages[0].GetPixel(95, 39 + 50 + 15).ToArgb());
            // Page 2 prints no title, so its header starts at the margin.
            Assert.Equal(Color.Lime.ToArgb(), pages[1].GetPixel(95, 39 + 15).ToArgb());
            List<int> first = RedRows(pages[0], 95), second = RedRows(pages[1], 95);
            // Together the two pages hold every one of the 60 rows exactly once.
            Assert.Equal(60, first.Count + second.Count);
            // The first row on page 1 sits below the title and header: 39 + 50 + 20 = 109.
            Assert.Equal(39 + 70, first[0]);
            Assert.Equal(39 + 20, second[0]);

            // The final band follows the last row with the column's total, drawn as the element
            // draws it.
            AssertText(pages[1], (60 * 61 / 2 + 60 * 0.25m).ToString("F2"), new Rectangle(39, second.Last() + 20, 200, 30));

            // The page number in the header, and in the footer after the rows have broken the page.
            AssertText(pages[0], "1", new Rectangle(439, 39 + 50, 60, 18));
            AssertText(pages[1], "2", new Rectangle(439, 39, 60, 18));
            AssertText(pages[0], "1", new Rectangle(39, 1071, 60, 18));
        }

        [Fact]
        public void Documents_OpensTheInvoiceTemplateWithTheFieldsOfTheInvoiceForm()
        {
            BravovioCustomDocuments.formGeneratorDoc doc = new BravovioCustomDocuments.formGeneratorDoc();
            // The runner has no GalleNia folder beside it: the shipped one is listed instead.
            typeof(BravovioCustomDocuments.formGeneratorDoc).GetField("_strPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(doc, Shipped);
            // The drop-down-list combo box picks the folder, and the other combo box takes the
            // template name.
            ComboBox folder = Ui.Find<ComboBox>(doc, c => c.DropDownStyle == ComboBoxStyle.DropDownList);
            folder.Items.Add("Factura");
            folder.SelectedItem = "Factura";
            Ui.Find<ComboBox>(doc, c => c != folder).Text = "Faktura";
            List<string> fields = null;
            bool preview = false;
            // The form is shown before the click, so the designer opens from a visible form. The
            // callback only reads the designer's field list and the Preview button state.
            doc.Show();
            Ui.Run(() => Click(doc, "Отвори"), f =>
            {
                ToolStrip bar = Ui.Find<ToolStrip>(f, t => t.Parent == f);
                fields = bar.Items.OfType<ToolStripComboBox>().First().Items.Cast<string>().ToList();
                preview = bar.Items.OfType<ToolStripButton>().First(b => b.Text == "Преглед").Enabled;
            });
            doc.Dispose();
            // The field list must hold every column of the invoice table plus one entry more.
            Assert.Equal(TorsaVel.formFacturi.CreateTableFactura().Columns.Count + 1, fields.Count);
            Assert.Contains("Slovom", fields);
            Assert.True(preview);
        }

        [Fact]
        public void ShippedPaymentDocument_PrintsTheTableOfThePaymentDialog()
        {
            // The row's columns are filled with strings, including the amounts.
            DataTable table = GalbeTix.BRAVOVIOSys.CreatePrintTableFinans(false);
            DataRow row = table.NewRow();
            row["HOTEL_NAME"] = "Хотел";
            row["D_USLUGA"] = "Нощувка";
            row["ED_ZENA"] = "40";
            row["STOINOST"] = "80.00";
            row["SUM_ZENA"] = "80.00";
            table.Rows.Add(row);
            // A single-row table must print on exactly one page.
            Assert.Single(Preview(Path.Combine(Shipped, "Finans", "Smetka.bravovioR"), table));
        }
    }
}
