namespace Dorrezo.Evlerio.Module.Aid.Presenter.Patient
{
	/// <summary>
	/// Describes the aid search view for patients.
	/// </summary>
	internal interface IAidSearchViewPatient : IAidSearchView
	{
		/// <summary>
		/// Gets the historic aid prescriptions lookup
		/// </summary>
		/// <value>Historic aid prescriptions lookup.</value>
		IPatientHistoricAidPrescriptionsLookup HistoricAidPrescriptionsLookup { get; }
	}
}
