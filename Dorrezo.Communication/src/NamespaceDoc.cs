#region File Header


#endregion

namespace Dorrezo.Communication
{
    /// <summary>
    /// This class exists merely to contain namespace summary documentation.
    /// </summary>
    public class NamespaceDoc
    {
        #region Constructor

        /// <summary>
        /// Private so the documentation holder is never created.
        /// </summary>
        private NamespaceDoc()
        { }

        #endregion
    }
}
