namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA
{
    /// <summary>
    /// Art des Zugriffs auf einen ePA-Eintrag
    /// </summary>
    public enum ePAAccessType
    {
        None = 0,
        Unknown = 1,
        Created = 2,
        Read = 3,
        Uploaded = 4,
        Deleted = 5,
        ReadFromEpa = 6,
        NewReadyPatientRecordEntryExistsInCompany = 7,
        PatientRecordEntryAvailableToBeExportedToCompany = 8,
        PatientRecordEntryImportedToCompany = 9,
        PatientRecordEntryUploadedToCompany = 10,
    }
}
