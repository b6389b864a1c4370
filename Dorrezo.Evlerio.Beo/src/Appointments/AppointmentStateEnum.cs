/*
 * Five appointment states with implicit values: New 0, Deleted 4.
 */
using System;

namespace Dorrezo.Evlerio.Beo.Appointments
{
  #region Enum

  public enum AppointmentStateEnum
  {
    New,
    Cancelled,
    Kept,
    Done,
    Deleted
  }

  #endregion
}
