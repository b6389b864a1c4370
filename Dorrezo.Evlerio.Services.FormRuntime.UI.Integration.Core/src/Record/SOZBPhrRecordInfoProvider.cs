using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    /// <summary>
    /// Liefert Informationen für Form-Runtime-Einträge für das SOZB-Formular (Muster 27) in der elektronischen Patientenakte (EPA).
    /// </summary>
    public class SOZBPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        #region Membervariablen

        /// <summary>
        /// Bracketed label passed to the base constructor as this provider's display name.
        /// </summary>
        private const string _DisplayName = "[SOZB]";

        /// <summary>
        /// Formularschlüssel.
        /// </summary>
        private static readonly Fxr.FormResolutionKey _ResolutionKey = FormularDefinitions.Muster27;

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Standardkonstruktor.
        /// </summary>
        public SOZBPhrRecordInfoProvider()
            : base(_DisplayName)
        {
            // Only this single form key is registered, so no other form revision gets this
            // provider.
            this.AddSupportedForm(_ResolutionKey);
        }

        #endregion

        #region Public

        /// <inheritdoc/>
        public override SystemEntryType GetRecordEntryType()
        {
            // Entry category used for every SOZB record this provider builds.
            return SystemEntryType.PhrInfoVrechtB27;
        }

        #endregion
    }

}
