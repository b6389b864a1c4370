/*
 * Request for SetPrescriptionStatus. It names a prescription by reference key and carries a
 * numeric type and optional printed and deleted dates.
 */
using System;


namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
  
    public class SetPrescriptionStatusRequest
    {
        #region properties

        public string ReferenceKey { get; set; }

        public int Type { get; set; }

        public DateTime? PrintedDate { get; set; }

        public DateTime? DeletedDate { get; set; }

        #endregion

        #region constructors
        public SetPrescriptionStatusRequest()
        {

        }
        #endregion
    }
}
