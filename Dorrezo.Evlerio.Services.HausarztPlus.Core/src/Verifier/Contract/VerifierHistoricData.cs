/*
 * Wraps the earlier Leistungen that validators take from the context, such as the weekly
 * occurrence check summing counts per week.
 */
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract
{
    public class VerifierHistoricData
    {
        public VerifierHistoricData()
        {
            Leistungen = new List<VerifierLeistung>();
        }

        public List<VerifierLeistung> Leistungen
        {
            get;
            set;
        }
    }
}
