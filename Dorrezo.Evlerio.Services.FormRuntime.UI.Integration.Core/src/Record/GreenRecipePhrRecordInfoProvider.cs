using System;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Fxr;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    /// <summary>
    /// Information provider for patient record texts of recipe forms of type 'green recipe'.
    /// </summary>
    internal class GreenRecipePhrRecordInfoProvider : RecipePhrRecordInfoProvider
    {
        /// <summary>
        /// Passed up through RecipePhrRecordInfoProvider as the record-text prefix.
        /// </summary>
        private const string _DisplayName = "[Grünes Rezept]";

        /// <summary>
        /// Both dated versions of the same form name must be listed; a key with any other date is
        /// not supported.
        /// </summary>
        private readonly FormResolutionKey[] _FormResolutionKeys =
        {
            new FormResolutionKey("DORREZO_DE_RezeptGruen", new DateTime(2006, 1, 1)),
            new FormResolutionKey("DORREZO_DE_RezeptGruen", new DateTime(2010, 1, 1)),
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="GreenRecipePhrRecordInfoProvider"/> class.
        /// </summary>
        public GreenRecipePhrRecordInfoProvider() : base(_DisplayName)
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
            // Overrides the entry type so green prescriptions are recorded as GreenRecipe entries.
            return SystemEntryType.GreenRecipe;
        }
    }
}
