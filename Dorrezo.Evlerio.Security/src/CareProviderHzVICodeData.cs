/*
 * Holds one HzV I-code of a care provider for a VPID and a quarter, with a deleted flag, as a
 * serializable value type. An instance is built by copying another one or by reading a DataRow.
 * The row constructor also stores the finished value in World.Instance._AllCareProviderHzVICodes
 * under its HzVICodeId. Default returns an all-default instance, which IsDefaultOrEmpty reports as
 * empty.
 */
namespace Dorrezo.Evlerio.Security
{
	#region using
	using System;
	using System.Data;
	#endregion

	[System.Serializable]
	public struct CareProviderHzVICodeData
	{
		#region Members
		private long _hzvICodeId;
		private long _careProviderNumberID;
		private string _VPID;
		private string _hzvICode;
		private int _quarter;
		private bool _deleted;
		#endregion

		#region Propertys

		public bool Deleted
		{
			get
			{
				return _deleted;
			}
			set
			{
				_deleted = value;
			}

		}

		public string HzVICode
		{
			get
			{
				return _hzvICode;
			}
			set
			{
				_hzvICode = value;
			}

		}

		public string VPID
		{
			get
			{
				return _VPID;
			}
			set
			{
				_VPID = value;
			}

		}

		public long CareProviderNumberID
		{

			get
			{
				return _careProviderNumberID;
			}
			set
			{
				_careProviderNumberID = value;
			}

		}
		public long HzVICodeId
		{
			get
			{
				return _hzvICodeId;
			}
			set
			{
				_hzvICodeId = value;
			}

		}

		public int Quarter
		{
			get
			{
				return _quarter;
			}
			set
			{
				_quarter = value;
			}

		}

		#endregion

		#region Konstruktor
		internal CareProviderHzVICodeData(CareProviderHzVICodeData otherICodeData)
		{
			// Assigning to this copies all six fields in one step.
			this = otherICodeData;
		}

		internal CareProviderHzVICodeData(DataRow row)
		{
			FromDataSetHelper helper = new FromDataSetHelper(row);

			#region Fill from table values.
			this._hzvICodeId = helper.ToInt64("HzVICodeId", 0);
			this._careProviderNumberID = helper.ToInt64("CareProviderNumberID", 0);
			this._VPID = helper.ToString("VPID", string.Empty);
			this._hzvICode = helper.ToString("HzVICode", string.Empty);
			this._quarter = helper.ToInt32("Quarter", 0);


			#endregion
			// Values read from a row always start with Deleted false.
			_deleted = false;

			// The entry is stored after the fields are filled. A second row with the same
			// HzVICodeId overwrites it.
			World.Instance._AllCareProviderHzVICodes[this.HzVICodeId] = this;
		}

		#endregion

		#region Default
		public static CareProviderHzVICodeData Default
		{
			get { return new CareProviderHzVICodeData(); }
		}
		#endregion

		#region IsDefaultOrEmpty
		/// <summary>
		/// Quarter, like the IDs, counts as set only when it is greater than zero, so a Quarter of
		/// 0 or below leaves the value empty. Either string counts as set once it is non-empty.
		/// </summary>
		public bool IsDefaultOrEmpty
		{
			get
			{
				if (this.HzVICodeId > 0) return false;
				if (this.CareProviderNumberID > 0) return false;
				if (!string.IsNullOrEmpty(this.VPID)) return false;
				if (!string.IsNullOrEmpty(this.HzVICode)) return false;
				if (this.Quarter > 0) return false;
				if (this.Deleted) return false;

				return true;
			}
		}
		#endregion

		#region ToString
		/// <summary>
		/// Returns null for Default, because HzVICode is never set there.
		/// </summary>
		public override string ToString()
		{
			return this.HzVICode;
		}

		#endregion
	}
}
