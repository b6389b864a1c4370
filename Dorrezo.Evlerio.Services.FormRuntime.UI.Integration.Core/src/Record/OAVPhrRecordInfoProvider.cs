namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    using Dorrezo.Evlerio.Beo.Phr;
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
    using Dorrezo.Fxr;

    /// <summary>
    /// Phr info provider for the OAV form.
    /// </summary>
    public class OAVPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        /// <summary>
        /// Local name for the OAV form.
        /// </summary>
        private const string _DisplayName = "[OAV]";

        /// <summary>
        /// Initializes a new instance of the <see cref="OAVPhrRecordInfoProvider"/> class.
        /// </summary>
        public OAVPhrRecordInfoProvider()
            : base(_DisplayName)
        {
            // Only Muster15 is registered; texts come from the base class with the "[OAV]" prefix.
            AddSupportedForm(_ResolutionKey);
        }

        /// <summary>
        /// Gets the system entry type required for a specific form type.
        /// </summary>
        /// <returns>Gets the system entry type required for a specific form type.</returns>
        public override SystemEntryType GetRecordEntryType()
        {
            // This entry type is fixed for the single registered form.
            return SystemEntryType.FormOhrenaerztlicheVerordnung;
        }

        #region Fields

        private static readonly FormResolutionKey _ResolutionKey = FormularDefinitions.Muster15;

        #endregion
    }
}
