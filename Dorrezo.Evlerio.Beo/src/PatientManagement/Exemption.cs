using System;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// Summary description for Exemption.
    /// </summary>
    public class Exemption
    {
        public Exemption()
        {
            // blank constructor (no cost center specified)
        }

        /// <summary>
        /// Constructor specifies to retrieve Exemption information relating to only the supplied cost center
        /// </summary>
        /// <param name="costCenterID"></param>
        public Exemption(long costCenterID)
        {
            _CostCenterID = costCenterID;
        }

        /// <summary>
        /// Null means no end date is stored; the given date itself still counts as exempt.
        /// </summary>
        private Nullable<DateTime> _FreeOfChargeUntil;

        /// <summary>
        /// Date exemption runs up to or equal ie. Exemption runs until 2003-03-10 
        /// means exemption is valid on this date as well
        /// </summary>
        public Nullable<DateTime> FreeOfChargeUntil
        {
            get { return _FreeOfChargeUntil; }
            set { _FreeOfChargeUntil = value; }
        }

        private Nullable<DateTime> _FeeExemptionUntil;

        /// <summary>
        /// Date exemption runs up to or equal ie. Exemption runs until 2003-03-10 
        /// means exemption is valid on this date as well
        /// </summary>
        public Nullable<DateTime> FeeExemptionUntil
        {
            get { return _FeeExemptionUntil; }
            set { _FeeExemptionUntil = value; }
        }

        /// <summary>
        /// Kept separately from the dates, so the flag and FeeExemptionUntil can disagree.
        /// </summary>
        private Boolean _HasFeeExemption;

        /// <summary>
        /// Gets or sets a value indicating whether this instance has fee exemption.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance has fee exemption; otherwise, <c>false</c>.
        /// </value>
        public Boolean HasFeeExemption
        {
            get { return _HasFeeExemption; }
            set { _HasFeeExemption = value; }
        }


        /// <exclude/>
        private long _PatientID = -1;
        public long PatientID
        {
            get { return _PatientID; }
            set { _PatientID = value; }
        }

        /// <exclude/>
        private long _CostCenterID = -1;
        public long CostCenterID
        {
            get { return _CostCenterID; }
            set { _CostCenterID = value; }
        }
    }
}
