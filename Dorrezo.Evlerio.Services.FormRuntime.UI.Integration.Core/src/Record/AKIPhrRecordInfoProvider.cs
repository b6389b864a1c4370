/*
 * Supplies record info for the single form key in _FormKeys, FormularDefinitions.Muster62B. It
 * passes the label "[AKI]" to the base class and reports SystemEntryType.VersorgungspflegeInfo as
 * the entry type for records made from that form.
 */
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Fxr.Elements;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    public class AKIPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        private static readonly FormResolutionKey[] _FormKeys = {
                                                                    FormularDefinitions.Muster62B
                                                                };

        private const string _DisplayName = "[AKI]";

        public AKIPhrRecordInfoProvider() : base(_DisplayName)
        {
            // Each key in _FormKeys is registered with the base class once per instance.
            foreach (FormResolutionKey formKey in _FormKeys)
            {
                this.AddSupportedForm(formKey);
            }
        }

        public override SystemEntryType GetRecordEntryType()
        {
            return SystemEntryType.VersorgungspflegeInfo;
        }
    }
}
