using System;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract
{
    /// <summary>
    /// Represents a medication taking plan.
    /// </summary>
    [Serializable()]
    public class Plan
    {
        #region Private properties

        /// <summary>
        /// A null array is replaced by an empty one on read, so Packages is never null for callers.
        /// </summary>
        Package[] _Packages;
        DateTime? _PrintDate;
        long _PatientId;
        long _CostCenterId;
        long _CareProviderId;
        /// <summary>
        /// CreatedDate defaults to construction time; PlanId -1 marks a plan that has not been
        /// stored yet.
        /// </summary>
        DateTime _CreatedDate = DateTime.Now;
        long _PlanId = -1L;

        #endregion

        #region Public properties
        
        public bool PrintInBold { get; set; }

        /// <summary>
        /// Gets or sets the unique primary key of the record.
        /// </summary>
        public long PlanId
        {
            get { return _PlanId; }
            set { _PlanId = value; }
        }

        /// <summary>
        /// Gets or sets the unique identifier of the patient.
        /// </summary>
        public long PatientId
        {
            get { return _PatientId; }
            set { _PatientId = value; }
        }

        /// <summary>
        /// Gets or sets the id of the caregiver.
        /// </summary>
        public long CareProviderId
        {
            get { return _CareProviderId; }
            set { _CareProviderId = value; }
        }

        /// <summary>
        /// Gets or sets the id of the cost center.
        /// </summary>
        public long CostCenterId
        {
            get { return _CostCenterId; }
            set { _CostCenterId = value; }
        }

        /// <summary>
        /// Gets or sets the identifier of the prescription which resulted in the taking plan
        /// </summary>
        public Guid PrescriptionGUID { get; set; }

        public string Comment { get; set; }

        /// <summary>
        /// Gets or sets the packages the taking plan consist of.
        /// </summary>
        public Package[] Packages
        {
            get
            {
                if (_Packages == null)
                {
                    _Packages = new Package[0];
                }
                return _Packages;
            }
            set { _Packages = value; }
        }

        /// <summary>
        /// Gets or sets the date on which the documented was printed.
        /// </summary>
        public DateTime? PrintDate
        {
            get { return _PrintDate; }
            set { _PrintDate = value; }
        }

        /// <summary>
        /// Gets or sets the date on which the plan was created.
        /// </summary>
        public DateTime CreatedDate
        {
            get { return _CreatedDate; }
            set { _CreatedDate = value; }
        }
        #endregion

        #region Public methods

        public void BindTo(ITakingPlanLookup lookup)
        {
            Guard.ArgumentNotNull(lookup, "lookup");
            // The lookup fills this instance in place rather than returning a new plan.
            lookup.Load(this);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hash = CareProviderId.GetHashCode();
                hash = hash * 31 + CostCenterId.GetHashCode();
                hash = hash * 31 + PatientId.GetHashCode();
                hash = hash * 31 + PrintDate.GetHashCode();
                hash = hash * 31 + (Comment == null ? 0 : Comment.GetHashCode());
                hash = hash * 31 + Packages.Length;
                return hash;
            }
        }

        public override bool Equals(object obj)
        {
            if (obj is Plan)
            {
                Plan plan = (Plan)obj;
                // Equality ignores PlanId, CreatedDate, PrescriptionGUID and PrintInBold, but
                // requires equal packages in the same order.
                if (plan.CareProviderId == CareProviderId &&
                    plan.CostCenterId == CostCenterId &&
                    plan.PatientId == PatientId &&
                    plan.PrintDate == PrintDate &&
                    plan.Comment == Comment)
                {
                    // Packages are never null because of the getter, so in practice only the
                    // lengths and the element-wise comparison decide the result.
                    if (plan.Packages != null && Packages != null &&
                        plan.Packages.Length == Packages.Length)
                    {
                        for (int i = 0; i < Packages.Length; i++)
                        {
                            // A null element here throws NullReferenceException instead of
                            // returning false.
                            if (!Packages[i].Equals(plan.Packages[i]))
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }
                    return true;
                }
            }
            return false;
        }
        #endregion
    }
}
