/// <summary>
/// Art des Unfallgeschehens
/// </summary>
public enum Accident_Type
{
    /// <summary>
    /// Nicht angegeben
    /// </summary>
    undefined = 0,
    /// <summary>
    /// Unfall
    /// </summary>
    Unfall = 1,
    /// <summary>
    /// Arbeitsunfall
    /// </summary>
    Arbeitsunfall = 2,
    /// <summary>
    /// Berufskrankheit
    /// </summary>
    Berufskrankheit = 4
}
