using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Contract;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;


namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core
{
    /// <summary>
    /// Driver class for the print client; handles control flow when printing a document.
    /// </summary>
    public class PrintDriver : PrintDriverBase
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="PrintDriver"/> class.
        /// </summary>
        /// <param name="formFactory">A reference to the form factory service, needed to load & create forms.</param>
        /// <param name="integrationService">A reference to the integration service, needed to send events to overlaying instances.</param>
        public PrintDriver(IFormFactoryService formFactory, IFormRuntimeIntegrationService integrationService)
            : base(RuntimeProperties.PrintClientGuid, formFactory, integrationService)
        {
        }

        protected override FormConfiguration CreateConfigurationFromDescriptorCore(IPrintDocumentDescriptor descriptor)
        {
            // The configuration is carried entirely in the token stored in OptionalKey; the
            // descriptor's document id is not read here.
            return CentralPrintToken.ParseToken(descriptor.OptionalKey);
        }
    }
}
