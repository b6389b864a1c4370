using System;
using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
  /// <summary>
  /// Übertragungsweg der HPM-Version
  /// </summary>
  public enum HpmTransmissionPath
  {
    /// <summary>
    /// Undefiniert
    /// </summary>
    Undefined = 0,

    /// <summary>
    /// Offline, der Versand erfolgt über ein Boten-Gateway
    /// </summary>
    Offline = 1,

    /// <summary>
    /// Online, der Versand erfolgt über eine Versorgungsnetz.
    /// </summary>
    Online = 2,
    // Transmission through the global (practice-wide) path (100's service).
    Global = 3
  }
}
