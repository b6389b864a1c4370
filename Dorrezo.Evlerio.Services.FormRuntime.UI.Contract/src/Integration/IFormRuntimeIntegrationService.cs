using System.Globalization;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Contract
{
    /// <summary>
    /// What the form runtime core (050) asks of the practice: the culture, the bindings and the
    /// binding context of a form, the record text and ids of a saved form, the central-print
    /// descriptor and back, the ribbon entry of a template and whether a template is shown.
    /// Implemented by 004's FormRuntimeIntegrationService, resolved through the container.
    /// </summary>
    public interface IFormRuntimeIntegrationService
    {
        CultureInfo CurrentCulture { get; }

        void FillParamtersWithCustomRecordText(OperationParameters parameters, IForm form);

        UIElementInfo AutoCompleteElementInfo(UIElementInfo info);

        void CompleteConfigurationFromDescriptor(FormConfiguration configuration, IPrintDocumentDescriptor document);

        void OpenContextIfNecessary(IPrintDocumentDescriptor document);

        void AutoCompleteBindingContext(IForm form, BindingContext ctx);

        IBindingService CreateBindingService();

        void CompleteParameters(OperationParameters parameters, FormConfiguration config);

        IPrintDocumentDescriptor CreatePrintDescriptor(IClientForm clientForm, OperationParameters parameters);

        FormInfo CreateFormInfo(IClientForm form);

        bool IsFiltered(FormInfo formInfo);
    }
}
