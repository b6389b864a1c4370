/*
 * Binds the three Muster20 form keys to record entries labelled [WEP] with entry type
 * PhrInfoVrechtB20. All record texts are left to the base class.
 */
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    /// <summary>
    /// Liefert Informationen für Form-Runtime-Einträge für das WEP-Formular (Muster 20) in der elektronischen Patientenakte (EPA).
    /// </summary>
    public class WepPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        #region Membervariablen

        /// <summary>
        /// This per-instance array is filled by its initializer before the base constructor runs.
        /// The constructor then passes all three keys on in order.
        /// </summary>
        private readonly Fxr.FormResolutionKey[] Keys =
            {
                FormularDefinitions.Muster20,
                FormularDefinitions.Muster20Rev1,
                FormularDefinitions.Muster20Rev2,
            };

        private const string _DisplayName = "[WEP]";

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Standardkonstruktor.
        /// </summary>
        public WepPhrRecordInfoProvider()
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
            // All three registered revisions share this one entry type.
            return SystemEntryType.PhrInfoVrechtB20;
        }

        #endregion
    }

}
