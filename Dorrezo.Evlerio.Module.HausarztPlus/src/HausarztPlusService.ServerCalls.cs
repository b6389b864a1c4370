using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Analyses;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.HausarztPlus.Accounting;
using Dorrezo.Evlerio.Module.HausarztPlus.Print;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Win.Print;
using Dorrezo.Common.Diagnostics;
using Dorrezo.FormDesigner.FormElements;
using DateTime = System.DateTime;
using IHausarztPlusService = Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;

namespace Dorrezo.Evlerio.Module.HausarztPlus
{
	public partial class HausarztPlusService : Dorrezo.Evlerio.Module.ContractManagement.ContractManagementService, Dorrezo.Evlerio.Client.Services.IHausarztPlusService, IContractManagementService, IService, Dorrezo.Common.Services.ICommonService, IPrintClientService
	{
		public event EventHandler ShowPotentialPatientParticipationCalled;

		public event EventHandler PatientParticipationAdded;

		public List<Account> GetShippingHistory(Dorrezo.Evlerio.Beo.HausarztPlus.AccountSearchFilter filter, IWin32Window owner)
		{
			if (filter == null)
			{
				throw new ArgumentNullException("filter");
			}
			if (owner == null)
			{
				throw new ArgumentNullException("owner");
			}
			AccountingInProgressDialogHelper accountingInProgressDialogHelper = new AccountingInProgressDialogHelper();
			List<Account> accounts = null;
			// The search runs inside the progress dialog delegate; accounts stays null if the
			// delegate never assigns it, so callers get null rather than an empty list in that
			// case.
			accountingInProgressDialogHelper.ShowDialog(SR.ShippingHistory_Searching_InProgress, null, delegate
			{
				accounts = GetAccountsByFilter(filter, owner);
			});
			return accounts;
		}

		public bool CheckAccountNameExists(string accountName, IWin32Window owner)
		{
			if (accountName == null)
			{
				throw new ArgumentNullException("accountName");
			}
			// The null check comes first so a null name raises ArgumentNullException and only an
			// empty name raises ArgumentOutOfRangeException.
			if (string.IsNullOrEmpty(accountName))
			{
				throw new ArgumentOutOfRangeException("accountName");
			}
			if (owner == null)
			{
				throw new ArgumentNullException("owner");
			}
			using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
			{
				return service.CheckAccountNameExists(accountName);
			}
		}

		public string ValidateAccountName(string accountName, IWin32Window owner)
		{
			if (accountName == null)
			{
				throw new ArgumentNullException("accountName");
			}
			if (string.IsNullOrEmpty(accountName))
			{
				throw new ArgumentOutOfRangeException("accountName");
			}
			if (owner == null)
			{
				throw new ArgumentNullException("owner");
			}
			using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
			{
				return service.ValidateAccountName(accountName);
			}
		}

		public List<Dorrezo.Evlerio.Beo.HausarztPlus.LeistungAdditionalData> GetLeistungAdditionalAccountingData(Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung[] leistungen)
		{
			if (leistungen == null)
			{
				throw new ArgumentNullException("leistungen");
			}
			using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
			{
				return new List<Dorrezo.Evlerio.Beo.HausarztPlus.LeistungAdditionalData>(service.GetLeistungAdditionalAccountingData(leistungen));
			}
		}

		public DialogResult ShowContractDependentDialog(IWin32Window owner, string contractIdentifier)
		{
			contractIdentifier.ToLower();
			return DialogResult.OK;
		}

		/// <summary>
		/// Copies the closed ids into a new list so the caller owns it independently of the service
		/// result.
		/// </summary>
		public List<long> CloseCompleteAccountedPreQuarterScheine(long costCenterId, long careProviderId, string identifyingName)
		{
			List<long> list = new List<long>();
			using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
			{
				list.AddRange(service.CloseAllCompleteAccountedPreQuarterScheine(costCenterId, careProviderId, identifyingName));
			}
			return list;
		}

		/// <summary>
		/// Raises ScheineAccounted only for a non-empty id list with at least one subscriber; a
		/// null list throws.
		/// </summary>
		public void ThrowScheineAccounted(List<long> scheinIds)
		{
			if (scheinIds.Count > 0 && this.ScheineAccounted != null)
			{
				this.ScheineAccounted(this, new ScheineAccountedEventArgs(scheinIds));
			}
		}

