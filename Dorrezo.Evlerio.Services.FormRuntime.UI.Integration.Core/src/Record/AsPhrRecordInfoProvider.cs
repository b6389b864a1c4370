namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    using global::Dorrezo.Evlerio.Beo.Phr;
    using global::Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
    using global::Dorrezo.Fxr;

    /// <summary>
    /// Information provider for patient record texts of as forms.
    /// </summary>
    public class AsPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        /// <summary>
        /// Both revisions are registered so either version produces AS record texts.
        /// </summary>
        private static readonly FormResolutionKey[] _FormKeys =
        {
            FormularDefinitions.Muster0502,
            FormularDefinitions.Muster0502Rev1
        };

        /// <summary>
        /// Prefix written into all AS record texts by the base formatting methods.
        /// </summary>
        private const string _DisplayName = "[AS]";

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="AsPhrRecordInfoProvider"/> class.
        /// </summary>
        public AsPhrRecordInfoProvider()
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
            // Overrides the base default of None so entries get the As type.
            return SystemEntryType.As;
        }
    }
}
