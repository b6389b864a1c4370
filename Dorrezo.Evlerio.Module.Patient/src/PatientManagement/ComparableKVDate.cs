namespace Dorrezo.Evlerio.Module.Patient.PatientManagement
{
    /// <summary>
    /// ComparableKVDate
    /// </summary>
    internal class ComparableKVDate
    {
    }
}
