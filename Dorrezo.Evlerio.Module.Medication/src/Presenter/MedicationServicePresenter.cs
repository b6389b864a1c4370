namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
	using SR = Dorrezo.Evlerio.Module.Medication.SR;
	using System;
	using System.Windows.Forms;

	using Dorrezo.Evlerio.Client.Services;
	using Dorrezo.Evlerio.Client.Services.Medication;
	using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
	using Dorrezo.Common;

	using SOLVOROCatalogsService = SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;

	/// <summary>
	/// <see cref="MedicationServicePresenter"/> is a class, which evaluates the prescription formular to be used
	/// for a requested package in a given service context.
	/// </summary>
	internal class MedicationServicePresenter
	{
		private IHausarztPlusService _HaService;
		private IPatientRecordService _PhrService;
		private IUserManagementService _UmService;
		private readonly IMedicationService _MedicationTask;
		private readonly IMessageDialogService _MessageDialogTask;

		private IHausarztPlusService HaService
		{
			get
			{
				if (this._HaService == null)
				{
					this._HaService = ServiceManager.GetService<IHausarztPlusService>();
				}
				return this._HaService;
			}
		}

		private IPatientRecordService PhrService
		{
			get
			{
				if (this._PhrService == null)
				{
					this._PhrService = ServiceManager.GetService<IPatientRecordService>();
				}
				return this._PhrService;
			}
		}

		private IUserManagementService UmService
		{
			get
			{
				if (this._UmService == null)
				{
					this._UmService = ServiceManager.GetService<IUserManagementService>();
				}
				return this._UmService;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MedicationServicePresenter"/> class.
		/// </summary>
		/// <param name="medicationTask">
		/// Service, which provides access to Medication data.
		/// </param>
		/// <param name="messageDialogTask">
		/// Message dialog task.
		/// </param>
		internal MedicationServicePresenter(IMedicationService medicationTask, IMessageDialogService messageDialogTask)
		{
			Dorrezo.Common.Guard.ArgumentNotNull(medicationTask, "medicationTask");
			Dorrezo.Common.Guard.ArgumentNotNull(messageDialogTask, "messageDialogTask");

			this._MedicationTask = medicationTask;
			this._MessageDialogTask = messageDialogTask;
		}
		#region Formulartype helpers

		/// <summary>
		/// Checks and evaluates which prescription formular should be used for the given context.
		/// </summary>
		/// <param name="view"> The view to use. Abstraction only. Method is DI. </param>
		/// <param name="requestedPackage">
		/// The package, which is probably associated to a special prescription form.
		/// </param>
		/// <param name="catalogPackage">
		/// The catalog package definition of a given requested package.
		/// </param>
		/// <param name="serviceContext">
		/// The context of service, which provides information to method to decide
		/// which formular is required.
		/// </param>
		/// <param name="recommendedPrescriptionFormularType">
		/// A recommended <see cref="PrescriptionFormularType"/>value.
		/// </param>
		/// <returns>
		/// True, if prescription formular can be used or a new formular was selected, otherwise, false.
		/// </returns>
		protected bool CheckPrescriptionFormularType(
			IPrescriptionFormularTypeChoiceView view, Package requestedPackage,
			SOLVOROCatalogsService.PackageData catalogPackage, IMedicationServiceContext serviceContext,
			out PrescriptionFormularType recommendedPrescriptionFormularType)
		{
			Guard.ArgumentNotNull(requestedPackage, "requestedPackage");
			Guard.ArgumentNotNull(serviceContext, "serviceContext");

			// With no catalog data, only insurance decides: Private for private patients, Kv otherwise.
			// An explicit request is kept as it is.
			if (catalogPackage == null)
			{
				if (requestedPackage.RequestedFormularType == PrescriptionFormularType.None)
				{
					if (serviceContext.Patient.IsPrivatePatient)
					{
						requestedPackage.RequestedFormularType = PrescriptionFormularType.Private;
					}
					else
					{
						requestedPackage.RequestedFormularType = PrescriptionFormularType.Kv;
					}
				}
				recommendedPrescriptionFormularType = requestedPackage.RequestedFormularType;
				return true;
			}

			// This value is replaced by later branches on every path, so it does not decide the
			// result by itself.
			if (catalogPackage.TRecipe)
			{
				recommendedPrescriptionFormularType = PrescriptionFormularType.TRecipe;
			}

			#region Prüfung auf BTM-; Formulartyp (Kasse/Privat zu KV/BTM)

				// An undefined request is filled in first, so the BTM and T checks below compare
				// against a concrete type.
				if (requestedPackage.RequestedFormularType == PrescriptionFormularType.None)
				{
					if (catalogPackage.IsBTM)
					{
						requestedPackage.RequestedFormularType = PrescriptionFormularType.Btm;
					}
					else
					{
						if (serviceContext.Patient.IsPrivatePatient)
						{
							requestedPackage.RequestedFormularType = PrescriptionFormularType.Private;
						}
						else
						{
							requestedPackage.RequestedFormularType = PrescriptionFormularType.Kv;
						}
					}
				}

				// Asks the user only when the requested type and the catalog's BTM flag disagree.
				// A "No" answer aborts with None.
				if (requestedPackage.RequestedFormularType != PrescriptionFormularType.None
					&& ((requestedPackage.RequestedFormularType == PrescriptionFormularType.Btm && !catalogPackage.IsBTM)
				|| (requestedPackage.RequestedFormularType != PrescriptionFormularType.Btm && catalogPackage.IsBTM)))
				{
					string strMessage = serviceContext.Patient.IsPrivatePatient
											? SR.
												CheckPrescriptionFormularType_OpenPRpForNonBtmRequestWrongContextYesNo
											: SR.
												CheckPrescriptionFormularType_OpenKvForNonBtmRequestWrongContextYesNo;
					if (
						this._MessageDialogTask.YesNo(
							SR.Question,
							catalogPackage.IsBTM
								? SR.CheckPrescriptionFormularType_OpenBtmForBtmRequestWrongContextYesNo
								: strMessage, MessageBoxIcon.Question) == DialogResult.No)
					{
						recommendedPrescriptionFormularType = PrescriptionFormularType.None;
						return false;
					}

					recommendedPrescriptionFormularType =	catalogPackage.IsBTM
															? PrescriptionFormularType.Btm
															: serviceContext.Patient.IsPrivatePatient
																? PrescriptionFormularType.Private
																: PrescriptionFormularType.Kv;

					requestedPackage.RequestedFormularType = recommendedPrescriptionFormularType;

					// A BTM result ends here and skips the T-recipe and statutory checks.
					if (recommendedPrescriptionFormularType == PrescriptionFormularType.Btm)
					{
						return true;
					}
				}

				#endregion

				#region Prüfung auf T-; Formulartyp (Kasse/Privat zu KV/T)

				// Runs the same check as the BTM block, this time against the T-recipe flag. A
				// confirmed T type returns at once.
				if (requestedPackage.RequestedFormularType != PrescriptionFormularType.None
					&& ((requestedPackage.RequestedFormularType == PrescriptionFormularType.TRecipe && !catalogPackage.TRecipe)
						|| (requestedPackage.RequestedFormularType != PrescriptionFormularType.TRecipe && catalogPackage.TRecipe)))
				{
					string strMessage = serviceContext.Patient.IsPrivatePatient
											? SR.
												CheckPrescriptionFormularType_OpenPRpForNonBtmRequestWrongContextYesNo
											: SR.
												CheckPrescriptionFormularType_OpenKvForNonBtmRequestWrongContextYesNo;
					if (
						this._MessageDialogTask.YesNo(
							SR.Question,
							catalogPackage.TRecipe
								? SR.CheckPrescriptionFormularType_OpenTRecipeForTRecipeRequestWrongContextYesNo1
								: strMessage, MessageBoxIcon.Question) == DialogResult.No)
					{
						recommendedPrescriptionFormularType = PrescriptionFormularType.None;
						return false;
					}

					recommendedPrescriptionFormularType = catalogPackage.TRecipe
															? PrescriptionFormularType.TRecipe
															: serviceContext.Patient.IsPrivatePatient
																? PrescriptionFormularType.Private
																: PrescriptionFormularType.Kv;

					requestedPackage.RequestedFormularType = recommendedPrescriptionFormularType;

					if (recommendedPrescriptionFormularType == PrescriptionFormularType.TRecipe)
					{
						return true;
					}
				}

				#endregion

			#region privater Patient

			// Private patients keep whatever type was settled above; the GKV rules below never
			// apply to them.
			if (serviceContext.Patient.IsPrivatePatient)
			{
				recommendedPrescriptionFormularType = requestedPackage.RequestedFormularType;
				return true;
			}

			#endregion

			#region Patient gesetzlich versichert

			// A product counts as OTC-like either because it is flagged OTC or because it needs a
			// pharmacy but no prescription and is not negative or lifestyle.
			bool isOtcBasedProduct
				= catalogPackage.IsOTCProduct
				  || (!catalogPackage.Negative && !catalogPackage.RecipeRequired && !catalogPackage.IsRecipeRequiredLifeStyle && catalogPackage.PharmacyRequired);

			int age = serviceContext.Patient.GetAgeAtSpecificDate(DateTime.Today);
			bool isHkp = serviceContext.Patient.hasHzvContext;
			bool hasRecipeFreeRelationshipForPatients = isHkp && this.HaService.CheckPatientContractSoftwareFunction(serviceContext.Patient, serviceContext.Patient.CostCenterId, DateTime.Now, "VSST977");

			// The age limit is 12 without an HZV context, and 18 with one when the VSST977
			// contract function is present; without it no age limit applies. Example: a 15-year-old in HZV without VSST977 falls
			// under the exception list.
			bool onlyPossibleViaExceptionList = isOtcBasedProduct
												&& !catalogPackage.IsOnExceptionList
												&& ((age >= 12 && !isHkp)
													|| (age >= 18 && isHkp)
													|| (isHkp && !hasRecipeFreeRelationshipForPatients));

			// OTC products are prescribed on the GKV formular for children
			if (isOtcBasedProduct
				&& ((age < 12 && !isHkp) || (age < 18 && hasRecipeFreeRelationshipForPatients)))
			{
				recommendedPrescriptionFormularType = PrescriptionFormularType.Kv;
				return true;
			}

			// NormalT counts as a GKV request here, together with Kv and None.
			bool isGkvFormularRequested = requestedPackage.RequestedFormularType == PrescriptionFormularType.Kv
										  || requestedPackage.RequestedFormularType == PrescriptionFormularType.None
										  || requestedPackage.RequestedFormularType == PrescriptionFormularType.NormalT;

			// The branches are tried in order, so diet products and dressings are decided before
			// any GKV rule. Cancelling the dialog returns false.
			if (catalogPackage.DietProduct)
			{
				view.Load(catalogPackage);
				if (view.Show())
				{
					recommendedPrescriptionFormularType = view.GetSelected();
				}
				else
				{
					recommendedPrescriptionFormularType = PrescriptionFormularType.None;
					return false;
				}
			}
			else if (catalogPackage.Mull)
			{
				recommendedPrescriptionFormularType = PrescriptionFormularType.Mull;
			}
			else if (isGkvFormularRequested
					 && serviceContext.PatientIsGkvInsured
					 && !catalogPackage.Negative
					 && (onlyPossibleViaExceptionList
						 || isOtcBasedProduct
						 || catalogPackage.IsRecipeRequiredLifeStyleWithExceptions
						 || catalogPackage.IsRecipeRequiredLifeStyle
						 || catalogPackage.MedicineProduct
						 || catalogPackage.HasAMRException))
			{
				// The dialog is loaded in restricted mode, with false passed to LoadPackage, when
				// the product is excluded or only possible via the exception list.
				if (onlyPossibleViaExceptionList
					|| (catalogPackage.MedicineProduct && !catalogPackage.IsPrescriptionAllowedMedicineProduct)
					|| catalogPackage.Negative
					|| catalogPackage.HasAMRVerordnungsausschluss
					|| catalogPackage.NormSize == SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageNormsize.OtherItem)
				{
					view.LoadPackage(catalogPackage, false);
				}
				else if (catalogPackage.IsRecipeRequiredLifeStyleWithExceptions)
				{
					recommendedPrescriptionFormularType = PrescriptionFormularType.Private;
					view.LoadPackage(catalogPackage, true);
					view.Load(recommendedPrescriptionFormularType);
				}
				else if (catalogPackage.IsRecipeRequiredLifeStyle)
				{
					recommendedPrescriptionFormularType = PrescriptionFormularType.Green;
					view.LoadPackage(catalogPackage, true);
					view.Load(recommendedPrescriptionFormularType);
				}
				else
				{
					view.Load(catalogPackage);
				}
				if (view.Show())
				{
					recommendedPrescriptionFormularType = view.GetSelected();
				}
				else
				{
					recommendedPrescriptionFormularType = PrescriptionFormularType.None;
					return false;
				}
			}
			else if (isGkvFormularRequested
					 && !catalogPackage.RecipeRequired
					 && catalogPackage.PharmacyRequired
					 && (age < 12 || (age < 18 && hasRecipeFreeRelationshipForPatients)))
			{
				recommendedPrescriptionFormularType = PrescriptionFormularType.Kv;
			}
			else if (isGkvFormularRequested
					 && !catalogPackage.PharmacyRequired
					 && !catalogPackage.RecipeRequired
					 && !catalogPackage.IsRecipeRequiredLifeStyle
					 && !catalogPackage.Negative)
			{
				recommendedPrescriptionFormularType = PrescriptionFormularType.Green;
			}
			else
			{
				recommendedPrescriptionFormularType = PrescriptionFormularType.None;
			}

			// When no rule matched, the requested type, possibly set earlier in this method, is
			// kept.
			if (recommendedPrescriptionFormularType == PrescriptionFormularType.None)
			{
				recommendedPrescriptionFormularType = requestedPackage.RequestedFormularType;
			}

			#endregion

			return true;
		}
		#endregion Formulartype helpers
		/// <summary>
		/// Checks and evaluates which prescription formular should be used for the given context.
		/// </summary>
		/// <param name="requestedPackage">
		/// The package, which is probably associated to a special prescription form.
		/// </param>
		/// <param name="catalogPackage">
		/// The catalog package definition of a given requested package.
		/// </param>
		/// <param name="serviceContext">
		/// The context of service, which provides information to method to decide
		/// which formular is required.
		/// </param>
		/// <param name="recommendedPrescriptionFormularType">
		/// A recommended <see cref="PrescriptionFormularType"/>value.
		/// </param>
		/// <returns>
		/// True, if prescription formular can be used or a new formular was selected, otherwise, false.
		/// </returns>
		/// <remarks>
		/// This method instantiates the <see cref="PrescriptionFormularTypeChoiceDialog"/> and uses the protected overload.
		/// </remarks>
		protected internal virtual bool CheckPrescriptionFormularType(
			Package requestedPackage, SOLVOROCatalogsService.PackageData catalogPackage, IMedicationServiceContext serviceContext,
			out PrescriptionFormularType recommendedPrescriptionFormularType)
		{
			// The dialog is disposed after the check, whatever the result.
			using (IPrescriptionFormularTypeChoiceView view = new Dorrezo.Evlerio.Module.Medication.View.PrescriptionFormularTypeChoiceDialog())
			{
				return this.CheckPrescriptionFormularType(
					view, requestedPackage, catalogPackage, serviceContext, out recommendedPrescriptionFormularType);
			}
		}
	}
}
