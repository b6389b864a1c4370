using System;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// How a patient is insured. The names the callers give one kind share its value (P, Privat,
    /// privateKrankenversicherung ... are PKV; G, GesetzlicheKrankenkasse, Statutory ... are GKV).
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
        G = GKV,
        Gesetzlich = GKV,
        GesetzlicheKrankenkasse = GKV,
        GesetzlichVersichert = GKV,
        GKV = 11,
        KassenPatient = GKV,
        Kostenerstattung = 13,
        KVK = 14,
        NoInformation = 15,
        P = PKV,
        PKV = 17,
        Privat = PKV,
        Private = PKV,
        PRIVATE = PKV,
        PrivateInsurance = PKV,
        privateKrankenversicherung = PKV,
        PrivatePatient = PKV,
        PrivateTreatment = PKV,
        Selbstzahler = 25,
        Selfpayer = 26,
        SelfPaying = 27,
        Statutory = GKV,
        Unknown = 29,
        UNKNOWN = 30,
        VALRODEX = 31,
    }
}
