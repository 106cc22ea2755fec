using System;
using System.Data;

namespace GalleNiaAssembly
{
    /// <summary>
    /// The template designer: opens the template reportName in reportPath with the columns of table.
    /// </summary>
    public class GalleNias
    {
        public GalleNias(string reportPath, string reportName, DataTable table)
        {
            throw new NotImplementedException();
        }
    }
}
