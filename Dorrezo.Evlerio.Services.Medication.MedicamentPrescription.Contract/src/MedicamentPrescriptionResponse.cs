/*
 * Common base of the service responses: an error message, a ResultCode State and a derived
 * IsSuccessful flag.
 */
using System;

namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    [Serializable]
    public abstract class MedicamentPrescriptionResponse
    {
        public String ErrorMessage { get; set; }

        public ResultCode State { get; set; }

        /// <summary>
        /// Computed from State on each read: Succeeded and NoResult both count as success, so an
        /// empty result is not an error, and every other ResultCode gives false. It has no setter
        /// and stores nothing.
        /// </summary>
        public Boolean IsSuccessful
        {
            get
            {
                switch (State)
                {
                    case ResultCode.Succeeded:
                    case ResultCode.NoResult:
                        return true;
                    default:
                        return false;
                }
            }
        }
    }
}
