/*
 * Holds one ASV team number entry for a care provider, with an optional validity range and a
 * deleted flag, as a serializable value type. An instance is built by copying another one or by
 * reading a DataRow. The row constructor also stores the finished value in
 * World.Instance._AllCareProviderASVNumbers under its ASVNumberID. Default returns an all-default
 * instance, which IsDefaultOrEmpty reports as empty.
 */
namespace Dorrezo.Evlerio.Security
{
	#region using
	using System;
	using System.Data;
	#endregion

	[Serializable]
	public struct CareProviderASVNumberData
	{
		#region Members
		private long _asvNumberID;
		private long _careProviderNumberID;
		private DateTime? _validFrom;
		private DateTime? _validUntil;
		private string _asvTeamNumber;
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

		public string ASVTeamNumber
		{
			get
			{
				return _asvTeamNumber;
			}
			set
			{
				_asvTeamNumber = value;
			}

		}

		public DateTime? ValidUntil
		{
			get
			{
				return _validUntil;
			}
			set
			{
				_validUntil = value;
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

		public DateTime? ValidFrom
		{
			get
			{
				return _validFrom;
			}
			set
			{
				_validFrom = value;
			}

		}
		public long ASVNumberID
		{
			get
			{
				return _asvNumberID;
			}
			set
			{
				_asvNumberID = value;
			}

		}

		#endregion

		#region Konstruktor
		internal CareProviderASVNumberData(CareProviderASVNumberData otherASVData)
		{
			// Assigning to this copies every field at once, so the new value shares no state with
			// the argument.
			this = otherASVData;
		}

		internal CareProviderASVNumberData(DataRow row)
		{
			FromDataSetHelper helper = new FromDataSetHelper(row);
			
			#region Fill from table values.
			this._asvNumberID = helper.ToInt64("ASVNumberID", 0);
			this._careProviderNumberID = helper.ToInt64("CareProviderNumberID", 0);
			this._validFrom = helper.ToDateTime("ValidFrom", null);
			this._validUntil = helper.ToDateTime("ValidUntil", null);
			this._asvTeamNumber = helper.ToString("ASVTeamNumber", string.Empty);

			#endregion
			// Values read from a row always start with Deleted false.
			_deleted = false;

			// The entry is stored only after every field is set. A later row with the same
			// ASVNumberID overwrites this entry.
			World.Instance._AllCareProviderASVNumbers[this.ASVNumberID] = this;
		}

		#endregion
		
		#region Default
		public static CareProviderASVNumberData Default
		{
			get { return new CareProviderASVNumberData(); }
		}
		#endregion

		#region IsDefaultOrEmpty
		/// <summary>
		/// Only positive IDs count as set. For example, ASVNumberID -1 with every other field at
		/// its default is still reported as empty. Setting Deleted alone makes the value non-empty.
		/// </summary>
		public bool IsDefaultOrEmpty
		{
			get
			{
				if (this.ASVNumberID > 0) return false;
				if (this.CareProviderNumberID > 0) return false;
				if (this.ValidFrom.HasValue) return false;
				if (this.ValidUntil.HasValue) return false;
				if (!string.IsNullOrEmpty(this.ASVTeamNumber)) return false;
				if (this.Deleted) return false;

				return true;
			}
		}
		#endregion

		#region ToString
		/// <summary>
		/// Returns null for Default, because nothing sets the team number there.
		/// </summary>
		public override string ToString()
		{
			return this.ASVTeamNumber;
		}

		#endregion
	}
}
