namespace Dorrezo.Evlerio.Module.Import
{
    /// <summary>
    /// Kind of a message of the patient import, stored as <c>ImportError.ErrorType</c>: the
    /// presenter counts the errors and shows the success message when there are none.
    /// </summary>
    public enum ImportErrorType
    {
        SuccessMessage = 0,
        Error = 1
    }
}
