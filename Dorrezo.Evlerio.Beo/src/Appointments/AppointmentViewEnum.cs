namespace Dorrezo.Evlerio.Beo.Appointments
{
  /// <summary>
  /// Anzeigetypen im Terminkalender
  /// </summary>
  public enum AppointmentViewEnum
  {
    /// <summary>
    /// Day is the default value of an unset view, as it is zero.
    /// </summary>
    Day,
    Week,
    Month
  }
}
