/*
 * Registers the two Muster55 form keys with PhrRecordInfoProviderBase and labels their record
 * entries with the [BCE] display name and the PhrInfoVrechtB55 entry type. No text method is
 * overridden here, so every record text comes from the base class.
 */
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    /// <summary>
    /// Liefert Informationen für Form-Runtime-Einträge für das BCE-Formular (Muster 55) und seine Nachfolger in der elektronischen Patientenakte (EPA).
    /// </summary>
    public class BCEPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        #region Membervariablen

        private const string _DisplayName = "[BCE]";

        /// <summary>
        /// The array is static, so all instances share it. The constructor passes the keys on in
        /// array order, so supporting a further revision only needs another entry here.
        /// </summary>
        private static readonly Fxr.FormResolutionKey[] _FormKeys =
            new[]
            {
                FormularDefinitions.Muster55,
                FormularDefinitions.Muster55Rev1,
            };

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Standardkonstruktor.
        /// </summary>
        public BCEPhrRecordInfoProvider()
            : base(_DisplayName)
        {
            foreach (Fxr.FormResolutionKey formKey in _FormKeys)
            {
                this.AddSupportedForm(formKey);
            }
        }

        #endregion

        #region Public

        /// <inheritdoc/>
        public override SystemEntryType GetRecordEntryType()
        {
            return SystemEntryType.PhrInfoVrechtB55;
        }
                
        #endregion
    }

}
