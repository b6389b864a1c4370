namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract
{
    /// <summary>
    /// Represents the category a ValidatationMethod should belong to.
    /// </summary>
    public enum ValidationCategory
    {
        /// <summary>
        /// No specific category for this validation is present.
        /// </summary>
        None,
        /// <summary>
        /// Validation to explicitly validate a hausarztplus UI functionality (e. g. hausarztplus form)
        /// </summary>
        HAPlusUI,
        /// <summary>
        /// Validation to explicitly validate a hausarztplus accounting functionality (e. g. legacy verification over hausarztplus services)
        /// </summary>
        HAPlusAccouting, 
        /// <summary>
        /// Validation of a hausarztplus core specific functionality
        /// </summary>
        HACore
    }
}
