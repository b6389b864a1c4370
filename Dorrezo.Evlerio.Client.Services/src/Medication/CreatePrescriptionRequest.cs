using System;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Client.Services.Medication
{
	/// <summary>
	/// Event arguments for the event: CreatePrescriptionRequest
	/// </summary>
	public sealed class CreatePrescriptionRequest
	{
		#region Properties

		/// <summary>
		/// Value from CMESMedicationsProperties representing general behavior on allowing items that are often prescripted out of sale. 
		/// </summary>
		public bool AllowOutOfSale { get; set; }

		/// <summary>
		/// Value from CMESMedicationsProperties representing general behavior on allowing recall items
		/// </summary>
		public bool AllowRecall { get; set; }

		/// <summary>
		/// Check if the preference to prescribe cheaper packages should be followed.
		/// </summary>
		public bool CheckCheaperPackagesRequested { get; set; }

		/// <summary>
		/// Check if the package is an bigger clinical package compare to the clinic size packages.
		/// </summary>
		public bool CheckClinicSizePackages { get; set; }

		/// <summary>
		/// Check if different prescriptions have different formular types
		/// </summary>
		public bool CheckFormularTypes { get; set; }

		/// <summary>
		/// Check if there is an open auxiliary prescription
		/// </summary>
		/// <remarks>
		/// Set this to true if the caller knows that he performs an action where 
		/// an auxiliary prescription is not expected.
		/// In certain settings an auxiliary is expected when medication and
		/// auxiliaries are prescribed.
		/// </remarks>
		public bool CheckIsAuxiliaryPrescriptionOpen { get; set; }

		/// <summary>
		/// Check if there is an open recipe prescription
		/// </summary>
		/// <remarks>
		/// Set this to true if the caller knows that he performs an action where
		/// a recipe prescription is not expected although there are packages
		/// that claim it.
		/// If the activity expects the prescriptions to be grouped according to
		/// their types the is flag should be false.
		/// </remarks>
		public bool CheckIsRecipePrescriptionOpen { get; set; }

		/// <summary>
		/// Check if packages are lifestyle items that should be discouraged
		/// </summary>
		public bool CheckLifestyle { get; set; }

		/// <summary>
		/// Check if the package claims a prescription to be stored in a prescription folder
		/// </summary>
		public bool CheckNegative { get; set; }

		/// <summary>
		/// Check if different prescriptions have different rebates types
		/// </summary>
		public bool CheckRebatesCategories { get; set; }

		/// <summary>
		/// If set to true may create form containers in to enhance the form.
		/// </summary>
		public bool CreateFormularContainers { get; set; }

		/// <summary>
		/// Data for pre filling a formular container.
		/// Relevant if create and save prescription containes is set to true.
		/// </summary>
		public PrescriptionFormular InitialFormularContainerData { get; set;}

		/// <summary>
		/// Packages requested to be prescripted - usually filled from the medication plan.
		/// </summary>
		public Package[] Packages { get; set;}

		/// <summary>
		/// Patient ID the prescription is written for.
		/// </summary>
		public long PatientID { get; set; }

		/// <summary>
		/// Indicates if this prescription is a repeat prescription for another already written
		/// prescription.
		/// </summary>
		public bool IsRepeatPrescription { get; set; }

		/// <summary>
		/// Represents the Reference Date for the prescription. This is usually the CreationDate of the prescription
		/// </summary>
		public DateTime ReferenceDate { get; set; }

		/// <summary>
		/// If set to true will save all prescription data to the patient record in different contexts.
		/// </summary>
		public bool SavePrescriptionContainers { get; set; }

		/// <summary>
		/// If set to true will allow the change of the prescription according to a context dependent 
		/// aut idem handling.
		/// </summary>
		public bool SetAutIdem { get; set; }

		/// <summary>
		/// Marks this prescription request as one to be rethrown before returning
		/// Done to allow external listeners to join the synchronisation
		/// between the prescription processing and the referral classes
		/// las the collection of lists of invalid packages.
		/// </summary>
		public bool ThrowPackagePrescriptionRequested { get; set; }

		/// <summary>
		/// Request type to identify the call source.
		/// </summary>
		public PrescriptionRequestType Type { get; set; }

		/// <summary>
		/// DiGACacheTimeStamp has to be set by one part of DiGA cache handling if caching has been activated.
		/// </summary>
		public DateTime? DiGACacheTimeStamp { get; set; }

		/// <summary>
		/// SetRecipe7Tag has to be set if 7 should be added to the end of the prescription indicating
		/// a prescription with an ictus code.
		/// </summary>
		public bool SetRecipe7Tag { get; set; }

		/// <summary>
		/// Context for passing through the hierarchy.
		/// </summary>
		public DataContext Context { get; set; }
		#endregion
	}
}
