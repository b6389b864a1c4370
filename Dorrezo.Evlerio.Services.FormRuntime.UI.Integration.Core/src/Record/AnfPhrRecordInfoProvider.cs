namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    using Dorrezo.Evlerio.Beo.Phr;
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
    using Dorrezo.Fxr;

    /// <summary>
    /// Phr info provider for the anf form.
    /// </summary>
    public class AnfPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        /// <summary>
        /// Local name for the anf, this is a short prefix indicating the type
        /// (maker) of form.
        /// </summary>
        private const string _DisplayName = "[Anf]";

        /// <summary>
        /// Initializes a new instance of the <see cref="AnfPhrRecordInfoProvider"/> class.
        /// </summary>
        public AnfPhrRecordInfoProvider()
            : base(_DisplayName)
        {
            // Both Muster10a revisions are registered; texts come from the base class with the
            // "[Anf]" prefix.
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
            // Every registered revision is filed under this one entry type.
            return SystemEntryType.AskAPersonality;
        }

        /// <summary>
        /// A list of supported resolution keys.
        /// </summary>
        private static readonly FormResolutionKey[] _FormKeys = new[]
            {
                FormularDefinitions.Muster10a,
                FormularDefinitions.Muster10aRev1
            };
    }
}
