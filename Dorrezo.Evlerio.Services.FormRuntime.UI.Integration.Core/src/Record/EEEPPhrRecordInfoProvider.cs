namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    using Dorrezo.Evlerio.Beo.Phr;
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
    using Dorrezo.Fxr;

    /// <summary>
    /// Phr info provider for the EEEP form.
    /// </summary>
    public class EEEPPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        /// <summary>
        /// Local name for EEEP form.
        /// </summary>
        private const string _DisplayName = "[EEEP]";

        /// <summary>
        /// Initializes a new instance of the <see cref="EEEPPhrRecordInfoProvider"/> class. 
        /// </summary>
        public EEEPPhrRecordInfoProvider()
            : base(_DisplayName)
        {
            // Registers Muster62A only; all record texts use the base class with the "[EEEP]"
            // prefix.
            foreach (FormResolutionKey key in _FormKeys)
            {
                AddSupportedForm(key);
            }
        }

        /// <summary>
        /// Gets the system entry type required for a specific form type.
        /// </summary>
        /// <returns>Gets the system entry type required for a specific form type.</returns>
        public override SystemEntryType GetRecordEntryType()
        {
            // Every form registered here is filed under this single entry type.
            return SystemEntryType.FormErstbegutachtungErweitert;
        }

        #region Fields

        private static readonly FormResolutionKey[] _FormKeys = new[]
            {
                FormularDefinitions.Muster62A
            };
        #endregion
    }
}
