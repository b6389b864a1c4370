/*
 * Links a care provider ID to a cost center annex ID. A plain serializable struct carries the two
 * IDs, and a class pairs that data with the owning CostCenterAnnex. The class is built from given
 * data or from a DataRow. The care provider is not stored: it is looked up by ID each time it is
 * read.
 */
using System;
using System.Data;

namespace Dorrezo.Evlerio.Security
{
    /// <summary>
    /// Summary description for CostCenterAnnexCareProviderRelationData
    /// </summary>
    [Serializable]
	public struct CostCenterAnnexCareProviderRelationData
	{
		public long CareProviderID;
		public long CostCenterAnnexID;

		public static CostCenterAnnexCareProviderRelationData Default
		{
			get { return new CostCenterAnnexCareProviderRelationData(); }

		}
	}

	/// <summary>
	/// Summary description for CostCenterAnnexCareProviderRelation
	/// </summary>
    [Serializable]
	public class CostCenterAnnexCareProviderRelation
	{
		#region Members

		/// <summary>
		/// This field stays null when the public parameterless constructor is used.
		/// </summary>
		CostCenterAnnex _CostCenterAnnex;
		CostCenterAnnexCareProviderRelationData _Data = new CostCenterAnnexCareProviderRelationData();
		#endregion

		#region Properties
		public CostCenterAnnexCareProviderRelationData Data
		{
			get
			{
				return _Data;
			}
			// The value is passed to World.Dal.CreateCostCenterAnnexCareProviderRelation before it
			// is stored. If that call throws, _Data keeps its old value.
			set
			{
				World.Dal.CreateCostCenterAnnexCareProviderRelation(value);
				_Data = value;
			}
		}

		public CostCenterAnnex RelatedCostCenterAnnex
		{
			get { return _CostCenterAnnex; }
		}

		public CareProvider RelatedCareProvider
		{
			// Looked up on every read, so the result follows whatever CareProvider.FindByID
			// returns at that moment.
			get { return CareProvider.FindByID(_Data.CareProviderID); }            
		}
		#endregion

		#region Internals
        /// <summary>
        /// Erzeugt CostCenterAnnexCareProviderRelation mit leerem Data
        /// </summary>
        public CostCenterAnnexCareProviderRelation()
        {

        }
        /// <summary>
        /// Erzeugt CostCenterAnnexCareProviderRelation mit den gegebenen Daten
        /// </summary>
		internal CostCenterAnnexCareProviderRelation(CostCenterAnnexCareProviderRelationData data, CostCenterAnnex cca)
		{
			// Unlike the Data setter, this constructor writes nothing through World.Dal.
			_Data = data;

			_CostCenterAnnex = cca;
		}
        /// <summary>
        /// Erstellt ein CostCenterAnnexCareProviderRelation mit Daten von einer Datenbankzeile einer CareProviderCostCenterAnnex-Datentabelle
        /// </summary>
        internal CostCenterAnnexCareProviderRelation(DataRow row, CostCenterAnnex cca)
        {
            _CostCenterAnnex = cca;

            FromDataSetHelper helper = new FromDataSetHelper(row);
            // Both IDs are read with -1 as the fallback argument, while Default leaves them at 0.
            _Data.CareProviderID = helper.ToInt64("CareProviderID", -1);
            _Data.CostCenterAnnexID = helper.ToInt64("CostCenterAnnexID", -1);

        }
		#endregion
	}
}
