namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
  /// <summary>
  /// Art eines Steuerelements im Informationsdialog bei der Kodierung
  /// </summary>
  public enum InformationCodingDialogControlType
  {
    /// <summary>
    /// Schaltfläche
    /// </summary>
    Button = 1,

    /// <summary>
    /// Beschriftung
    /// </summary>
    Label = 2,

    /// <summary>
    /// Verweis
    /// </summary>
    Link = 3,

    /// <summary>
    /// Kontrollkästchen
    /// </summary>
    CheckBox = 4,

    // The kinds the coding checks of 049 and 100 add: buttons with a text, texts, memos and text
    // boxes, files, PDF documents (of the contract or shipped with the client) and web addresses.
    ButtonWithText = 5,
    Text = 6,
    Memo = 7,
    TextBox = 8,
    File = 9,
    PDF = 10,
    PDFInternal = 11,
    URLDirect = 12
  }
}
