using System;

namespace Dorrezo.Evlerio.Beo.Lab
{
    /// <summary>
    /// Represents the cooperation between a lab and a cost center. To be put in a list in <see cref="Laboratory"/> and set in <see cref="Order"/>.
    /// </summary>
	[Serializable]
	public class LabCostCenterCooperation
	{
        private long? _LabCostCenterCooperationID;
		private long? _LabID;
		private long _CostCenterID;
        private bool _AreCooperating;
        private string _CustomerNo;
		private bool _IsDeactivated;
		private bool _HasChanges;

        /// <summary>
        /// Db field
        /// </summary>
        public const string C_ID = "LabCostCenterCooperationID";

        /// <summary>
        /// Db field used by DAL
        /// </summary>
        public const string C_LAB_ID = "LabID";

        /// <summary>
        /// DB field used by DAL
        /// </summary>
        public const string C_COST_CENTER_ID = "CostCenterID";

        /// <summary>
        /// DB field used by DAL
        /// </summary>
        public const string C_ARE_COOPERATING = "AreCooperating";

        /// <summary>
        /// DB field used by DAL
        /// </summary>
        public const string C_CUSTOMER_NO = "CustomerNo";

        /// <summary>
        /// Constructor.
        /// </summary>
        public LabCostCenterCooperation()
        {
			_HasChanges = false;
			_IsDeactivated = false;
        }

        /// <summary>
        /// Fields are assigned directly, so the new object starts with HasChanges and IsDeactivated
        /// both false.
        /// </summary>
        public LabCostCenterCooperation(long? pLabCostCenterCooperationID, long? pLabID, long pCostCenterID, bool pAreCooperating, string pCustomerNo)
        {
            _LabCostCenterCooperationID = pLabCostCenterCooperationID;
            _LabID = pLabID;
            _CostCenterID = pCostCenterID;
            _AreCooperating = pAreCooperating;
            _CustomerNo = pCustomerNo;
        }

        /// <summary>
        /// Setting the ID does not mark the cooperation as changed.
        /// </summary>
        public long? CooperationID
        {
            get { return _LabCostCenterCooperationID; }
            set { _LabCostCenterCooperationID = value; }
        }

		public long? LabID
		{
			get { return _LabID; }
			set {
				if (_LabID != value)
				{
					_HasChanges = true;
				}
				_LabID = value;
			}
		}

		public long CostCenterID
		{
			get { return _CostCenterID; }
			set {
				if (_CostCenterID != value)
				{
					_HasChanges = true;
				}
				_CostCenterID = value;
			}
		}

        public bool AreCooperating
        {
            get { return _AreCooperating; }
            set {
				if (_AreCooperating != value)
				{
					_HasChanges = true;
					// Switching the cooperation off marks it deactivated, and switching it back on
					// clears the mark. Assigning the current value leaves both flags untouched.
					_IsDeactivated = !value;
				}
				_AreCooperating = value;
			}
        }

        public string CustomerNo
        {
            get { return _CustomerNo; }
            set { 
				if (_CustomerNo != value)
				{
					_HasChanges = true;
				}
				_CustomerNo = value; }
        }

		public bool IsDeactivated
		{
			get { return _IsDeactivated; }
		}

		public bool HasChanges
		{
			get { return _HasChanges; }
		}

		/// <summary>
		/// Also clears IsDeactivated, so a deactivation is only reported until the next reset.
		/// </summary>
		public void ResetHasChanges()
		{
			_HasChanges = false;
			_IsDeactivated = false;
		}
	}
}
