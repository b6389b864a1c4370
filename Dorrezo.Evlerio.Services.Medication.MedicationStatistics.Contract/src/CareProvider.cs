/*
 * Describes a care provider with an ID, names and a token. Its display text falls back to "(Token)
 * Name, FirstName", and a nested comparer orders providers by that display text.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
	[Serializable]
	[DebuggerDisplay("[{this.ID}] {this.Name}")]
	public class CareProvider
	{
		private long _ID;

		private string _Name;

		private string _FirstName;

		private string _Token;

		/// <summary>
		/// Left out of binary and XML serialization, so a deserialized copy shows the ToString
		/// fallback until DisplayText is set again.
		/// </summary>
		[NonSerialized]
		private string _DisplayText;

		public long ID
		{
			get{
				return _ID;
			}
			set{
				_ID = value;
			}
}

		public string Name
		{
			get{
				return _Name;
			}
			set{
				_Name = value;
			}
}

		public string FirstName
		{
			get{
				return _FirstName;
			}
			set{
				_FirstName = value;
			}
}

		public string Token
		{
			get{
				return _Token;
			}
			set{
				_Token = value;
			}
}

		[XmlIgnore]
		public string DisplayText
		{
			get{
				if (string.IsNullOrEmpty(_DisplayText))
				{
					return ToString();
				}
				return _DisplayText;
			}
			set{
				_DisplayText = value;
			}
}

		public CareProvider()
		{
		}

		public override string ToString()
		{
			return string.Format("({0}) {1}, {2}", Token, Name, FirstName);
		}

		public class Comparer : IComparer<CareProvider>
		{
			/// <summary>
			/// Nulls sort before any provider; two non-null providers are compared by DisplayText,
			/// ignoring case.
			/// </summary>
			public int Compare(CareProvider x, CareProvider y)
			{
				if (ReferenceEquals(x, y))
				{
					return 0;
				}
				if (x == null && y != null)
				{
					return -1;
				}
				if (x != null && y == null)
				{
					return 1;
				}
				return string.Compare(x.DisplayText, y.DisplayText, true);
			}

			public Comparer()
			{
			}
		}
}
}
