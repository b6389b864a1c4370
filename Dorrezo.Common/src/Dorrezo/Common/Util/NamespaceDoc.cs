namespace Dorrezo.Common.Util
{
    /// <summary>
    /// Class that merely exists to hold documentation for the
    /// <see cref="N:Dorrezo.Common.Util"/> namespace using
    /// NDoc's NamespaceDoc convention
    /// </summary>
    /// <remarks>
    /// No actual functionality for this class should exist.
    /// </remarks>
    public class NamespaceDoc
    {
        /// <summary>
        /// The private constructor prevents instances; the class exists only to hold documentation.
        /// </summary>
        private NamespaceDoc()
        {}
    }
}
