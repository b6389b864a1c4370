namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Datenobjekt zur Rückgabe der Impfergebnisse
    /// </summary>
    public class ImpfdocNEImpfstatus
    {
        /// <summary>
        /// Plain result holder; callers read ErrMsg to tell a failed lookup from a valid status.
        /// </summary>
        public int AmpelstatusIndex { get; set; }
        public string NextAppointment { get; set; }
        public string ErrMsg { get; set; }
    }
}
