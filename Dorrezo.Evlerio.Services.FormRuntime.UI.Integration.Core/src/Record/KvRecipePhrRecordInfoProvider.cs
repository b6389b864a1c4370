using System;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    /// <summary>
    /// Information provider for patient record texts of recipe forms of type 'KV'.
    /// </summary>
    internal class KvRecipePhrRecordInfoProvider : RecipePhrRecordInfoProvider
    {
        /// <summary>
        /// Passed up through RecipePhrRecordInfoProvider as the record-text prefix.
        /// </summary>
        private const string _DisplayName = "[Kassenrezept]";

        /// <summary>
        /// Keys with the same form name are told apart by their date; each dated version needs its
        /// own entry.
        /// </summary>
        private readonly FormResolutionKey[] _FormResolutionKeys =
        {
            new FormResolutionKey("DORREZO_DE_RezeptKV", new DateTime(2006, 1, 1)),
            new FormResolutionKey("DORREZO_DE_RezeptKV", new DateTime(2010, 1, 1)),
            new FormResolutionKey("DORREZO_DE_RezeptKV", new DateTime(2010, 10, 1)),
            FormularDefinitions.MusterKVRezept,
            FormularDefinitions.MusterKVRezept_Rev1,
            FormularDefinitions.MusterKVRezept_Rev2
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="KvRecipePhrRecordInfoProvider"/> class.
        /// </summary>
        public KvRecipePhrRecordInfoProvider() : base(_DisplayName)
        {
            // Duplicate keys are ignored by AddSupportedForm.
            foreach (FormResolutionKey key in _FormResolutionKeys)
            {
                AddSupportedForm(key);
            }
        }

        /// <summary> Gets the entry type of the patient record for this provider.</summary>
        public override SystemEntryType GetRecordEntryType()
        {
            // Overrides the entry type so KV prescriptions are recorded as KvRecipe entries.
            return SystemEntryType.KvRecipe;
        }
    }
}
