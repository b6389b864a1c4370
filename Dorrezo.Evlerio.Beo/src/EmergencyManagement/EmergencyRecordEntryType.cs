namespace Dorrezo.Evlerio.Beo.EmergencyManagement
{
  /// <summary>
  /// Möglichen Record-Typen
  /// </summary>
  public enum EmergencyRecordEntryType
  {
    /// <summary>
    /// Freitext
    /// </summary>
    Raw,
    /// <summary>
    /// Medikationsangabe
    /// </summary>
    Medication,
    /// <summary>
    /// Diagnoseangabe
    /// </summary>
    Diagnosis,
    /// <summary>
    /// Cave-Angabe
    /// </summary>
    Cave,
    /// <summary>
    /// Inkompatibilitätsangabe
    /// </summary>
    Incompatibility
  }
}
