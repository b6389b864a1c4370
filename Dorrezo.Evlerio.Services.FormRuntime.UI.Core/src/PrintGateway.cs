/*
 * Prints client forms and keeps their saved and printed state in step. Each path builds a print
 * descriptor through the integration service, converts the form to a print document and hands both
 * to the print service. Afterwards it may save the form and mark its record printed through the
 * entity agent. The form's two prevention flags decide whether anything prints at all, and a form
 * that may not print but may save is only saved. Direct printing, print preview and central
 * printing differ in when they save and how they report success.
 */
using System;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Contract;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Common;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core
{
    public class PrintGateway : IPrintGateway
    {
        private readonly IFormRuntimeIntegrationService _IntegrationService;

        private readonly IFormEntityAgent _EntityService;

        private readonly IPrintService _PrintService;

        /// <summary>
        /// Initializes a new instance of the <see cref="PrintGateway"/> class.
        /// </summary>
        /// <param name="printService">The print service.</param>
        /// <param name="integrationService">The integration service.</param>
        /// <param name="entityService">The entity service.</param>
        public PrintGateway(IPrintService printService, IFormRuntimeIntegrationService integrationService, IFormEntityAgent entityService)
        {
            Guard.ArgumentNotNull(integrationService, nameof(integrationService));
            Guard.ArgumentNotNull(printService, nameof(printService));
            Guard.ArgumentNotNull(entityService, nameof(entityService));

            _PrintService = printService;
            _IntegrationService = integrationService;
            _EntityService = entityService;
        }

        /// <summary>
        /// Tries the print a form.
        /// </summary>
        /// <param name="form">The form.</param>
        /// <param name="parameters">The parameters.</param>
        /// <param name="showSettings">Display print dialog</param>
        /// <returns></returns>
        public bool TryPrint(IClientForm form, OperationParameters parameters, bool showSettings)
        {
            Guard.ArgumentNotNull(form, nameof(form));
            Guard.ArgumentNotNull(parameters, nameof(parameters));

            // The flag starts true, so a form that is prevented from printing still reports
            // success: TryPrint returns true without printing it.
            bool successfulPrinted = true;
            IPrintDocumentDescriptor descriptor = CreateDescriptor(form, parameters);

            using (var document = form.ToPrintDocument())
            {
                if (!form.IsPreventedFromPrint && !form.IsPreventedFromPrintButSave)
                {
                    IPrintDocumentDescriptor printDescriptor =
                        _PrintService.Print(document, descriptor, showSettings);

                    // The form is saved before its central print request. CentralPrint builds a
                    // fresh descriptor rather than reusing printDescriptor.
                    if (printDescriptor.SaveAndCentralPrint)
                    {
                        form.Save();
                        CentralPrint(form, parameters);
                    }

                    successfulPrinted = printDescriptor.SuccessfulPrinted;

                    // This save happens only after a successful print of a dirty form whose
                    // SaveAfterPrint data equals bool.TrueString, the string "True". A failed
                    // print leaves the form unsaved here.
                    if (IsSaveIsRequired(form, parameters, printDescriptor))
                    {
                        form.Save();
                    }

                    // The form is marked printed only when the print reports success.
                    if (successfulPrinted)
                    {
                        MarkFormAsPrinted(form, parameters);
                    }
                }
                else
                {
                    // Without printing, the SaveAfterPrint check still applies: a dirty form is
                    // saved only when the data equals "True". A fully prevented form is neither
                    // printed nor saved.
                    if (form.IsPreventedFromPrintButSave && form.IsDirty()
                                                         && parameters.GetData("SaveAfterPrint")
                                                                 .Equals(bool.TrueString))
                    {
                        form.Save();
                    }
                }
            }
            return successfulPrinted;
        }

        /// <summary>
        /// All three conditions are required: a successful print, unsaved changes and
        /// SaveAfterPrint data equal to bool.TrueString. For example, a successful print of a clean
        /// form yields false.
        /// </summary>
        private static bool IsSaveIsRequired(IClientForm form, OperationParameters parameters,
            IPrintDocumentDescriptor descriptor)
        {
            return descriptor.SuccessfulPrinted && form.IsDirty() && parameters.GetData("SaveAfterPrint").Equals(bool.TrueString);
        }

        /// <summary>
        /// Tries to print via the print preview.
        /// </summary>
        /// <param name="form">The form.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns>true if print processed</returns>
        public bool TryPrintViaPrintPreview(IClientForm form, OperationParameters parameters)
        {
            Guard.ArgumentNotNull(form, nameof(form));
            Guard.ArgumentNotNull(parameters, nameof(parameters));

            IPrintDocumentDescriptor descriptor = CreateDescriptor(form, parameters);
            bool formWasPrinted = false;
            using (var document = form.ToPrintDocument())
            {
                if (!form.IsPreventedFromPrint && !form.IsPreventedFromPrintButSave)
                {
                    // The callback is the only place that saves and marks the form on this path.
                    // Unlike TryPrint, it saves any dirty form without consulting SaveAfterPrint.
                    _PrintService.PrintPreview(document, descriptor, (e, r) =>
                    {
                        if (form.IsDirty())
                        {
                            form.Save();
                        }

                        MarkFormAsPrinted(form, parameters);
                        formWasPrinted = true;
                    });
                }
                else
                {
                    // This path saves a dirty form without checking SaveAfterPrint and then
                    // returns false.
                    if (form.IsPreventedFromPrintButSave && form.IsDirty())
                    {
                        form.Save();
                    }
                }
            }
            // This is true only if the preview callback ran before PrintPreview returned, since
            // the flag is read right after the call.
            return formWasPrinted;
        }

        /// <summary>
        /// Only a descriptor is sent to the print service. No print document is created for central
        /// printing.
        /// </summary>
        public void CentralPrint(IClientForm form, OperationParameters parameters)
        {
            Guard.ArgumentNotNull(form, nameof(form));
            Guard.ArgumentNotNull(parameters, nameof(parameters));
            IPrintDocumentDescriptor descriptor = CreateDescriptor(form, parameters);

            _PrintService.Put2CentralPrint(descriptor);
        }

        private void MarkFormAsPrinted(IClientForm form, OperationParameters parameters)
        {
            var record = form.Identity;
            // A form with no Identity has no record to mark, so nothing is sent to the entity
            // agent.
            if (record != null)
            {
                _EntityService.MarkPrinted(record, parameters);
            }
        }

        private IPrintDocumentDescriptor CreateDescriptor(IClientForm form, OperationParameters parameters)
        {
            return _IntegrationService.CreatePrintDescriptor(form, parameters);
        }
    }
}
