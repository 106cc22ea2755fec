using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using ValsaRex;

namespace galleNiaSettings
{
    /// <summary>
    /// Reads a .bravovioR template into the page and band structures of the print engine, and
    /// writes them back for the designer. The root GalleNia.BRAVOVIO_Page holds NameDocumnet, the
    /// page size and margins in mm, and one element per band named after its designer panel
    /// (GalleNia.BRAVOVIO_PageTitle, ...) with its Height and its elements. Each element is named
    /// after its class, and each property is a child element holding its value as text.
    /// </summary>
    public class galleNiaSettings
    {
        private XmlNode _root;

        /// <summary>
        /// Band panel class name and the DetailsPage band it fills, in page order.
        /// </summary>
        static readonly string[] _bands = { "GalleNia.BRAVOVIO_PageTitle", "GalleNia.BRAVOVIO_PageHedar", "GalleNia.BRAVOVIO_PageDetail", "GalleNia.BRAVOVIO_PageDetailFinal", "GalleNia.BRAVOVIO_PageFooter" };

        static DetailsPage.Band Band(DetailsPage p, int i)
        {
            switch (i)
            {
                case 0: return p.title;
                case 1: return p.hedar;
                case 2: return p.detail;
                case 3: return p.final;
                default: return p.footer;
            }
        }

        static readonly string[] _bounds = { "Left", "Top", "Width", "Height" };
        static readonly string[] _text = { "Text", "Font", "ColorText", "BackColor", "LeftLine", "TopLine", "RightLine", "BottomLine", "LineWidth", "LineColor", "TextAligment", "LineAligment", "SeparatedText", "FieldName", "SumField", "FormatString", "AutoSizeText", "FillRegion" };

        /// <summary>
        /// The properties stored for each element kind, in the order they are set when read: the
        /// date element sets TypText last, since it regenerates Text from the current date.
        /// </summary>
        static string[] Properties(Type t)
        {
            ArrayList l = new ArrayList(_bounds);
            if (t == typeof(BelraDor.bravovio_DrawText) || t == typeof(BelraDor.bravovio_DrawDateTime)) l.AddRange(_text);
            if (t == typeof(BelraDor.bravovio_DrawDateTime)) l.AddRange(new string[] { "FormatDataTime", "TypText" });
            if (t == typeof(BRAVOVIOChekBox.bravovio_drawCheckBox)) l.AddRange(new string[] { "Text", "Font", "FieldName", "Checked" });
            if (t == typeof(BRAVOVIOShape.bravovio_Shape)) l.AddRange(new string[] { "Field", "Ellipse", "FillRegion", "BackColor", "LineColor", "LineWidth" });
            if (t == typeof(BRAVOVIO_GenDrawLine.bravovio_DrawLine)) l.AddRange(new string[] { "Vertical", "LineColor", "LineWidth" });
            return (string[])l.ToArray(typeof(string));
        }

        static readonly Type[] _kinds = { typeof(BelraDor.bravovio_DrawText), typeof(BelraDor.bravovio_DrawDateTime), typeof(BRAVOVIOChekBox.bravovio_drawCheckBox), typeof(BRAVOVIOShape.bravovio_Shape), typeof(BRAVOVIO_GenDrawLine.bravovio_DrawLine) };

        /// <summary>
        /// Reads the page of the template and keeps the file for GetDetaiPage. A missing size is
        /// an A4 portrait page, missing margins are 5 mm (the _PageProperty defaults).
        /// </summary>
        public bravovio_pageStruct GetPageProperty(string filePath)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(filePath);
            _root = doc.SelectNodes("GalleNia.BRAVOVIO_Page").Item(0);
            bravovio_pageStruct page = new bravovio_pageStruct();
            page.NameDoc = Value(_root, "NameDocumnet", "");
            page.PageHeight = float.Parse(Value(_root, "PageHeight", "297"), CultureInfo.InvariantCulture);
            page.PageWidth = float.Parse(Value(_root, "PageWidth", "210"), CultureInfo.InvariantCulture);
            XmlNode m = _root["Margin"];
            page.margin = new Padding(int.Parse(Value(m, "Left", "5")), int.Parse(Value(m, "Top", "5")), int.Parse(Value(m, "Right", "5")), int.Parse(Value(m, "Bottom", "5")));
            return page;
        }

