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
    CheckBox = 4
  }
}
