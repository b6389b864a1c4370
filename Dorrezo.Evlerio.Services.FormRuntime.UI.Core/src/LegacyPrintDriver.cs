using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Contract;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;

using System;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core
{
    /// <summary>
    /// Driver class for the print client; handles control flow when printing a document.
    /// </summary>
    public class LegacyPrintDriver : PrintDriverBase
    {
        /// <summary>
        /// A service id of the printer driver.
        /// </summary>
        private static readonly Guid _LegacyPrintClientId = new Guid("358DE308-338E-4651-B3F5-65D574424C23");

        /// <summary>
        /// Parsed by name from the descriptor's OptionalKey; the names must stay in sync with the
        /// values stored for queued documents.
        /// </summary>
        internal enum LegacyDisplayContext
        {
            /// <summary>
            /// The active patient should be identified by its record id.
            /// </summary>
            ActivePatient,
            /// <summary>
            /// The record to display shall the active record of the right type.
            /// </summary>
            Default
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LegacyPrintDriver"/> class.
        /// </summary>
        /// <param name="formFactory">A reference to the form factory service, needed to load & create forms.</param>
        /// <param name="integrationService">A reference to the integration service, needed to send events to overlaying instances.</param>
        public LegacyPrintDriver(IFormFactoryService formFactory, IFormRuntimeIntegrationService integrationService)
            : base(_LegacyPrintClientId, formFactory, integrationService)
        {
        }

        protected override FormConfiguration CreateConfigurationFromDescriptorCore(IPrintDocumentDescriptor descriptor)
        {
            IFormLoadExpression expression = null;
            // Enum.Parse throws on a null key or on a name that is not a member, so a descriptor
            // with any other OptionalKey cannot be shown or printed by this driver.
            var displayContext = (LegacyDisplayContext)Enum.Parse(typeof(LegacyDisplayContext), descriptor.OptionalKey);
            switch (displayContext)
            {
                case LegacyDisplayContext.ActivePatient:
                    // Patient records open embedded as a sub view, while every other context opens
                    // the default reference record as a dialog.
                    expression = From.PhrRecordId(descriptor.DocumentID).DisplayedAsSubView();
                    break;
                default:
                    expression = From.DefaultReferenceRecordId(descriptor.DocumentID).DisplayedAsDialog();
                    break;
            }

            return expression.ToConfig();
        }
    }
}
