public enum Normgroesse
{
    /// <summary>
    /// 0 means not set. Sonstiges is the catch-all.
    /// </summary>
    undefined = 0,
    KA = 1,
    KTP = 2,
    N1 = 3,
    N2 = 4,
    N3 = 5,
    NB = 6,
    Sonstiges = 7,
    /// <summary>
    /// No norm size known (none found in the package name); written as not set.
    /// </summary>
    Ohne = undefined,
    Unbekannt = undefined,
    NA = 8,
    N4 = 9,
    /// <summary>The eRezept's size of a discounted package, which no size above names.</summary>
    DARRNM = 10
}
