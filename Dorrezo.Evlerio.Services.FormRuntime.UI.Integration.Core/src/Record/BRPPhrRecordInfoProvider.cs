namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    using Dorrezo.Evlerio.Beo.Phr;
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
    using Dorrezo.Fxr;

    /// <summary>
    /// Phr info provider for the BRP form.
    /// </summary>
    public class BRPPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        /// <summary>
        /// Local name for the BRP form.
        /// </summary>
        private const string _DisplayName = "[BRV]";

        /// <summary>
        /// Initializes a new instance of the <see cref="BRPPhrRecordInfoProvider"/> class. 
        /// </summary>
        public BRPPhrRecordInfoProvider()
            : base(_DisplayName)
        {
            // The prefix written to the record is "[BRV]", which differs from the class name.
            AddSupportedForm(_ResolutionKey);
        }

        /// <summary>
        /// Gets the system entry type required for a specific form type.
        /// </summary>
        /// <returns>Gets the system entry type required for a specific form type.</returns>
        public override SystemEntryType GetRecordEntryType()
        {
            // Muster08 entries are filed under this entry type.
            return SystemEntryType.FormMusterVordruck08;
        }

        #region Fields

        private static readonly FormResolutionKey _ResolutionKey = FormularDefinitions.Muster08;

        #endregion
    }
}
