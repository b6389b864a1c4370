/*
 * Lists the search criteria as bit flags, each a distinct power of two, so several can be combined
 * in one value and tested with bitwise operators.
 */
using System;

namespace Dorrezo.Evlerio.Module.Medication
{
    [Flags]
    internal enum MedicamentSearchDomain
    {
        None = 0,
        MedicamentName = 1,
        SupplierName = 2,
        AgentName = 4,
        PCN = 8,
        ShowRebatesInformation = 16,
        AgentNameMonosuche = 32,
        ICDCode = 64,
        DiagnosisFreetext = 128,
        AgeCohort = 256,
        StatusInCatalogue = 512,
        PriceRange = 1024
    }
}
