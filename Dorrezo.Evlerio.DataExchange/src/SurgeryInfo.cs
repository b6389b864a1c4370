using System.Collections.Generic;

namespace Dorrezo.Evlerio.DataExchange
{
	/// <summary>
	/// The practice (surgery) data an xDT export writes into its header packages: sender software,
	/// practice ids, address, doctors and the practice's own custom fields.
	/// </summary>
	public class SurgeryInfo
	{
		private IDictionary<string, string> _DoctorNames = new Dictionary<string, string>();
		private IDictionary<string, IList<string>> _DorctorLKFlags = new Dictionary<string, IList<string>>();
		private IDictionary<string, IList<string>> _CustomFields = new Dictionary<string, IList<string>>();

		/// <summary>KBV check number of the software (FK 0101).</summary>
		public string KbvCheckId { get; set; }

		/// <summary>Responsible for the software (FK 0102).</summary>
		public string SoftwareOfficer { get; set; }

		/// <summary>Software name (FK 0103).</summary>
		public string Software { get; set; }

		/// <summary>Hardware (FK 0104).</summary>
		public string Hardware { get; set; }

		/// <summary>Practice number (FK 0201).</summary>
		public string DoctorId { get; set; }

		/// <summary>Kind of practice (FK 0202).</summary>
		public string SurgeryType { get; set; }

		/// <summary>Doctor numbers mapped to doctor names (FK 0203/0204).</summary>
		public IDictionary<string, string> DoctorNames
		{
			get { return _DoctorNames; }
		}

		/// <summary>Street (FK 0205).</summary>
		public string Street { get; set; }

		/// <summary>Postcode (FK 0206).</summary>
		public string ZipCode { get; set; }

		/// <summary>Doctor numbers mapped to their LANR flags; the first flag is written (FK 0207).</summary>
		public IDictionary<string, IList<string>> DorctorLKFlags
		{
			get { return _DorctorLKFlags; }
		}

		/// <summary>Phone (FK 0208).</summary>
		public string PhoneNumber { get; set; }

		/// <summary>Fax (FK 0209).</summary>
		public string FaxNumber { get; set; }

		/// <summary>Modem (FK 0210).</summary>
		public string ModemNumber { get; set; }

		/// <summary>Number of doctors (FK 0225).</summary>
		public string DoctorsCount { get; set; }

		/// <summary>Custom field names mapped to their values.</summary>
		public IDictionary<string, IList<string>> CustomFields
		{
			get { return _CustomFields; }
		}

		/// <summary>Kind of filing (FK 9600).</summary>
		public string FilingType { get; set; }

		/// <summary>Exported period, ddMMyyyy twice (FK 9601).</summary>
		public string ExportTimeSpan { get; set; }
	}
}
