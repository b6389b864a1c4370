/// <summary>
/// 0 means not specified. The other names are the FHIR contact point system codes, and their
/// numbers must stay fixed once stored.
/// </summary>
public enum ContactPointSystem
{
    /// <summary>
    /// Nicht spezifiziert
    /// </summary>
    Undefined = 0,
    /// <summary>
    /// Telefon
    /// </summary>
    phone = 1,
    /// <summary>
    /// Fax
    /// </summary>
    fax = 2,
    /// <summary>
    /// E - Mail
    /// </summary>
    email = 3,
    /// <summary>
    /// Pager
    /// </summary>
    pager = 4,
    /// <summary>
    /// Eine Web Address
    /// </summary>
    url = 5,
    /// <summary>
    /// SMS 
    /// </summary>
    sms = 6,
    /// <summary>
    /// sonstige
    /// </summary>
    other = 7
}
