namespace Dorrezo.Fxr
{
    /// <summary>
    /// A common Constants class for base utilities in the FxR framework.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// The default runtime to use for identifying things like Forms that will be run
        /// within a composite/split 'container' window.
        /// </summary>
        public static readonly string FormRuntimeId = "Form";
    }
}
