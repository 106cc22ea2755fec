/*
 * Tests the report browser and its definition editor by opening them through Form1's private menu
 * handlers, driving their controls and reading the rows they list. Hotel fills a new database and
 * sets Form1's static current user, hotel and report folder. Every later test depends on this
 * state. Ui.Run passes every form that opens, including nested editors, filter dialogs, message
 * boxes and print previews, to one callback, so each callback tells the forms apart by type or
 * title. Saved definitions are text files under otchetDir/<procedure>/<name>. They hold an SQL
 * line, one FIELD caption per column in order, and SUM lines naming the captions to total.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using BelnoVio;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Справки menu items open the report browser through Form1's own handlers; the rows are
    /// inserted with SQL (two hotels, stays and cash operations on 2 March 2026).
    /// </summary>
    public class ReportTests
    {
        /// <summary>
        /// Hotel 1 has two cash operations (09:00 for 50 and 14:30 for 70), and hotel 2 has one
        /// (15:00 for 30). Both stays cover the test day.
        /// </summary>
        static Form1 Hotel()
        {
            Db.ConnectNew();
            Class_Hotel_Utils.executeSQLBig(new string[] {
                "INSERT INTO H_HOTEL (ID,NAME) VALUES (1,'Хотел А')",
                "INSERT INTO H_HOTEL (ID,NAME) VALUES (2,'Хотел Б')",
                "INSERT INTO H_BUILDING (ID,ID_HOTEL,NAME) VALUES (1,1,'Сграда А')",
                "INSERT INTO H_BUILDING (ID,ID_HOTEL,NAME) VALUES (2,2,'Сграда Б')",
                "INSERT INTO H_ROOM (ID,ID_HOTEL,ID_BUILDING,NOMER) VALUES (1,1,1,101)",
                "INSERT INTO H_ROOM (ID,ID_HOTEL,ID_BUILDING,NOMER) VALUES (2,2,2,201)",
                "INSERT INTO H_CLIENTS (ID,NAME,EGN) VALUES (1,'Иван Петров','7501011234')",
                "INSERT INTO H_NASTANI (ID,ID_HOTEL,ID_BUILDING,ID_ROOM,ID_OPERATOR,ID_CLIENT,ID_FIRM,OT_DATA,DAYS,DO_DATA,SUMA) VALUES (1,1,1,1,0,1,1,'2026-03-01',4,'2026-03-05',200)",
                "INSERT INTO H_NASTANI (ID,ID_HOTEL,ID_BUILDING,ID_ROOM,ID_OPERATOR,ID_CLIENT,ID_FIRM,OT_DATA,DAYS,DO_DATA,SUMA) VALUES (2,2,2,2,0,1,1,'2026-03-02',1,'2026-03-03',80)",
                "INSERT INTO H_FINANS_OPERATION (ID_HOTEL,DATES,SUMA,TIP,OPISANIE) VALUES (1,'2026-03-02 09:00',50,'Внасяне','сутрин')",
                "INSERT INTO H_FINANS_OPERATION (ID_HOTEL,DATES,SUMA,TIP,OPISANIE) VALUES (1,'2026-03-02 14:30',70,'Внасяне','следобед')",
                "INSERT INTO H_FINANS_OPERATION (ID_HOTEL,DATES,SUMA,TIP,OPISANIE) VALUES (2,'2026-03-02 15:00',30,'Теглене','друг хотел')" }, "");
            // These statics make hotel 1 the current one. The hotel-filtered reports and the
            // report browser read them when they open.
            Form1._ID_USER = "0";
            Form1._ID_HOTEL = "1";
            Form1._ID_BUILDING = "1";
            // A unique report folder keeps definitions saved by one test out of the others.
            Form1.otchetDir = Db.Dir + "/reports_" + Guid.NewGuid().ToString("N") + "/";
            return new Form1();
        }

        static void Menu(Form1 main, string handler)
        {
            // Calls the private click handler by name with a null sender, as a menu click would.
            // An unknown name makes GetMethod return null, so Invoke throws.
            typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, EventArgs.Empty });
        }

        static T Field<T>(object o, string name)
        {
            // GetField returns null for an unknown name, so a misspelt field throws
            // NullReferenceException rather than returning a default.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static void Click(Form f, string text)
        {
            // Looks only at ToolStrips placed directly on the form and clicks the first item whose
            // text matches. A form without that button, such as a message box, throws.
            foreach (Control c in f.Controls)
                if (c is ToolStrip)
                    foreach (ToolStripItem i in ((ToolStrip)c).Items)
                        if (i.Text == text) { i.PerformClick(); return; }
            throw new Exception("no button " + text);
        }

        /// <summary>
        /// Runs the browser for the period (or without one when from is null) and returns the
        /// rows it lists.
        /// </summary>
        static DataView Run(Form f, DateTime? from, DateTime to)
        {
            // With no start, only the no-date box is set and the pickers and to are ignored. With
            // a start, each date and time picker receives the full DateTime of its end.
            Ui.Find<CheckBox>(f, c => c.Name == "chNoDate").Checked = from == null;
            if (from != null)
            {
                Ui.Find<DateTimePicker>(f, d => d.Name == "dtDateOt").Value = from.Value;
                Ui.Find<DateTimePicker>(f, d => d.Name == "dtTimeOt").Value = from.Value;
                Ui.Find<DateTimePicker>(f, d => d.Name == "dtDateDo").Value = to;
                Ui.Find<DateTimePicker>(f, d => d.Name == "dtTimeDo").Value = to;
            }
            Click(f, "Изпълни");
            // Returns the view of the browser's private table. Later filtering acts on this same
            // view, so callers can keep it and read it again.
            return Field<DataTable>(f, "_tableEx").DefaultView;
        }

        [Fact]
        public void EachKindOfPeriod_ReachesTheProcedure_AndTheHotelOnesListOnlyTheCurrentHotel()
        {
            Form1 main = Hotel();
            DateTime day = new DateTime(2026, 3, 2);
            int all = -1, hotel = -1, afternoon = -1, noPeriod = -1, empty = -1;
            // The first two reports list stays, and both stays cover the day. The second lists
            // only hotel 1's stay.
            Ui.Run(() => Menu(main, "текущиНастаняванияToolStripMenuItem_Click"), f => all = Run(f, day, day).Count);
            Ui.Run(() => Menu(main, "toolStripMenuItem19_Click"), f => hotel = Run(f, day, day).Count);
            Ui.Run(() => Menu(main, "toolStripMenuItem29_Click"), f =>
            {
                // Between 10:00 and 23:00 lie hotel 1's 14:30 row and hotel 2's 15:00 row. The
                // expected 1 keeps only the current hotel's row.
                afternoon = Run(f, day.AddHours(10), day.AddHours(23)).Count;
                // Without a period, both of hotel 1's operations are listed. The following day has
                // none.
                noPeriod = Run(f, null, day).Count;
                empty = Run(f, day.AddDays(1), day.AddDays(2)).Count;
            });
            Assert.Equal(2, all);
            Assert.Equal(1, hotel);
            Assert.Equal(1, afternoon);
            Assert.Equal(2, noPeriod);
            Assert.Equal(0, empty);
            main.Dispose();
        }

        [Fact]
        public void TheCurrentHotelInvoicesAndFreeServices_AskForAHotel_WhenNoneIsChosen()
        {
            // An empty database and an empty current hotel make both handlers ask for a hotel
            // instead of opening a report.
            Db.ConnectNew();
            Form1._ID_USER = "0";
            Form1._ID_HOTEL = "";
            Form1._ID_BUILDING = "";
            Form1 main = new Form1();
            List<string> dialogs = Ui.Run(() =>
            {
                Menu(main, "toolStripMenuItem27_Click");
                Menu(main, "свободниУслугиToolStripMenuItem1_Click");
            });
            // Ui.Run without a callback returns the titles of the dialogs shown: two, both with
            // empty titles.
            Assert.Equal(new[] { "", "" }, dialogs);
            main.Dispose();
        }

        [Fact]
        public void ASavedDefinition_WrittenByTheEditor_RunsWithItsCaptionsAndTotalsRow()
        {
            Form1 main = Hotel();
            DataView rows = null;
            string header = null;
            Color totalColor = Color.Empty;
            Ui.Run(() => Menu(main, "toolStripMenuItem3_Click"), f =>
            {
                // The editor opens inside the Създай click below. This branch fills it in and
                // saves, and the browser branch continues once the editor closes.
                if (f is BRAVOVIOFormInformation.BRAVOVIO_FormInformation)
                {
                    Ui.Find<TextBox>(f, t => !t.Multiline).Text = "Суми";
                    foreach (DataGridViewRow r in Ui.Find<DataGridView>(f, g => true).Rows)
                    {
                        string field = r.Cells["FIELD"].Value.ToString();
                        // Only HOTEL_NAME and SUMA are checked. SUMA gets a caption and is
                        // totalled, while HOTEL_NAME keeps its default caption.
                        r.Cells["CHECK"].Value = field == "HOTEL_NAME" || field == "SUMA";
                        if (field == "SUMA") { r.Cells["CAPTION"].Value = "Общо"; r.Cells["SUM"].Value = true; }
                    }
                    Click(f, "Запис");
                    return;
                }
                Click(f, "Създай");
                Choose(f, "Суми");
                rows = Run(f, null, DateTime.Now);
                DataGridView grid = Ui.Find<DataGridView>(f, g => true);
                header = grid.Columns[1].HeaderText;
                // Row 3 is the totals row after the three operations.
                totalColor = grid.Rows[3].Cells["SUMA"].Style.ForeColor;
            });
            Assert.Equal("Общо", header);
            Assert.Equal(Color.Red, totalColor);
            // The saved file lists the captions in column order, and the SUM line names the summed
            // column by its caption.
            Assert.Equal(new[] { "SQL=select HOTEL_NAME, SUMA from H_SP_FINANS_OPERATION(@d,@d1)", "FIELD=Име хотел", "FIELD=Общо", "SUM=Общо" },
                File.ReadAllLines(Form1.otchetDir + "H_SP_FINANS_OPERATION/Суми"));
            Assert.Equal(4, rows.Count);
            // The totals row sums all three operations, 50 + 70 + 30 = 150, because the run has no
            // period.
            Assert.Equal(150m, rows[3]["SUMA"]);
            main.Dispose();
        }

        [Fact]
        public void TheEditor_RefusesAnEmptyName_AndAnEmptySql()
        {
            Form1 main = Hotel();
            // The callback also receives the message boxes, which have no toolstrip, so the
            // browser branch must not click in them.
            List<string> dialogs = Ui.Run(() => Menu(main, "toolStripMenuItem3_Click"), f =>
            {
                if (f is BRAVOVIOFormInformation.BRAVOVIO_FormInformation)
                {
                    foreach (DataGridViewRow r in Ui.Find<DataGridView>(f, g => true).Rows)
                        r.Cells["CHECK"].Value = r.Cells["FIELD"].Value.ToString() == "SUMA";
                    // A blank SQL text of one space counts as empty. The first save also has no
                    // name, and the second has a name but still no SQL, so each save is refused.
                    Ui.Find<TextBox>(f, t => t.Multiline).Text = " ";
                    Click(f, "Запис");
                    Ui.Find<TextBox>(f, t => !t.Multiline).Text = "Празна";
                    Click(f, "Запис");
                    return;
                }
                if (f.Text != "Съобщение") Click(f, "Създай");
            });
            // Each refused save shows one Съобщение box, so two are expected and no file is
            // written.
            Assert.Equal(2, dialogs.FindAll(d => d == "Съобщение").Count);
            Assert.False(File.Exists(Form1.otchetDir + "H_SP_FINANS_OPERATION/Празна"));
            main.Dispose();
        }

        /// <summary>
        /// A definition of the cash operations report: hotel and amount, the amount summed.
        /// </summary>
        static void SaveDefinition()
        {
            Directory.CreateDirectory(Form1.otchetDir + "H_SP_FINANS_OPERATION");
            File.WriteAllLines(Form1.otchetDir + "H_SP_FINANS_OPERATION/Каси", new[] {
                "SQL=select HOTEL_NAME, SUMA from H_SP_FINANS_OPERATION(@d,@d1)", "FIELD=Хотел", "FIELD=Сума", "SUM=Сума" });
        }

        /// <summary>
        /// Selecting a name in the cmbNameSp combo of the toolstrip named toolStrip chooses the
        /// saved definition for the next run or edit.
        /// </summary>
        static void Choose(Form f, string report)
        {
            ((ToolStripComboBox)Ui.Find<ToolStrip>(f, t => t.Name == "toolStrip").Items["cmbNameSp"]).SelectedItem = report;
        }

        [Fact]
        public void TheEditor_OpensASavedDefinitionWithItsFieldsCaptionsAndSums_AndSavesItsChanges()
        {
            Form1 main = Hotel();
            SaveDefinition();
            string state = "";
            Ui.Run(() => Menu(main, "toolStripMenuItem3_Click"), f =>
            {
                if (f is BRAVOVIOFormInformation.BRAVOVIO_FormInformation)
                {
                    // Collects each checked column as FIELD=CAPTION, with + marking a totalled
                    // one. The FIELD captions were matched to the columns in order.
                    foreach (DataGridViewRow r in Ui.Find<DataGridView>(f, g => true).Rows)
                        if (Equals(r.Cells["CHECK"].Value, true))
                            state += r.Cells["FIELD"].Value + "=" + r.Cells["CAPTION"].Value + (Equals(r.Cells["SUM"].Value, true) ? "+ " : " ");
                    // Renaming only the first caption shows that the save rewrites that FIELD line
                    // and keeps the SUM line unchanged.
                    Ui.Find<DataGridView>(f, g => true).Rows[0].Cells["CAPTION"].Value = "Обект";
                    Click(f, "Запис");
                    return;
                }
                Choose(f, "Каси");
                Click(f, "Редактирай");
            });
            Assert.Equal("HOTEL_NAME=Хотел SUMA=Сума+ ", state);
            Assert.Equal(new[] { "SQL=select HOTEL_NAME, SUMA from H_SP_FINANS_OPERATION(@d,@d1)", "FIELD=Обект", "FIELD=Сума", "SUM=Сума" },
                File.ReadAllLines(Form1.otchetDir + "H_SP_FINANS_OPERATION/Каси"));
            main.Dispose();
        }

        [Fact]
        public void ADefinitionWithMoreCaptionsThanColumns_IsReported_AndTheNextRunWorks()
        {
            Form1 main = Hotel();
            Directory.CreateDirectory(Form1.otchetDir + "H_SP_FINANS_OPERATION");
            // Three captions for two columns make the next run fail with an error dialog.
            File.WriteAllLines(Form1.otchetDir + "H_SP_FINANS_OPERATION/Лоша", new[] {
                "SQL=select HOTEL_NAME, SUMA from H_SP_FINANS_OPERATION(@d,@d1)", "FIELD=Хотел", "FIELD=Сума", "FIELD=Излишно" });
            int rows = -1;
            List<string> dialogs = Ui.Run(() => Menu(main, "toolStripMenuItem3_Click"), f =>
            {
                // The error box reaches the callback too, and it is skipped here.
                if (!(f is WelsaTix.BRAVOVIO_FormInformationEx)) return;
                Choose(f, "Лоша");
                Run(f, null, DateTime.Now);
                ((ToolStripComboBox)Ui.Find<ToolStrip>(f, t => t.Name == "toolStrip").Items["cmbNameSp"]).SelectedIndex = 0;
                rows = Run(f, null, DateTime.Now).Count;
            });
            Assert.Contains("Грешка", dialogs);
            Assert.Equal(3, rows);
            main.Dispose();
        }

        [Fact]
        public void TheFilter_NarrowsTheRows_AndTheTotalsFollow()
        {
            Form1 main = Hotel();
            SaveDefinition();
            DataView rows = null;
            int before = 0;
            Ui.Run(() => Menu(main, "toolStripMenuItem3_Click"), f =>
            {
                // The filter dialog opens from the Текущ филтър click below. It filters the
                // current cell's column by the typed hotel name.
                if (f is GarveFen.GarveFenParamForm)
                {
                    Ui.Find<ComboBox>(f, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = "Хотел А";
                    Click(f, "Добави");
                    return;
                }
                Choose(f, "Каси");
                rows = Run(f, null, DateTime.Now);
                before = rows.Count;
                DataGridView grid = Ui.Find<DataGridView>(f, g => true);
                // The current cell is in column 0, the hotel name, which is the column the filter
                // applies to.
                grid.CurrentCell = grid.Rows[0].Cells[0];
                Click(f, "Текущ филтър");
            });
            Assert.Equal(4, before);
            // After filtering, hotel 1's two operations and a totals row remain, and the total
            // follows the filter: 50 + 70 = 120.
            Assert.Equal(3, rows.Count);
            Assert.Equal("Хотел А", rows[1]["HOTEL_NAME"]);
            Assert.Equal(120m, rows[2]["SUMA"]);
            main.Dispose();
        }

        [Fact]
        public void ExcelExport_WritesSpreadsheetXml_WithTheHeaderAndDataRows()
        {
            Form1 main = Hotel();
            string path = Form1.otchetDir + "report.xls";
            Ui.Run(() => Menu(main, "toolStripMenuItem3_Click"), f =>
            {
                Run(f, null, DateTime.Now);
                // SaveExcelFile is private, so it is called by reflection with the target path.
                f.GetType().GetMethod("SaveExcelFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { path });
            });
            XmlDocument x = new XmlDocument();
            x.Load(path);
            XmlNamespaceManager ns = new XmlNamespaceManager(x.NameTable);
            ns.AddNamespace("ss", "urn:schemas-microsoft-com:office:spreadsheet");
            XmlNodeList rows = x.SelectNodes("/ss:Workbook/ss:Worksheet/ss:Table/ss:Row", ns);
            // Row 1 is the header, rows 2–4 are the three operations, and each data row has 10
            // cells.
            Assert.Equal(5, rows.Count);
            Assert.Equal("Име хотел", rows[1].SelectSingleNode("ss:Cell/ss:Data", ns).InnerText);
            Assert.Equal("HeaderStyle", rows[1].FirstChild.Attributes["ss:StyleID"].Value);
            Assert.Equal(10, rows[4].SelectNodes("ss:Cell", ns).Count);
            Assert.Equal("Хотел Б", rows[4].SelectSingleNode("ss:Cell/ss:Data", ns).InnerText);
            main.Dispose();
        }

        /// <summary>
        /// Draws the first page of the document on an A4 bitmap with the reports' margins (80, 40),
        /// as a printer would on paper (Mono prints nothing where no printer is installed).
        /// </summary>
        static Bitmap Draw(PrintDocument doc)
        {
            // 827 × 1169 is an A4 page in hundredths of an inch. The margin rectangle leaves 80 on
            // each side (80 + 667 + 80 = 827) and 40 above and below (40 + 1089 + 40 = 1169).
            Bitmap page = new Bitmap(827, 1169);
            using (Graphics g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
                // Calling the protected OnBeginPrint and OnPrintPage raises the document's
                // BeginPrint and PrintPage handlers, which draw onto the bitmap's Graphics.
                MethodInfo begin = typeof(PrintDocument).GetMethod("OnBeginPrint", BindingFlags.NonPublic | BindingFlags.Instance);
                MethodInfo print = typeof(PrintDocument).GetMethod("OnPrintPage", BindingFlags.NonPublic | BindingFlags.Instance);
                begin.Invoke(doc, new object[] { new PrintEventArgs() });
                print.Invoke(doc, new object[] { new PrintPageEventArgs(g, new Rectangle(80, 40, 667, 1089), new Rectangle(0, 0, 827, 1169), null) });
            }
            return page;
        }

        /// <summary>
        /// The longest run of pixels down column x that match.
        /// </summary>
        static int Run(Bitmap b, int x, Func<Color, bool> match)
        {
            int best = 0, n = 0;
            for (int y = 0; y < b.Height; y++)
            {
                // Any non-matching pixel resets the count. For example, match, match, miss, match
                // gives 2.
                n = match(b.GetPixel(x, y)) ? n + 1 : 0;
                best = Math.Max(best, n);
            }
            return best;
        }

        [Fact]
        public void Print_DrawsTheHeaderAndARowPerListedRow()
        {
            Form1 main = Hotel();
            Bitmap page = null;
            Ui.Run(() => Menu(main, "toolStripMenuItem3_Click"), f =>
            {
                if (f is PrintPreviewDialog)
                {
                    page = Draw(((PrintPreviewDialog)f).Document);
                }
                else if (f is WelsaTix.BRAVOVIO_FormInformationEx)
                {
                    Run(f, null, DateTime.Now);
                    Click(f, "Печат");
                }
            });
            // The table's left border (at the 80 margin) runs down the header and the 3 rows; the
            // header's grey fills one row's height.
            int table = Run(page, 80, c => c.R < 100);
            int header = Run(page, 81, c => c.R > 200 && c.R < 230) + 1;
            // The border's height divided by one header height should round to 4, one header plus
            // three rows.
            Assert.Equal(4, (int)Math.Round((double)table / header));
            main.Dispose();
        }
    }
}
