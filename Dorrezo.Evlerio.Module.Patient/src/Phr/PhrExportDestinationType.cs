namespace Dorrezo.Evlerio.Module.Patient.Phr
{
    /// <summary>Where the selected record entries are exported to (UcPatientRecord.ExportSelection).</summary>
    public enum PhrExportDestinationType
    {
        PDF,
        Email
    }
}
