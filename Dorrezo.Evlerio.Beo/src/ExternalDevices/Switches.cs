using System;

namespace Dorrezo.Evlerio.Beo.ExternalDevices
{
  /// <summary>
  /// The switches -None- Card-Reader
  /// </summary>
  [Flags]
  public enum Switches
  {
    /// <summary>
    /// There are no switches
    /// </summary>
    None = 0,
    /// <summary>
    /// Thats the first button
    /// </summary>
    Button1 = 0x01,
    /// <summary>
    /// Thats the second button
    /// </summary>
    Button2 = 0x02,
    /// <summary>
    /// Thats the third button
    /// </summary>
    Button3 = 0x04,
    /// <summary>
    /// Thats the fourth button
    /// </summary>
    Button4 = 0x08,
    /// <summary>
    /// The serial switch box names the buttons by the input line each one drives: Switch1 is
    /// Carrier Detect, Switch2 Clear To Send, Switch3 Data Set Ready, Switch4 the Ring Indicator.
    /// </summary>
    Switch1 = Button1,
    Switch2 = Button2,
    Switch3 = Button3,
    Switch4 = Button4,
    CarrierDetect = Switch1,
    ClearToSend = Switch2,
    DataSetReady = Switch3,
    RingingIndicator = Switch4
  }
}
