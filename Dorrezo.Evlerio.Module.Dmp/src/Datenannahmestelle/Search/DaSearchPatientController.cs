/*
 * Holds the settings for a Datenannahmestelle search: which SearchType is active, the chosen
 * indication identifier, a mandatory KV area id and a mandatory KTGroup.
 * DaSearchFlyWindowResultValidatedEventArgs carries one DmpDatenannahmestelle result to event
 * handlers.
 */
using System;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.Search
{
    public class DaSearchAttributes
    {
        /// <summary>
        /// None is the first member, so it is the zero value that an unset field of this type
        /// holds.
        /// </summary>
        public enum SearchType
        {
            None,
            Datenannahmestelle,
            DMP,
            KV,
            KTGroup
        }

        /// <summary>
        /// Stays SearchType.None until a caller sets SelectedSearch, because enum fields start at
        /// zero.
        /// </summary>
        private SearchType _SelectedSearch;

        public SearchType SelectedSearch
        {
            get { return _SelectedSearch; }
            set { _SelectedSearch = value; }
        }

        private Services.Dmp.Contract.Dto.DmpKbvIdentifier _DmpKbvIdentifier;

        /// <summary>
        /// Die ausgewählte Indikation der Suche
        /// </summary>
        public Services.Dmp.Contract.Dto.DmpKbvIdentifier DmpKbvIdentifier
        {
            get { return _DmpKbvIdentifier; }
            set { _DmpKbvIdentifier = value; }
        }

        /// <summary>
        /// Die zwingende KV-Bereich Id
        /// </summary>
        public Int64 KVArea { get; set; }

        /// <summary>
        /// Die zwingende Kostentraegergruppe
        /// </summary>
        public int KTGroup { get; set; }
    }

    /// <summary>
    /// Argumentsklasse für die SearchFlyWindowResultValidated-Events des DaSearchFlyWindows.
    /// </summary>
    public class DaSearchFlyWindowResultValidatedEventArgs : EventArgs
    {
        /// <summary>
        /// No constructor sets this, so handlers see null unless the sender assigns the result
        /// before raising the event.
        /// </summary>
        private Services.Dmp.Contract.DmpDatenannahmestelle _DaSearchFlyWindowResult;
        public Services.Dmp.Contract.DmpDatenannahmestelle DaSearchFlyWindowResult
        {
            get { return _DaSearchFlyWindowResult; }
            set { _DaSearchFlyWindowResult = value; }
        }
    }
}
