namespace Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm
{
    /// <summary>
    /// Der Typ einer Leistung gemaess Codesystem EBM
    /// </summary>
    public enum RegelType
    {
        /// <summary>
        /// Ungueltig, nicht definiert
        /// </summary>
        Undefined = 0,
        /// <summary>
        /// Es besteht ein Ausschluss zur im Katalog hinterlegten OPS-/KTL-Key
        /// </summary>
        Ausschluss = 1,
        /// <summary>
        /// Die Position ist gruendleistungsfaehig.
        /// </summary>
        Grundleistung = 2
    }
}
