/*
 * Enumerates seven values, with None first, so a default-initialized field holds None.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
    public enum FormularTypeInclude
    {
        None,
        Kv,
        KvE,
        Private,
        PrivateE,
        Btm,
        Green,
    }
}
