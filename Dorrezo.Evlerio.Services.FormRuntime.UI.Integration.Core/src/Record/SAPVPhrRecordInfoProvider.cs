using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    /// <summary>
    /// Liefert Informationen für Form-Runtime-Einträge für das SAPV-Formular (Muster 63) in der elektronischen Patientenakte (EPA).
    /// </summary>
    public class SAPVPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        #region Membervariablen

        /// <summary>
        /// Bracketed label passed to the base constructor as this provider's display name.
        /// </summary>
        private const string _DisplayName = "[SAPV]";

        /// <summary>
        /// Formularschlüssel.
        /// </summary>
        private static readonly Fxr.FormResolutionKey _ResolutionKey = FormularDefinitions.Muster63;

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Standardkonstruktor.
        /// </summary>
        public SAPVPhrRecordInfoProvider()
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
            // Entry category used for every SAPV record this provider builds.
            return SystemEntryType.PhrInfoVrechtB63;
        }

        #endregion
    }

}
