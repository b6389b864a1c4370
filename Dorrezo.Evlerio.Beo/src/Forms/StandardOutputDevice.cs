namespace Dorrezo.Evlerio.Beo.Forms
{
  /// <summary>
  /// Defines the possible output devices
  /// </summary>
  public enum StandardOutputDevice
  {
    /// <summary>
    /// Pageview
    /// </summary>
    [DisplayText("StandardOutputDevices_PAGEVIEW", true)]
    PageView = 0,
    /// <summary>
    /// PrinterSelection
    /// </summary>
    [DisplayText("StandardOutputDevices_PRINTERSELECTION", true)]
    PrinterSelection = 1,
    /// <summary>
    /// Default Printer
    /// </summary>
    [DisplayText("StandardOutputDevices_DEFAULTPRINTER", true)]
    DefaultPrinter = 3,
    /// <summary>
    /// Default Formular Profile
    /// </summary>
    [DisplayText("StandardOutputDevices_FORMULARPROFILE", true)]
    DefaultProfile = 4,
    /// <summary>
    /// Display Profile Selection
    /// </summary>
    [DisplayText("StandardOutputDevices_SELECTFORMULARPROFILE", true)]
    SelectProfile = 5
  }
}
