namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation
{
    /// <summary>
    /// Defines methods to validate "Dmp"-DropDownListControls and their visualisation.
    /// </summary>
    public interface IDmpValidator
    {
        /// <summary>
        /// Returns the validation result for the named field.
        /// </summary>
        string ValidateField(string fieldName);
    }
}
