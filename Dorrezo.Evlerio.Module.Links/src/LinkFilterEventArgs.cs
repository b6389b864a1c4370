/*
 * Holds a URL string and a title as a mutable pair; nothing is validated, so either value may be
 * null or be replaced after construction.
 */
namespace Dorrezo.Evlerio.Module.Links
{
	public class LinkFilterEventArgs
	{
	    #region Private Members

        private string _Url;
        private string _Title;
	    #endregion

	    #region Constructors

        /// <summary>
        /// Stores both arguments exactly as given; the Url and Title setters can later overwrite
        /// them without checks.
        /// </summary>
        public LinkFilterEventArgs(string url, string title)
        {
            _Url = url;
            _Title = title;
        }
	    #endregion

	    #region Properties

        public string Url
        {
            get
            {
               return _Url; 
            }
            set
            {
                _Url = value;
            }
        }

        public string Title
        {
            get
            {
                return _Title; 
            }
            set
            {
                _Title = value;
            }
        }
	    #endregion
	}
}
