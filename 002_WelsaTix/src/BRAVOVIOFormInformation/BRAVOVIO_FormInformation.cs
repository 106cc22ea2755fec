using System;
using System.Data;
using System.Windows.Forms;

namespace BRAVOVIOFormInformation
{
    /// <summary>
    /// Editor of a saved report definition: a file in FileDir whose lines start with _TAG_SQL (the
    /// query), _TAG_EX_FIELD (a column caption, in column order) or _TAG_SUM (a summed column's caption).
    /// </summary>
    public class BRAVOVIO_FormInformation : Form
    {
        public const string _TAG_SQL = "SQL=";
        public const string _TAG_EX_FIELD = "FIELD=";
        public const string _TAG_SUM = "SUM=";

        public string TableName = "";
        public DataTable GetDataTable;
        public string _mainSp = "";
        public string FileDir = "";
        public bool bolChecked = true;
        public string _strNameEdit = "";

        public void EditInformation(string filePath)
        {
            throw new NotImplementedException();
        }

        public static string GetFieldNameByCaption(string caption, DataTable table)
        {
            throw new NotImplementedException();
        }
    }
}
