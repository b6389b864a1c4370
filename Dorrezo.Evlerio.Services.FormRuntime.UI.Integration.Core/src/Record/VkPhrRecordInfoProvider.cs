namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    using global::Dorrezo.Evlerio.Beo.Phr;
    using global::Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
    using global::Dorrezo.Fxr;

    /// <summary>
    /// Information provider for patient record texts of vk forms.
    /// </summary>
    public class VkPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        /// <summary>
        /// Instance field, so it is initialised before the constructor body uses it below.
        /// </summary>
        private readonly FormResolutionKey[] Keys =
        {
            FormularDefinitions.Muster04,
            FormularDefinitions.Muster04Rev1,
            FormularDefinitions.Muster04Rev2,
            FormularDefinitions.Muster04Rev3,
            FormularDefinitions.Muster04Rev4
        };

        /// <summary>
        /// Prefix written into all VK record texts by the base formatting methods.
        /// </summary>
        private const string _DisplayName = "[VK]";

        /// <summary>
        /// Initializes a new instance of the <see cref="VkPhrRecordInfoProvider"/> class.
        /// </summary>
        public VkPhrRecordInfoProvider() : base(_DisplayName)
        {
            // Duplicate keys are ignored by AddSupportedForm.
            foreach (FormResolutionKey key in Keys)
            {
                AddSupportedForm(key);
            }
        }

        /// <summary> Gets the entry type of the patient record for this provider.</summary>
        public override SystemEntryType GetRecordEntryType()
        {
            // Overrides the base default of None.
            return SystemEntryType.Vk;
        }
    }
}
