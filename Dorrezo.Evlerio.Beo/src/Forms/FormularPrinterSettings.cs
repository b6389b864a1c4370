using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Forms
{
    [Serializable]
    public partial class FormularPrinterSettings
    {
        public FormularPrinterSettings() { }
        /// <summary>Settings for the given printer, under its name.</summary>
        public FormularPrinterSettings(System.Drawing.Printing.PrinterSettings printerSettings) { PrinterName = printerSettings.PrinterName; }
        public object DeviationLeftCorner { get; set; }
        public object DeviationUpCorner { get; set; }
        public long FormularTemplatePrinterSettingsID { get; set; }
        public long? FormularTemplatePrintSettingsID { get; set; }
        public bool IsStationPrinter { get; set; }
        public object LandscapeOrientation { get; set; }
        public object Margins { get; set; }
        public System.Collections.Generic.List<System.Drawing.Printing.PaperSource> PaperSources { get; set; }
        public string PrinterName { get; set; }
        public System.Drawing.Printing.PaperSize SelectedPaperSize { get; set; }
        public System.Drawing.Printing.PaperSource SelectedPaperSource { get; set; }
        public object SerializedMargins { get; set; }
        public object SerializedPaperSources { get; set; }
        public object SerializedSelectedPaperSize { get; set; }
        public object SerializedSelectedPaperSource { get; set; }
    }
}
