namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    using global::Dorrezo.Evlerio.Beo.Phr;
    using global::Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
    using global::Dorrezo.Fxr;

    /// <summary>
    /// Information provider for patient record texts of vhk forms.
    /// </summary>
    public class VhkPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        /// <summary>
        /// All revisions and regional variants are registered so each one produces VHK texts and
        /// Vhk entries.
        /// </summary>
        private static readonly FormResolutionKey[] _FormKeys =
        {
            FormularDefinitions.Muster12,
            FormularDefinitions.Muster12Rev1,
            FormularDefinitions.Muster12Rev2,
            FormularDefinitions.Muster12Rev3,
            FormularDefinitions.Muster12Rev4,
            FormularDefinitions.Muster12VALRODEX,
            FormularDefinitions.Muster12VALRODEXRev1,
            FormularDefinitions.Muster12VALRODEXRev2,
            FormularDefinitions.Muster12Rev3_WELDELOR
        };

        /// <summary>
        /// Prefix written into all VHK record texts by the base formatting methods.
        /// </summary>
        private const string _DisplayName = "[VHK]";

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="VhkPhrRecordInfoProvider"/> class.
        /// </summary>
        public VhkPhrRecordInfoProvider()
            : base(_DisplayName)
        {
            // Duplicate keys are ignored by AddSupportedForm.
            foreach (FormResolutionKey key in _FormKeys)
            {
                AddSupportedForm(key);
            }
        }

        /// <summary> Gets the entry type of the patient record for this provider.</summary>
        public override SystemEntryType GetRecordEntryType()
        {
            // Overrides the base default of None so entries get the Vhk type.
            return SystemEntryType.Vhk;
        }
    }
}
