namespace Dorrezo.Evlerio.Services.Printing.Common.CentralPrint
{
    /// <summary>
    /// The print options handed on with a document to the central print (see
    /// CentralPrintProperties); the central print service reads them as CentralPrintProperties.
    /// </summary>
    public interface IPrintDocumentProperties
    {
    }
}
