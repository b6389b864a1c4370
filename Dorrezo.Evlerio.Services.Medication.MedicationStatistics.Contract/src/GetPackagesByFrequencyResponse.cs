/*
 * Carries the packages returned for a by-frequency query, on top of the ServiceResponse base
 * fields.
 */
using System;
using Dorrezo.Evlerio.Services.Medication.Common;

namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
	[Serializable]
	public class GetPackagesByFrequencyResponse : ServiceResponse
	{
		public PackageCollection Packages{get; set;}

		public GetPackagesByFrequencyResponse()
		{
		}
	}
}
