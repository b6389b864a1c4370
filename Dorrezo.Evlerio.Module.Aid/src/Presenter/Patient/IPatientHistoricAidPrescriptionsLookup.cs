using Dorrezo.Evlerio.Module.Aid.Model;

namespace Dorrezo.Evlerio.Module.Aid.Presenter.Patient
{
	/// <summary>
	/// Lookup with prescribed hjelpemiddel for patient.
	/// </summary>
	internal interface IPatientHistoricAidPrescriptionsLookup
	{
		/// <summary>
		/// Sets the specified prescriptions.
		/// </summary>
		/// <param name="prescriptions">The prescriptions.</param>
		void Set( AidPrescription[] prescriptions );

		/// <summary>
		/// Gets the selected prescription.
		/// </summary>
		AidPrescription GetSelected();
	}
}
