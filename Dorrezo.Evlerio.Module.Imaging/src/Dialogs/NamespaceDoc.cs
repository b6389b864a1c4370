namespace Dorrezo.Evlerio.Module.Imaging.Dialogs
{
    /// <summary>
    /// Cheat sheet file to allow XML documentation of a namespace.
    /// </summary>
    /// <remarks>
    /// More info: <see cref="http://msdn.microsoft.com/en-us/library/5ast78ax(v=vs.80).aspx"/>.
    /// </remarks>
    public class NamespaceDoc
    {
        /// <summary>
        /// Initializes a new instance of the NamespaceDoc class, no instance compilable.
        /// </summary>
        private NamespaceDoc()
        {
        }
    }
}
