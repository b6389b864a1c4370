namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    using global::Dorrezo.Evlerio.Beo.Phr;
    using global::Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
    using global::Dorrezo.Fxr;

    /// <summary>
    /// Information provider for patient record texts of beo forms.
    /// </summary>
    public class BePhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        /// <summary>
        /// Display name prefixed to every record text from this provider; the base constructor
        /// rejects null or empty.
        /// </summary>
        private const string _DisplayName = "[BE]";

        private static readonly FormResolutionKey _ResolutionKey =
            FormularDefinitions.Muster03;

        /// <summary>
        /// Initializes a new instance of the <see cref="BePhrRecordInfoProvider"/> class.
        /// </summary>
        public BePhrRecordInfoProvider() : base(_DisplayName)
        {
            // Registers the single form; IsFormSupported matches only this key.
            AddSupportedForm(_ResolutionKey);
        }

        /// <summary> Gets the entry type of the patient record for this provider.</summary>
        public override SystemEntryType GetRecordEntryType()
        {
            // Overrides the base default of SystemEntryType.None so entries get the Be type.
            return SystemEntryType.Be;
        }
    }
}
