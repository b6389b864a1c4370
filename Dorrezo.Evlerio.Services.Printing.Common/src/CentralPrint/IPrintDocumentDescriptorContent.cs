/*
 * Contract for objects that carry a document's raw byte content.
 */
namespace Dorrezo.Evlerio.Services.Printing.Common.CentralPrint
{
    public interface IPrintDocumentDescriptorContent
    {
        byte[] Content { get; set; }
    }
}
