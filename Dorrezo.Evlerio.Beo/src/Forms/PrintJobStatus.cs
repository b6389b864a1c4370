using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Forms
{
  /// <summary>
  /// Status eines Druckjobs
  /// </summary>
  public enum PrintJobStatus
  {
    /// <summary>
    /// Job wurde noch nicht gestartet
    /// </summary>
    NotStarted = 0,
    /// <summary>
    /// Job wird zur Zeit angezeigt oder ausgegeben
    /// </summary>
    InProgress,
    /// <summary>
    /// Job wurde gedruckt
    /// </summary>
    Printed,
    /// <summary>
    /// Job wartet in der Submit-Queue
    /// </summary>
    WaitInCentralPrint,
    /// <summary>
    /// Job wurde abgebrochen
    /// </summary>
    Canceled = 5
  }
}
