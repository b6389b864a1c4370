/// <summary>
/// 0 means no tariff was set.
/// </summary>
public enum PKV_Tariff
{
    /// <summary>
    /// tarif nicht gesetzt
    /// </summary>
    undefined = 0,
    /// <summary>
    /// Individualtarif
    /// </summary>
    Individualtarif = 1,
    /// <summary>
    /// Standardtarif
    /// </summary>
    Standardtarif = 2,
    /// <summary>
    /// Basistarif
    /// </summary>
    Basistarif = 3,
    /// <summary>
    /// Notlagentarif
    /// </summary>
    Notlagentarif = 4
}
