/// <summary>
/// Medikamentenkategorien
/// </summary>
public enum Medication_Category
{
    /// <summary>
    /// 0 is a real category here, not a not-set value.
    /// </summary>
    Arzneimittel = 0,
    BTM = 1,
    T_Rezept = 2,
    /// <summary>
    /// No category given: sent as the default category 00.
    /// </summary>
    Ohne_Angabe = Arzneimittel
}
