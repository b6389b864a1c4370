/*
 * Ties a single form key to record entries labelled [Lastschrift] with entry type PhrInfoMaskL.
 * The key is built here from a name string and a DateTime instead of being taken from
 * FormularDefinitions. All record texts come from the base class.
 */
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Fxr;
using System;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    /// <summary>
    /// Liefert Informationen für Einträge für das DORREZO Einzugsermächtigungsformular in der elektronischen Patientenakte (EPA).
    /// </summary>
    public class DebitAdvicePhrRecordTextProvider : PhrRecordInfoProviderBase
    {
        #region Membervariablen

        private const string _DisplayName = "[Lastschrift]";

        /// <summary>
        /// Formularschlüssel.
        /// </summary>
        private static readonly FormResolutionKey _ResolutionKey = new FormResolutionKey("DORREZO_DE_Einzugsermaechtigung", new DateTime(2008, 7, 1));

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Standardkonstruktor.
        /// </summary>
        public DebitAdvicePhrRecordTextProvider()
            : base(_DisplayName)
        {
            // The key is created once for the type and passed to AddSupportedForm by every
            // instance.
            this.AddSupportedForm(_ResolutionKey);
        }

        #endregion

        #region Public

        /// <inheritdoc/>
        public override SystemEntryType GetRecordEntryType()
        {
            return SystemEntryType.PhrInfoMaskL;
        }

        #endregion
    }

}
