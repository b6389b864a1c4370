/*
 * Links a user to a cost centre with five access flags held in a CostCenterUserRelationData
 * struct. Setting Data writes the relation through World.Dal only when at least one flag is set,
 * stores the value either way, and drops the cached AccountingAccess so CostCenterAccess rebuilds
 * it from the new flags on the next read.
 */
using System;

namespace Dorrezo.Evlerio.Security
{
    [Serializable()]
    public class CostCenterUserRelation
    {
        #region Private Fields
        private CostCenterUserRelationData _Data = CostCenterUserRelationData.Default;
        private CostCenter _CostCenter;
        private AccountingAccess _Access;
        #endregion

        #region Public Properties
        public CostCenterUserRelationData Data
        {
            get { return _Data; }
            set 
            {
                if (value.ZugriffBG == true || value.ZugriffGesetzlich == true || value.ZugriffIV == true || value.ZugriffPrivat == true || value.ZugriffIGEL == true)
                    World.Dal.CreateCostCenterUserRelation(value);
                _Data = value; 
                _Access = null;
            }
        }

        public CostCenter RelatedCostCenter
        {
            get { return _CostCenter; }
        }

        public User RelatedUser
        {
            // Looked up through User.FindByID on each read, not cached.
            get { return User.FindByID(_Data.UserID); }
        }

        public AccountingAccess CostCenterAccess
        {
            get 
            {
                if (_Access == null) _Access = new AccountingAccess(_Data);
                return _Access; 
            }
        }
        #endregion

        /// <summary>
        /// Leaves RelatedCostCenter null and Data at its default.
        /// </summary>
        public CostCenterUserRelation()
        {
        }

        #region Constructors
        internal CostCenterUserRelation(CostCenterUserRelationData data, CostCenter cc)
        {
            _Data = data;
            _CostCenter = cc;
        }

        /// <summary>
        /// Missing ids load as -1 and missing flags as false; each AbrechnungsArt column feeds the
        /// Zugriff field with the same suffix.
        /// </summary>
        internal CostCenterUserRelation(System.Data.DataRow row, CostCenter cc)
        {
            _CostCenter = cc;

            FromDataSetHelper helper = new FromDataSetHelper(row);
                    
            _Data = new CostCenterUserRelationData();
            _Data.UserID = helper.ToInt64("UserID", -1);
            _Data.CostCenterID = helper.ToInt64("CostCenterID", -1);
            _Data.ZugriffGesetzlich = helper.ToBoolean("AbrechnungsArtGesetzlich", false);
            _Data.ZugriffPrivat = helper.ToBoolean("AbrechnungsArtPrivat", false);
            _Data.ZugriffBG = helper.ToBoolean("AbrechnungsArtBG", false);
            _Data.ZugriffIV = helper.ToBoolean("AbrechnungsArtIV", false);
            _Data.ZugriffIGEL = helper.ToBoolean("AbrechnungsArtIGEL", false);
        }
        #endregion

    }
}
