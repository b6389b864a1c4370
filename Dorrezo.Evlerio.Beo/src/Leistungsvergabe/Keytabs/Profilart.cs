using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs
{
    /// <summary>
    /// Gemäß Fachgruppenschlüsselverzeichnis:
    /// 
    /// Erlaubter Anteil der Leistung am Profil eines bestimmten Zeitfensters in Prozent
    /// </summary>
    public enum Profilart
    {
        /// <summary>
        /// Undefiniert, nicht definiert
        /// </summary>
        [DisplayText("-", false)]
        Undefined = 0,

        /// <summary>
        /// Leistung unterliegt keiner Profilregel
        /// </summary>
        [DisplayText("-", false)]
        KeineEignung = 1,

        /// <summary>
        /// Leistung ist dem Quartalsprofil unterworfen
        /// </summary>
        [DisplayText("Q", false)]
        Quartalsprofil = 2,

        /// <summary>
        /// Leistung ist dem Tages- und Quartalsprofil unterworfen
        /// </summary>
        [DisplayText("T/Q", false)]
        TagesUndQuartalsprofil = 3,

        /// <summary>
        /// Nicht ermittelbare Leistung
        /// </summary>
        [DisplayText("-", false)]
        NichtErmittelt = 4,

        /// <summary>
        /// Ausgeblendete Laborleistung
        /// </summary>
        [DisplayText("-", false)]
        AusgeblendetLabor = 5
    }
}
