namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    using global::Dorrezo.Evlerio.Beo.Phr;
    using global::Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
    using global::Dorrezo.Fxr;

    /// <summary>
    /// Information provider for patient record texts of lü forms.
    /// </summary>
    public class LuePhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        /// <summary>
        /// Every listed revision is registered so each one produces LÜ record texts.
        /// </summary>
        private static readonly FormResolutionKey[] _FormKeys =
        {
            FormularDefinitions.Muster10,
            FormularDefinitions.Muster10Rev1,
            FormularDefinitions.Muster10Rev2,
            FormularDefinitions.Muster10Rev3
        };

        /// <summary>
        /// Prefix written into all LÜ record texts by the base formatting methods.
        /// </summary>
        private const string _DisplayName = "[LÜ]";

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="LuePhrRecordInfoProvider"/> class.
        /// </summary>
        public LuePhrRecordInfoProvider()
            : base(_DisplayName)
        {
            // Registration order has no effect; IsFormSupported only checks membership.
            foreach (FormResolutionKey key in _FormKeys)
            {
                AddSupportedForm(key);
            }
        }

        /// <summary> Gets the entry type of the patient record for this provider.</summary>
        public override SystemEntryType GetRecordEntryType()
        {
            // Overrides the base default of None.
            return SystemEntryType.Lue;
        }
    }
}
