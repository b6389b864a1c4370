using System;
using System.Data;

namespace Dorrezo.Evlerio.Security
{
    [Serializable()]
    public class DunningState : Party
    {

        #region Private fields

        private CostCenter _CostCenter;
        private DunningStateData _Data = DunningStateData.Default;

        #endregion

        #region Public Properties
        // Not on the wire: its setter validates and writes the level; the properties below carry
        // the same fields.
        [System.Xml.Serialization.XmlIgnore]
        public DunningStateData Data
        {
            get { return this._Data; }
            set
            {
                // The existing id is kept; invalid data throws before anything is written.
                value.DunningStateID = this._Data.DunningStateID;
                value.Validate();
                World.Dal.UpdateDunningState(value);
                this._Data = value;
            }
        }

        public Int64 DunningStateID
        {
            get { return this._Data.DunningStateID; }
            set { this._Data.DunningStateID = value; }
        }

        public Int64 CostCenterID
        {
            get { return this._Data.OwnerPartyID; }
            set { this._Data.OwnerPartyID = value; }
        }

        public Int32 State
        {
            get { return this._Data.State; }
            set { this._Data.State = value; }
        }

        public string Description
        {
            get { return this._Data.Description; }
            set { this._Data.Description = value; }
        }

        public Int32 PeriodDays
        {
            get { return this._Data.PeriodDays; }
            set { this._Data.PeriodDays = value; }
        }

        public double Charge
        {
            get { return this._Data.Charge; }
            set { this._Data.Charge = value; }
        }

        /// <summary>
        /// Requires a cost centre owner; for a state loaded with a care provider, _CostCenter is
        /// null and this throws.
        /// </summary>
        /// <summary>
        /// Set when the level is to be deleted on the next save to the database.
        /// </summary>
        public bool Deleted { get; set; }

        public DocumentText DocumentTexts
        {
            get { return _CostCenter.GetDocumentTextByDunningStateId(DunningStateID); }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// An empty level, filled field by field by the data layer.
        /// </summary>
        public DunningState()
            : base(0)
        {
        }

        internal DunningState(Int64 Id, DunningStateData data)
            : base(Id)
        {
            this._Data = data;
            this._Data.DunningStateID = Id;
        }

        /// <summary>
        /// The base party id is taken from the DunningStateID column; a missing PeriodDays loads as
        /// 0, which Validate would reject.
        /// </summary>
        internal DunningState(DataRow row, Party partyObject)
            : base(Convert.ToInt64(row["DunningStateID"]))
        {
            FromDataSetHelper helper = new FromDataSetHelper(row);

            this._Data = new DunningStateData();
            this._Data.DunningStateID = helper.ToInt64("DunningStateID", 0);
            this._Data.State = helper.ToInt32("State", 0);
            this._Data.Description = helper.ToString("Description", string.Empty);
            this._Data.PeriodDays = helper.ToInt32("PeriodDays", 0);
            this._Data.Charge = helper.ToDouble("Charge", 0);


            // A care provider owner is accepted but sets neither the owner id nor the cost centre.
            if (partyObject is CareProvider)
            {
            }
            else if (partyObject is CostCenter)
            {
                this._CostCenter = (CostCenter)partyObject;
                this._Data.OwnerPartyID = partyObject.ID;
            }
        }

        #endregion
    }
}
