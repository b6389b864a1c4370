/*
 * Supplies record info for the two form keys in _FormKeys, FormularDefinitions.Muster56 and
 * Muster56Rev1. It passes the label "[AKO]" to the base class and reports
 * SystemEntryType.VersorgungspflegeOrder as the entry type for records made from them.
 */
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Elements;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    public class AKOPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        private static readonly FormResolutionKey[] _FormKeys = {
                                                                    FormularDefinitions.Muster56,
                                                                    FormularDefinitions.Muster56Rev1
                                                                };

        private const string _DisplayName = "[AKO]";

        public AKOPhrRecordInfoProvider() : base(_DisplayName)
        {
            // Both form versions are registered, so records from either revision map to the same
            // label and entry type.
            foreach (FormResolutionKey formKey in _FormKeys)
            {
                this.AddSupportedForm(formKey);
            }
        }

        public override SystemEntryType GetRecordEntryType()
        {
            return SystemEntryType.VersorgungspflegeOrder;
        }
    }
}
