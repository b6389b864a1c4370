/*
 * Declares which forms the [ELR] record provider handles and which PHR entry type it reports. The
 * constructor passes the display name to the base class and registers the five Muster60 resolution
 * keys, one AddSupportedForm call per key. No record-text method is overridden here, so that text
 * comes from the base class.
 */
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    /// <summary>
    /// Erstellt die Text für den PHR-Eintrag für Muster 60 Mittelverordnung
    /// </summary>
    public class ElrPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        private static readonly FormResolutionKey[] _FormKeys = new[]
                                                                    {
                                                                        FormularDefinitions.Muster60,
                                                                        FormularDefinitions.Muster60Rev1,
                                                                        FormularDefinitions.Muster60Rev2,
                                                                        FormularDefinitions.Muster60Rev3,
                                                                        FormularDefinitions.Muster60Rev4
                                                                    };

        private const string _DisplayName = "[ELR]";

        public ElrPhrRecordInfoProvider()
            : base(_DisplayName)
        {
            foreach(var key in _FormKeys)
            {
                AddSupportedForm(key);
            }
        }

        public override Dorrezo.Evlerio.Beo.Phr.SystemEntryType GetRecordEntryType()
        {
            // Every record from this provider is filed under the
            // Erweiterte_Leistungserbringung_2018 entry type, whichever of the registered Muster60
            // revisions was used.
            return Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Erweiterte_Leistungserbringung_2018;
        }
    }
}
