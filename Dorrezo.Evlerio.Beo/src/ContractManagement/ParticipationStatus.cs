using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.ContractManagement
{
  /// <summary>
  /// Status der konkreten Einwilligung
  /// </summary>
  [XmlType(Namespace = "Dorrezo.Evlerio.Beo.HausarztPlus")]
  public enum ParticipationStatus
  {
    /// <summary>
    /// None is zero and is the default of an unset status. The later values are implicit, so
    /// Historic is 1 and Cancelled is 6; inserting a member shifts every later number.
    /// </summary>
    None = 0,

    /// <summary>
    /// Einwilligung ist historisch
    /// </summary>
    Historic,

    /// <summary>
    /// Einwilligung ist aktuell
    /// </summary>
    Current,

    /// <summary>
    /// Einwilligung ist zukünftig
    /// </summary>
    Future,

    /// <summary>
    /// Einwilligung wird abgelehnt
    /// </summary>
    Declined,

    /// <summary>
    /// Einleitung der HAP-Arzt-Wechsel-Genehmigung
    /// </summary>
    ApplyForPhysicianAlternation,

    /// <summary>
    /// Anmeldung zur HAP wird storniert
    /// </summary>
    Cancelled,

    /// <summary>
    /// Einwilligung ist vergangen (nach Datum; Ende vor heute)
    /// </summary>
    Past,

    /// <summary>
    /// Einwilligung ist gegenwärtig (nach Datum; heute zwischen Beginn und Ende)
    /// </summary>
    Present,

    /// <summary>
    /// Anmeldung ist in Bearbeitung (049's contract view offers to cancel it)
    /// </summary>
    InProcess
  }
}
