namespace Dorrezo.Evlerio.Beo.Communication
{
  /// <summary>
  /// Gruppe des EHR-Systems
  /// </summary>
  public enum EhrSystemGroup
  {
    /// <summary>
    /// Enum - LifeSensor
    /// </summary>
    LifeSensor = 1
  }
}