        static string Value(XmlNode n, string name, string def)
        {
            return (n == null || n[name] == null) ? def : n[name].InnerText;
        }

        /// <summary>
        /// The bands of the file read by GetPageProperty. A band missing from the file keeps a
        /// null Height and is not printed; its elements are the element objects themselves,
        /// without a parent, in the order of the file.
        /// </summary>
        public DetailsPage GetDetaiPage()
        {
            DetailsPage p = new DetailsPage();
            for (int i = 0; i < _bands.Length; i++)
            {
                DetailsPage.Band band = Band(p, i);
                band._component = new ArrayList();
                XmlNode b = _root[_bands[i]];
                if (b == null) continue;
                band.Height = Value(b, "Height", "0");
                foreach (XmlNode n in b.ChildNodes)
                {
                    Type t = Array.Find(_kinds, k => k.FullName == n.Name);
                    if (t != null) band._component.Add(Read(n, t));
                }
            }
            return p;
        }

        static Control Read(XmlNode n, Type t)
        {
            Control c = (Control)t.GetConstructor(new Type[] { typeof(Control) }).Invoke(new object[] { null });
            foreach (string name in Properties(t))
            {
                if (n[name] == null) continue;
                PropertyInfo pi = t.GetProperty(name);
                string s = n[name].InnerText;
                object v = s;
                Type pt = pi.PropertyType;
                if (pt == typeof(int)) v = int.Parse(s, CultureInfo.InvariantCulture);
                else if (pt == typeof(float)) v = float.Parse(s, CultureInfo.InvariantCulture);
                else if (pt == typeof(bool)) v = bool.Parse(s);
                else if (pt == typeof(Color)) v = ColorTranslator.FromHtml(s);
                else if (pt == typeof(Font)) v = new FontConverter().ConvertFromInvariantString(s);
                else if (pt == typeof(StringAlignment)) v = ((BelraDor.bravovio_DrawText)c).FromString(s);
                else if (pt == typeof(BelraDor.bravovio_DrawDateTime.TypeText)) v = ((BelraDor.bravovio_DrawDateTime)c).TypeTextFromString(s);
                pi.SetValue(c, v, null);
            }
            return c;
        }

        /// <summary>
        /// Writes the page and the bands whose Height is set, in the form GetPageProperty and
        /// GetDetaiPage read.
        /// </summary>
        public static void Save(string filePath, bravovio_pageStruct page, DetailsPage bands)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement root = (XmlElement)doc.AppendChild(doc.CreateElement("GalleNia.BRAVOVIO_Page"));
            Add(root, "NameDocumnet", page.NameDoc);
            Add(root, "PageHeight", page.PageHeight.ToString(CultureInfo.InvariantCulture));
            Add(root, "PageWidth", page.PageWidth.ToString(CultureInfo.InvariantCulture));
            XmlElement m = Add(root, "Margin", null);
            Add(m, "Left", page.margin.Left.ToString());
            Add(m, "Top", page.margin.Top.ToString());
            Add(m, "Right", page.margin.Right.ToString());
            Add(m, "Bottom", page.margin.Bottom.ToString());
            for (int i = 0; i < _bands.Length; i++)
            {
                DetailsPage.Band band = Band(bands, i);
                if (band.Height == null) continue;
                XmlElement b = Add(root, _bands[i], null);
                Add(b, "Height", band.Height.ToString());
                foreach (object c in band._component)
                {
                    XmlElement e = Add(b, c.GetType().FullName, null);
                    foreach (string name in Properties(c.GetType()))
                    {
                        object v = c.GetType().GetProperty(name).GetValue(c, null);
                        string s;
                        if (v is Color) s = ColorTranslator.ToHtml((Color)v);
                        else if (v is Font) s = new FontConverter().ConvertToInvariantString(v);
                        else s = Convert.ToString(v, CultureInfo.InvariantCulture);
                        Add(e, name, s);
                    }
                }
            }
            doc.Save(filePath);
        }

        static XmlElement Add(XmlElement parent, string name, string text)
        {
            XmlElement e = (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement(name));
            if (!string.IsNullOrEmpty(text)) e.InnerText = text;
            return e;
        }
    }
}
