namespace Dorrezo.Evlerio.Beo.WoundDocumentation
{
    /// <summary>
    /// Enumeration für die Angabe der Verbandswechselhäufigkeit.
    /// </summary>
    public enum DressingFrequency
    {
        /// <summary>
        /// Empty is 0, so an unset field reads as no choice rather than as a dressing schedule.
        /// </summary>
        Empty = 0,

        EverySecondDayByPatient = 1,

        DailyByDoctorOrPatient = 2,

        DailyByDoctorOrCarePersonal = 3,

        DailyByDoctor = 4,

        Misc = 5
    }

    /// <summary>
    /// Enumeration für die Angabe, ob eine stationäre Behandlung erforderlich ist.
    /// </summary>
    public enum Hospitalization
    {
        False = 0,

        True = 1,

        /// <summary>
        /// Unknown adds a third state to False and True, so this cannot be handled as a plain bool.
        /// </summary>
        Unknown = 2
    }

    /// <summary>
    /// Enumeration
    /// </summary>
    public enum ReasonForHospitalization
    {
        /// <summary>
        /// BecauseOfWounds is 0, so an unset field reads as this reason, not as an empty choice.
        /// </summary>
        BecauseOfWounds = 0,

        BasicInjury = 1,

        WoundRelated = 2,

        Accident = 3,

        Misc = 4
    }
}
