namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    using Dorrezo.Evlerio.Beo;
    using Dorrezo.Evlerio.Beo.Phr;
    using Dorrezo.Evlerio.Beo.Remedy;
    using Dorrezo.Fxr.Elements;
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
    using Dorrezo.Fxr;
    using Dorrezo.Fxr.Common.Extensions;

    /// <summary>
    /// Phr info provider for the physio form.
    /// </summary>
    internal class BBMPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BBMPhrRecordInfoProvider"/> class.
        /// </summary>
        public BBMPhrRecordInfoProvider()
            : base(_DisplayName)
        {
            // Registers the Muster62C key; the print, save and update texts come from the base
            // class, since none are overridden here.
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
            // The entry type name differs from the class prefix; the two are kept independently.
            return SystemEntryType.FormBHMPhysio;
        }

        /// <summary>
        /// Local name for the BBM, this is a short prefix indicating the type
        /// (maker) of form.
        /// </summary>
        private const string _DisplayName = "[BBM]";

        /// <summary>
        /// A list of supported resolution keys.
        /// </summary>
        private static readonly FormResolutionKey[] _FormKeys = new[]
            {
                FormularDefinitions.Muster62C
            };
    }
}
