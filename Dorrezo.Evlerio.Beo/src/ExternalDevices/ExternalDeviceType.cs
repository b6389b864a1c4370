namespace Dorrezo.Evlerio.Beo.ExternalDevices
{
  /// <summary>
  /// Types od ExternalDevices
  /// Only Serial Devivces are supoprted at the moment.
  /// </summary>
  public enum ExternalDeviceType
  {
    /// <summary>
    /// A device at a serial port
    /// </summary>
    SerialDevice,
    SerialSwitcher
  }
}
