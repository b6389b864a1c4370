/*
 * Caches the cancellation causes fetched from World.Dal and looks single causes up by id in that
 * cache.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security
{
    // pseudo constants for use by the application front ends
    [Serializable()]
    public class PseudoConstants
    {
        private List<Wrapper.CauseOfCancellation> _CauseOfCancellation = null;

        #region Constructors

        public PseudoConstants()
        {
            _CauseOfCancellation = new List<Wrapper.CauseOfCancellation>();
            Wrapper.CauseOfCancellation causeOfCancellation = new Wrapper.CauseOfCancellation();

            causeOfCancellation.CauseOfCancellationId = 0;
            causeOfCancellation.Reason = "";
        }

        #endregion


        /// <summary>
        /// Loads from World.Dal when the cached list is null or empty and keeps the result, so an
        /// empty result is fetched again on every call.
        /// </summary>
        public List<Wrapper.CauseOfCancellation> GetAllCauseOfCancellation()
        {
            if (_CauseOfCancellation == null)
            {
                _CauseOfCancellation = new List<Wrapper.CauseOfCancellation>();
            }

            if (_CauseOfCancellation.Count == 0)
            {
                _CauseOfCancellation = World.Dal.GetAllCauseOfCancellation();
            }

            return _CauseOfCancellation;
        }

        /// <summary>
        /// Searches only the cached list, so until GetAllCauseOfCancellation has filled it no id
        /// matches and List.Find returns the element type's default.
        /// </summary>
        public Wrapper.CauseOfCancellation GetCauseOfCancellation(long causeOfCancellationId)
        {
            return _CauseOfCancellation.Find(delegate(Wrapper.CauseOfCancellation p) { return p.CauseOfCancellationId.Equals(causeOfCancellationId); });
        }
    }
}
