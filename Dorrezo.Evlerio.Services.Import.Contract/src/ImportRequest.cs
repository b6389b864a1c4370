/*
 * Input to ImportPatientData: a cost center id, the patients to import and filter options.
 */
using System.Collections.Generic;

using Dorrezo.Evlerio.Beo.PatientManagement;

namespace Dorrezo.Evlerio.Services.Import.Contract
{
	public class ImportRequest
	{
		public long CostCenterId { get; set; }

		/// <summary>
		/// The list is not created here, so it stays null unless the caller sets it.
		/// </summary>
		public List<Patient> Patients { get; set; }
        public ImportFilterOption FilterOptions { get; set; }
	
	}
}
