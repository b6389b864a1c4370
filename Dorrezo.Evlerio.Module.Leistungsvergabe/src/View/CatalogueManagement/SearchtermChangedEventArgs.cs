/*
 * Event data carrying a search term and an IncludeCustomZiffern flag; both are set once by the
 * constructor and afterwards only read through getter-only properties.
 */
namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.CatalogueManagement
{
    using System;

    internal class SearchtermChangedEventArgs : EventArgs
    {
        private string _Searchterm;

        private bool _IncludeCustomZiffern;

        internal string Searchterm
        {
            get
            {
                return this._Searchterm;
            }
        }

        internal bool IncludeCustomZiffern
        {
            get
            {
                return this._IncludeCustomZiffern;
            }
        }

        /// <summary>
        /// The search term is stored exactly as passed, with no null or empty check.
        /// </summary>
        internal SearchtermChangedEventArgs(string searchterm, bool inlcudeCustom)
        {
            this._Searchterm = searchterm;
            this._IncludeCustomZiffern = inlcudeCustom;
        }
    }
}
