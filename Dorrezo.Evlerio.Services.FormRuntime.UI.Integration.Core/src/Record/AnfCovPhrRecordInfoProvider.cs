namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    using Dorrezo.Evlerio.Beo.Phr;
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
    using Dorrezo.Fxr;

    /// <summary>
    /// Phr info provider for the anf cov form.
    /// </summary>
    public class AnfCovPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        /// <summary>
        /// Local name for- the anf Cov, this is a short prefix indicating the type
        /// (maker) of form.
        /// </summary>
        private const string _DisplayName = "[AnfCov]";

        /// <summary>
        /// Initializes a new instance of the <see cref="AnfCovPhrRecordInfoProvider"/> class.
        /// </summary>
        public AnfCovPhrRecordInfoProvider()
            : base(_DisplayName)
        {
            // Both Muster10c revisions are registered; texts come from the base class with the
            // "[AnfCov]" prefix.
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
            // This entry type is shared by every registered revision of the form.
            return SystemEntryType.CoverSheetAskAPerson;
        }

        /// <summary>
        /// A list of supported resolution keys.
        /// </summary>
        private static readonly FormResolutionKey[] _FormKeys = new[]
            {
                FormularDefinitions.Muster10c,
                FormularDefinitions.Muster10cRev1
            };
    }
}
