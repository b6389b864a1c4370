using System;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// Kind of health card a <see cref="KVK"/> was read from. Undefined (0) is the default of a
    /// card read from no card at all; imported numbers are cast to this type as they stand.
    /// </summary>
    [Serializable]
    public enum KVKCardType
    {
        Undefined = 0,
        KVK,
        eGK_OhneGeneration,
        Old_eGK1,
        New_eGK2,
        eGK2,
        EGK,
        Jocker,
        Card,
        Default,
        GKV,
        GKV_Kassenkarte,
        Invalid,
        KVKPapier,
        Keine,
        Kvk,
        MANUAL,
        Missing,
        NONE,
        NOTER,
        Nichts,
        No,
        NoCard,
        None,
        Nospecific,
        NotSet,
        NotSpecified,
        OHNE,
        OldCard,
        PKV,
        Papierbasiert,
        R,
        Unknown,
        VersichertenKarte,
        Versicherungsschein,
        unbekannt,
        undefined,
        // The patient view's name for the private patient card.
        PrivatePatientCard = PKV,
    }
}
