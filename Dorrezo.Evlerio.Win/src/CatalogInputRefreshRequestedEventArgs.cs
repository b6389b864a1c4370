using System;

namespace Dorrezo.Evlerio.Win
{
    /// <summary>
    /// class for a refresh requested event
    /// </summary>
    public class CatalogInputRefreshRequestedEventArgs : EventArgs
    {
        /// <summary>
        /// Name of the child window that should be refreshed; stored as given, may be null.
        /// </summary>
        private string _ChildWindowToRefresh;

        public string ChildWindowToRefresh
        {
            get { return _ChildWindowToRefresh; }
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="childWindowToRefresh"></param>
        public CatalogInputRefreshRequestedEventArgs(string childWindowToRefresh)
        {
            _ChildWindowToRefresh = childWindowToRefresh;
        } 
    }
}
