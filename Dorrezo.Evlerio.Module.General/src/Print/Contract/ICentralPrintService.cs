using System;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;

namespace Dorrezo.Evlerio.Services.Printing.UI.Contract
{
    /// <summary>
    /// The central print queue of the client: documents are put into it to be printed later, and
    /// its window is opened from the ribbon (implemented by 099's CentralPrintService).
    /// </summary>
    public interface ICentralPrintService : IService, IDisposable
    {
        void Put2CentralPrint(IPrintDocumentDescriptor document);

        void Put2CentralPrint(IPrintDocumentDescriptor printDocumentObject, IPrintDocumentProperties printProperties);

        void Put2CetralPrintWithContent(IPrintDocumentDescriptor printDocumentObject, byte[] content);

        IPrintDocumentDescriptorContent[] GetContentsForPrintDocumentDescriptors(IPrintDocumentDescriptor[] printDocumentObjects);

        void HandleShowCentralPrint(object sender, CommandEventArgs e);
    }
}
