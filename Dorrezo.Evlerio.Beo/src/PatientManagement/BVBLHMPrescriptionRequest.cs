/*
 * Holds selection values for prescription records: record, patient and cost center ids, optional
 * From, Until and Date values, and a patient name.
 */
using System;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
	public class BVBLHMPrescriptionRequest
	{
		public long Id
		{
			get;
			set;
		}

		public long PatientId
		{
			get;
			set;
		}

		public long CostCenterId
		{
			get;
			set;
		}

		public DateTime? From
		{
			get;
			set;
		}

		public DateTime? Until
		{
			get;
			set;
		}

		public DateTime? Date
		{
			get;
			set;
		}

		public string PatientName
		{
			get;
			set;
		}
	}
}
