// STAND-IN for the third-party library CarlosAg.ExcelXmlWriter, which no package registry serves.
// It holds only the members the report browser (002_WelsaTix) calls and writes a real
// SpreadsheetML (Excel 2003 XML) workbook: document properties, styles, columns, rows and cells.
using System;
using System.Collections.Generic;
using System.Xml;

namespace CarlosAg.ExcelXmlWriter
{
    /// <summary>
    /// This enum holds only Left, Center and Right, whereas horizontal alignment in the real
    /// CarlosAg library has further values such as Justify.
    /// </summary>
    public enum StyleHorizontalAlignment { Left, Center, Right }
    public enum StyleInteriorPattern { Solid }
    public enum StylePosition { Bottom, Left, Top, Right }
    public enum LineStyleOption { Continuous }

    public class DocumentProperties
    {
        public string Author;
        public string Title;
        public DateTime Created;
    }

    public class WorksheetStyleFont
    {
        public string FontName;
        public int Size;
        public bool Bold;
        public string Color;
    }

    public class WorksheetStyleAlignment
    {
        public StyleHorizontalAlignment? Horizontal;
    }

    public class WorksheetStyleInterior
    {
        public string Color;
        public StyleInteriorPattern? Pattern;
    }

    public class WorksheetStyleBorder
    {
        public StylePosition Position;
        public LineStyleOption LineStyle;
        public int Weight;
    }

    public class WorksheetStyleBorderCollection : List<WorksheetStyleBorder>
    {
        public WorksheetStyleBorder Add(StylePosition position, LineStyleOption lineStyle, int weight)
        {
            WorksheetStyleBorder b = new WorksheetStyleBorder { Position = position, LineStyle = lineStyle, Weight = weight };
            Add(b);
            return b;
        }
    }

    public class WorksheetStyle
    {
        public string ID;
        public WorksheetStyleFont Font = new WorksheetStyleFont();
        public WorksheetStyleAlignment Alignment = new WorksheetStyleAlignment();
        public WorksheetStyleInterior Interior = new WorksheetStyleInterior();
        public WorksheetStyleBorderCollection Borders = new WorksheetStyleBorderCollection();
    }

    public class WorksheetStyleCollection : List<WorksheetStyle>
    {
        public WorksheetStyle Add(string id)
        {
            WorksheetStyle s = new WorksheetStyle { ID = id };
            Add(s);
            return s;
        }
    }

    public class WorksheetCell
    {
        public string Text;
        public string StyleID;
        public int MergeAcross;

        public WorksheetCell(string text) { Text = text; }
        public WorksheetCell(string text, string styleId) { Text = text; StyleID = styleId; }
    }

    public class WorksheetCellCollection : List<WorksheetCell> { }

    public class WorksheetRow
    {
        public WorksheetCellCollection Cells = new WorksheetCellCollection();
    }

    public class WorksheetRowCollection : List<WorksheetRow>
    {
        public WorksheetRow Add()
        {
            WorksheetRow r = new WorksheetRow();
            Add(r);
            return r;
        }
    }

    public class WorksheetColumn
    {
        public int Width;
    }

    public class WorksheetColumnCollection : List<WorksheetColumn>
    {
        public WorksheetColumn Add()
        {
            WorksheetColumn c = new WorksheetColumn();
            Add(c);
            return c;
        }
    }

    public class WorksheetTable
    {
        public WorksheetRowCollection Rows = new WorksheetRowCollection();
        public WorksheetColumnCollection Columns = new WorksheetColumnCollection();
    }

    public class Worksheet
    {
        public string Name;
        public WorksheetTable Table = new WorksheetTable();
    }

    public class WorksheetCollection : List<Worksheet>
    {
        public Worksheet Add(string name)
        {
            Worksheet w = new Worksheet { Name = name };
            Add(w);
            return w;
        }
    }

    public class Workbook
    {
        const string SS = "urn:schemas-microsoft-com:office:spreadsheet";
        const string O = "urn:schemas-microsoft-com:office:office";

        public DocumentProperties Properties = new DocumentProperties();
        public WorksheetStyleCollection Styles = new WorksheetStyleCollection();
        public WorksheetCollection Worksheets = new WorksheetCollection();

