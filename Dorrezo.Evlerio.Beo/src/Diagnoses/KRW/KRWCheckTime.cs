namespace Dorrezo.Evlerio.Beo.Diagnoses.KRW
{
  /// <summary>
  /// Zeitpunkt der Kodierregelprüfung
  /// </summary>
  public enum KRWCheckTime
  {
    /// <summary>
    /// Nicht definiert
    /// </summary>
    Undefined = 0,
    /// <summary>
    /// Prüfung bei der Kodierung
    /// </summary>
    AtCoding = 1,
    /// <summary>
    /// Prüfung bei der Abrechnung
    /// </summary>
    AtAccounting = 2,
    /// <summary>
    /// Wählbar gemäß KBV
    /// </summary>
    ChoosableKBV = 3,
    /// <summary>
    /// Wählbar
    /// </summary>
    Choosable = 4,
    /// <summary>
    /// Prüfung beim Speichern des Scheins (049's record, diagnoses added to a Schein)
    /// </summary>
    ScheinSpeichern = 5
  }
}
