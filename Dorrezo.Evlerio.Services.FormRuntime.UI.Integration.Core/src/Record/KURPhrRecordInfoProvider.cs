namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    using Dorrezo.Evlerio.Beo.Phr;
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
    using Dorrezo.Fxr;

    /// <summary>
    /// Phr info provider for the kur form.
    /// </summary>
    public class KURPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        /// <summary>
        /// Local name for the kur, this is a short prefix indicating the type
        /// (maker) of form.
        /// </summary>
        private const string _DisplayName = "[KUR]";

        /// <summary>
        /// Initializes a new instance of the <see cref="KURPhrRecordInfoProvider"/> class. 
        /// </summary>
        public KURPhrRecordInfoProvider()
            : base(_DisplayName)
        {
            // Only the MusterVKurA key is registered with the base class.
            AddSupportedForm(_ResolutionKey);
        }

        /// <summary>
        /// Gets the system entry type required for a specific form type.
        /// </summary>
        /// <returns>Gets the system entry type required for a specific form type.</returns>
        public override SystemEntryType GetRecordEntryType()
        {
            // The entry type is fixed and is not derived from the "[KUR]" prefix.
            return SystemEntryType.FormStudentenstatus;
        }

        #region Fields

        private static readonly FormResolutionKey _ResolutionKey = FormularDefinitions.MusterVKurA;

        #endregion
    }
}
