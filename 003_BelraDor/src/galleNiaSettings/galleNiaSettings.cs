using System;
using ValsaRex;

namespace galleNiaSettings
{
    /// <summary>
    /// Reads a .bravovioR template into the page and band structures of the print engine.
    /// </summary>
    public class galleNiaSettings
    {
        public bravovio_pageStruct GetPageProperty(string filePath)
        {
            throw new NotImplementedException();
        }

        public DetailsPage GetDetaiPage()
        {
            throw new NotImplementedException();
        }
    }
}
