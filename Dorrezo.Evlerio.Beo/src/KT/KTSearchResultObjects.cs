/*
 * Pairs a search result id, typed as object, with the SearchWindowFilter that produced it, so both
 * can be passed on as one value.
 */
using Dorrezo.Evlerio.Beo.Common;
using System;

namespace Dorrezo.Evlerio.Beo.KT
{
    public class KTSearchResultObjects
    {
        /// <summary>
        /// Typed as object, so readers must cast it to the id type the search actually returned.
        /// </summary>
        private Object _resultID;
        private SearchWindowFilter _SearchWindowFilter;

        public object ResultID
        {
            get
            {
                return _resultID;
            }

            set
            {
                _resultID = value;
            }
        }

        /// <summary>
        /// Exposed as KTSearchWindowFilter over the _SearchWindowFilter field. It is a plain
        /// get/set.
        /// </summary>
        public SearchWindowFilter KTSearchWindowFilter
        {
            get
            {
                return _SearchWindowFilter;
            }

            set
            {
                _SearchWindowFilter = value;
            }
        }
    }
}
