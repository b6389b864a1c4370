/// <summary>
/// 0 is routine, so an unset value reads as routine.
/// </summary>
public enum Muster6Dringlichkeit
{
    /// <summary>
    /// Patient kann warten
    /// </summary>
    routine = 0,
    /// <summary>
    /// Patient braucht eine Behandlung
    /// </summary>
    urgent = 1
}
