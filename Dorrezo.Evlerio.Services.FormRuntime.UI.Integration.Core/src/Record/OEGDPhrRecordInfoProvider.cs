namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    using Dorrezo.Evlerio.Beo.Phr;
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
    using Dorrezo.Fxr;

    /// <summary>
    /// Phr info provider for the OEGD form.
    /// </summary>
    public class OEGDPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        /// <summary>
        /// Local name for OEGD form.
        /// </summary>
        private const string _DisplayName = "[OEGD]";

        /// <summary>
        /// Initializes a new instance of the <see cref="OEGDPhrRecordInfoProvider"/> class.
        /// </summary>
        public OEGDPhrRecordInfoProvider()
            : base(_DisplayName)
        {

            // Both OEGD revisions share one prefix and entry type, so entries from either look the
            // same.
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
            return SystemEntryType.FormOeGD;
        }

        #region Fields

        /// <summary>
        /// A new revision of the form needs its key added here, or it will not be mapped to this
        /// provider.
        /// </summary>
        private static readonly FormResolutionKey[] _FormKeys = new[]
            {
                FormularDefinitions.MusterOEGD,
                FormularDefinitions.MusterOEGDRev1
            };
        #endregion
    }
}
