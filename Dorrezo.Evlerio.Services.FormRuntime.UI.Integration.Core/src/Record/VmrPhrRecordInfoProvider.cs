/*
 * Registers the five Muster61 resolution keys under the [VMR] display name and reports
 * Verordnung_mit_Verordnungsmengenregelung_VMR as the PHR entry type. The record text methods are
 * not overridden, so the base class supplies them.
 */
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    /// <summary>
    /// Erstellt die Text für den PHR-Eintrag für eine Verordnung MittelVMR
    /// </summary>
    public class VmrPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        /// <summary>
        /// Unlike the other providers' key lists, this array is an instance field, so each provider
        /// object gets its own new array. It is already initialised when the constructor body
        /// iterates it.
        /// </summary>
        private readonly FormResolutionKey[] Keys = new []{
                                                              FormularDefinitions.Muster61, 
                                                              FormularDefinitions.Muster61Rev1,
                                                              FormularDefinitions.Muster61Rev2,
                                                              FormularDefinitions.Muster61Rev3,
                                                              FormularDefinitions.Muster61Rev4
                                                          };

        private const string _DisplayName = "[VMR]";

        public VmrPhrRecordInfoProvider()
            : base(_DisplayName)
        {
            foreach(var key in Keys)
            {
                AddSupportedForm(key);
            }
        }

        public override Dorrezo.Evlerio.Beo.Phr.SystemEntryType GetRecordEntryType()
        {
            return Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Verordnung_mit_Verordnungsmengenregelung_VMR;
        }
    }
}
