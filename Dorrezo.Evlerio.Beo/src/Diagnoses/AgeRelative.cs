namespace Dorrezo.Evlerio.Beo.Diagnoses
{
  /// <summary>
  /// Indiziert ob die Krankheit von einem bestimmten Alter abhängig ist,
  /// beispielsweise für Morbus Basedow Diagnosen
  /// </summary>
  public enum AgeRelative
  {
    /// <summary>
    /// None is the default; each other value names which of the age fields a diagnosis carries, as
    /// listed on the member.
    /// </summary>
    None,
    /// <summary>
    /// Diagnose gilt deshalb nur in den angegebenen Altersgrenzen
    /// Stammdatenfelder: FK6007, FK6009
    /// </summary>
    LowerAndUpper,
    /// <summary>
    /// Diagnose gilt deshalb nur bis zur Obergrenze, eine Untergrenze ist nicht angegeben
    /// da der Patient dann immer älter sein wrid ist nur das Feld gefüllt
    /// Stammdatenfelder: FK6009
    /// </summary>
    OnlyLower,
    /// <summary>
    /// Diagnose gilt deshalb nur an seinem eigenen Geburtstag
    /// 
    /// Diagnoseinformtion zur Festlegung der zu definierenden Alterselementen nach KRW.
    /// Enumeration definiert die Art der Altersrelevanz
    /// SameLowerAndUpper = Beginn und Endalter sind gleich,
    /// Stammdatenfelder: FK 6007-6008
    /// </summary>
    SameLowerAndUpper,
  }
}
