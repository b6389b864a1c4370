namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
  /// <summary>
  /// Typ des Fehlers
  /// </summary>
  public enum AuditErrorType
  {
    /// <summary>
    /// Kein Fehler
    /// </summary>
    None = 0,

    /// <summary>
    /// Eine Warnung vorhanden
    /// </summary>
    Warning = 1,

    /// <summary>
    /// Ein echter Fehler ist vorhanden 
    /// </summary>
    Fatal = 2,

    /// <summary>
    /// Leistung wird in der Leistungsanlage wird auf Muster-1-Ehec umgestellt. 
    /// Daher wird der Cypher-Parameter aus dem Cyphersatz herausgenommen 
    /// und an den Laufzeitleistungssatz umgesetzt
    /// </summary>
    CypherSubstituted = 3,
    FxrError,
    ValueTypeError,
    // A service billed without its main service (100's shipping check).
    LeistungOhneHauptLeistung
  }
}
