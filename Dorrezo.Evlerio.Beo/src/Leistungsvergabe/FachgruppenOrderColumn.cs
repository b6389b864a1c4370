namespace Dorrezo.Evlerio.Beo.Leistungsvergabe
{
    /// <summary>
    /// Spalten, die bei der Sortierung der Fachgruppen verwendet werden koennen.
    /// </summary>
    public enum FachgruppenOrderColumn
    {
        /// <summary>
        /// Fachgruppencode
        /// </summary>
        Code = 1,

        /// <summary>
        /// Fachgruppenbezeichnung
        /// </summary>
        Definition = 2
    }
}
