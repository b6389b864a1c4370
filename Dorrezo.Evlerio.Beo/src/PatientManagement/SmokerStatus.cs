namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>The patient's smoking as the social anamnesis records it.</summary>
    public enum SmokerStatus
    {
        Unknown = 0,
        NonSmoker = 1,
        Smoker = 2,
        HeavySmoker = 3,
        /// <summary>Smokes, but not to a considerable degree.</summary>
        YesButNotConsiderableSmoking = 4,
    }
}
