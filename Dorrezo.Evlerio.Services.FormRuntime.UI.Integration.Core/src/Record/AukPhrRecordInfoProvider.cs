namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    using Dorrezo.Evlerio.Beo.Phr;
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
    using Dorrezo.Fxr;

    /// <summary>
    /// Phr info provider for the auk form.
    /// </summary>
    public class AukPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        /// <summary>
        /// Local name for the AUK, this is a short prefix indicating the type
        /// (maker) of form.
        /// </summary>
        private const string _DisplayName = "[AUK]";

        /// <summary>
        /// A list of supported resolution keys.
        /// </summary>
        private readonly FormResolutionKey[] _FormResolutionKeys = new[]
            {
                FormularDefinitions.Muster21,
                FormularDefinitions.Muster21Rev1,
                FormularDefinitions.Muster21Rev2,
                FormularDefinitions.Muster21Rev3
            };

        /// <summary>
        /// Initializes a new instance of the <see cref="AukPhrRecordInfoProvider"/> class. 
        /// </summary>
        public AukPhrRecordInfoProvider()
            : base(_DisplayName)
        {
            // This list is an instance field, unlike the static key lists of the other providers,
            // so it is already initialised before the constructor body runs.
            foreach (FormResolutionKey key in _FormResolutionKeys)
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
            // All four Muster21 revisions map to this one entry type and the "[AUK]" prefix.
            return SystemEntryType.FormLabelGeneration;
        }
    }
}
