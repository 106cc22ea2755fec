using System;
using System.Data;

namespace BRAVOVIO_PrintData
{
    /// <summary>
    /// Prints a DataView as a table with a title and the added columns.
    /// </summary>
    public class BRAVOVIOPrintData
    {
        public DataView Data;
        public string Title = "";
        public bool SetAutoSize;

        public void SetPrinter(bool preview)
        {
            throw new NotImplementedException();
        }

        public void SetMargins(float left, float top)
        {
            throw new NotImplementedException();
        }

        public void AddColumns(string name, string caption, int width)
        {
            throw new NotImplementedException();
        }

        public void Print()
        {
            throw new NotImplementedException();
        }
    }
}
