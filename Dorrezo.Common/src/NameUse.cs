public enum NameUse
{
    /// <summary>
    /// 0 means not set. The other names are the FHIR name use codes.
    /// </summary>
    Undefined = 0,  // Wert nicht gesetzt.
    /// <summary>
    /// Bekannt, häufig verwendet
    /// </summary>
    usual = 1,
    /// <summary>
    /// Bevorzugter Name
    /// </summary>
    official = 2,
    /// <summary>
    /// vorläufig verwendet
    /// </summary>
    temp = 3,
    /// <summary>
    /// Kosename
    /// </summary>
    nickname = 4,
    /// <summary>
    /// verschwiegen
    /// </summary>
    anonymous = 5,
    /// <summary>
    /// ehemalig
    /// </summary>
    old = 6,
    /// <summary>
    /// vor Heirat
    /// </summary>
    maiden = 7, // vor Heirat
    /// <summary>
    /// Name in der Berufsausübung (Behandler)
    /// </summary>
    Professional = 8
}
