/*
 * Three appointment error levels, with Nothing as zero default.
 */
namespace Dorrezo.Evlerio.Beo.Appointments
{
  public enum AppointmentErrorStateEnum
  {
    Nothing,
    Warning,
    Forbidden
  }
}
