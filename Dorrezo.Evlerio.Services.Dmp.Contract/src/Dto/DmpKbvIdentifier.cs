/*
 * Programs are numbered 1 to 11, None (0) marks no program, and the HKS identifiers sit apart at
 * 997 to 999.
 */
namespace Dorrezo.Evlerio.Services.Dmp.Contract.Dto
{
    public enum DmpKbvIdentifier
    {
        None = 0,
        DM2 = 1,
        BRK = 2,
        KHK = 3,
        DM1 = 4,
        Asthma = 5,
        COPD = 6,
        HI = 7,
        Depression = 8,
        Rueckenschmerz = 9,
        Rheuma = 10,
        Osteoporose = 11,
        HKSAll = 997,
        HKSND = 998,
        HKSD = 999
    }
}
