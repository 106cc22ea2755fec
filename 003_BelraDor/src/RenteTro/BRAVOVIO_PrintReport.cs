/*
 * Prints or previews a banded report from a DataTable, using a page layout and band definitions
 * loaded from a settings file. Each constructor loads the layout, hooks BeginPrint and PrintPage,
 * and then either shows a preview dialog or prints right away, so creating the object runs the
 * job. PrintDocument calls _doc_PrintPage once per page. That method converts millimetre sizes to
 * hundredths of an inch and paints the title, header, detail, final and footer bands in that
 * order. State shared across page calls decides where each page resumes: the current row, the page
 * count and whether all detail rows are done. _doc_BeginPrint resets that state.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data;
using ValsaRex;
using System.Drawing;

namespace RenteTro
{
    public class BRAVOVIO_PrintReport
    {
        public static string _bravovioExt = ".bravovioR";
        private string strBRAVOVIO_Logo = "© 2008 TalvaNor - www.talvanor.example";
         /// <summary>
         /// Page size and margins in millimetres as read by InitSetPrinting; _doc_PrintPage
         /// converts them again on every page.
         /// </summary>
         private bravovio_pageStruct _PAGE = new bravovio_pageStruct();
        private DetailsPage _PAGE_STRUCT;
        private DataTable _table;
        private PrintPreviewDialog _preview = new PrintPreviewDialog();
        private PrintDocument _doc = new PrintDocument();
        private float _PAGE_HEIGHT;
        private float _PAGE_WIDTH;
        private int _MARGIN_LEFT;
        private int _MARGIN_RIGHT;
        private int _MARGIN_TOP;
        private int _MARGIN_BOTTOM;
        private int _X = 0;
        private int _Y = 0;
        /// <summary>
        /// Page height less the top and bottom margins, used as the y limit for page breaks and as
        /// the y of the logo line.
        /// </summary>
        private float _USABLE_HEIGHT;
        /// <summary>
        /// Index of the next table row the detail band will print, carried from one page call to
        /// the next.
        /// </summary>
        private int _iCurrentRow;
        /// <summary>
        /// Number of page breaks so far: 0 on the first page, which is the only page that gets a
        /// title.
        /// </summary>
        private int _iNumberPage;
        /// <summary>
        /// The page being printed, counted from 1. _iNumberPage already counts the next page once a
        /// band has broken the page, before the footer is drawn.
        /// </summary>
        private int _iPrintPage;

        private int _FOOTR_HEIGHT;
        private int _FINALDETAIL_HEIGHT;
        private int _DETAIL_HEIGHT;
        private int _HEDAR_HEIGHT;
        private int _TITLE_HEIGHT;
        /// <summary>
        /// Set once every detail row has printed. After that the detail band is skipped and the
        /// final band may be drawn.
        /// </summary>
        private bool bolEndDetail = false;
        private DataRow _R;
        
        public BRAVOVIO_PrintReport(string strFilePath, bool bolPreview, DataTable table,PrinterSettings setPr)
        {
            _doc.PrinterSettings = setPr;
            InitSetPrinting(strFilePath, table);
            _doc.BeginPrint += new PrintEventHandler(_doc_BeginPrint);
            _doc.PrintPage += new PrintPageEventHandler(_doc_PrintPage);
             if (bolPreview)
             {
                 // PreviewReport blocks until the dialog is closed, and then the constructor
                 // returns.
                 this.PreviewReport();
                 return;
             }
             
             if (!bolPreview)
             {
                 // Each Print prints one copy, and the loop makes the copies asked for.
                 int intCopies = _doc.PrinterSettings.Copies;
                 _doc.PrinterSettings.Copies = 1;
                 for (int i = 0; i < intCopies; i++)
                 {
                     _doc.Print();
                 }
             }
        }
        
        public BRAVOVIO_PrintReport(string strFilePath, bool bolPreview, string PrinterName,int copyCount, bool bolHorizontal, DataTable table)
        {
            InitSetPrinting(strFilePath, table);
            // The dialog is only used to get the default page settings of its printer, and it is
            // disposed at the end.
            PrintDialog pd = new PrintDialog();
            _doc.DefaultPageSettings = pd.PrinterSettings.DefaultPageSettings;
            _doc.PrinterSettings.PrinterName = PrinterName ;
            // Orientation is set after DefaultPageSettings is replaced on the line above, so that
            // assignment does not undo it.
            _doc.DefaultPageSettings.Landscape = bolHorizontal;
            _doc.BeginPrint += new PrintEventHandler(_doc_BeginPrint);
            _doc.PrintPage += new PrintPageEventHandler(_doc_PrintPage);
            if (bolPreview)
            {
                this.PreviewReport();
            }
            else if (!bolPreview)
            {
                // Prints copyCount separate jobs, and zero or a negative count prints nothing.
                for(int i=0; i<copyCount; i++)
                {
                    _doc.Print();
                }
            }
            pd.Dispose();
        }

        private void InitSetPrinting(string strFilePath, DataTable table)
        {
            galleNiaSettings.galleNiaSettings set = new galleNiaSettings.galleNiaSettings();
            _PAGE = set.GetPageProperty(strFilePath);
            _PAGE_STRUCT = set.GetDetaiPage();
            // Band heights arrive as objects, and null marks a band as absent. Other values are
            // parsed from their text, so a non-integer string throws FormatException.
            if (_PAGE_STRUCT.title.Height != null)
            {
                _TITLE_HEIGHT = int.Parse(_PAGE_STRUCT.title.Height.ToString());
            }
            if (_PAGE_STRUCT.hedar.Height != null)
            {
                _HEDAR_HEIGHT = int.Parse(_PAGE_STRUCT.hedar.Height.ToString());
            }

            if (_PAGE_STRUCT.detail.Height != null)
            {
                _DETAIL_HEIGHT = int.Parse(_PAGE_STRUCT.detail.Height.ToString());
            }
            if (_PAGE_STRUCT.final.Height != null)
            {
                _FINALDETAIL_HEIGHT = int.Parse(_PAGE_STRUCT.final.Height.ToString());
            }
            if (_PAGE_STRUCT.footer.Height !=null)
            {
                _FOOTR_HEIGHT = int.Parse(_PAGE_STRUCT.footer.Height.ToString());
            }

            set = null;
            // With no table, a single empty row is made so the Rows[0] lookups of the title,
            // header, final and footer bands have a row to read. The detail band then prints that
            // one row.
            if (table != null)
            {
                _table = table;
            }
            else
            {
                _table = new DataTable();
                DataRow r = _table.NewRow();
                _table.Rows.Add(r);
            }
           
        }
            
        private void _doc_BeginPrint(object o, PrintEventArgs e)
        {
            if (e.Cancel)
            {
                return;
            }
            // Reset so that each print run, including the run a preview dialog makes, starts on
            // the first page and the first row.
            _iNumberPage = 0;
            _iCurrentRow = 0;
            bolEndDetail = false;
        }
        private void PreviewReport()
        {
            this._preview.Text = "Изглед";
          
            // The preview fills the working area of the screen the dialog is on.
            this._preview.Bounds = Screen.GetWorkingArea(_preview);
            this._preview.Document = _doc;
            this._preview.ShowDialog();
        }
        private void _doc_PrintPage(object o, PrintPageEventArgs e)
        {
              // Starts as false. Bands that break the page set it to true, and a later band in the
              // same call can set it again.
              e.HasMorePages = false;
            _iPrintPage = _iNumberPage + 1;
            
            if (!e.PageSettings.Landscape)
            {
                // Millimetres to hundredths of an inch. The DPI cancels, so 297 mm gives 297 /
                // 25.4 * 100 ≈ 1169.3 at any printer resolution.
                _PAGE_HEIGHT = ((_PAGE.PageHeight * e.Graphics.DpiY / 25.4F) / (e.Graphics.DpiY * 0.01F));
                _PAGE_WIDTH = ((_PAGE.PageWidth * e.Graphics.DpiX / 25.4F) / (e.Graphics.DpiX * 0.01F));
            }

            else
            {
                // Landscape swaps the two sides, so the configured height becomes the printed
                // width.
                _PAGE_WIDTH = ((_PAGE.PageHeight * e.Graphics.DpiY / 25.4F) / (e.Graphics.DpiY * 0.01F));
                _PAGE_HEIGHT = ((_PAGE.PageWidth * e.Graphics.DpiX / 25.4F) / (e.Graphics.DpiX * 0.01F));
               
            }
             // Margins use the same conversion rounded to whole units, so a 5 mm margin gives
             // 19.69, which rounds to 20.
             _MARGIN_TOP = Convert.ToInt32(((_PAGE.margin.Top * e.Graphics.DpiY / 25.4F) / (e.Graphics.DpiY * 0.01F)));
                _MARGIN_BOTTOM = Convert.ToInt32(((_PAGE.margin.Bottom * e.Graphics.DpiY / 25.4F) / (e.Graphics.DpiY * 0.01F)));
                _MARGIN_LEFT = Convert.ToInt32(((_PAGE.margin.Left * e.Graphics.DpiX / 25.4F) / (e.Graphics.DpiX * 0.01F)));
                _MARGIN_RIGHT = Convert.ToInt32(((_PAGE.margin.Right * e.Graphics.DpiX / 25.4F) / (e.Graphics.DpiX * 0.01F))); 
            _USABLE_HEIGHT = _PAGE_HEIGHT - (_MARGIN_BOTTOM + _MARGIN_TOP);
            // Every band starts at the left margin, and only _Y moves down the page.
            _X = _MARGIN_LEFT;
            _Y = _MARGIN_TOP;
            // Order matters: each band draws at _Y and advances it, and HasMorePages ends up as
            // set by the last band that touched it.
            paintTitle(e);
            paintHeadar(e);
            paintDetail(e);
            paintDetailFinal(e);
            paintFooter(e);
        }

        private void paintTitle(PrintPageEventArgs e)
        {
             // The title appears on the first page only.
             if(_iNumberPage>0)
            {
                _TITLE_HEIGHT = 0;
                return;
            }

            if (_PAGE_STRUCT.title.Height == null)return;
            _R = _table.Rows[0];
            paintComponent(_PAGE_STRUCT.title, _R, e);
           
            _Y += int.Parse(_PAGE_STRUCT.title.Height.ToString());
            // If the title leaves no room for the header, another page is requested and _Y goes
            // back to the top margin. The header and detail bands still run in this same call.
            if (_Y >= _USABLE_HEIGHT - _HEDAR_HEIGHT)
           {
                _Y = _MARGIN_TOP;
                e.HasMorePages = true;

                _iNumberPage += 1;
                return;
           }
            e.HasMorePages = false;
        }
        private void paintHeadar(PrintPageEventArgs e)
        {
            // The header repeats on every page, filled from the first table row at the current _Y.
            if(_PAGE_STRUCT.hedar.Height == null)return;
            _R = _table.Rows[0];
            paintComponent(_PAGE_STRUCT.hedar, _R, e);
            _Y += int.Parse(_PAGE_STRUCT.hedar.Height.ToString());
        }
        private void paintDetail(PrintPageEventArgs e)
        {
            if(_PAGE_STRUCT.detail.Height == null)return;
            if(bolEndDetail)return;

            while (_iCurrentRow < _table.Rows.Count)
            {
                _R = _table.Rows[_iCurrentRow];
                // The index advances before the page check, so after a break the next page resumes
                // with the following row.
                _iCurrentRow += 1;
                paintComponent(_PAGE_STRUCT.detail, _R, e);
                _Y += int.Parse(_PAGE_STRUCT.detail.Height.ToString());

                // This is checked after drawing, and the page breaks when one more row plus the
                // footer would not fit. For example, a usable height of 1089, a detail height of
                // 20 and a footer of 50 give a limit of 1019, so a row ending at _Y 1020 breaks
                // the page.
                if (_Y >= ((_USABLE_HEIGHT) - (_DETAIL_HEIGHT + _FOOTR_HEIGHT)))
                {
                    _Y = _MARGIN_TOP;
                    e.HasMorePages = true;
                    
                    _iNumberPage += 1;
                    return;
                }
            }
            bolEndDetail = true;
            e.HasMorePages = false;
        }
        private void paintFooter(PrintPageEventArgs e)
        {
          // The fixed logo text is drawn on every page, right-aligned against the right margin at
          // y = _USABLE_HEIGHT, even when no footer band is defined.
          Font f = new System.Drawing.Font(FontFamily.GenericSansSerif.Name, 9, System.Drawing.FontStyle.Regular);
          e.Graphics.DrawString(strBRAVOVIO_Logo, f, Brushes.Black, _PAGE_WIDTH - _MARGIN_RIGHT - e.Graphics.MeasureString(strBRAVOVIO_Logo, f).Width,_USABLE_HEIGHT);
          f.Dispose();
            if (_PAGE_STRUCT.footer.Height == null) return;
            _R = _table.Rows[0];
            // The footer is anchored to the bottom of the usable area instead of following the
            // last band drawn.
            _Y = Convert.ToInt16(_USABLE_HEIGHT - _FOOTR_HEIGHT);
            paintComponent(_PAGE_STRUCT.footer, _R, e);
        }
        private void paintDetailFinal(PrintPageEventArgs e)
        {
            if (_PAGE_STRUCT.final.Height == null) return;
            // This waits for paintDetail to set bolEndDetail, which only happens when a detail
            // band is defined.
            if (!bolEndDetail) return;
            // If the final band and the footer do not fit, the page breaks. On the next call the
            // detail band is skipped because bolEndDetail stays set, so the final band is drawn
            // near the top.
            if (_Y>= _USABLE_HEIGHT - (_FINALDETAIL_HEIGHT + _FOOTR_HEIGHT))
            {
                _Y = _MARGIN_TOP;
                e.HasMorePages = true;
                 _iNumberPage += 1;
                return;
            }
            _R = _table.Rows[0];
            paintComponent(_PAGE_STRUCT.final, _R, e);
               _Y += int.Parse(_PAGE_STRUCT.final.Height.ToString());
                e.HasMorePages = false;
        }
        
        private void paintComponent(DetailsPage.Band detal,DataRow r, PrintPageEventArgs e)
        {
            if (detal.Height == null) return;
            // Walks the list from last to first, so the first component is drawn last and lies on
            // top of any it overlaps.
            for (int i = detal._component.Count - 1; i >= 0; i--)
            {
                // The checkbox test comes first, so a checkbox is handled here even if it would
                // also match a later type test.
                if (detal._component[i] is BRAVOVIOChekBox.bravovio_drawCheckBox)
                {
                    string _strField = (detal._component[i] as BRAVOVIOChekBox.bravovio_drawCheckBox).FieldName;
                    bool _check = false;
                    if (_strField != "" && _strField != null)
                    {
                        // Text that is not True or False leaves _check false.
                        bool.TryParse(r[_strField].ToString(), out _check);
                        (detal._component[i] as BRAVOVIOChekBox.bravovio_drawCheckBox)._paintCurrent_(e, _X, _Y, _check);
                    }
                    else
                    {
                        (detal._component[i] as BRAVOVIOChekBox.bravovio_drawCheckBox)._paintCurrent_(e, _X, _Y,(detal._component[i] as BRAVOVIOChekBox.bravovio_drawCheckBox).Checked);
                    }
                }
                else
                    if (detal._component[i] is BRAVOVIOBaseDraw.bravovio_baseDraw)
                    {
                        // Casts to bravovio_Shape after testing for bravovio_baseDraw.
                        string _strField = (detal._component[i] as BRAVOVIOShape.bravovio_Shape).Field;
                        if (_strField != "" && _strField != null)
                        {
                            bool bol=true;
                            
                            // TryParse sets bol to false when the text does not parse, so the
                            // initial true does not survive a bad value and the shape is hidden.
                            bool.TryParse(r[_strField].ToString(), out bol);
                            (detal._component[i] as BRAVOVIOShape.bravovio_Shape).VisiblePaint = bol;
                        }
                        (detal._component[i] as BRAVOVIOBaseDraw.bravovio_baseDraw)._paintCurrent(e, _X, _Y);
                    }
                    else if (detal._component[i] is BelraDor.bravovio_DrawText)
                    {
                        string _strField = (detal._component[i] as BelraDor.bravovio_DrawText).FieldName;
                        string _strText = "";
                        if (_strField != "" && _strField != null)
                        {

                           // A sum field shows the total of the column over the whole table, not
                           // only over the rows on this page.
                           if((detal._component[i] as BelraDor.bravovio_DrawText).SumField)
                           {
                               _strText = SumField(_strField);
                           }
                           else
                           {
                             _strText = r[_strField].ToString();
                           }

                            // With a format string, the text is parsed as a decimal in the current
                            // culture, or 0 if that fails, and then formatted. For example, "7"
                            // with "{0:0.00}" becomes 7.00 with the culture's decimal separator.
                            if ((detal._component[i] as BelraDor.bravovio_DrawText).FormatString != "")
                            {
                                decimal _num = new decimal(0);
                                decimal.TryParse(_strText, out _num);
                                _strText = string.Format((detal._component[i] as BelraDor.bravovio_DrawText).FormatString, _num);
                            }
                            (detal._component[i] as BelraDor.bravovio_DrawText)._paintCurrent(e, _X, _Y, _strText);
                        }
                        else
                        {

                            // Without a field, a page-number component gets the current page
                            // number. This is only reached for components that also passed the
                            // bravovio_DrawText test.
                            if (detal._component[i] is BelraDor.bravovio_DrawDateTime && (detal._component[i] as BelraDor.bravovio_DrawDateTime).TypText==BelraDor.bravovio_DrawDateTime.TypeText.bravovioNumberPage)
                            {
                                (detal._component[i] as BelraDor.bravovio_DrawDateTime).Text = _iPrintPage.ToString();
                            }
                            
                            (detal._component[i] as BelraDor.bravovio_DrawText)._paintCurrent(e, _X, _Y, (detal._component[i] as BelraDor.bravovio_DrawText).Text);
                        }
                    }
                    else
                    {
                        // Components that match none of these type tests are not drawn.
                        if (detal._component[i] is BRAVOVIO_GenDrawLine.bravovio_DrawLine)
                        {
                            (detal._component[i] as BRAVOVIO_GenDrawLine.bravovio_DrawLine)._paintCurrent(e, _X, _Y);
                        }
                    }
                
            }
        }

        /// <summary>
        /// Adds the column value over every row, and values that do not parse count as 0, so "2",
        /// "x" and "3.5" give 5.5. The result is written with the current culture.
        /// </summary>
        private string SumField(string strField)
        {
            decimal numField=new decimal(0);
            decimal numResult=new decimal(0);
            foreach (DataRow r in _table.Rows)
            {
               
                decimal.TryParse(r[strField].ToString(),out numField);
                numResult += numField;
            }
            return numResult.ToString();

        }

    }
}
