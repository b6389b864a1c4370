/// <summary>
/// Value 3 means the address is both postal and physical.
/// </summary>
public enum AddressType
{
    /// <summary>
    /// Nicht spezifiziert
    /// </summary>
    Undefined = 0,
    /// <summary>
    /// Briefanschrift
    /// </summary>
    postal = 1,
    /// <summary>
    /// Hausanschrift
    /// </summary>
    physical = 2,
    /// <summary>
    /// postalisch und physisch
    /// </summary>
    both = 3,
    /// <summary>
    /// Praxis-/Arbeitsadresse (written as the FHIR address use "work")
    /// </summary>
    Work = 4
}
