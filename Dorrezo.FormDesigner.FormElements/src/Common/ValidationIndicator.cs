namespace Dorrezo.FormDesigner.Common
{
    /// <summary>
    /// Outcome of a form element's validation.
    /// </summary>
    public enum ValidationIndicator
    {
        Normal,
        Error,
        ErrorEncountered,
        Fail
    }
}
