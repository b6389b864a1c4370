/*
 * Two resource kinds with implicit values: WaitingRoom 0, User 1.
 */
namespace Dorrezo.Evlerio.Beo.Appointments
{
  public enum RessourceTypeEnum
  {
    WaitingRoom,
    User
  }
}
