namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// Values are stored numerically. DiGA is fixed at 7, so 5 and 6 are unused and existing
    /// numbers must not change.
    /// </summary>
    public enum MedicationType
    {
        Medicament = 0,
        Text,
        Recipe,
        Auxiliary,
        AuxiliaryFreetext,
        DiGA=7,
        /// <summary>
        /// No type; never stored.
        /// </summary>
        None = -1
    }
}
