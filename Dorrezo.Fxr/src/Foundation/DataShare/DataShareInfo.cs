using System;
using Dorrezo.Common;

namespace Dorrezo.Fxr.Foundation.DataShare
{
	/// <summary>
	/// Implementation of <see cref="IDataShareInfo"/>.
	/// </summary>
	public class DataShareInfo : IDataShareInfo, IEquatable<IDataShareInfo>
	{
		internal DataShareInfo() { } // Internal default constructor to allow for builder.

		/// <summary>
		/// Creates <see cref="IDataShareInfo"/> with specific identifier.
		/// </summary>
		/// <param name="id"></param>
		public DataShareInfo(string id)
		{
			_Id = id; 
		}

		public string Id
		{
			get
			{
				return _Id;
			}
			set
			{
				_Id = value;
			}
		}

		public string MaxChars
		{
			get
			{
				return _MaxChars;
			}
			set
			{
				// A null or empty value is stored as "*".
				_MaxChars = string.IsNullOrEmpty(value) ? _UnlimitedChars : value;
			}
		}

		public string ReplacementValue
		{
			get
			{
				return _ReplacementValue;
			}
			set
			{
				// Null is normalised to an empty string, so readers can compare with "" safely.
				_ReplacementValue = string.IsNullOrEmpty(value) ? string.Empty : value;
			}
		}

		public string AlternativeValue
		{
			get
			{
				return _AlternativeValue;
			}
			set
			{	
				// Null is stored as an empty string, which the data builder reads as no
				// alternative value.
				_AlternativeValue = string.IsNullOrEmpty(value) ? string.Empty : value;
			}
		}

		/// <summary>
		/// Returns <see cref="Id"/>.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return _Id;
		}

		public override bool Equals(object obj)
		{
			DataShareInfo datashareInfo = obj as DataShareInfo;
			// Equality goes only by Id and only for DataShareInfo instances. The IEquatable
			// overload accepts any IDataShareInfo and compares ordinally.
			return datashareInfo != null && string.Equals(datashareInfo.Id, Id);
		}

		public override int GetHashCode()
		{
			// This throws if Id is null, for example on an instance made by the internal
			// constructor.
			return Id.GetHashCode();
		}

		#region IEquatable<IDataShareInfo> Members

		/// <summary>
		/// Checks whether <paramref name="other"/> is equal to this.
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public bool Equals(IDataShareInfo other)
		{
			return other != null && string.Compare(other.Id, Id, StringComparison.Ordinal) == 0;
		}

		#endregion
		/// <summary>
		/// Creates <see cref="IDataShareInfo"/> for none.
		/// </summary>
		public static DataShareInfo None
        {
			get
			{
				// Each call creates a new instance. These instances compare equal to each other by
				// Id.
				return new DataShareInfo("None");
			}
        }

		private string _Id;

		private const string _UnlimitedChars = "*";
		private string _MaxChars = _UnlimitedChars;
		private string _ReplacementValue = string.Empty;
		private string _AlternativeValue = string.Empty;
	}
}
