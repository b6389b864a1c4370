namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
  /// <summary>
  /// Art des Informationsdialogs bei der Kodierung
  /// </summary>
  public enum InformationCodingDialogType
  {
    /// <summary>
    /// Sport-Flyer
    /// </summary>
    VALRODEXSportsFlyer = 1,

    /// <summary>
    /// Allgemein
    /// </summary>
    General = 2,
    // The plain message form of 100's information coding dialog.
    MessageBox = 3
  }
}