		public List<PatientParticipationSendInfo> GetPatientParticipationSendInfosByFilter(PatientParticipationSendInfoFilter filter)
		{
			using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
			{
				return new List<PatientParticipationSendInfo>(service.GetPatientParticipationSendInfosByFilter(filter));
			}
		}

		public List<PatientParticipationSendInfo> SavePatientParticipationSendInfos(List<PatientParticipationSendInfo> sendInfos)
		{
			using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
			{
				return new List<PatientParticipationSendInfo>(service.SavePatientParticipationSendInfos(sendInfos.ToArray()));
			}
		}

		public bool CheckPatientRecordEntryWasSent(long patientRecordId)
		{
			using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
			{
				return service.CheckPatientRecordEntryWasSent(patientRecordId);
			}
		}

		/// <summary>
		/// Reports true only when exactly one document matches and its state is Sent; zero or
		/// several matches give false.
		/// </summary>
		public bool CheckAUSentToOBVINOR(long rowId)
		{
			bool result = false;
			DailyListRequest filter = new DailyListRequest
			{
				FilterId = ((rowId > 0) ? rowId : (-1))
			};
			List<OBVINORDocument> list = DocumentFromDB(filter);
			if (list != null && list.Count == 1)
			{
				result = list[0].State == OBVINORDocumentState.Sent;
			}
			return result;
		}

