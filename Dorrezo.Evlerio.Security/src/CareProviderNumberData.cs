/*
 * Value type for one LANR entry: its own id, the LANR, the owning care provider id and a deletion
 * flag. Being a struct, every read from a list or field yields a copy, so changes only stick once
 * written back. The DataRow constructor also registers each loaded entry in
 * World.Instance._AllCareProviderNumber under its id.
 */
using System;

namespace Dorrezo.Evlerio.Security
{
    [Serializable()]
    public struct CareProviderNumberData
    {
        #region Static readonly
        public static readonly string PhysicianHasNoNumber = "999999900";
        public static readonly string PhysicianNeedsNoNumber = "888888800";
        #endregion

        #region Fields
        private Int64 _CareProviderNumberID;
        private string _LANR;
        private Int64 _CareProviderID;
        private bool _Deleted;
        #endregion

        #region Public Properties
        public Int64 CareProviderNumberID
        {
            get { return _CareProviderNumberID; }
            set { _CareProviderNumberID = value; }
        }

        public string LANR
        {
            get { return _LANR; }
            set { _LANR = value; }
        }

        public Int64 CareProviderID
        {
            get { return _CareProviderID; }
            set { _CareProviderID = value; }
        }

        public bool Deleted
        {
            get { return _Deleted; }
            set { _Deleted = value; }
        }

        /// <summary>
        /// True only for an exact match with PhysicianNeedsNoNumber or PhysicianHasNoNumber.
        /// </summary>
        public bool IsPseudoNumber
        {
            get
            {
                if ((_LANR == PhysicianNeedsNoNumber) || (_LANR == PhysicianHasNoNumber)) { return true; }
                else { return false; }
            }
        }
        #endregion

        /// <summary>
        /// All ids 0, Deleted false and LANR null.
        /// </summary>
        public static CareProviderNumberData Default
        {
            get { return new CareProviderNumberData(); }
        }

        public override string ToString()
        {
            return this._LANR;
        }


        internal void Validate()
        {
            // Requires exactly nine characters; a null LANR throws NullReferenceException instead.
            if (_LANR.Length != 9 ) { throw new Exception("Length of the LANR must be exactly 9 digits!"); };
        }

        #region Constructors
        internal CareProviderNumberData(CareProviderNumberData data)
        {
            this = data;
        }

        internal CareProviderNumberData(System.Data.DataRow row, long PartyId)
        {
            FromDataSetHelper helper = new FromDataSetHelper(row);
            
            _CareProviderNumberID = helper.ToInt64("CareProviderNumberID", 0);
            // The fallback PartyId is passed as a full 64-bit value when the row has no CareProviderID.
            _CareProviderID = helper.ToInt64("CareProviderID", PartyId);
            _LANR = helper.ToString("LANR", string.Empty);

            // An entry loaded with PhysicianNeedsNoNumber starts flagged deleted, so Contains
            // ignores it and Add can revive it.
            _Deleted = (_LANR == PhysicianNeedsNoNumber);

            World.Instance._AllCareProviderNumber[_CareProviderNumberID] = this;
        }
        #endregion
    }
}
