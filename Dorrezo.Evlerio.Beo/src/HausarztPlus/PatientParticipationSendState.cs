using System;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
  /// <summary>
  /// Status angbe für die Einwilligungsenerklärung
  /// es tritt eine Meldung auf für die TEstpraxis,
  /// wenn der Vertrag nicht gedruckt wurde und ein Arztwechsel
  /// eingeleitet wurde
  /// </summary>
  public enum PatientParticipationSendState
  {
    /// <summary>
    /// Enum - Keine Angabe
    /// </summary>
    None,
    
    /// <summary>
    /// Enum - Erstellt
    /// </summary>
    Created,
    
    /// <summary>
    /// Enum - Gedruckt
    /// </summary>
    Printed,

    /// <summary>
    /// Enum - Erfolgreich versendet
    /// </summary>
    SuccessfulSent,

    /// <summary>
    /// Enum - Nicht versendet
    /// </summary>
    FaultySent,
    // A cancelled sending (100's send info view).
    Canceled
  }
}
