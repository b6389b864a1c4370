using System;

namespace Dorrezo.Evlerio.Beo.WoundDocumentation.SpecificDocumentation
{
    #region enum WoundDocumentationType

    /// <summary>
    /// Enum WoundDocumentationType
    /// </summary>
    public enum WoundDocumentationType
    {
        /// <summary>
        /// There are no explicit values, so Weekly is 0 and Finish is 1, and reordering would
        /// change these numbers.
        /// </summary>
        Weekly,

        Finish
    }; // enum WoundDocumentationType

    #endregion // WoundDocumentationType

    #region enum ConfinementType

    /// <summary>
    /// Enum ConfinementType.
    /// </summary>
    public enum ConfinementType
    {
        /// <summary>
        /// Empty comes first as 0, the default of an unset field.
        /// </summary>
        Empty,

        No,

        BecauseOfWounds,

        Other
    }; // enum ConfinementType

    #endregion // ConfinementType

    #region enum DressingType

    /// <summary>
    /// Enum DressingType.
    /// </summary>
    public enum DressingType
    {
        /// <summary>
        /// Unlike ConfinementType, this list has no empty member, so the default 0 means
        /// ActiveIngedientFreeSalve.
        /// </summary>
        ActiveIngedientFreeSalve,

        SalvePlusActiveIngredient,

        Hydrokolloid,

        Silver,

        Misc
    }; // enum DressingType

    #endregion // DressingType
}
