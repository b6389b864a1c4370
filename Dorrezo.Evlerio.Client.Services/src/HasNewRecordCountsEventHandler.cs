namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Handler signalling that the count of new records has to be updated.
    /// </summary>
    /// <param name="patientId">selected patient id</param>
    /// <param name="newRecordsCountSum">entries not yet viewed</param>
    public delegate void HasNewRecordCountsEventHandler(long patientId, int newRecordsCountSum);
}
