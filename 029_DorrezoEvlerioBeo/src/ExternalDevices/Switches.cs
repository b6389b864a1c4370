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
    Button4 = 0x08
  }
}