		/// <summary>
		/// Returns false without showing anything when the account has no protocol bytes, and also
		/// when writing or opening the viewer throws.
		/// </summary>
		public bool ShowAccountingTransferProtocol(Account account)
		{
			if (account.AccountTransferProtocol == null || account.AccountTransferProtocol.Length == 0)
			{
				return false;
			}
			bool result;
			try
			{
				// Each call takes a fresh temporary file name, so repeated views do not overwrite
				// a file a viewer may still hold open.
				string tempFileName = Path.GetTempFileName();
				PdfService.ShowPDFInAnyViewer(account.AccountTransferProtocol, tempFileName);
				result = true;
			}
			catch
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Does nothing when no PDF client is available.
		/// </summary>
		public void PrintPdf(string pdfName)
		{
			if (_PdfClient != null)
			{
				_PdfClient.PrintPdf(pdfName);
			}
		}

		public void ShowPdf(string pdfName)
		{
			ShowPdf(pdfName, null);
		}

		public void ShowPdf(string pdfName, string viewerCaption)
		{
			if (_PdfClient != null)
			{
				_PdfClient.ShowPdf(pdfName, viewerCaption);
			}
		}

		internal ProfileSettingsResult GetPrintSettings(string documentType, string documentVersion, string documentName, long documentId)
		{
			IPrintService service = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IPrintService>();
			CentralPrintItem documentDescriptor = new CentralPrintItem(Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IDailyStatisticService>().ServiceID.ToString(), documentId, documentName)
			{
				DocumentType = documentType,
				DocumentVersion = documentVersion
			};
			return service.CreatePrintSettings(documentDescriptor);
		}

		/// <summary>
		/// Prints the candidate list directly to the printer chosen by the print profile; nothing
		/// is printed when the profile disallows printing or settings cannot be loaded.
		/// </summary>
		public void PrintPossibleHpPatientSearchResult(DataTable table)
		{
			using (CandidateListDocument candidateListDocument = new CandidateListDocument(_UserManagementService.GetSelectedCostCenter().ToString(), table))
			{
				string documentName = $"{SR.CandidateListDocument_Title}_{candidateListDocument.CareProviderName}";
				candidateListDocument.DocumentName = PdfTextPrintDocument.CorrectFileName(documentName);
				ProfileSettingsResult profileSettingsResult = null;
				try
				{
					profileSettingsResult = GetPrintSettings("PDF", "1.0", candidateListDocument.DocumentName, 0L);
				}
				catch (Exception ex)
				{
					MessageDialog.ShowError(ex.Message);
					// A failure to load print settings is shown to the user and ends the method
					// without printing.
					return;
				}
				if (profileSettingsResult != null && profileSettingsResult.IsPrintingAllowed)
				{
					((System.Drawing.Printing.PrintDocument)(object)candidateListDocument).DefaultPageSettings = profileSettingsResult.PrintingSettings.ProfilePageSettings;
					((System.Drawing.Printing.PrintDocument)(object)candidateListDocument).PrinterSettings = profileSettingsResult.PrintingSettings.ProfilePrinterSettings;
					((System.Drawing.Printing.PrintDocument)(object)candidateListDocument).DefaultPageSettings.Margins.Right = 50;
					((System.Drawing.Printing.PrintDocument)(object)candidateListDocument).DefaultPageSettings.Margins.Bottom = 80;
					((System.Drawing.Printing.PrintDocument)(object)candidateListDocument).DefaultPageSettings.Margins.Left = 30;
					((System.Drawing.Printing.PrintDocument)(object)candidateListDocument).DefaultPageSettings.Margins.Top = 30;
					((System.Drawing.Printing.PrintDocument)(object)candidateListDocument).Print();
				}
			}
		}

		/// <summary>
		/// Uses the same profile settings as printing but with a wider left margin, then opens a
		/// preview instead of printing.
		/// </summary>
		public void PreviewPrintPossibleHpPatientList(DataTable table)
		{
			using (CandidateListDocument candidateListDocument = new CandidateListDocument(_UserManagementService.GetSelectedCostCenter().ToString(), table))
			{
				string documentName = $"{SR.CandidateListDocument_Title}_{candidateListDocument.CareProviderName}";
				candidateListDocument.DocumentName = PdfTextPrintDocument.CorrectFileName(documentName);
				ProfileSettingsResult profileSettingsResult = null;
				try
				{
					profileSettingsResult = GetPrintSettings("PDF", "1.0", candidateListDocument.DocumentName, 0L);
				}
				catch (Exception ex)
				{
					MessageDialog.ShowError(ex.Message);
					return;
				}
				if (profileSettingsResult != null && profileSettingsResult.IsPrintingAllowed)
				{
					((System.Drawing.Printing.PrintDocument)(object)candidateListDocument).DefaultPageSettings = profileSettingsResult.PrintingSettings.ProfilePageSettings;
					((System.Drawing.Printing.PrintDocument)(object)candidateListDocument).PrinterSettings = profileSettingsResult.PrintingSettings.ProfilePrinterSettings;
					((System.Drawing.Printing.PrintDocument)(object)candidateListDocument).DefaultPageSettings.Margins.Right = 50;
					((System.Drawing.Printing.PrintDocument)(object)candidateListDocument).DefaultPageSettings.Margins.Bottom = 80;
					((System.Drawing.Printing.PrintDocument)(object)candidateListDocument).DefaultPageSettings.Margins.Left = 60;
					((System.Drawing.Printing.PrintDocument)(object)candidateListDocument).DefaultPageSettings.Margins.Top = 30;
					CandidateListPrinterAccess.PreviewPrintDocument(candidateListDocument);
				}
			}
		}

		/// <summary>
		/// The event is raised only when a care provider and identifying name are temporarily
		/// selected, so handlers can rely on both being set.
		/// </summary>
		public void ShowPotentialPatientParticipation()
		{
			if (this.ShowPotentialPatientParticipationCalled != null && TemporarilySelectedCareProvider != null && TemporarilySelectedIdentifyingName != null)
			{
				this.ShowPotentialPatientParticipationCalled(this, new EventArgs());
			}
		}

		public LeistungAdditionalDataResponse GetLeistungAdditionalData(LeistungAdditionalDataRequest leistungAdditionalDataRequest)
		{
			using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
			{
				return service.GetLeistungAdditionalData(leistungAdditionalDataRequest);
			}
		}

		/// <summary>
		/// Returns the formatted quarter end date only when the contract software version is more
		/// than 14 days past the end of the quarter it encodes; an empty string means no warning,
		/// including when no version is known or it cannot be parsed.
		/// </summary>
		public string CheckIfWELDELORVersionHasExpired()
		{
			string value = string.Empty;
			string result = string.Empty;
			using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
			{
				HpmInformation hpmInformation = service.GetHpmInformation();
				if (hpmInformation != null)
				{
					value = hpmInformation.Version;
				}
			}
			if (!string.IsNullOrEmpty(value))
			{
				try
				{
					// The second character of the version is read as a single digit and multiplied
					// by 10000 below, so "a1-234.x" yields a quarter key of 1 * 10000 + 234 =
					// 10234; a non-digit there throws and is only logged.
					int num = int.Parse(value[1].ToString());
					// Takes the text between the first '-' and the first '.'; if the '.' comes
					// before the '-' or either is missing, Substring throws and the method returns
					// an empty string.
					int num2 = int.Parse(value.Substring(value.IndexOf('-') + 1, value.IndexOf('.') - (value.IndexOf('-') + 1)));
					DateTime endDate = new Quarter(num * 10000 + num2).GetEndDate();
					if (endDate < DateTime.Now)
					{
						// The grace period counts whole days from today's date, not the current
						// time, against the quarter end date.
						TimeSpan timeSpan = DateTime.Now.Date - endDate;
						if (timeSpan.Days > 14)
						{
							result = endDate.ToString("dd.MM.yyyy");
						}
					}
				}
				catch (Exception ex)
				{
					Log.Error(ex.Message, ex);
				}
			}
			return result;
		}

		public HpmInformation GetHpmInformation()
		{
			using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
			{
				return service.GetHpmInformation();
			}
		}

		public ContractParticipationResult GetCareProviderContractParticipations(string vpid, string bsnr)
		{
			using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
			{
				return service.GetCareProviderContractParticipations(vpid, bsnr);
			}
		}

		public bool SetHpmTransmissionPath(HpmTransmissionPath path)
		{
			using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
			{
				return service.SetHpmTransmissionPath(path);
			}
		}

		public bool CheckWELDELORConnectivity(bool IsTestUebermittlung)
		{
			using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
			{
				return service.CheckWELDELORConnectivity(IsTestUebermittlung);
			}
		}

		public Dorrezo.Evlerio.Beo.HausarztPlus.Classes.ControllableAid IsControllableAid(string positionNumber)
		{
			using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
			{
				return service.IsControllableAid(positionNumber);
			}
		}

		public FormSet GetFormData(long phrRecordEntry)
		{
			using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
			{
				return service.GetFormData(phrRecordEntry);
			}
		}

		public bool UpdateDynformRowEntry(long rowId, bool printed)
		{
			using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
			{
				return service.UpdateDynformRowEntry(rowId, printed);
			}
		}

		public Dorrezo.Evlerio.Security.Wrapper.CodingAssistanceDiagnosis[] GetCodingAssistanceDiagnosis(string baseDiagnosisCode, string region)
		{
			using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
			{
				return service.GetCodingAssistanceDiagnosis(baseDiagnosisCode, region);
			}
		}

		public Dorrezo.Evlerio.Beo.HausarztPlus.CodingAssistanceUrgentDiagnosis GetCodingAssistanceUrgentDiagnosis(string Diagnosis, string region)
		{
			using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
			{
				return service.GetCodingAssistanceUrgentDiagnosis(Diagnosis, region);
			}
		}

		/// <summary>
		/// Shows the quick-info form as a sub view and returns true only when the contract reports
		/// a quick info for this diagnosis; the form's save creates a record entry.
		/// </summary>
		public bool CheckDiagnosisQuickInfo(IntegratedCareContract icc, long costCenterId, string ik, string formName, DateTime formValidFrom, DateTime date, string DiagnosisCode, bool AgeAbove70, string DiagnosisSureness)
		{
			bool result = false;
			using (ServiceManager.GetService<IHausarztPlusService>())
			{
				if (icc.IsDiagnosisQuickInfo(costCenterId, ik, date, DiagnosisCode, DiagnosisSureness, AgeAbove70))
				{
					Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IFormFactoryService>().CreateForm(Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.From.TemplateIdentifiedBy(formName, formValidFrom).WhenSavedCreatesPhrEntry().DisplayedAsSubView()).ShowView();
					result = true;
				}
			}
			return result;
		}

		public bool CheckSuspectedDiagnosis(long patientId, string diagnosisCode, DateTime date)
		{
			using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
			{
				return service.CheckSuspectedDiagnosis(patientId, diagnosisCode, date);
			}
		}

		public string EditDocumentText(string text, IWin32Window owner)
		{
			string result = text;
			using (Text.Dialogs.TextEditorDialog textEditor = new Text.Dialogs.TextEditorDialog(text))
			if (textEditor.ShowDialog(owner) == DialogResult.OK)
			{
				result = textEditor.EditedText;
			}
			return result;
		}

		/// <summary>
		/// Returns null when the dialog is not confirmed, unlike EditDocumentText, which returns
		/// the unchanged text.
		/// </summary>
		public byte[] EditHeaderFooterText(byte[] headerFooter, IWin32Window owner)
		{
			byte[] result = null;
			using (Text.Dialogs.HeaderFooterDialog headerFooterDialog = new Text.Dialogs.HeaderFooterDialog(headerFooter))
			{
				headerFooterDialog.ShowDialog(owner);
				if (headerFooterDialog.DialogResult == DialogResult.OK)
				{
					result = headerFooterDialog.EditedHeaderFooter;
				}
			}
			return result;
		}

		/// <summary>
		/// Asks the user for extra data required by the service number; returns false as soon as an
		/// entry dialog reports failure, and true when the contract is unknown or nothing is
		/// required.
		/// </summary>
		public bool CheckCypherRequiredInformation(Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung lei, Dorrezo.Evlerio.Beo.HausarztPlus.Leistungsziffer ziffer, Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation pp, DateTime date)
		{
			bool result = true;
			IntegratedCareContract integratedCareContract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(pp.IdentifyingContractName);
			if (integratedCareContract != null)
			{
				CypherRequest cypherRequest = new CypherRequest();
				cypherRequest.CareProviderId = pp.CareProviderId;
				cypherRequest.CostCenterId = pp.CostCenterId;
				cypherRequest.CypherType = CypherType.Leistung;
				cypherRequest.Date = date;
				cypherRequest.ExactSearch = true;
				cypherRequest.IdentifyingName = pp.IdentifyingContractName;
				// The IK is only set when the patient has an insurance card record; otherwise the
				// request goes without it.
				if (patient.KVK != null)
				{
					cypherRequest.Ik = patient.KVK.IK;
				}
				cypherRequest.SearchFor = ziffer.Ziffer;
				List<CypherAdditionalInfoType> cypherRequiredInformation = integratedCareContract.GetCypherRequiredInformation(cypherRequest);
				if (cypherRequiredInformation.Contains(CypherAdditionalInfoType.DRG))
				{
					result = _ScheinManagementService.EnterCypherRequiredInformation(lei, Dorrezo.Evlerio.Beo.Leistungsvergabe.LeistungAdditionalInfo.HealthPlanGroup, ziffer, integratedCareContract.hasSoftwareFunction(pp.CostCenterId, "ABRD1062", date), null);
				}
				// Health insurance number entry runs only if the earlier step succeeded and the
				// contract is an HzV or FaV contract on the participation start date, falling back
				// to today when no start date is set.
				if (cypherRequiredInformation.Contains(CypherAdditionalInfoType.HealthInsurance) && result && (_ScheinManagementService.IsHzVContract(pp.IdentifyingContractName, pp.ParticipationFrom ?? DateTime.Today) || _ScheinManagementService.IsFaVContract(pp.IdentifyingContractName, pp.ParticipationFrom ?? DateTime.Today)))
				{
					result = _ScheinManagementService.EnterCypherRequiredInformation(lei, Dorrezo.Evlerio.Beo.Leistungsvergabe.LeistungAdditionalInfo.HealthInsuranceNumber, ziffer, false, null);
				}
			}
			return result;
		}

		/// <summary>
		/// Any service error is swallowed, so callers cannot tell whether the insert happened.
		/// </summary>
		public void InsertPatientPcnAtcForHighPrescription(Dorrezo.Evlerio.Beo.HausarztPlus.Classes.PcnAtcForHighPrescriptionDosage entry)
		{
			using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
			{
				try
				{
					service.InsertPatientPcnAtcForHighPrescription(entry);
				}
				catch (Exception)
				{
				}
			}
		}

		public void RemovePatientPcnAtcForHighPrescription(long costCenterId, string identifyingName, long patientId, string pcn)
		{
			using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
			{
				try
				{
					service.RemovePatientPcnAtcForHighPrescription(costCenterId, identifyingName, patientId, pcn);
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Returns null when the service call fails, since errors are swallowed.
		/// </summary>
		public Dorrezo.Evlerio.Beo.HausarztPlus.Classes.PcnAtcForHighPrescriptionResult GetPatientPcnAtcForHighPrescription(Dorrezo.Evlerio.Beo.HausarztPlus.Classes.PcnAtcForHighPrescriptionRequest r)
		{
			Dorrezo.Evlerio.Beo.HausarztPlus.Classes.PcnAtcForHighPrescriptionResult result = null;
			using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
			{
				try
				{
					result = service.GetPatientPcnAtcForHighPrescription(r);
				}
				catch (Exception)
				{
				}
			}
			return result;
		}

		public long GetPatientIllnessTime(long patientId, DateTime startAt)
		{
			using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
			{
				return service.GetPatientIllnessTime(patientId, startAt);
			}
		}
	}
}
