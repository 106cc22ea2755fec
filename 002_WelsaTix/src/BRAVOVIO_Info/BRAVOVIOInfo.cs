using System;
using FirebirdSql.Data.FirebirdClient;
using WelsaTix;

namespace BRAVOVIO_Info
{
    /// <summary>
    /// The hotel program's entry to the report browser: hands everything on to a
    /// BRAVOVIO_FormInformationEx and shows it.
    /// </summary>
    public class BRAVOVIOInfo
    {
        private BRAVOVIO_FormInformationEx _form = new BRAVOVIO_FormInformationEx();

        public FbConnection DbConnection { set { _form.dbConection = value; } }
        public string main_TableName { set { _form.TabeName = value; } }
        public string main_Name { set { _form.MainName = value; } }
        public string save_Dir { set { _form.Dir = value; } }
        public bool SetPrintAutoSize { set { _form.SetPrintAutoSize = value; } }
        public string SetFromatDecimal { set { _form.FormatDecimal = value; } }
        public TypeParams SetParams { set { _form.SetParams = value; } }

        public void AddParamProcedure(string name, string value)
        {
            _form.AddParamsProcedure(name, value);
        }

        public void AddField(string field, string caption, Type type)
        {
            _form.AddField(field, caption, type);
        }

        public void SetPrinterMargin(float left, float top)
        {
            _form.SetPrinterMargin(left, top);
        }

        public void Execute()
        {
            _form.Execute();
            _form.ShowDialog();
            _form.Dispose();
        }
    }
}
