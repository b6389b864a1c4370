/*
 * Binds five Muster39 form keys to record entries labelled [KFF] with entry type PhrInfoVrechtB39.
 * No text method is overridden here, so every record text comes from PhrRecordInfoProviderBase.
 */
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    /// <summary>
    /// Liefert Informationen für Form-Runtime-Einträge für das KFF-Formular (Muster 39) in der elektronischen Patientenakte (EPA).
    /// </summary>
    public class KffPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        #region Membervariablen

        private const string _DisplayName = "[KFF]";

        /// <summary>
        /// Formularschlüssel.
        /// </summary>
        private static readonly Fxr.FormResolutionKey[] _FormKeys =
            {
                FormularDefinitions.Muster39,
                FormularDefinitions.Muster39Rev2,
                FormularDefinitions.Muster39Rev3,
                FormularDefinitions.Muster39Rev4,
                FormularDefinitions.Muster39Rev5,
            };

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Standardkonstruktor.
        /// </summary>
        public KffPhrRecordInfoProvider()
            : base(_DisplayName)
        {
            // The static key array is shared by all instances and passed key by key to
            // AddSupportedForm in order. Another revision is supported by adding its key to the
            // array.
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
            // The same entry type is returned for all five registered keys.
            return SystemEntryType.PhrInfoVrechtB39;
        }
        #endregion
    }

}
