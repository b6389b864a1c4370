using System;
using System.Drawing.Printing;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.Common.PrintDocumentObjects;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;

namespace Dorrezo.Evlerio.Services.Printing.UI.Contract
{
    /// <summary>
    /// The client's printing: prints or previews a document with the printer settings of its
    /// form, shows or creates those settings, and hands documents to the central print queue.
    /// </summary>
    public interface IPrintService : IService, IDisposable
    {
        void Put2CentralPrint(IPrintDocumentDescriptor printDocumentObject, IPrintDocumentProperties printProperties);

        void Put2CentralPrint(IPrintDocumentDescriptor printDocumentObject);

        void Put2CentralPrintWithContent(IPrintDocumentDescriptor printDocumentObject, byte[] content);

        IPrintDocumentDescriptorContent[] GetContentsForPrintDocumentDescriptors(IPrintDocumentDescriptor[] printDocumentObjects);

        IPrintDocumentDescriptor Print(PrintDocument printDocument, IPrintDocumentDescriptor printDocumentDescriptor);

        IPrintDocumentDescriptor Print(PrintDocument printDocument, IPrintDocumentDescriptor printDocumentDescriptor, bool showPrintSettings);

        IPrintDocumentDescriptor PrintPreview(PrintDocument printDocument, IPrintDocumentDescriptor printDocumentDescriptor, EventHandler printedHandler);

        IPrintDocumentDescriptor Print(FormularPrintDocument printDocument, IPrintDocumentDescriptor printDocumentDescriptor);

        IPrintDocumentDescriptor Print(FormularPrintDocument printDocument, IPrintDocumentDescriptor printDocumentDescriptor, bool showPrintSettings);

        IPrintDocumentDescriptor PrintPreview(FormularPrintDocument printDocument, IPrintDocumentDescriptor printDocumentDescriptor, EventHandler printedHandler);

        ProfileSettingsResult ShowPrintSettings(IPrintDocumentDescriptor printDocumentDescriptor);

        ProfileSettingsResult CreatePrintSettings(IPrintDocumentDescriptor printDocumentDescriptor);

        ProfileSettingsResult CreatePrintSettingsForPreview(IPrintDocumentDescriptor printDocumentDescriptor);
    }
}
