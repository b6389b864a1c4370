/*
 * Aid query whose ids are the AidIds of one prescription passed in at construction. A null
 * prescription is rejected by Guard, and the prescription's own SortedList is handed back
 * unchanged.
 */
using Dorrezo.Common;
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Module.Aid.Model
{
    internal class AidsQueryByAidPrescription : AidsQueryByAidIds
    {
        private readonly AidPrescription _Prescription;

        internal AidsQueryByAidPrescription (AidPrescription prescription)
        {
            Guard.ArgumentNotNull(prescription, "prescription");
            _Prescription = prescription;
        }

        internal override SortedList<Guid, int> GetIdsOfAidsToRequest ()
        {
            return _Prescription.AidIds;
        }
    }
}
