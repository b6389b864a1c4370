namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using Dorrezo.Evlerio.Beo.Common;
	using Dorrezo.Evlerio.Beo.ContractManagement;
	using Dorrezo.Evlerio.Beo.PatientManagement;
	using Dorrezo.Evlerio.Beo.Phr;
	using Dorrezo.Evlerio.Beo.ScheinManagement;
	using Dorrezo.Evlerio.Client;
	using Dorrezo.Evlerio.Client.DocumentView;
	using Dorrezo.Evlerio.Client.Services;
	using Dorrezo.Evlerio.Security;
	using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
	using Dorrezo.Common;
	using Dorrezo.Common.Services;

	using ServiceManager = Dorrezo.Common.Services.ServiceManager;

	/// <summary>
	/// <see cref="MedicationServiceContext"/> is a class for creating an instance of a service context which makes information
	/// from the runtime for services available.
	/// </summary>
	internal class MedicationServiceContext : IMedicationServiceContext
	{
		private readonly IContractManagementService _ContractMgmtTask;
		private string[] _ContractNames;
		private int[] _ContractPatientAges;
		private CareProvider _CurrentCareProvider;
		private CostCenterBase _CurrentCostCenter;
		private Patient _CurrentPatient;
		private InsuranceTypes? _CurrentPatientInsuranceType;

		private readonly IPatientManagementService _PatientMgmtTask;
		private PatientParticipation[] _PatientPartipations;
		private readonly IPatientRecordService _PatientRecordTask;
		private readonly DateTime _ReferenceDate;
		private readonly IUserManagementService _UserMgmtTask;
		private readonly IKTService _KTService;
		private PrescriptionOptions _PrescriptionOptions;
		private bool _IsHAPlusClient;
		private IMedicamentPrescriptionService _MpTask;
		private readonly IScheinManagementService _ScheinMgmtTask;

		/// <summary>
		/// Initializes a new instance of the <see cref="MedicationServiceContext"/> class.
		/// </summary>
		/// <param name="referenceDate">
		/// Date of treatment. If a medication request is created, this date is used to proof the validity
		/// of contracts and other information.
		/// </param>
		/// <param name="pmTask">
		/// Service, which provides access to PatientManagement data.
		/// </param>
		/// <param name="prTask">
		/// Service, which provides access to PHR data.
		/// </param>
		/// <param name="umTask">
		/// Service, which provides access to UserMangement data.
		/// </param>
		/// <param name="cmTask">
		/// Service, which provides access to ContractManagement data.
		/// </param>
		/// <param name="ktTask">
		/// Service, which provides access to KT data.
		/// </param>
		/// <param name="mpTask">
		/// Service, which provides access to methods of MedicamentPrescription service contract.
		/// </param>
		/// <param name="smTask"> The ScheinManagementService.</param>
		/// <param name="appClientType"> The client type in use </param>
		private MedicationServiceContext(
			DateTime referenceDate, IPatientManagementService pmTask, IPatientRecordService prTask, IUserManagementService umTask,
			IContractManagementService cmTask, IKTService ktTask, IMedicamentPrescriptionService mpTask, IScheinManagementService smTask,
			AppClientType appClientType)
		{
			Guard.ArgumentNotNull(pmTask, "pmTask");
			Guard.ArgumentNotNull(prTask, "prTask");
			Guard.ArgumentNotNull(umTask, "umTask");
			Guard.ArgumentNotNull(cmTask, "cmTask");
			Guard.ArgumentNotNull(ktTask, "ktTask");
			Guard.ArgumentNotNull(mpTask, "mpTask");
			Guard.ArgumentNotNull(smTask, "smTask");
			this._ReferenceDate = referenceDate;
			this._PatientMgmtTask = pmTask;
			this._PatientRecordTask = prTask;
			this._UserMgmtTask = umTask;
			this._ContractMgmtTask = cmTask;
			this._KTService = ktTask;
			this._MpTask = mpTask;
			this._ScheinMgmtTask = smTask;
			// confusing but either NOTES or DOCUMENTATION (which has HAP) is enough for HAP specific functionality
			this._IsHAPlusClient = appClientType == AppClientType.DOCUMENTATION || appClientType == AppClientType.NOTES;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MedicationServiceContext"/> class.
		/// </summary>
		/// <param name="referenceDate">
		/// Date of treatment. If a medication request is created, this date is used to proof the validity
		/// of contracts and other information.
		/// </param>
		internal MedicationServiceContext(DateTime referenceDate)
			: this(
				referenceDate, ServiceManager.GetService<IPatientManagementService>(),
				ServiceManager.GetService<IPatientRecordService>(), ServiceManager.GetService<IUserManagementService>(),
				ServiceManager.GetService<IContractManagementService>(), ServiceManager.GetService<IKTService>(),
				ServiceManager.GetService<IMedicamentPrescriptionService>(), ServiceManager.GetService<IScheinManagementService>(),
				AppRuntime.FeatureProvider?.ClientType ?? AppClientType.COGNITOSERVER)
		{
		}

		private CareProvider CurrentCareProvider
		{
			get
			{
				if (this._CurrentCareProvider == null)
				{
					this._CurrentCareProvider = this._UserMgmtTask.SelectedCareProvider;
				}
				return this._CurrentCareProvider;
			}
		}

		private CostCenterBase CurrentCostCenter
		{
			get
			{
				if (this._CurrentCostCenter == null)
				{
					this._CurrentCostCenter = this._UserMgmtTask.GetSelectedCostCenter();
				}
				return this._CurrentCostCenter;
			}
		}

		private Patient CurrentPatient
		{
			get
			{
				if (this._CurrentPatient == null)
				{
					this._CurrentPatient = this._PatientRecordTask.CurrentPatient;
				}
				return this._CurrentPatient;
			}
		}

		private InsuranceTypes CurrentPatientInsuranceType
		{
			get
			{
				// Cached after the first read. Without a patient or cost center the type is
				// Undefined, even if a cost center is selected later.
				if (this._CurrentPatientInsuranceType == null)
				{
					Patient p = this.CurrentPatient;
					CostCenterBase c = this.CurrentCostCenter;

					if ((p == null) || (c == null))
					{
						this._CurrentPatientInsuranceType = InsuranceTypes.Undefined;
					}
					else
					{
						this._CurrentPatientInsuranceType = p.GetInsuranceType();
					}
				}

				return this._CurrentPatientInsuranceType.Value;
			}
		}

		private PatientParticipation[] PatientParticipations
		{
			get
			{
				// Computed once and cached, so later changes to patient, cost center or care
				// provider are not picked up by this instance.
				if (this._PatientPartipations == null)
				{
					// Get participations in soft limits. So only valid participations will be returned.
					List<PatientParticipation> participations =
						this._ContractMgmtTask.GetPatientParticipationsActiveAtSpecificTime(this.PatientID, this.CostCenterID, this._ReferenceDate) ??
						new List<PatientParticipation>(0);

					long caller = this.CareProviderID;

					// Iterates backwards so RemoveAt does not shift entries that have not been
					// visited yet.
					for (int i = participations.Count - 1; i >= 0; i--)
					{
						PatientParticipation participation = participations[i];

						// Keeps only participations of the selected care provider; null entries
						// are dropped as well.
						if ((participation == null) || (participation.CareProviderId != caller))
						{
							participations.RemoveAt(i);
						}
					}

					this._PatientPartipations = participations.ToArray();
				}
				return this._PatientPartipations;
			}
		}

		#region IMedicationServiceContext Members

		/// <summary>
		/// Gets the currently selected <see cref="Patient"/> ID.
		/// </summary>
		/// <value>
		/// Returns <see cref="Patient"/> ID.
		/// </value>
		public long PatientID
		{
			// Returns -1 when no patient is selected; the same sentinel is used for care provider,
			// cost center and user IDs.
			get { return this.CurrentPatient == null ? -1 : this.CurrentPatient.PatientID; }
		}

		/// <summary>
		/// Gets a value indicating whether the currently selected <see cref="Patient"/> has GKV insurance type or not.
		/// </summary>
		/// <value>
		/// Returns true, if the <see cref="Patient"/> is GKV insured.
		/// </value>
		public bool PatientIsGkvInsured
		{
			get { return this.CurrentPatientInsuranceType == InsuranceTypes.GKV; }
		}

		/// <summary>
		/// Gets the currently selected <see cref="Patient"/>.
		/// </summary>
		/// <value>
		/// Returns <see cref="Patient"/>.
		/// </value>
		public Patient Patient
		{
			get { return this.CurrentPatient; }
		}

		/// <summary>
		/// Gets the SpecialRequestType resulting from the currently selected SubView.
		/// </summary>
		public SpecialRequestType SpecialRequest
		{
			get
			{
				SubView activeSubView = null;
				// This value is always overwritten below; only the active sub view decides the
				// result.
				string viewKey = this.CurrentSubViewKey;

				// If acitivity of page or request was initiated through the BMP - method should return SpecialRequest None.
				if (AppRuntime.LayoutManager == null || AppRuntime.LayoutManager.ActiveChildWindow == null
				    || ((activeSubView = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView) == null))
				{
					viewKey = null;
				}
				else
				{
					viewKey = activeSubView.Key;
				}
				if (String.Compare(viewKey, "EmergencyDataView", false, System.Globalization.CultureInfo.InvariantCulture) == 0)
				{
					return SpecialRequestType.EmergencyDataView;
				}
				if (String.Compare(viewKey, "Medication.TakingPlan.View.Plan", false, System.Globalization.CultureInfo.InvariantCulture) == 0)
				{
					return SpecialRequestType.TakingPlanView;
				}
				if (activeSubView != null)
				{
					// if quick input request is open.
					SystemEntryType? quickInputType = this._PatientRecordTask.PeekQuickInputSystemEntryTypeToStack(activeSubView);
					// Only the quick-input entry on the active sub view can turn the request into
					// ContinuousMedication.
					if ((quickInputType != null) && (quickInputType == SystemEntryType.MedicationContinuousMedication))
					{
						return SpecialRequestType.ContinuousMedication;
					}
				}
				return SpecialRequestType.None;
			}
		}

		/// <summary>
		/// Gets the ID of care provider, which is assigned to the currently selected service context.
		/// </summary>
		/// <value>
		/// Returns ID of care provider.
		/// </value>
		public long CareProviderID
		{
			get
			{
				CareProvider cp = this.CurrentCareProvider;

				return cp == null ? -1 : cp.ID;
			}
		}

		/// <summary>
		/// Gets the ID of cost center (Betriebsstätte), which is assigned to the currently selected service context.
		/// </summary>
		/// <value>
		/// Returns cost center ID.
		/// </value>
		public long CostCenterID
		{
			get
			{
				CostCenterBase cc = this.CurrentCostCenter;

				return cc == null ? -1 : cc.ID;
			}
		}

		/// <summary>
		/// Gets the ID of user, which is currently logged on.
		/// </summary>
		/// <value>
		/// Returns ID of user.
		/// </value>
		public long UserID
		{
			get
			{
				User u = World.Instance == null ? null : World.Instance.CurrentUser;

				return u == null ? -1 : u.ID;
			}
		}

		/// <summary>
		/// Gets the gender of the currently selected <see cref="Patient"/>.
		/// </summary>
		/// <value>
		/// Returns gender.
		/// </value>
		public GenderDef PatientGender
		{
			get
			{
				Patient p = this.CurrentPatient;

				return p == null ? GenderDef.Unknown : p.Gender;
			}
		}

		/// <summary>
		/// Gets ik number associated to payer
		/// </summary>
		/// <value>
		/// Returns ik.
		/// </value>
		public string IK
		{
			get
			{
				string p_IK = null;

				// Returns null if no patient is selected. An empty IK is returned as null.
				if (this.CurrentPatient != null && this.CurrentPatient.KVK != null && !string.IsNullOrEmpty(this.CurrentPatient.KVK.IK))
				{
					p_IK = this.CurrentPatient.KVK.IK;
				}

				return p_IK;
			}
		}

		/// <summary>
		/// Gets names of non prescribable contracts, which are assigned at from the currently
		/// selected <see cref="Patient"/> at the <see cref="ReferenceDate"/>.
		/// </summary>
		/// <returns>
		/// Names of non prescribable contracts.
		/// </returns>
		public string[] ContractNames
		{
			get
			{
				if (this._ContractNames == null)
				{
					PatientParticipation[] pps = this.PatientParticipations ?? new PatientParticipation[0];

					// Has the same length and order as PatientParticipations, so an index matches
					// the one in ContractPatientAges. A null participation leaves a null name.
					this._ContractNames = new string[pps.Length];
					for (int i = 0; i < pps.Length; i++)
					{
						PatientParticipation pp = pps[i];
						if (pp != null)
						{
							this._ContractNames[i] = pp.IdentifyingContractName;
						}
					}
				}
				return this._ContractNames;
			}
		}

		/// <summary>
		/// Gets the ages of the currently selected <see cref="Patient"/>, if the patient would have undertaken the concerned
		/// contract for the first time at the time of at <see cref="ReferenceDate"/>.
		/// </summary>
		/// <returns>
		/// Age of <see cref="Patient"/>.
		/// </returns>
		public int[] ContractPatientAges
		{
			get
			{
				if (this._ContractPatientAges == null)
				{
					PatientParticipation[] pps = this.PatientParticipations ?? new PatientParticipation[0];

					Patient p = this.Patient;
					// Without a patient the field stays null, so this returns null and the next
					// call tries again.
					if (p == null)
						return this._ContractPatientAges;

					this._ContractPatientAges = new int[pps.Length];
					for (int i = 0; i < pps.Length; i++)
					{
						PatientParticipation pp = pps[i];
						if (pp != null)
						{
							// A participation without a start date leaves age 0 at its index.
							if (pp.ParticipationFrom != null)
							{
								DateTime pStart = new Quarter(this._ReferenceDate).GetStartDate();
								// Stichtag: StartDatum des aufgerufenen Quartals
								int a;
								// The age is taken at the later of the participation start and the
								// start of the reference date's quarter. Example: for a reference date
								// in Q2, a start on 15 Feb uses 1 Apr, while a start on 15 May uses 15 May.
								if (pp.ParticipationFrom.Value > pStart)
								{
									a = p.GetAgeAtSpecificDate(pp.ParticipationFrom.Value);
								}
								else
								{
									a = p.GetAgeAtSpecificDate(pStart);
								}

								this._ContractPatientAges[i] = a;
							}
						}
					}
				}
				return this._ContractPatientAges;
			}
		}

		/// <summary>
		/// Gets the assigned date of treatment and validity base for prescriptions.
		/// </summary>
		/// <value>
		/// Returns date.
		/// </value>
		public DateTime ReferenceDate
		{
			get { return this._ReferenceDate; }
		}

		/// <summary>
		/// Gets PrescriptionOptions from the selected user.
		/// </summary>
		/// <value>
		/// Returns PrescriptionOptions.
		/// </value>
		public PrescriptionOptions PrescriptionOptions
		{
			get
			{
				if (this._PrescriptionOptions == null)
				{
					GetPrescriptionOptionsResponse response = this._MpTask.GetOptions(new GetPrescriptionOptionsRequest
					{
						UserId = this.UserID
					});

					// A failed or missing response is not cached, so every read calls the service
					// again until one succeeds.
					if (response == null || response.State != ResultCode.Succeeded)
					{
						return null;
					}
					this._PrescriptionOptions = response.Options;
				}
				return this._PrescriptionOptions;
			}
		}

		/// <summary>
		/// Gets wether Server allows specific functionality
		/// </summary>
		public bool IsHAPlusClient
		{
			get
			{
				return this._IsHAPlusClient;
			}
		}

		public long? ContractCareProviderID
		{
			get
			{
				// Returns a value only when the current Schein is an IvSchein that carries a
				// participation; otherwise null.
				IvSchein charge = this._ScheinMgmtTask.CurrentSchein as IvSchein;
				if (charge?.PatientParticipation != null)
				{
					return charge.PatientParticipation.CareProviderId;
				}
				return null;
			}
		}

		public string CurrentSubViewKey
		{
			get
			{
				SubView activeSubView = null;
				if (AppRuntime.LayoutManager == null || AppRuntime.LayoutManager.ActiveChildWindow == null
									|| ((activeSubView = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView) == null))
				{
					return null;
				}
				return activeSubView.Key;
			}
		}

		/// <summary>
		/// Dispose a MedicationServiceContext.
		/// </summary>
		public void Dispose()
		{
		}

		#endregion
	}
}
