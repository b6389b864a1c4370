/// <summary>
/// Das Code-System URL für DE Bundesländer lautet 
/// http://hl7.org/fhir/ValueSet/address-state
/// In der Signatur von de.basis werden nur Kürzel ohne 
/// Prefix verwendet.
/// </summary>
public enum AddressStateCode
{
    /// <summary>
    /// Nicht spezifiziert
    /// </summary>
    Undefined = 0,
    /// <summary>
    /// Baden-Württemberg
    /// </summary>
    DE_BW = 1,
    /// <summary>
    /// Bayern
    /// </summary>
    DE_BY = 2,
    /// <summary>
    /// Berlin
    /// </summary>
    DE_BE = 3,
    /// <summary>
    /// Brandenburg
    /// </summary>
    DE_BB = 4,
    /// <summary>
    /// Bremen
    /// </summary>
    DE_HB = 5,
    /// <summary>
    /// Hamburg
    /// </summary>
    DE_HH = 6,
    /// <summary>
    /// Hessen
    /// </summary>
    DE_HE = 7,
    /// <summary>
    /// Mecklenburg-Vorpommern
    /// </summary>
    DE_MV = 8,
    /// <summary>
    /// Niedersachsen
    /// </summary>
    DE_NI = 9,
    /// <summary>
    /// Nordrhein-Westfalen
    /// </summary>
    DE_NW = 10,
    /// <summary>
    /// Rheinland-Pfalz
    /// </summary>
    DE_RP = 11,
    /// <summary>
    /// Saarland
    /// </summary>
    DE_SL = 12,
    /// <summary>
    /// Sachsen
    /// </summary>
    DE_SN = 13,
    /// <summary>
    /// Sachsen-Anhalt
    /// </summary>
    DE_ST = 14,
    /// <summary>
    /// Schleswig-Holstein
    /// </summary>
    DE_SH = 15,
    /// <summary>
    /// Thüringen
    /// </summary>
    DE_TH = 16
}
