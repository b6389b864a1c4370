using System;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe
{
    /// <summary>
    /// Implementiert von einem Codetyp mit Informationen aus einem Abrechungskatalog.
    /// </summary>
    public interface IZiffer
    {
        /// <summary>
        /// Id der Leistungsposition im Katalog
        /// </summary>
        Guid Id { get; }

        /// <summary>
        /// Gebührenordnungsposition
        /// </summary>
        string Gebuehrenziffer { get; }

        /// <summary>
        /// Für die GoÄ: Der amtliche Text/ das amtliche Kuerzel der Leistung
        /// </summary>
        string Kurztext { get; }
    }
}
