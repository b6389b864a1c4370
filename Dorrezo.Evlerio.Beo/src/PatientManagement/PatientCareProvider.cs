using System;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
	/// <summary>
	/// Class to represent a care provider of a patient
	/// </summary>
	public class PatientCareProvider
	{
		/// <summary>
		/// Default c'tor
		/// </summary>
		public PatientCareProvider()
		{ }

		/// <summary>
		/// primary key
		/// </summary>
		public Int64 PatientCareProviderId { get; set; }

		/// <summary>
		/// The user, patient and cost center this care provider link belongs to.
		/// </summary>
		public Int64 UserId { get; set; }

		public Int64 PatientId { get; set; }

		public Int64 CostCenterId { get; set; }

		/// <summary>
		/// foreign key
		/// </summary>
		public Int64 CareProviderId { get; set; }

		/// <summary>
		/// Number of the care provider, kept as text.
		/// </summary>
		public String CareProviderNumber { get; set; }
	}
}
