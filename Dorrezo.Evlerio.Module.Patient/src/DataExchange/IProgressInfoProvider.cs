namespace Dorrezo.Evlerio.Module.Patient.DataExchange
{
    /// <summary>
    /// Gives the progress dialog the patient an import is working on (the ADT and TurboMed
    /// observers).
    /// </summary>
    internal interface IProgressInfoProvider
    {
        Dorrezo.Evlerio.Beo.PatientManagement.Patient CurrentPatient { get; }
    }
}
