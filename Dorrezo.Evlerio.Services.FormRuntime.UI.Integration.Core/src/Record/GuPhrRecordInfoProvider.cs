/*
 * Binds the single Muster30 form to the [GU] display name and reports Genehmigungsanforderung as
 * the PHR entry type. It registers one key only and leaves all record text to the base class.
 */
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    /// <summary>
    /// Erstellt die Text für den PHR-Eintrag für eine Genehmigungsanforderung GU
    /// </summary>
    public class GuPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        private static readonly FormResolutionKey _ResolutionKey = FormularDefinitions.Muster30;

        private const string _DisplayName = "[GU]";

        public GuPhrRecordInfoProvider()
            : base(_DisplayName)
        {
            AddSupportedForm(_ResolutionKey);            
        }

        public override Dorrezo.Evlerio.Beo.Phr.SystemEntryType GetRecordEntryType()
        {
            return Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Genehmigungsanforderung;
        }
    }
}
