using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
  /// <summary>
  /// Versandzustand eines Dokumentes der Heilberufe-E-Vermittlungsgesetzes
  /// </summary>
  public enum OBVINORDocumentWELDELORState
  {
    /// <summary>
    /// Nicht definiert. Die Statusinformation konnte nicht abgefragt werden (RF_ID nicht aufzufinden).
    /// </summary>
    [DisplayText("unbekannt")]
    Undefined = 0,

    /// <summary>
    /// Das Dokument bzw. der Kurierauftrag wird aktuell versandt
    /// </summary>
    [DisplayText("In Zustellung")]
    InDelivery = 1,

    /// <summary>
    /// Das Dokument wurde in den Zustellungsbox des Empfängers gelegt.
    /// </summary>
    [DisplayText("Zugestellt")]
    Delivered = 2,

    /// <summary>
    /// Das Dokument konnte nicht an die Zustellbox gesendet werden.
    /// </summary>
    [DisplayText("Nicht zugestellt")]
    NotDelivered = 3,

    /// <summary>
    /// Das Dokument wurde empfangen (aber noch nicht als empfangen bestätigt.
    /// </summary>
    [DisplayText("Empfangen (unbestätigt)")]
    Received = 97,

    /// <summary>
    /// Das Dokument wurde empfangen und als empfangen bestätigt.
    /// </summary>
    [DisplayText("Empfangen (bestätigt)")]
    ReceivedConfirmed = 98,

    /// <summary>
    /// Das Dokument wurde noch nicht versandt
    /// </summary>
    [DisplayText("nicht versandt")]
    NoState = 99,
    // States 100's eAB view and controller check.
    SendSigned = 4,
    IMPORT_PROCESSED = 5,
    KEINE_KOPIE = 6,
    RRN_OR_ARZT_IN_PRAXIS_PROZESSIERT = 7
  }
}
