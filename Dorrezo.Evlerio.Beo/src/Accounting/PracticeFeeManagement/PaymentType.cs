using System;

namespace Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement
{
    /// <summary>
    /// How a practice fee was paid.
    /// </summary>
    [Serializable]
    public enum PaymentType
    {
        None = 0,
        AndereArt = 1,
        Bankueberweisung = 2,
        Bar = 3,
        BarQAB = 4,
        BefreiungAnderesObj = 5,
        Cash = 6,
        DirectDebit = 7,
        Impfung = 8,
        LSV = 9,
        Offen = 10,
        Other = 11,
        PrecautionImmunization = 12,
        Verrechnungsscheck = 13,
    }
}
