/*
 * Models a Schein tied to a patient's participation in an integrated care contract, where most
 * behaviour derives from that participation's IdentifyingContractName. The context flags either
 * compare the name against fixed strings or look the contract up through
 * World.Instance.IntegratedCareContracts for this SurgeryId. CheckRules reports only referer
 * warnings, and it does so only when the looked-up contract has its Consultant flag set. The
 * referer strings therefore need to be set before rule checking to have any effect.
 */
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.Util;
using System;
using Dorrezo.Evlerio.Beo.PatientManagement;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.ScheinManagement
{
	public class IvSchein : Schein
	{
		private long _IvScheinId;
		private PatientParticipation _PatientParticipation;
		private Guid _SciphoxCompatibleGuid;
		private bool _CareProviderSwap;
		private bool _FollowUpExamination;
		private string _LANR;
		private string _RefererLANR;
		private string _RefererBSNR;
		private bool _AccidentAttribute;
		private bool _PreventiveTherapy;

		#region Overrides of Schein
		/// <summary>
		/// Looks up the surgery's contracts valid on DateTime.Today, not on CreationDate, and
		/// matches by case-sensitive Equals on IdentifyingName. A null list, a missing
		/// participation or an empty contract name all give false.
		/// </summary>
		public override bool HasHZVContext
		{
			get
			{
				if (_PatientParticipation != null)
				{
					if (string.IsNullOrEmpty(_PatientParticipation.IdentifyingContractName)) return false;

					var integratedCareContracts =
						World.Instance.IntegratedCareContracts.getIntegratedCareContracts(SurgeryId, DateTime.Today);
					return integratedCareContracts != null && integratedCareContracts.Exists(p => p.IdentifyingName.Equals(_PatientParticipation.IdentifyingContractName));
				}
				return false;
			}
		}
		#endregion

		/// <summary>
		/// Compares against a fixed contract name, ignoring case. A missing participation or
		/// contract name gives false.
		/// </summary>
		public bool HasCALLEZOContext
		{
			get { return _PatientParticipation != null && string.Equals(_PatientParticipation.IdentifyingContractName, "AWH_01", StringComparison.InvariantCultureIgnoreCase); }
		}

		/// <summary>
		/// Same null-safe, case-insensitive fixed-name comparison as HasCALLEZOContext, with a
		/// different contract name.
		/// </summary>
		public bool HasBKKIxdalinBWContext
		{
			get { return _PatientParticipation != null && string.Equals(_PatientParticipation.IdentifyingContractName, "BKK_IXDALIN_BW", StringComparison.InvariantCultureIgnoreCase); }
		}

		public bool HasNPPPBWContext
		{
			get { return _PatientParticipation != null && string.Equals(_PatientParticipation.IdentifyingContractName, "VALRODEX_FA_NPPP_BW", StringComparison.InvariantCultureIgnoreCase); }
		}

		/// <summary>
		/// Gets whether the Schein has Facharztverträge context
		/// </summary>
		public bool HasFaVContext
		{
			get
			{
				//Find the contract by name and looks for any flag that indicates a Fachrtazreft context
				IntegratedCareContract contract = null;
				// Unlike HasHZVContext, the lookup is dated by CreationDate, so the two flags can
				// disagree for the same contract name.
				if (_PatientParticipation != null && !string.IsNullOrEmpty(_PatientParticipation.IdentifyingContractName))
					contract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(SurgeryId, _PatientParticipation.IdentifyingContractName, CreationDate);
				return contract != null && contract.Consultant;
			}
		}

		/// <summary>
		/// Get or set the id of the IV Schein
		/// </summary>
		public long IvScheinId
		{
			get { return _IvScheinId; }
			set { _IvScheinId = value; }
		}

		/// <summary>
		/// Get or set the IV related participation
		/// </summary>
		public PatientParticipation PatientParticipation
		{
			get { return _PatientParticipation; }
			set { _PatientParticipation = value; }
		}

		public Guid SciphoxCompatibleGuid
		{
			get { return _SciphoxCompatibleGuid; }
			set { _SciphoxCompatibleGuid = value; }
		}

		public bool CareProviderSwap
		{
			get { return _CareProviderSwap; }
			set { _CareProviderSwap = value; }
		}

		public bool FollowUpExamination
		{
			get { return _FollowUpExamination; }
			set { _FollowUpExamination = value; }
		}

		/// <summary>
		/// Get or set the LANR
		/// </summary>
		public string LANR
		{
			get { return _LANR; }
			set { _LANR = value; }
		}

		/// <summary>
		/// Get or set the lanr of the referer if any
		/// </summary>
		public string RefererLANR
		{
			get { return _RefererLANR; }
			set { _RefererLANR = value; }
		}

		/// <summary>
		/// Get or set the bsnr of the referer if any
		/// </summary>
		public string RefererBSNR
		{
			get { return _RefererBSNR; }
			set { _RefererBSNR = value; }
		}

		public bool AccidentAttribute
		{
			get { return _AccidentAttribute; }
			set { _AccidentAttribute = value; }
		}

		public bool PreventiveTherapy
		{
			get { return _PreventiveTherapy; }
			set { _PreventiveTherapy = value; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="IvSchein"/> class.
		/// </summary>
		public IvSchein()
		{
			ScheinType = ScheinType.IvSchein;
			FK4239 = ScheinUntergruppe.IvSchein;
            // The three string fields start as null, which the rule check treats the same as empty
            // and skips.
            LANR = null;
            RefererLANR = null;
            RefererBSNR = null;
		}

		/// <summary>
		/// Returns the constant IvSchein even if the ScheinType property was changed after
		/// construction.
		/// </summary>
		public override ScheinType GetScheinType()
		{
			return ScheinType.IvSchein;
		}

		public override List<ScheinUntergruppe> GetScheinSubGroups()
		{
			var result = new List<ScheinUntergruppe>();
			result.Add(ScheinUntergruppe.IvSchein);
			return result;
		}

		/// <summary>
		/// All three parameters are ignored, and base.CheckRules is not called, so base rules never
		/// reach this list. The result is empty when there is no participation, no contract is
		/// found, or the contract is not a consultant one.
		/// </summary>
		public override List<ErrorMessage> CheckRules(DateTime? fk4109, BesonderePersonengruppe besP, DMPKennzeichen dmp)
		{
			var errorList = new List<ErrorMessage>();
			CheckRefererData(errorList);
			return errorList;
		}

		private void CheckRefererData(List<ErrorMessage> errorList)
		{
			// Without a participation there is no contract to look up, so no referer check is
			// made. An empty contract name is still passed on to the lookup here.
			if (_PatientParticipation == null) return;
			var integratedCareContract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(SurgeryId, _PatientParticipation.IdentifyingContractName, CreationDate);
            if (integratedCareContract != null && integratedCareContract.Consultant)
            {
                // Only a non-empty value that fails validation adds a warning; a missing referer
                // LANR or BSNR is accepted. Both warnings use field number 0 rather than a
                // specific field number.
                if (!string.IsNullOrEmpty(_RefererLANR) && !LANRValidator.Validate(_RefererLANR))
                    errorList.Add(new ErrorMessage(Constant.ErrorMessageTypes.ScheinRuleCheckMessage, ErrorSeverity.ClinicalRelevantWarning, 0, SR.IVSchein_RuleErrorRefererLANR_05));

                if (!string.IsNullOrEmpty(_RefererBSNR) && !BSNRValidator.ValidateBsnr(_RefererBSNR, false))
                    errorList.Add(new ErrorMessage(Constant.ErrorMessageTypes.ScheinRuleCheckMessage, ErrorSeverity.ClinicalRelevantWarning, 0, SR.IVSchein_RuleErrorRefererBSNR_05));
            }
		}
	}
}
