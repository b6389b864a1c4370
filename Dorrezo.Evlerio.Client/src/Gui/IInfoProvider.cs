namespace Dorrezo.Evlerio.Gui
{
    /// <summary>
    /// Defines the interface for an InfoProvider.
    /// </summary>
    public interface IInfoProvider
    {
        /// <summary>
        /// Clears all the set errors.
        /// </summary>
        void ClearErrors();

        /// <summary>
        /// Sets an error for the specified element.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="errorMessage">The error message.</param>
        void SetError(IViewElement element, string errorMessage);
    }
}
