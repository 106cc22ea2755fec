using System;
using System.IO;
using System.Xml;

namespace BRAVOVIO_Settings
{
    /// <summary>
    /// Settings kept in an XML file as one element per key under the root, e.g.
    /// &lt;settings&gt;&lt;host&gt;localhost&lt;/host&gt;&lt;/settings&gt;. A missing file or key gives the default.
    /// </summary>
    public class BRAVOVIOSettings
    {
        private string _path;
        private XmlDocument _doc = new XmlDocument();

        public BRAVOVIOSettings(string xmlPath)
        {
            _path = xmlPath;
            if (File.Exists(xmlPath))
                _doc.Load(xmlPath);
            else
                _doc.AppendChild(_doc.CreateElement("settings"));
        }

        public string GetString(string key, string def)
        {
            XmlNode n = _doc.DocumentElement[key];
            return n == null ? def : n.InnerText;
        }

        public bool GetBool(string key, bool def)
        {
            bool b;
            return bool.TryParse(GetString(key, ""), out b) ? b : def;
        }

        public int GetInt(string key, int def)
        {
            int i;
            return int.TryParse(GetString(key, ""), out i) ? i : def;
        }

        /// <summary>
        /// Sets the key and writes the file at once.
        /// </summary>
        public void SetString(string key, string value)
        {
            XmlNode n = _doc.DocumentElement[key];
            if (n == null)
                n = _doc.DocumentElement.AppendChild(_doc.CreateElement(key));
            n.InnerText = value;
            _doc.Save(_path);
        }
    }
}
