/*
 * Drives showing and printing of documents from the central print repository as forms. Subclasses
 * only turn a descriptor into a FormConfiguration; CreateConfigurationFromDescriptor then lets the
 * integration service complete it, and the form factory loads the form from it. A form counts as
 * usable only when it is non-null and has loaded its model; otherwise the document is neither
 * shown nor printed, without any error. The print callbacks run in finally blocks.
 */
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Contract;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Services;

using System;
using System.Threading;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core
{
    /// <summary>
    /// Driver class for the print client; handles control flow when printing a document.
    /// </summary>
    public abstract class PrintDriverBase : CommonServiceBase, IPrintClientService
    {
        #region Constants

        private const string _ServiceName = "Print driver for forms";
        private const string _ServiceDescription = "A driver class that performs all control flow needed when printing a form from the central print repository";

        #endregion

        #region Attributes

        private readonly IFormFactoryService _FormFactory;
        private readonly IFormRuntimeIntegrationService _IntegrationService;

        #endregion

        #region Initialization

        protected PrintDriverBase(Guid serviceId, IFormFactoryService formFactory, IFormRuntimeIntegrationService integrationService)
            : base(serviceId, _ServiceName, _ServiceDescription)
		{
			_FormFactory = formFactory;
			_IntegrationService = integrationService;
		}

        #endregion

        #region IPrintClientService Members

        public void ShowDocument(IPrintDocumentDescriptor document)
        {
            Guard.ArgumentNotNull(document, "document");

            var modelConfig = CreateConfigurationFromDescriptor(document);
            // Unlike PrintDocument, the form is not disposed here, since it is handed on to
            // ShowView.
            IClientForm form = _FormFactory.LoadForm(modelConfig);
            if (IsClientFormAvailable(form))
            {
                // The document's context is opened before the view appears; a document already
                // printed successfully is shown with all view elements disabled.
                _IntegrationService.OpenContextIfNecessary(document);
                if (document.SuccessfulPrinted)
                {
                    form.DisableAllViewElements();
                }

                form.ShowView();
            }
        }

        public void PrintDocument(IPrintDocumentDescriptor printDocument, bool showPreview, SynchronizationContext context, DocumentsPrintedDelegate printDocumentDelegate)
        {
            Guard.ArgumentNotNull(printDocument, "printDocument");

            try
            {
                FormConfiguration modelConfig = CreateConfigurationFromDescriptor(printDocument);
                using (IClientForm form = _FormFactory.LoadForm(modelConfig))
                {
                    if (IsClientFormAvailable(form))
                    {
                        // SuccessfulPrinted is only written here; if the form is unavailable, the
                        // flag keeps its previous value. The form is disposed when the using block
                        // ends.
                        printDocument.SuccessfulPrinted = showPreview ? form.TryPrintViaPrintPreview() : form.TryPrint();
                    }
                }
            }
            finally
            {
                if (printDocumentDelegate != null)
                {
                    // Runs even when loading or printing throws, passing a one-element array; any
                    // exception still propagates afterwards.
                    printDocumentDelegate.Invoke(new[] { printDocument });
                }
            }
        }

        public void PrintDocument(IPrintDocumentDescriptor[] printDocuments, SynchronizationContext context, DocumentsPrintedDelegate printDocumentDelegate)
        {
            Guard.ArgumentNotNull(printDocuments, "printDocuments");
            Guard.ArgumentNotNull(printDocumentDelegate, "printDocumentDelegate");

            try
            {
                foreach (IPrintDocumentDescriptor document in printDocuments)
                {
                    // Prints without preview and without a callback, so the delegate fires once
                    // for the whole batch. If one document throws, the later ones are skipped, the
                    // delegate still receives the full array, and the exception propagates.
                    PrintDocument(document, false, context, null);
                }
            }
            finally
            {
                printDocumentDelegate.Invoke(printDocuments);
            }
        }
        #endregion

        internal FormConfiguration CreateConfigurationFromDescriptor(IPrintDocumentDescriptor descriptor)
        {
            FormConfiguration result = CreateConfigurationFromDescriptorCore(descriptor);
            // The integration service gets the subclass result together with the descriptor and
            // may add to it before it is returned.
            _IntegrationService.CompleteConfigurationFromDescriptor(result, descriptor);

            return result;
        }


        #region Helper functions

        private static bool IsClientFormAvailable(IClientForm form)
        {
            return (form != null && form.HasLoadedModel);
        }

        protected abstract FormConfiguration CreateConfigurationFromDescriptorCore(IPrintDocumentDescriptor descriptor);
		#endregion
	}
}
