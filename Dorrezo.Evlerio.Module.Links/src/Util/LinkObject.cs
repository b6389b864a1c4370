/*
 * Plain data holder for one link entry read from the links XML: a language tag, a display name and
 * a target URI, each a settable string with no validation.
 */
#region using
#endregion

namespace Dorrezo.Evlerio.Module.Links.Util
{
    /// <summary>
    /// SimpleLinksXmlDeserializer fills these from each child element's name and value attributes,
    /// and always sets Lang to "de-DE".
    /// </summary>
    internal class LinkObject
    {
        #region private fields
        private string _Lang;
        private string _LinkName;
        private string _LinkURI;
        #endregion

        #region public properties

        /// <summary>
        /// xml:lang
        /// </summary>
        public string Lang
        {
            set { _Lang = value; }
            get { return _Lang; }
        }

        /// <summary>
        /// LinkName
        /// </summary>
        public string LinkName
        {
            set { _LinkName = value; }
            get { return _LinkName; }
        }

        /// <summary>
        /// LinkURI
        /// </summary>
        public string LinkURI
        {
            set { _LinkURI = value; }
            get { return _LinkURI; }
        }

        #endregion public properties
    }
}