        public void Save(string path)
        {
            XmlWriterSettings set = new XmlWriterSettings { Indent = true };
            using (XmlWriter x = XmlWriter.Create(path, set))
            {
                x.WriteStartDocument();
                x.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                x.WriteStartElement("", "Workbook", SS);
                x.WriteAttributeString("xmlns", "o", null, O);
                x.WriteAttributeString("xmlns", "ss", null, SS);

                x.WriteStartElement("DocumentProperties", O);
                x.WriteElementString("Author", O, Properties.Author);
                x.WriteElementString("Title", O, Properties.Title);
                x.WriteElementString("Created", O, Properties.Created.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ"));
                x.WriteEndElement();

                x.WriteStartElement("", "Styles", SS);
                foreach (WorksheetStyle s in Styles)
                    WriteStyle(x, s);
                x.WriteEndElement();

                foreach (Worksheet w in Worksheets)
                {
                    x.WriteStartElement("", "Worksheet", SS);
                    x.WriteAttributeString("ss", "Name", SS, w.Name);
                    x.WriteStartElement("", "Table", SS);
                    foreach (WorksheetColumn c in w.Table.Columns)
                    {
                        x.WriteStartElement("", "Column", SS);
                        x.WriteAttributeString("ss", "Width", SS, c.Width.ToString());
                        x.WriteEndElement();
                    }
                    foreach (WorksheetRow r in w.Table.Rows)
                    {
                        x.WriteStartElement("", "Row", SS);
                        foreach (WorksheetCell c in r.Cells)
                        {
                            x.WriteStartElement("", "Cell", SS);
                            if (c.MergeAcross > 0) x.WriteAttributeString("ss", "MergeAcross", SS, c.MergeAcross.ToString());
                            if (c.StyleID != null) x.WriteAttributeString("ss", "StyleID", SS, c.StyleID);
                            x.WriteStartElement("", "Data", SS);
                            // Every cell is written with ss:Type String, so numbers open in Excel
                            // as text; in the real CarlosAg library a cell carries a DataType, for
                            // example Number, which picks this attribute.
                            x.WriteAttributeString("ss", "Type", SS, "String");
                            x.WriteString(c.Text ?? "");
                            x.WriteEndElement();
                            x.WriteEndElement();
                        }
                        x.WriteEndElement();
                    }
                    x.WriteEndElement();
                    x.WriteEndElement();
                }
                x.WriteEndElement();
            }
        }

        static void WriteStyle(XmlWriter x, WorksheetStyle s)
        {
            x.WriteStartElement("", "Style", SS);
            x.WriteAttributeString("ss", "ID", SS, s.ID);
            if (s.Alignment.Horizontal.HasValue)
            {
                x.WriteStartElement("", "Alignment", SS);
                x.WriteAttributeString("ss", "Horizontal", SS, s.Alignment.Horizontal.Value.ToString());
                x.WriteEndElement();
            }
            if (s.Borders.Count > 0)
            {
                x.WriteStartElement("", "Borders", SS);
                foreach (WorksheetStyleBorder b in s.Borders)
                {
                    x.WriteStartElement("", "Border", SS);
                    x.WriteAttributeString("ss", "Position", SS, b.Position.ToString());
                    x.WriteAttributeString("ss", "LineStyle", SS, b.LineStyle.ToString());
                    x.WriteAttributeString("ss", "Weight", SS, b.Weight.ToString());
                    x.WriteEndElement();
                }
                x.WriteEndElement();
            }
            x.WriteStartElement("", "Font", SS);
            if (s.Font.FontName != null) x.WriteAttributeString("ss", "FontName", SS, s.Font.FontName);
            if (s.Font.Size > 0) x.WriteAttributeString("ss", "Size", SS, s.Font.Size.ToString());
            if (s.Font.Bold) x.WriteAttributeString("ss", "Bold", SS, "1");
            if (s.Font.Color != null) x.WriteAttributeString("ss", "Color", SS, s.Font.Color);
            x.WriteEndElement();
            if (s.Interior.Color != null || s.Interior.Pattern.HasValue)
            {
                x.WriteStartElement("", "Interior", SS);
                if (s.Interior.Color != null) x.WriteAttributeString("ss", "Color", SS, s.Interior.Color);
                if (s.Interior.Pattern.HasValue) x.WriteAttributeString("ss", "Pattern", SS, s.Interior.Pattern.Value.ToString());
                x.WriteEndElement();
            }
            x.WriteEndElement();
        }
    }
}
