namespace Dorrezo.Evlerio.Beo.Lab
{
    /// <summary>
    /// Gültigkeitszustand einer Mappinginformation
    /// </summary>
    public enum MappingState
    {
        /// <summary>
        /// Undefiniert
        /// </summary>
        Undefined = 1,
        /// <summary>
        /// Der betreffende Auftrag ist nicht bekannt.
        /// </summary>
        UnknownOrder = 2,
        /// <summary>
        /// Der betreffende Patient ist nicht bekannt.
        /// </summary>
        UnknownPatient = 3,
        /// <summary>
        /// Die Mappinginformation wurde manuell entfernt.
        /// </summary>
        MappingManuallyRemoved = 4,
        /// <summary>
        /// Die Mappinginformation wurde automatisch ermittelt.
        /// </summary>
        AutomaticallyMapped = 5,
        /// <summary>
        /// Die Mappinginformation wurde manuell ermittelt.
        /// </summary>
        ManuallyMapped = 6,
        /// <summary>
        /// Der Befund ist (noch) keinem Auftrag zugeordnet.
        /// </summary>
        Unmapped,
        /// <summary>
        /// Der Befund wurde ohne Zuordnung abgelegt.
        /// </summary>
        Filed
    }
}
