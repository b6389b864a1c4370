/*
 * Carries the packages returned for a by-cost query, on top of the ServiceResponse base fields.
 */
using System;
using Dorrezo.Evlerio.Services.Medication.Common;

namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
	[Serializable]
	public class GetPackagesByCostResponse : ServiceResponse
	{
		public PackageCollection Packages{get; set;}

		public GetPackagesByCostResponse()
		{
		}
	}
}
