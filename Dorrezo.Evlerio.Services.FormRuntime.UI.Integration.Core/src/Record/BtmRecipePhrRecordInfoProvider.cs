using System;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    /// <summary>
    /// Information provider for patient record texts of recipe forms of type 'BTM'.
    /// </summary>
    internal class BtmRecipePhrRecordInfoProvider : RecipePhrRecordInfoProvider
    {
        /// <summary>
        /// Passed up through RecipePhrRecordInfoProvider as the record-text prefix.
        /// </summary>
        private const string _DisplayName = "[BTM Rezept]";

        /// <summary>
        /// Two keys share one form name and differ only by date, so each dated version is a
        /// separate key that must be listed.
        /// </summary>
        private readonly FormResolutionKey[] _FormResolutionKeys =
        {
            new FormResolutionKey("DORREZO_DE_RezeptBTM", new DateTime(2006, 1, 1)),
            new FormResolutionKey("DORREZO_DE_RezeptBTM", new DateTime(2010, 1, 1)),
            FormularDefinitions.MusterBTMRezept,
            FormularDefinitions.MusterBTMRezept_Rev1
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="BtmRecipePhrRecordInfoProvider"/> class.
        /// </summary>
        public BtmRecipePhrRecordInfoProvider() : base(_DisplayName)
        {
            // Runs after the base constructors, so the prefix is already set when keys are added.
            foreach (FormResolutionKey key in _FormResolutionKeys)
            {
                AddSupportedForm(key);
            }
        }

        /// <summary> Gets the entry type of the patient record for this provider.</summary>
        public override SystemEntryType GetRecordEntryType()
        {
            // Overrides the entry type so BTM prescriptions are recorded as BtMRecipe entries.
            return SystemEntryType.BtMRecipe;
        }
    }
}
