/*
 * Aid query for the currently selected cost center. Before each execution it asks the prescription
 * service for that cost center's non-deleted auxiliary prescriptions and replaces its id list with
 * the aid ids taken from the response. The base query then requests exactly those ids from the
 * catalog.
 */
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Module.Aid.Model
{
    internal class AidsQueryByCurrentCostCenter : AidsQueryByAidIds
    {
        private SortedList<Guid, int> _PrescriptionsAidIdsOfCurrentCostCenter = new SortedList<Guid, int>();

        /// <summary>
        /// Keys in a SortedList are unique, so at most one key matches. The result is that key's
        /// stored count, or 0 if the id is absent; an id stored with count 3 returns 3.
        /// </summary>
        internal int GetAmountOfIdenticalAidIds (Guid idOfAidToCount)
        {
            int amountOfIdenticalAidIds = 0;

            foreach (Guid aidId in _PrescriptionsAidIdsOfCurrentCostCenter.Keys)
            {
                if (aidId == idOfAidToCount)
                {
                    amountOfIdenticalAidIds += _PrescriptionsAidIdsOfCurrentCostCenter[aidId];
                }
            }

            return amountOfIdenticalAidIds;
        }

        internal override SortedList<Guid, int> GetIdsOfAidsToRequest ()
        {
            return _PrescriptionsAidIdsOfCurrentCostCenter;
        }

        /// <summary>
        /// Each call replaces the whole list, so counts reflect only the latest execution. Before
        /// the first execution the list is empty.
        /// </summary>
        protected override void BeforeExecute ()
        {
            var request = CreatePrescriptionServiceRequest();
            var response = GetPrescriptionService().GetPrescriptions(request);
            _PrescriptionsAidIdsOfCurrentCostCenter = response.GetAidIds();
        }

        private GetFormularPrescriptionsRequest CreatePrescriptionServiceRequest ()
        {
            return new GetFormularPrescriptionsRequest()
            {
                Filter = CreatePrescriptionServiceRequestFilter()
            };
        }

        private Filter CreatePrescriptionServiceRequestFilter ()
        {
            Filter filter = new Filter();
            filter.CostCenterID = GetIdOfCurrentCostCenter();
            // Only auxiliary packages are requested, and deleted prescriptions are excluded.
            filter.PackageTypes = new PrescriptionPackageType[] { PrescriptionPackageType.Auxiliary };
            filter.RequestDeleted = false;
            return filter;
        }

        private Int64 GetIdOfCurrentCostCenter ()
        {
            return GetUserService().GetSelectedCostCenter().ID;
        }
    }
}
