using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
  /// <summary>
  /// Status des Dokuments
  /// </summary>
  public enum OBVINORDocumentState
  {
    /// <summary>
    /// Nicht definiert
    /// </summary>
    Undefined = 0,

    /// <summary>
    /// Erstellt
    /// </summary>
    Created = 1,

    /// <summary>
    /// Signatur vorhanden
    /// </summary>
    Signature = 2,

    /// <summary>
    /// versandt
    /// </summary>
    Sent = 4,

    Printed = 8,
    /// <summary>
    /// Signiert (the name the form runtime's record texts give Signature)
    /// </summary>
    Signed = Signature
  }
}
