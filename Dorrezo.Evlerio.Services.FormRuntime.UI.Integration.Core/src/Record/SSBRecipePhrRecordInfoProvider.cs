using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    /// <summary>
    /// Liefert Informationen für Form-Runtime-Einträge für das SSB-Rezept in der elektronischen Patientenakte (EPA).
    /// </summary>
    class SSBRecipePhrRecordInfoProvider : RecipePhrRecordInfoProvider
    {
        #region Membervariablen

        /// <summary>
        /// Bracketed label passed to the base constructor; the texts themselves come from the
        /// recipe base class.
        /// </summary>
        private const string _DisplayName = "[SSB Rezept]";

        /// <summary>
        /// Liste der unterstützten SSB-Rezept-Formulare
        /// </summary>
        private readonly Fxr.FormResolutionKey[] _FormResolutionKeys = {
            FormularDefinitions.Rezept_SSB,
            FormularDefinitions.Rezept_SSB_Rev1,
        };

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Standardkonstruktor.
        /// </summary>
        public SSBRecipePhrRecordInfoProvider()
            : base(_DisplayName)
        {
            // alle Formularschlüssel durchlaufen
            foreach (Fxr.FormResolutionKey item in this._FormResolutionKeys)
            {
                // mit diesem Provider unterstützen
                this.AddSupportedForm(item);
            }
        }

        #endregion

        #region Public

        /// <inheritdoc/>
        public override SystemEntryType GetRecordEntryType()
        {
            // Entry category for both SSB revisions. It differs from the e-prescription category,
            // so both kinds of entry can be told apart.
            return SystemEntryType.PhrInfoVrechtR15;
        }

        #endregion

    }
}
