/// <summary>
/// Verwendungszweck des Kommunikationsweges
/// </summary>
public enum ContactPointUsage
{
    /// <summary>
    /// Wert nicht gesetzt.
    /// </summary>
    Undefined = 0,
    /// <summary>
    /// Privat
    /// </summary>
    home = 1,
    /// <summary>
    /// Arbeitsstätte
    /// </summary>
    work = 2,
    /// <summary>
    /// vorläufig
    /// </summary>
    temp = 3,
    /// <summary>
    /// ehemalige Adresse
    /// </summary>
    old = 4,
    /// <summary>
    /// Mobil
    /// </summary>
    mobile = 5
}
