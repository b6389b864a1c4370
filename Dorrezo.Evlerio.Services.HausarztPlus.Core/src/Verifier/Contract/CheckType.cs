namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract
{
    /// <summary>
    /// Set of CheckTypes for Verifier 
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool", Justification = "Plurals for enum are allowed as names")]
    public enum CheckType
    {
        /// <summary>
        /// Represents the CheckType none
        /// </summary>
        None = 0,

        /// <summary>
        /// Represents the CheckType patient data
        /// </summary>
        PatientData = 1,

        /// <summary>
        /// Represents the CheckType leistungen
        /// </summary>
        LeistungsData = 2,

        /// <summary>
        /// Represents the CheckType verordnungsdata
        /// </summary>
        VerordnungsData = 3,
    }    
}
