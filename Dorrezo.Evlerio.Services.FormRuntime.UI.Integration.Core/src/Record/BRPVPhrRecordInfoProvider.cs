namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    using Dorrezo.Evlerio.Beo.Phr;
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
    using Dorrezo.Fxr;

    /// <summary>
    /// Phr info provider for the BRPV form.
    /// </summary>
    public class BRPVPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        /// <summary>
        /// Local name for the BRPV form.
        /// </summary>
        private const string _DisplayName = "[BRPV]";

        /// <summary>
        /// Initializes a new instance of the <see cref="BRPVPhrRecordInfoProvider"/> class. 
        /// </summary>
        public BRPVPhrRecordInfoProvider()
            : base(_DisplayName)
        {
            // Registers Muster08A only; texts come from the base class with the "[BRPV]" prefix.
            AddSupportedForm(_ResolutionKey);
        }

        /// <summary>
        /// Gets the system entry type required for a specific form type.
        /// </summary>
        /// <returns>Gets the system entry type required for a specific form type.</returns>
        public override SystemEntryType GetRecordEntryType()
        {
            // The entry type is fixed for this provider.
            return SystemEntryType.FormMusterVordruck08APhysioVerlaengerung;
        }

        #region Fields

        private static readonly FormResolutionKey _ResolutionKey = FormularDefinitions.Muster08A;

        #endregion
    }
}
