namespace Dorrezo.Evlerio.Gui
{
    /// <summary>
    /// Performs a validation on an element.
    /// </summary>
    public interface IElementValidator
    {
        /// <summary>
        /// Gets the element of the validator.
        /// </summary>
        IViewElement Element
        {
            // The element whose value is checked.
            get;
        }

        /// <summary>
        /// Gets the message to be displayed if the validation fails.
        /// </summary>
        string Message
        {
            // Shown to the user only when IsValid returns false.
            get;
        }

        /// <summary>
        /// Performs a validation.
        /// </summary>
        /// <returns>An indicator whether the element contains a valid value or not.</returns>
        bool IsValid();
    }
}
