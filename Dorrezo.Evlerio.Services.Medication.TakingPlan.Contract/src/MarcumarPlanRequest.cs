/*
 * Query parameters for plans: a single Id, a list of Ids, a patient and an optional date range;
 * Ids starts as an empty list so callers can add at once, though the setter can still replace it.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract
{
    [Serializable]
    public class MarcumarPlanRequest
    {
        public MarcumarPlanRequest()
        {
            this.Ids = new List<long>(); 
        }

        #region Properties

        #region Id
        public long Id { get; set; }
        #endregion

        #region Ids
        public List<long> Ids { get; set; }
        #endregion

        #region PatientId
        public long PatientId { get; set; }
        #endregion

        #region From
        public DateTime? From { get; set; }
        #endregion

        #region Until
        public DateTime? Until { get; set; }
        #endregion

        #endregion

    }
}
