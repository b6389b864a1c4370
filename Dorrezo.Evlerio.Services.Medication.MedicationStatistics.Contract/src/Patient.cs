/*
 * Describes a patient with a number, ID, name, address and integer costs. The birth date is stored
 * as a string, and DateOfBirth derives a nullable DateTime from it on every read.
 */
using System;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
	/// <summary>
	/// Marked Serializable, like the other types here; XML serialization works through
	/// public properties.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("{this.ID} {this.FirstName} {this.Name} {this.ZIP} {this.City}")]
	public class Patient
	{
		private long _Number;

		private string _Name;

		private string _FirstName;

		private string _DateOfBirthString;

		private string _Street;

		private string _ZIP;

		private string _City;

		private int _Costs;

		private long _ID;

		public long Number
		{
			get{
				return _Number;
			}
			set{
				_Number = value;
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

		/// <summary>
		/// This property is read-only and computed, so XML skips it and DateOfBirthString carries
		/// the value instead.
		/// </summary>
		[XmlIgnore]
		public DateTime? DateOfBirth
		{
			get{
				if (string.IsNullOrEmpty(DateOfBirthString))
				{
					return null;
				}
				// Expects exactly eight digits in ddMMyyyy order. If the string does not match,
				// every group is empty and the formatted text is only two dots, so TryParse fails
				// and null is returned.
				Match match = Regex.Match(DateOfBirthString, "^(?<d>[\\d]{2})(?<m>[\\d]{2})(?<y>[\\d]{4})$");
				DateTime dateT;
				// Regroups the digits as year.month.day before parsing; a month or day that cannot
				// exist also yields null.
				if (!DateTime.TryParse(string.Format("{0}.{1}.{2}", match.Groups["y"].Value, match.Groups["m"].Value, match.Groups["d"].Value), out dateT))
				{
					return null;
				}
				return new DateTime?(dateT);
			}
		}

		public string DateOfBirthString
		{
			get{
				return _DateOfBirthString;
			}
			set{
				_DateOfBirthString = value;
			}
}

		public string Street
		{
			get{
				return _Street;
			}
			set{
				_Street = value;
			}
}

		public string ZIP
		{
			get{
				return _ZIP;
			}
			set{
				_ZIP = value;
			}
}

		public string City
		{
			get{
				return _City;
			}
			set{
				_City = value;
			}
}

		public int Costs
		{
			get{
				return _Costs;
			}
			set{
				_Costs = value;
			}
}

		public long ID
		{
			get{
				return _ID;
			}
			set{
				_ID = value;
			}
}

		public Patient()
		{
		}
}
}
