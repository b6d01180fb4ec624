// Stands in for RawPrinterHelper (sends raw bytes to a Windows printer through the spooler, here the cash drawer
// opening code). There is no spooler: the printer name and the bytes are written to standard output.
using System;
using System.Linq;
using System.Text;

namespace Telnevo.Utilerias
{
    public static class RawPrinterHelper
    {
        public static bool SendStringToPrinter(string szPrinterName, string szString)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(szString);
            Console.WriteLine("RawPrinterHelper " + szPrinterName + ": " + string.Join(",", bytes.Select(b => b.ToString())));
            return true;
        }
    }
}
