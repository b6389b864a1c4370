using System.Xml.Serialization;
using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
  /// <summary>Status der Rechnungserstellung zur Kostenstelle</summary>
  public enum AccountingState
  {
    /// <summary>Nicht abgerechnet</summary>
    Unaccounted = 0,

    /// <summary>Geprüft - als Warnung</summary>
    Checked = 1,

    /// <summary>Ungültig</summary>
    Invalid = 2,

    /// <summary>Abgerechnet</summary>
    Accounted = 3,

    /// <summary>Nicht unterstükt</summary>
    Unsupported,

    /// <summary>Abgerechnet, kann gelöscht werden</summary>
    AccountedCanDelete,

    /// <summary>Abgerechnet, kann gelöscht werden, Aber an der Praxisverwaltung muss eine Meldung angezeigt werden</summary>
    AccountedCanDeleteShowInfo,
    Forwarded,
    Unknown = -1,

    /// <summary>Teilweise abgerechnet (the patient view's contract check reads it beside Accounted)</summary>
    PartiallyAccounted = 8,
    // States of 100's accounting checks (on-call service; accounts locked against edits).
    HinterBD = 9,
    MitBD = 10,
    OhneBD = 11,
    CanNotDeleteOrEdit = 12
  }
}
