namespace Dorrezo.FormDesigner.FormElements.Diagnoses
{
    /// <summary>
    /// Specifies which mode a Diagnoses selector is working in.
    /// </summary>
    public enum SelectorMode
    {
        /// <summary>
        /// Represents no special conditions applied to the Diagnoses selectors.
        /// </summary>
        Standard,

        /// <summary>
        /// Represents "Arbejdsulykkesdiagnoser" (On sundhedsst. kassekort) mode
        /// </summary>
        AU
    }
}
