namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    using Dorrezo.Evlerio.Beo.Phr;
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
    using Dorrezo.Fxr;

    /// <summary>
    /// Phr info provider for the afk form.
    /// </summary>
    public class AfkPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        /// <summary>
        /// Local name for the AFK, this is a short prefix indicating the type
        /// (maker) of form.
        /// </summary>
        private const string _DisplayName = "[AfK]";

        /// <summary>
        /// Initializes a new instance of the <see cref="AfkPhrRecordInfoProvider"/> class.
        /// </summary>
        public AfkPhrRecordInfoProvider()
            : base(_DisplayName)
        {
            // Only one form key is registered, so no loop is needed.
            AddSupportedForm(_ResolutionKey);
        }

        /// <summary>
        /// Gets the system entry type required for a specific form type.
        /// </summary>
        /// <returns>Gets the system entry type required for a specific form type.</returns>
        public override SystemEntryType GetRecordEntryType()
        {
            // The entry type is fixed and does not depend on form content.
            return SystemEntryType.FormAntragFerienKur;
        }

        #region Fields

        private static readonly FormResolutionKey _ResolutionKey = FormularDefinitions.MusterAFK;

        #endregion
    }
}
