namespace Dorrezo.Common
{
    /// <summary>
    /// The Dorrezo.Common namespace contains fundamental types and base classes
    /// that are commonly used for general programming purposes as well as
    /// within the context of larger Dorrezo applications.
    /// </summary>
    public class NamespaceDoc
    {
        private NamespaceDoc()
        { }
    }
}
