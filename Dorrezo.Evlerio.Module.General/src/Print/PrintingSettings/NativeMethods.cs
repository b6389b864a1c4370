using System.Collections.Generic;
using System.Drawing.Printing;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings
{
    /// <summary>
    /// Printer queries of the printing settings.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// The names of the printers installed on this workstation.
        /// </summary>
        internal static List<string> GetInstalledPrinters()
        {
            List<string> printers = new List<string>();
            foreach (string printerName in PrinterSettings.InstalledPrinters)
            {
                printers.Add(printerName);
            }
            return printers;
        }
    }
}
