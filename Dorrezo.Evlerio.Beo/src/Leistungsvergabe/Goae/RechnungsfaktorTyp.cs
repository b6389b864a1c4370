namespace Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae
{
    /// <summary>
    /// Welche Faktoren sollen verwendet werden (zu den Faktoren im Katalog)?
    /// </summary>
    public enum RechnungsfaktorTyp
    {
        /// <summary>
        /// Privatversicherte
        /// </summary>
        Privatversicherte = 0,
        /// <summary>
        /// Bahnbeamte
        /// </summary>
        Bahnbeamte = 1,
        /// <summary>
        /// Bahnbeamte Unfall
        /// </summary>
        BahnbeamteUnfall = 2,
        /// <summary>
        /// Postbeamte B
        /// </summary>
        PostbeamteB = 3,
        /// <summary>
        /// Postbeamte Unfall
        /// </summary>
        PostbeamteUnfall = 4,
        /// <summary>
        /// Bundesgrenzschutz
        /// </summary>
        Bundesgrenzschutz = 5,
        /// <summary>
        /// Bundeswehr
        /// </summary>
        Bundeswehr = 6,
        /// <summary>
        /// Bundeswehr 2
        /// </summary>
        Bundeswehr2 = 7,
        /// <summary>
        /// Entschädigungsamt Berlin
        /// </summary>
        EntschaedigungsamtBerlin = 8,
        /// <summary>
        /// PKV-Standard
        /// </summary>
        PkvStandard = 9,
        /// <summary>
        /// Knappschaft
        /// </summary>
        Knappschaft = 10,
        /// <summary>
        /// PKV-Student
        /// </summary>
        PkvStudent = 11,
        /// <summary>
        /// Bundespolizei ambulant
        /// </summary>
        BundespolizeiAmbulant = 12,
        /// <summary>
        /// Bundespolizei stationär
        /// </summary>
        BundespolizeiStationaer = 13,
        /// <summary>
        /// Bundeswehr ambulant
        /// </summary>
        BundeswehrAmbulant = 14,
        /// <summary>
        /// Bundeswehr stationär
        /// </summary>
        BundeswehrStationaer = 15,
        /// <summary>
        /// PKV-Basis
        /// </summary>
        PkvBasis = 16
    }
}
