/*
 * Describes private prescription forms for record entries: the display name goes to the recipe
 * base class, which builds the printed, saved and updated texts, and the constructor adds each
 * listed key as a supported form. Only the entry type is overridden.
 */
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    class PrivateRecipePhrRecordTextProvider : RecipePhrRecordInfoProvider
    {
        private const string _DisplayName = "[Privaterezept]";
        /// <summary>
        /// Each entry pairs a form name with a valid-from date, the same shape FillParamters builds
        /// from a form.
        /// </summary>
        private readonly FormResolutionKey[] _FormResolutionKeys = new[]
        {
            new FormResolutionKey("DORREZO_DE_RezeptPrivat", new System.DateTime(2006, 1, 1)),
            FormularDefinitions.MusterPRezept,
            FormularDefinitions.MusterPRezept_Rev1,
            new FormResolutionKey("CO_DE_RezeptPrivat", new System.DateTime(2012, 10, 1))
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="PrivateRecipePhrRecordTextProvider"/> class.
        /// </summary>
        public PrivateRecipePhrRecordTextProvider()
            : base(_DisplayName)
        {
            foreach(var key in _FormResolutionKeys)
            {
                AddSupportedForm(key);
            }
        }

        /// <summary>
        /// Gets the type of the <see cref="SystemEntryType"/> record entry.
        /// </summary>
        /// <returns>The <see cref="SystemEntryType"/>.</returns>
        public override SystemEntryType GetRecordEntryType()
        {
            // Replaces the base class's PatientReceiptRob, so FillParamters writes this as
            // FormEntryType for these forms.
            return SystemEntryType.PatientReceiptPrivate;
        }
    }
}
