namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    using global::Dorrezo.Evlerio.Beo.Phr;
    using global::Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
    using global::Dorrezo.Fxr;

    /// <summary>
    /// Information provider for patient record texts of notfallbescheinigung
    /// (notf) forms.
    /// </summary>
    public class NotfPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        /// <summary>
        /// Both revisions are registered so either version produces Notf record texts.
        /// </summary>
        private static readonly FormResolutionKey[] _FormKeys =
        {
            FormularDefinitions.Muster19,
            FormularDefinitions.Muster19Rev1
        };

        /// <summary>
        /// Prefix written into all Notf record texts by the base formatting methods.
        /// </summary>
        private const string _DisplayName = "[Notf]";

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="NotfPhrRecordInfoProvider"/> class.
        /// </summary>
        public NotfPhrRecordInfoProvider()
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
            // Overrides the base default of None.
            return SystemEntryType.Notf;
        }
    }
}
