namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    using Dorrezo.Evlerio.Beo.Phr;
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
    using Dorrezo.Fxr;

    /// <summary>
    /// Phr info provider for the BMD form.
    /// </summary>
    public class BMDPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        /// <summary>
        /// Local name for the BMD form.
        /// </summary>
        private const string _DisplayName = "[BMD]";

        /// <summary>
        /// Initializes a new instance of the <see cref="BMDPhrRecordInfoProvider"/> class. 
        /// </summary>
        public BMDPhrRecordInfoProvider()
            : base(_DisplayName)
        {
            // Muster11 is the only form handled; texts come from the base class with the "[BMD]"
            // prefix.
            AddSupportedForm(_ResolutionKey);
        }

        /// <summary>
        /// Gets the system entry type required for a specific form type.
        /// </summary>
        /// <returns>Gets the system entry type required for a specific form type.</returns>
        public override SystemEntryType GetRecordEntryType()
        {
            // The entry type is fixed for every form this provider handles.
            return SystemEntryType.FormVersorgungskrankenhaus;
        }

        #region Fields

        private static readonly FormResolutionKey _ResolutionKey = FormularDefinitions.Muster11;

        #endregion
    }
}
