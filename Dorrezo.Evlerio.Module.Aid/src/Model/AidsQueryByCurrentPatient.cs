/*
 * Aid query for the current patient. BeforeExecute fetches prescriptions by patient ID and stores
 * the resulting aid ids. GetIdsOfAidsToRequest returns that stored list, which starts empty until
 * the first execution.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Module.Aid.Model
{
    internal partial class AidsQueryByCurrentPatient : AidsQueryByAidIds
    {
        private SortedList<Guid, int> _PrescriptionsAidIdsOfCurrentPatient = new SortedList<Guid, int>();

        protected override void BeforeExecute ()
        {
            var request = CreatePrescriptionServiceRequest();
            var response = GetPrescriptionService().GetPrescriptionsByPatientID(request);
            _PrescriptionsAidIdsOfCurrentPatient = response.GetAidIds();
        }

        internal override SortedList<Guid, int> GetIdsOfAidsToRequest ()
        {
            return _PrescriptionsAidIdsOfCurrentPatient;
        }
    }
}
