namespace Dorrezo.NetAdvantage.Resources
{
    /// <exclude />
    /// <summary>
    /// This class simply contains the NamespaceDoc attribute which is intended to contain visually merged intellisense
    /// comments for an entire namespace as viewed in NDoc or other similar tools.
    /// </summary>
    public class NamespaceDoc
    {
        /// <summary>
        /// Private so no instance can be made; the type exists only to carry namespace
        /// documentation.
        /// </summary>
        private NamespaceDoc()
        {
            // no instantiation.. static class only
        }
    }
}
