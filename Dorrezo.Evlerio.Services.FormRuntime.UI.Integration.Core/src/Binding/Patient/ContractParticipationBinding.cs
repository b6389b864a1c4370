/*
 * Fills a form field with a contract-participation label, chosen by which form is being bound and
 * by which software functions the IHausarztPlusService reports for the patient at the selected
 * cost center. OnBind first calls Initialize, which caches the patient, services and context in
 * fields that GetBindingResult then reads, so the two must run in that order. A patient already
 * checked without an HzV context, an unmatched form, or no passing check each yield an empty
 * string.
 */
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
	public class ContractParticipationBinding : BindingBase
	{
		/// <summary>
		/// Set by Initialize on every bind; GetBindingResult reads its unique name to pick a
		/// branch.
		/// </summary>
		private BindingContext _Context;
		private Beo.PatientManagement.Patient _Patient;
		private IHausarztPlusService _haService;
		private IUserManagementService _UserManagementService;

		/// <summary>
		/// Returned only by the last Muster06 check; every other passing check in both branches
		/// returns BindingResultFA.
		/// </summary>
		public const string BindingResult = "Teilnahme HzV-Vertrag";
		public const string BindingResultFA = "Teilnahme Facharzt-Prg.";
		public const string BindingKey = "/Patient/ContractParticipation";

		public ContractParticipationBinding() : base(BindingKey) { }

		/// <summary>
		/// Returns false when the patient or the service is missing, and OnBind then applies
		/// nothing; the user-management service is not part of this test.
		/// </summary>
		private bool Initialize(BindingContext context)
		{
			_Patient = context.Get<Beo.PatientManagement.Patient>();
			_haService = context.Get<IHausarztPlusService>();
			_UserManagementService = context.Get<IUserManagementService>();

			_Context = context;

			return _Patient != null && _haService != null;
		}

		protected override void OnBind(IBindable instance, BindingContext context)
		{
			if (this.Initialize(context))
			{
				instance.Apply(GetBindingResult());
			}
		}

		private string GetBindingResult()
		{
			// If we have already checked and the patient has no HzV-Kontext
			//just return empty
			if (_Patient != null && _Patient.hasHzVContextAlreadyChecked && !_Patient.hasHzvContext)
			{
				return string.Empty;
			}

			// Rewrites -1 to 9999 on the patient object itself, so the change stays on that
			// patient after the bind. A state of -1 can therefore never pass the second Muster06
			// check.
			if (_Patient.HzVFAPState == -1)
			{
				_Patient.HzVFAPState = 9999;
			}

			if (_Context != null && _Context.Key.UniqueName.Equals(Services.FormRuntime.UI.Contract.FormularDefinitions.Muster06.UniqueName))
			{
				
				// The checks run in order and the first passing one wins. Each call gets the
				// selected cost center's ID and the current time.
				if (this._haService.CheckPatientContractSoftwareFunction(_Patient, _UserManagementService.GetSelectedCostCenter().ID, System.DateTime.Now, false, "ABRD675"))
				{
					return ContractParticipationBinding.BindingResultFA;
				}
				else
				{
					// Passes only when the function check succeeds and the state is at least 2 and
					// not 9999. For example, 3 passes, while 1 or 9999 falls through to the next
					// check.
					if (this._haService.CheckPatientContractSoftwareFunction(_Patient, _UserManagementService.GetSelectedCostCenter().ID, System.DateTime.Now, false, "ABRD1009") && (_Patient.HzVFAPState != 9999 && _Patient.HzVFAPState >= 2))
					{
						return ContractParticipationBinding.BindingResultFA;
					}
					else
					{
						if (this._haService.CheckPatientContractSoftwareFunction(_Patient, _UserManagementService.GetSelectedCostCenter().ID, System.DateTime.Now, false, "ABRD457"))
						{
							return ContractParticipationBinding.BindingResult;
						}
					}
				}
			}
			else if (_Context != null && _Context.Key.UniqueName.Equals("DORREZO_DE_RezeptGruen"))
			{
				if (this._haService.CheckPatientContractSoftwareFunction(_Patient, _UserManagementService.GetSelectedCostCenter().ID, System.DateTime.Now, false, "FORM1042"))
				{
					return ContractParticipationBinding.BindingResultFA;
				}
			}
			return "";
		}

	}
}
