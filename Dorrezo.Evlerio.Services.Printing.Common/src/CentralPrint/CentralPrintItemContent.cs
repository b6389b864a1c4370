/*
 * Carries the raw bytes of a printable document behind the content interface.
 */
namespace Dorrezo.Evlerio.Services.Printing.Common.CentralPrint
{
    public class CentralPrintItemContent : IPrintDocumentDescriptorContent
    {
        #region Implementation of IPrintDocumentDescriptorContent

        public byte[] Content { get; set; }

        #endregion
    }
}
