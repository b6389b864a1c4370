/// <summary>
/// 0 means no use was set. The other names follow FHIR address use codes.
/// </summary>
public enum AddressUse
{
    /// <summary>
    /// Keine bestimmte Verwendung
    /// </summary>
    Undefined = 0,
    /// <summary>
    /// Adresse ist privat
    /// </summary>
    home = 1,
    /// <summary>
    /// Arbeitsadresse
    /// </summary>
    work = 2,
    /// <summary>
    /// Adresse vorläufig
    /// </summary>
    temp = 3,
    /// <summary>
    /// Ehemalige Adresse
    /// </summary>
    old = 4,
    /// <summary>
    /// Abrechnungsadresse
    /// </summary>
    billing = 5
}
