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

    /// <summary>Ost/West status of a patient (KV region), stored as its number.</summary>
    [Serializable]
    public enum EastWestStatus
    {
        Undefined,
        West,
        East,
    }

    /// <summary>Which of the patient's numbers is the default phone.</summary>
    [Serializable]
    public enum DefaultPhoneType
    {
        Undefined,
        Private,
        Work,
        Mobile,
    }

    /// <summary>State of a recall; Closed and Done end it, RecallMissed when its date passed.</summary>
    [Serializable]
    public enum RecallState
    {
        Undefined,
        Open,
        Reminded,
        OnHold,
        Closed,
        Done,
        RecallMissed,
    }

    /// <summary>Kind of a recall; PatientFlag for recalls from a patient flag.</summary>
    [Serializable]
    public enum RecallType
    {
        Undefined,
        None,
        PatientFlag,
    }

    /// <summary>A patient's recall state as the recall-state query answers it, stored as its number.</summary>
    [Serializable]
    public enum RecallPatientState
    {
        /// <summary>No state (XML serialization takes no enum without a member).</summary>
        None = 0
    }

    /// <summary>Physical or mental work (EmploymentType), working standing or sitting (EmploymentCondition).</summary>
    [Serializable]
    public enum EmploymentType
    {
        NONE,
        PHYSICAL,
        MENTAL,
        WORKING,
        SITTING,
        Physical = PHYSICAL,
        Standing = WORKING,
    }
}
