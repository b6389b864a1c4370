/*
 * Binds the two Muster40 form keys to record entries labelled [KFM] with entry type
 * PhrInfoVrechtB40. All record texts are inherited from PhrRecordInfoProviderBase.
 */
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    /// <summary>
    /// Liefert Informationen für Form-Runtime-Einträge für das KFM-Formular (Muster 40) in der elektronischen Patientenakte (EPA).
    /// </summary>
    public class KfmPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        #region Membervariablen

        private const string _DisplayName = "[KFM]";

        /// <summary>
        /// Formularschlüssel.
        /// </summary>
        private static readonly Fxr.FormResolutionKey[] _FormKeys = new[] { FormularDefinitions.Muster40, FormularDefinitions.Muster40Rev1 };

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Standardkonstruktor.
        /// </summary>
        public KfmPhrRecordInfoProvider()
            : base(_DisplayName)
        {
            // Keys go to AddSupportedForm in array order, base form first, after the base
            // constructor has received the display name.
            foreach (var key in _FormKeys)
            {
                this.AddSupportedForm(key);
            }
        }

        #endregion

        #region Public

        /// <inheritdoc/>
        public override SystemEntryType GetRecordEntryType()
        {
            // Both registered revisions share this one entry type.
            return SystemEntryType.PhrInfoVrechtB40;
        }
        #endregion
    }

}
