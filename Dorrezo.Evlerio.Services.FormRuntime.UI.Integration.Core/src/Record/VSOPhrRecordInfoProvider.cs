/*
 * Binds the two Muster26 form keys to record entries labelled [VSO] with entry type
 * PhrInfoVrechtB26. The record texts themselves are inherited unchanged from the base class.
 */
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    /// <summary>
    /// Liefert Informationen für Form-Runtime-Einträge für das VSO-Formular (Muster 26) in der elektronischen Patientenakte (EPA).
    /// </summary>
    public class VSOPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        #region Membervariablen

        /// <summary>
        /// This is an instance field, not static, so each provider gets its own array. C# runs
        /// instance field initializers before the base constructor, so the constructor loop always
        /// sees the array filled.
        /// </summary>
        private readonly Fxr.FormResolutionKey[] Keys =
            {
                FormularDefinitions.Muster26,
                FormularDefinitions.Muster26Rev1,
            };
        private const string _DisplayName = "[VSO]";

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Standardkonstruktor.
        /// </summary>
        public VSOPhrRecordInfoProvider()
            : base(_DisplayName)
        {
            foreach (var key in Keys)
            {
                this.AddSupportedForm(key);
            }
        }

        #endregion

        #region Public

        /// <inheritdoc/>
        public override SystemEntryType GetRecordEntryType()
        {
            return SystemEntryType.PhrInfoVrechtB26;
        }
        #endregion
    }

}
