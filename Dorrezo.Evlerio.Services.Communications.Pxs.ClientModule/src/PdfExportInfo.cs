/*
 * Carries the two PDF choices from the export dialogs into each export context.
 */
namespace Dorrezo.Evlerio.Services.Communications.Pxs.ClientModule
{
    public class PdfExportInfo
    {
        public bool ExportDiagnosisWithAttachmentsAsPdf { get; set; }
        public bool ExportOnlyAsPdf { get; set; }
        public PdfExportInfo()
        {

        }
    }
}
