using System;
using System.Data;

namespace Dorrezo.Evlerio.Security
{
    /// <summary>
    /// Represents a insurance contract
    /// </summary>
    [Serializable]
    public class InsuranceContract
    {
        /// <summary>
        /// Holds a copy of the struct. The Data getter hands out another copy, so field edits only
        /// take effect when assigned back through the setter.
        /// </summary>
        private InsuranceContractData _Data = InsuranceContractData.Default;
        private Organisation _Organisation;

        /// <summary>
        /// Gets/Sets the data for this <see cref="InsuranceContract"/>
        /// </summary>
        public InsuranceContractData Data
        {
            get
            {
                return _Data;
            }

            set
            {
                // Persisted first: if the update throws, the local data keeps its old value.
                World.Dal.UpdateInsuranceContract(value);
                _Data = value;
            }
        }

        #region Properties

        /// <summary>
        /// The id of the insurance contract.
        /// </summary>
        /// <value>A 64-Bit number</value>
        public long InsuranceID
        {
            get
            {
                return _Data.InsuranceID;
            }
        }

        /// <summary>
        /// The id of the contracting entitiy.
        /// </summary>
        public long OwnerPartyID
        {
            get
            {
                return _Data.OwnerPartyID;
            }
        }


        /// <summary>
        /// The name of the insurance contract.
        /// </summary>
        public string InsuranceName
        {
            get
            {
                return _Data.InsuranceName;
            }
        }

        /// <summary>
        /// The insurance number/the insurance identifier.
        /// </summary>
        public string Number
        {
            get
            {
                return _Data.Number;
            }
        }

        /// <summary>
        /// Start date of the insurance contract.
        /// </summary>
        public DateTime? ValidFrom
        {
            get
            {
                return _Data.ValidFrom;
            }
        }

        /// <summary>
        /// End date of the insurance contract.
        /// </summary>
        public DateTime? ValidUntil
        {
            get
            {
                return _Data.ValidUntil;
            }
        }

        /// <summary>
        /// Type of the insurance contract.
        /// </summary>
        public ContractorType ContractType
        {
            get
            {
                return _Data.ContractType;
            }
        }

        #endregion

        internal InsuranceContract(long id, Organisation org, InsuranceContractData data)
        {
            _Organisation = org;

            _Data = data;
            // The id argument overrides whatever InsuranceID the passed data carried.
            _Data.InsuranceID = id;

            // Registers in the global contract map, replacing any earlier instance with the same
            // id.
            World.Instance._AllInsuranceContract[id] = this;
        }

        internal InsuranceContract(DataRow row, Organisation org)
        {
            FromDataSetHelper fds = new FromDataSetHelper(row);

            _Data = InsuranceContractData.Default;
            _Data.InsuranceID = fds.ToInt64("InsuranceID");
            _Data.InsuranceName = fds.ToString("InsuranceName");
            _Data.Number = fds.ToString("Number");
            // A missing owner or contractor type falls back to -1, and that value is cast to
            // ContractorType as it is.
            _Data.OwnerPartyID = fds.ToInt64("OwnerID", -1);
            _Data.ValidFrom = fds.ToDateTime("ValidFrom", DBNull.Value);
            _Data.ValidUntil = fds.ToDateTime("ValidUntil", (object)null);
            _Data.ContractType = (ContractorType)fds.ToInt32("ContractorType", -1);

            _Organisation = org;

            // Must follow the filling of _Data, since InsuranceID reads the ID just loaded from
            // the row.
            World.Instance._AllInsuranceContract[InsuranceID] = this;
        }
    }
}
