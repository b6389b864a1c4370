/*
 * Registers the single eRezept form key and supplies record texts for four states of an electronic
 * prescription: cancelled, sent, signed and failed to send. All four follow one pattern: the word
 * eRezept, then ' für ' and the medication text when GetMedicationText returns something
 * non-empty, then the state phrase around today's date. Unlike the Muster-form providers, these
 * texts start with plain 'eRezept' and not the bracketed display name. The display name is only
 * passed to the base constructor.
 */
using System;
using System.Text;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr.Elements;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    /// <summary>
    /// Liefert Information für Einträge für eRezept-Formulare in der elektronischen Patientenakte(EPA).
    /// </summary>
    internal class eRpPhrRecordInfoProvider : RecipePhrRecordInfoProvider
    {
        #region Membervariablen

        /// <summary>
        /// Only handed to the base constructor; the texts below do not use it.
        /// </summary>
        private const string _DisplayName = "[eRezept]";

        /// <summary>
        /// Liste der unterstützten eRezept-Formulare
        /// </summary>
        private readonly Fxr.FormResolutionKey[] _FormResolutionKeys = { FormularDefinitions.Muster_eRezept };

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Standardkonstruktor.
        /// </summary>
        public eRpPhrRecordInfoProvider()
            : base(_DisplayName)
        {
            // alle Formularschlüssel durchlaufen
            foreach (var item in this._FormResolutionKeys)
            {
                // mit diesem Provider unterstützen
                this.AddSupportedForm(item);
            }
        }

        #endregion

        #region eRezept-spezifische Texte

        /// <inheritdoc/>
        public override SystemEntryType GetRecordEntryType()
        {
            return SystemEntryType.PhrInfoVrechtR11;
        }

        /// <inheritdoc/>
        public override string GetFormCanceledRecordText(Dorrezo.Fxr.Elements.IForm form)
        {
            // Example: medication text M gives 'eRezept für M wurde am ' plus the date plus '
            // storniert'. An empty or null medication text drops the ' für M' part.
            StringBuilder sb = new StringBuilder("eRezept");
            string medText = GetMedicationText(form);
            if (!string.IsNullOrEmpty(medText))
            {
                sb.Append(" für ");
                sb.Append(medText);
            }
            sb.Append(" wurde am ");
            // DateTime.Today in the dd.MM.yyyy format is used by all four texts. Only the date
            // part appears, so the time of day never shows.
            sb.Append(DateTime.Today.ToString("dd.MM.yyyy"));
            sb.Append(" storniert");
            return sb.ToString();
        }

        /// <inheritdoc/>
        public override string GetFormSentRecordText(Dorrezo.Fxr.Elements.IForm form)
        {
            StringBuilder sb = new StringBuilder("eRezept");
            string medText = GetMedicationText(form);
            if (!string.IsNullOrEmpty(medText))
            {
                sb.Append(" für ");
                sb.Append(medText);
            }
            sb.Append(" wurde am ");
            sb.Append(DateTime.Today.ToString("dd.MM.yyyy"));
            sb.Append(" elektronisch versandt");
            return sb.ToString();
        }

        /// <inheritdoc/>
        public override string GetFormSignedRecordText(Dorrezo.Fxr.Elements.IForm form)
        {
            StringBuilder sb = new StringBuilder("eRezept");
            string medText = GetMedicationText(form);
            if (!string.IsNullOrEmpty(medText))
            {
                sb.Append(" für ");
                sb.Append(medText);
            }
            sb.Append(" wurde am ");
            sb.Append(DateTime.Today.ToString("dd.MM.yyyy"));
            sb.Append(" signiert");
            return sb.ToString();
        }

        /// <inheritdoc/>
        public override string GetFormErrorOnSendRecordText(Dorrezo.Fxr.Elements.IForm form)
        {
            // The error text puts the date last with no closing verb: 'eRezept für M: Fehler beim
            // Versand am ' followed by the date.
            StringBuilder sb = new StringBuilder("eRezept");
            string medText = GetMedicationText(form);
            if (!string.IsNullOrEmpty(medText))
            {
                sb.Append(" für ");
                sb.Append(medText);
            }
            sb.Append(": Fehler beim Versand am ");
            sb.Append(DateTime.Today.ToString("dd.MM.yyyy"));
            return sb.ToString();
        }

        #endregion
    }

}
