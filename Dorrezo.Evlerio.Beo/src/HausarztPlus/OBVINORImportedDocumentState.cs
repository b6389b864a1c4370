using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
  /// <summary>
  /// Status des A-/EInweisungsbriefes
  /// </summary>
  public enum OBVINORImportedDocumentState
  {
    /// <summary>
    /// unbekannt
    /// </summary>
    [DisplayText("Unbekannt")]
    Undefined = 0,

    /// <summary>
    /// importiert
    /// </summary>
    [DisplayText("Importiert")]
    Imported = 1,

    /// <summary>
    /// zugeordnet
    /// </summary>
    [DisplayText("Zugeordnet")]
    Assigned = 2,

    /// <summary>
    /// importiert und gelesen
    /// </summary>
    [DisplayText("Importiert und gelesen")]
    ImportedAndReaded = 3,

    /// <summary>
    /// zugeordnet und gelesen
    /// </summary>
    [DisplayText("Zugeordnet und gelesen")]
    AssignedAndReaded = 4
  }
}
