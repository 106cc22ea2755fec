// STAND-IN for the fiscal printer driver BRAVOVIODev (a device that is not here).
// It takes what LorbeNia.FormPrint sends to the printer and records it, one line per command,
// in the text file FiscalDevice\<model>_<port>.txt beside the program.
using System;
using System.IO;

namespace BRAVOVIODev
{
    public class BravovioPrintDevFisk
    {
        private string _model;
        private StreamWriter _file;

        public string PortNomer = "";
        public string PortSpeed = "";

        public BravovioPrintDevFisk(string model)
        {
            _model = model;
        }

        public void OpenFisk()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FiscalDevice");
            Directory.CreateDirectory(folder);
            _file = File.AppendText(Path.Combine(folder, _model + "_" + PortNomer + ".txt"));
            _file.WriteLine("OPEN " + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + " " + _model + " " + PortNomer + " " + PortSpeed);
        }

        public void PrintFR(string kod, string name, string broi, string edZena, string paySum, string vatGroup)
        {
            _file.WriteLine("ITEM " + kod + ";" + name + ";" + broi + ";" + edZena + ";" + paySum + ";" + vatGroup);
        }

        public void PrintTotalFiskal(string suma, int payType)
        {
            _file.WriteLine("TOTAL " + suma + ";" + payType);
        }

        public void CloseFisk()
        {
            _file.WriteLine("CLOSE");
            _file.Close();
        }

        public void Destroy()
        {
            _file = null;
        }
    }
}
