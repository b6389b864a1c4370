using Dorrezo.Common;
using System;

namespace Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract
{
    /// <summary>
    /// Represents options for the taking plan from medication
    /// </summary>
    [Serializable()]
    public class TakingPlanOptions
    {
        /// <summary>
        /// Both options default to true, which is what CreateDefault returns.
        /// </summary>
        private bool _AdoptPermanentMedication = true;
        private bool _AdoptPrescriptionMedication = true;

        public TakingPlanOptions(bool adoptPermanentMedication, bool adoptPrescriptionMedication)
        {
            _AdoptPermanentMedication = adoptPermanentMedication;
            _AdoptPrescriptionMedication = adoptPrescriptionMedication;
        }

        public TakingPlanOptions()
        {
        }

        #region Public properties

        public bool AdoptPermanentMedication
        {
            get { return _AdoptPermanentMedication; }
            set { _AdoptPermanentMedication = value; }
        }

        public bool AdoptPrescriptionMedication
        {
            get { return _AdoptPrescriptionMedication; }
            set { _AdoptPrescriptionMedication = value; }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Bind a lookup to fill the options.
        /// </summary>
        /// <param name="lookup"></param>
        public void BindTo(ITakingPlanOptionsLookup lookup)
        {
            // The lookup fills this instance in place, so it can overwrite the values set by the
            // constructor.
            Guard.ArgumentNotNull(lookup, "lookup");
            lookup.Load(this);
        }

        /// <summary>
        /// Create default TakingPlanOptions.
        /// </summary>
        /// <returns></returns>
        public static TakingPlanOptions CreateDefault()
        {
            return new TakingPlanOptions();
        }

        /// <summary>
        /// Indicates whether the current options object is equal to another object of the same type.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj != null && obj is TakingPlanOptions)
            {
                TakingPlanOptions other = (TakingPlanOptions)obj;

                // Compares only the two flags.
                return (_AdoptPermanentMedication == other.AdoptPermanentMedication &&
                    _AdoptPrescriptionMedication == other.AdoptPrescriptionMedication);
            }
            return false;
        }

        /// <summary>
        /// Serves the hash function based on the two flags.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Built from the same two flags that Equals compares, so Equal options hash alike.
            return (_AdoptPermanentMedication ? 1 : 0) | (_AdoptPrescriptionMedication ? 2 : 0);
        }

        #endregion
    }
}
