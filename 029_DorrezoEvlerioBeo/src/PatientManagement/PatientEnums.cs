using System;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// Nationality of a patient (BDT field 3627 is written as the member name). Unknown is the
    /// same value as Undefined: a patient with no nationality set.
    /// </summary>
    [Serializable]
    public enum Nationality
    {
        Undefined = 0,
        Unknown = Undefined,
        German,
        Austrian,
        Swiss,
        Belgian,
        Czech,
        Danish,
        Dutch,
        English,
        French,
        Italian,
        Luxembourgian,
        Polish,
        Spanish,
        Turkish,
        USA,
    }

    /// <summary>
    /// Language of a patient (BDT field 3628 is written as the member name). Unknown is the same
    /// value as Undefined.
    /// </summary>
    [Serializable]
    public enum Languages
    {
        Undefined = 0,
        Unknown = Undefined,
        German,
        Belgian,
        Czech,
        Danish,
        Dutch,
        English,
        French,
        Italian,
        Polish,
        Spanish,
        Turkish,
    }

    /// <summary>
    /// Distance class of the patient's home to the practice, Z1 to Z4 (BDT field 3631). 0 is not
    /// set, under both names the callers use.
    /// </summary>
    [Serializable]
    public enum PracticeDistance
    {
        Undefined = 0,
        NotSet = Undefined,
        Z1 = 1,
        Z2 = 2,
        Z3 = 3,
        Z4 = 4,
    }
}
