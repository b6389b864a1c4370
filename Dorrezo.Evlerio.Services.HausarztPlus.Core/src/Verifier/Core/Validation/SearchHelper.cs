using System.Collections.Generic;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation
{
    /// <summary>
    /// Helper Class that is used within the LeistungsBlockValidator to find the current/other Leistungs within the Leistungskatalog.
    /// </summary>
    public class SearchHelper : ISearchHelper<VerifierLeistung>
    {
        /// <summary>
        /// Returns an empty list when no other entry shares the Ziffer; the entry being checked
        /// never appears, because entries are matched by P4mLeistungID.
        /// </summary>
        public List<VerifierLeistung> GetAllElementsForZiffer(VerifierLeistung actualLeistung, List<VerifierLeistung> dataSource)
        {
            /* find all other elements with the same leistungsziffer, excluding the actual leistung by its p4mleistungId
             */
            List<VerifierLeistung> foundLeistungen
                = dataSource.FindAll(
                    delegate(VerifierLeistung x)
                        {
                            return x.Leistungsziffer == actualLeistung.Leistungsziffer
                                   && x.P4mLeistungID != actualLeistung.P4mLeistungID;
                        });

            return foundLeistungen;
        }
    }
}
