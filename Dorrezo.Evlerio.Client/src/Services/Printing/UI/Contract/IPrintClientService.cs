using System.Threading;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;

namespace Dorrezo.Evlerio.Services.Printing.UI.Contract
{
    /// <summary>Called with the documents once a print run over them has ended.</summary>
    public delegate void DocumentsPrintedDelegate(IPrintDocumentDescriptor[] printDocuments);

    /// <summary>
    /// A module that can show and print the documents it put into the central print queue.
    /// </summary>
    public interface IPrintClientService : IService
    {
        void ShowDocument(IPrintDocumentDescriptor document);

        void PrintDocument(IPrintDocumentDescriptor printDocument, bool showPreview, SynchronizationContext context, DocumentsPrintedDelegate printDocumentDelegate);

        void PrintDocument(IPrintDocumentDescriptor[] printDocuments, SynchronizationContext context, DocumentsPrintedDelegate printDocumentDelegate);
    }
}
