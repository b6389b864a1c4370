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
    General = 2
  }
}
