namespace Dorrezo.Evlerio.Win
{
    /// <summary>
    /// Die Response bzgl der Falltrennung
    /// </summary>
    public enum FalltrennungResponse
    {
        /// <summary>
        /// Es fand eine Änderung statt
        /// </summary>
        Changes = 0,
        /// <summary>
        /// Es wurde approved
        /// </summary>
        Correction = 1
    }
}
