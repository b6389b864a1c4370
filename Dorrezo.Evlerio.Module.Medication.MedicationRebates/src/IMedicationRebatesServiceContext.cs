namespace Dorrezo.Evlerio.Module.Medication.MedicationRebates
{
	using System;

	using Dorrezo.Evlerio.Beo.PatientManagement;
	using Dorrezo.Evlerio.Security;

	/// <summary>
	/// The interface of the services context for the 3rd-Party Medication Rebates component.
	/// </summary>
	internal interface IMedicationRebatesServiceContext : IDisposable
	{
		/// <summary>
		/// Gets the names of all currently identified contracts.
		/// </summary>
		string[] CurrentIdentifyingContractNames { get; }

		/// <summary>
		/// Gets the IK of the currently active insurance company.
		/// </summary>
		string InsuranceDataIK { get; }

		/// <summary>
		/// Gets a value indicating whether insurance data are available.
		/// </summary>
		bool IsInsuranceDataAvailable { get; }

		/// <summary>
		/// Gets a value indicating whether the current cost center is ready for exchanging data with Evlerio.
		/// </summary>
		bool IsCostCenterAvailable { get; }

		/// <summary>
		/// Gets a value indicating whether care provider data are available at Evlerio.
		/// </summary>
		bool IsCareProviderAvailable { get; }

		/// <summary>
		/// Gets the current patient context.
		/// </summary>
		Patient CurrentPatient { get; }

		/// <summary>
		/// Gets the current Cost Center instance.
		/// </summary>
		CostCenterBase CurrentCostCenter { get; }
	}
}
