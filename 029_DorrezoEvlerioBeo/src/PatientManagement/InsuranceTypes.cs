using System;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// How a patient is insured.
    /// </summary>
    [Serializable]
    public enum InsuranceTypes
    {
        Undefined = 0,
        Auslänndische = 1,
        BerufsgenossenschaftlicheHeilfuersorge = 2,
        BG = 3,
        BKK = 4,
        Bundeswehr = 5,
        EK = 6,
        G = 7,
        Gesetzlich = 8,
        GesetzlicheKrankenkasse = 9,
        GesetzlichVersichert = 10,
        GKV = 11,
        KassenPatient = 12,
        Kostenerstattung = 13,
        KVK = 14,
        NoInformation = 15,
        P = 16,
        PKV = 17,
        Privat = 18,
        Private = 19,
        PRIVATE = 20,
        PrivateInsurance = 21,
        privateKrankenversicherung = 22,
        PrivatePatient = 23,
        PrivateTreatment = 24,
        Selbstzahler = 25,
        Selfpayer = 26,
        SelfPaying = 27,
        Statutory = 28,
        Unknown = 29,
        UNKNOWN = 30,
        VALRODEX = 31,
    }
}
