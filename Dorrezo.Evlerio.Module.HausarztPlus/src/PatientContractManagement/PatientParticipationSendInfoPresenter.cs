/*
 * Builds the patient participation send view and sends participation statements through the
 * HausarztPlus service. Send infos loaded by GetSendInfos are stored on the view.
 * InitializeSendInfoData then checks them against their saved form data and turns them into a
 * DataTable for the grid. SendPatientParticipations reads each entry's form through
 * ExtractFormularData and checks it the same way. It groups the entries that pass into one
 * statement per care provider, contract, BSNR and VPID. It then merges the service result with the
 * local check errors. The filter lists are filled from the selected cost center: quarters,
 * contracts, care providers and send states.
 */
using Dorrezo.Evlerio.Beo.Analyses;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Diagnoses;
// The diagnoses of the participation statement (with their sureness) are the analyses' ones.
using Diagnosis = Dorrezo.Evlerio.Beo.Analyses.SmartObjects.Diagnosis;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.HausarztPlus.Teilnahmeerklaerung;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.FormDesigner.FormElements;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.HausarztPlus.PatientContractManagement
{
	#region Presenter

	/// <summary>
	/// Presenter for the participation send view. It keeps no state of its own beyond the view, and
	/// every lookup goes through the service manager and the selected cost center.
	/// </summary>
	public class PatientParticipationSendInfoPresenter
	{
		/// <summary>
		/// Holds the filter lists, the loaded send infos and the grid data source that the methods
		/// below read and write.
		/// </summary>
		private IPatientParticipationSendInfoView _View;

		public PatientParticipationSendInfoPresenter(IPatientParticipationSendInfoView view)
		{
			_View = view;
		}

		internal void InitializeSendInfoData()
		{
			// The table is created even when nothing is loaded, so the grid always gets the full
			// column set, possibly with no rows.
			var filteredData = CreateSendInfoTable();
			if (_View.SendInfos != null)
			{
				// The cost center is read once and used for the contract function check of every
				// row.
				var currentContractMember = CostCenter.FindByID(ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().ID);
				foreach (var info in _View.SendInfos)
				{
					// Only send infos whose contract has function "VERE1845" at their creation
					// date are checked; all others pass unchanged.
					if (World.Instance.IntegratedCareContracts.hasContractSoftwareFunction(currentContractMember!.ID, info.IdentifyingName, info.CreationDate, "VERE1845"))
					{
						var te = new TeilnahmeerklaerungPatient();
						// Reads the stored form for this entry. That sets CheckForVERE, Diagnoses
						// and TherapieVerfahren on the fresh statement, and the checks below rely
						// on them.
						var formInfoKeyValuePair = ExtractFormularData(info.PatientRecordEntryId, te, info);
						te.PatientParticipationId = info.PatientParticipationId;
						te.PatientRecordEntryId = info.PatientRecordEntryId;
						te.BSNR = formInfoKeyValuePair.Key;
						te.LANR = formInfoKeyValuePair.Value;
						if (te.CheckForVERE)
						{
							var allDiagnoses = new List<Diagnosis>();
							if (te.Diagnoses != null && te.Diagnoses.Length > 0)
							{
								allDiagnoses.AddRange(te.Diagnoses);
							}
							// Fails when there is no diagnosis, when any diagnosis has sureness
							// None, or when no therapy procedure was chosen (-1). It sets the
							// row's error text instead of dropping the row.
							if (allDiagnoses.Count == 0 ||
								(allDiagnoses.Exists(p => p.Sureness == DiagnosticSureness.None) || te.TherapieVerfahren < 0))
							{
								info.ErrorText = @"Bitte fügen Sie vor dem Versand der Versichertenteilnahmeerklärung das Therapieverfahren, die Diagnose(n) und die Diagnosesicherheit hinzu";
								continue;
							}
						}
					}
				}
				// Runs after the check loop, so error texts written above appear in the grid's
				// errorText column.
				SetSendInfoData(filteredData);
			}

			_View.DataSource = filteredData;
		}

		/// <summary>
		/// Column keys must match those created in CreateSendInfoTable. The second signature column
		/// is shown only when showVU2 is true, while tecode and identry are always hidden.
		/// </summary>
		internal void SetHeaderCaption(UltraGridLayout layout, bool showVU2)
		{
			layout.Bands[0].Columns["send"].Header.Caption = String.Empty;
			layout.Bands[0].Columns["hasFirstSignature"].Header.Caption = SR.SendInfoView_HeaderFirstSignature_Caption;
			layout.Bands[0].Columns["hasFirstSignature"].Header.ToolTipText = SR.SendInfoView_HeaderFirstSignature_ToolTip;

			layout.Bands[0].Columns["hasSecondSignature"].Hidden = !showVU2;
			layout.Bands[0].Columns["hasSecondSignature"].Header.Caption = SR.SendInfoView_HeaderSecondSignature_Caption;
			layout.Bands[0].Columns["hasSecondSignature"].Header.ToolTipText = SR.SendInfoView_HeaderSecondSignature_ToolTip;
			
			layout.Bands[0].Columns["patientName"].Header.Caption = SR.PatientParticipation_Name;
			layout.Bands[0].Columns["patientFirstName"].Header.Caption = SR.PatientParticipation_FirstName;

			layout.Bands[0].Columns["birthDate"].Header.Caption = SR.ErrorLogView_HeaderBirthday_Caption;
			layout.Bands[0].Columns["contract"].Header.Caption = SR.PatientParticipation_Contract;
			layout.Bands[0].Columns["creationDate"].Header.Caption = SR.SendInfoView_HeaderCreationDate_Caption;
			layout.Bands[0].Columns["sendState"].Header.Caption = SR.SendInfoView_HeaderSendState_Caption;
			layout.Bands[0].Columns["sendDate"].Header.Caption = SR.SendInfoView_HeaderSendDate_Caption;
			layout.Bands[0].Columns["user"].Header.Caption = SR.SendInfoView_HeaderUser_Caption;
			layout.Bands[0].Columns["careProvider"].Header.Caption = SR.SendInfoView_HeaderCareProvider_Caption;
			layout.Bands[0].Columns["errorText"].Header.Caption = SR.SendInfoView_HeaderErrortext_Caption;
			layout.Bands[0].Columns["tecode"].Header.Caption = String.Empty;
			layout.Bands[0].Columns["tecode"].Hidden = true;
			layout.Bands[0].Columns["identry"].Hidden = true;
		}

		/// <summary>
		/// Lists quarters from the current one back to the first quarter of 2010, newest first.
		/// </summary>
		internal void SetQuarter()
		{
			var quarterList = new List<Quarter>();
			var firstQuarter = new Quarter(QuarterIndex.First, 2010);
			var quarter = new Quarter(DateTime.Now);
			while (quarter.CompareTo(firstQuarter) >= 0)
			{
				quarterList.Add(quarter);
				// One day before a quarter's start date falls in the previous quarter, so each
				// pass steps back exactly one quarter. The loop stops once the result is earlier
				// than the first quarter of 2010.
				quarter = new Quarter(quarter.GetStartDate().Subtract(new TimeSpan(1, 0, 0, 0)));
			}
			_View.Quarters = quarterList;
		}

		/// <summary>
		/// Fills the contract filter with identifying name mapped to display name, sorted by key.
		/// Without both dates the view gets an empty list.
		/// </summary>
		internal void SetContracts(DateTime? beginDate, DateTime? endDate)
		{
			SortedList<string, string> contracts = new SortedList<string, string>();
			if (beginDate.HasValue && endDate.HasValue)
			{
				ServiceManager.GetService<IHausarztPlusService>();
				var currentContractMember = CostCenter.FindByID(ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().ID);
				var cpList = CareProvider.getCareProviderParticipations(null, currentContractMember!.ID, beginDate.Value, endDate);
				foreach (var cpp in cpList)
				{
					var ic = World.Instance.IntegratedCareContracts.getIntegratedCareContract(cpp.IdentifyingContractName);
					// A contract qualifies with either function "VERE560" or "VERE1682", and it
					// must also carry the HAEV contract number meta information at the begin date.
					if (ic != null && (ic.hasSoftwareFunction(currentContractMember, "VERE560") || 
						ic.hasSoftwareFunction(currentContractMember, "VERE1682")))
					{
						if (ic.hasMetaInformation(currentContractMember, MetaInformationType.HAEVContractNumber, beginDate.Value, true) &&
							!contracts.ContainsKey(ic.IdentifyingName))
						{
							contracts.Add(cpp.IdentifyingContractName, ic.Name);
						}
					}
				}
			}
			_View.Contracts = contracts;
		}

		/// <summary>
		/// Fills the care provider filter for one contract, or for all qualifying contracts when
		/// the name equals the localized "all contracts" entry. The list is empty when the name or
		/// either date is missing or no cost center is selected.
		/// </summary>
		internal void SetCareProvider(string identifyingName, DateTime? beginDate, DateTime? endDate)
		{
			List<KeyValuePair<long, CareProvider>> careProvider = new List<KeyValuePair<long, CareProvider>>();
			if (!String.IsNullOrEmpty(identifyingName) && beginDate.HasValue && endDate.HasValue)
			{
				var hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>();
				var selectedCostCenter = ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter();
				if (selectedCostCenter != null)
				{
					var contracts = new List<string>();
					// The "all contracts" choice is recognized by comparing with the localized
					// text, so it depends on the same resource string the filter list shows.
					if (identifyingName.Equals(SR.ContractAccountingControl_SelectAllContracts))
					{
						foreach (var contractWithFunction in World.Instance.IntegratedCareContracts.getIntegratedCareContractsWithFunction(selectedCostCenter, "VERE560", beginDate.Value, true))
						{
							if (contractWithFunction.hasMetaInformation(selectedCostCenter, MetaInformationType.HAEVContractNumber, beginDate.Value, true))
							{
								contracts.Add(contractWithFunction.IdentifyingName);
							}
						}
						// The second function code may list contracts already added from the first
						// one, so duplicates are skipped.
						foreach (var contractWithFunction in World.Instance.IntegratedCareContracts.getIntegratedCareContractsWithFunction(selectedCostCenter, "VERE1682", beginDate.Value, true))
						{
							if (contractWithFunction.hasMetaInformation(selectedCostCenter, MetaInformationType.HAEVContractNumber, beginDate.Value, true) &&
								!contracts.Contains(contractWithFunction.IdentifyingName))
							{
								contracts.Add(contractWithFunction.IdentifyingName);
							}
						}
					}
					else
					{
						contracts.Add(identifyingName);
					}
					// The service returns candidate provider ids. Each one is kept only if it has
					// a participation in one of the chosen contracts that overlaps the date range.
					var careProviderIds = hausarztPlusService.GetCareProviderOfContractParticipations(selectedCostCenter.ID, contracts);
					if (careProviderIds.Count > 0)
					{
						var cppList = CareProvider.getCareProviderParticipations(null, selectedCostCenter.ID, beginDate.Value, endDate);
						foreach (var id in careProviderIds)
						{
							// The overlap is compared by date only, and a missing From or Until
							// counts as open. For example, a participation with no From and an
							// Until on the begin date still matches.
							if (cppList.Exists(cpp => cpp.CareProviderId == id
							&& contracts.Contains(cpp.IdentifyingContractName)
							&& (!cpp.ParticipationFrom.HasValue || cpp.ParticipationFrom.Value.Date <= endDate.Value.Date)
							&& (!cpp.ParticipationUntil.HasValue || cpp.ParticipationUntil.Value.Date >= beginDate.Value.Date)))
							{
								careProvider.Add(new KeyValuePair<long, CareProvider>(id, CareProvider.FindByID(id)));
							}
						}
					}

				}
			}
			_View.CareProviders = careProvider;
		}

		/// <summary>
		/// Offers every send state, None included, with its localized text as the filter choices.
		/// </summary>
		internal void SetSendStates()
		{
			var sendState = new List<KeyValuePair<PatientParticipationSendState, string>>();
			sendState.Add(new KeyValuePair<PatientParticipationSendState, string>(PatientParticipationSendState.None, SR.SendState_None));
			sendState.Add(new KeyValuePair<PatientParticipationSendState, string>(PatientParticipationSendState.Created, SR.SendState_Created));
			sendState.Add(new KeyValuePair<PatientParticipationSendState, string>(PatientParticipationSendState.Printed, SR.SendState_Printed));
			sendState.Add(new KeyValuePair<PatientParticipationSendState, string>(PatientParticipationSendState.SuccessfulSent, SR.SendState_SuccessfulSent));
			sendState.Add(new KeyValuePair<PatientParticipationSendState, string>(PatientParticipationSendState.FaultySent, SR.sendState_FaultySent));
			_View.SendStates = sendState;
		}

		/// <summary>
		/// Loads the send infos for one quarter, contract choice, optional care provider and send
		/// state, limited to the selected cost center. The result is stored on the view.
		/// </summary>
		internal void GetSendInfos(Quarter quarter, string identifyingName, long? careProviderId, PatientParticipationSendState sendState)
		{
			var userManagementService = ServiceManager.GetService<IUserManagementService>();
			var hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>();
			var contracts = new List<string>();
			if (identifyingName.Equals(SR.ContractAccountingControl_SelectAllContracts))
			{
				// Contract qualification is judged at the quarter's start date, with the same two
				// function codes and meta information rule as SetCareProvider.
				foreach (var contractWithFunction in World.Instance.IntegratedCareContracts.getIntegratedCareContractsWithFunction(userManagementService.GetSelectedCostCenter(), "VERE560", quarter.GetStartDate(), true))
				{
					if (contractWithFunction.hasMetaInformation(userManagementService.GetSelectedCostCenter(), MetaInformationType.HAEVContractNumber, quarter.GetStartDate(), true))
					{
						contracts.Add(contractWithFunction.IdentifyingName);
					}
				}
				foreach (var contractWithFunction in World.Instance.IntegratedCareContracts.getIntegratedCareContractsWithFunction(userManagementService.GetSelectedCostCenter(), "VERE1682", quarter.GetStartDate(), true))
				{
					if (contractWithFunction.hasMetaInformation(userManagementService.GetSelectedCostCenter(), MetaInformationType.HAEVContractNumber, quarter.GetStartDate(), true) &&
						!contracts.Contains(contractWithFunction.IdentifyingName))
					{
						contracts.Add(contractWithFunction.IdentifyingName);
					}
				}
			}
			else
			{
				contracts.Add(identifyingName);
			}

			// The filter always holds exactly one cost center, the selected one.
			var currentContractMembers = new List<long>{ userManagementService.GetSelectedCostCenter().ID };
			var filter = new PatientParticipationSendInfoFilter
			{
				BeginDate = quarter?.GetStartDate(),
				EndDate = quarter?.GetEndDate().AddHours(23).AddMinutes(59).AddSeconds(59),
				CareProviderId = careProviderId,
				Contracts = contracts,
				CostCenterIds = currentContractMembers,
				SendState = sendState,
				GetNotSentContracts = false
			};

			_View.SendInfos = hausarztPlusService.GetPatientParticipationSendInfosByFilter(filter);
		}

		/// <summary>
		/// Returns null when nothing was sent and no entry failed the local check. Otherwise it
		/// returns the service result, with any local check errors put in front of its request
		/// results.
		/// </summary>
		internal TeilnahmeerklaerungResult? SendPatientParticipations(List<PatientParticipationSendInfo> sendInfos)
		{
			var teilnahmeErklaerungen = new List<Teilnahmeerklaerung>();
			var currentContractMember = ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter();
			var teilnahmeErklaerungenResult = new List<TeilnahmeerklaerungRequestResult>();
			Dorrezo.Common.Services.ServiceManager.GetService<IFormFactoryService>();
			foreach (var info in sendInfos)
			{
				var te = new TeilnahmeerklaerungPatient();
				// Each entry's saved form is read again here, so the statements sent carry the
				// current form values rather than what the grid shows.
				var formInfoKeyValuePair = ExtractFormularData(info.PatientRecordEntryId, te, info);
				te.PatientParticipationId = info.PatientParticipationId;
				te.PatientRecordEntryId = info.PatientRecordEntryId;
				te.BSNR = formInfoKeyValuePair.Key;
				te.LANR = formInfoKeyValuePair.Value;
				var addToResult = true;
				// Same rule as in InitializeSendInfoData, but this check uses the contract name of
				// the send info. Failing entries become error results and are not sent.
				if (World.Instance.IntegratedCareContracts.hasContractSoftwareFunction(currentContractMember!.ID, info.ContractName, info.CreationDate, "VERE1845") && te.CheckForVERE)
				{
					var allDiagnoses = new List<Diagnosis>();
					if (te.Diagnoses != null && te.Diagnoses.Length > 0)
					{
						allDiagnoses.AddRange(te.Diagnoses);
					}
					if (allDiagnoses.Count == 0 ||
						(allDiagnoses.Exists(p => p.Sureness == DiagnosticSureness.None) ||
						te.TherapieVerfahren < 0))
					{
						addToResult = false;
						var teilnahmeErklaerungRequestResult = new TeilnahmeerklaerungRequestResult();
						// Builds one request result with a single check error that names the
						// patient and record entry, so it can be shown with the service's results.
						teilnahmeErklaerungRequestResult.PruefungsFehler = new TeilnahmeerklaerungsFehler[1];
						teilnahmeErklaerungRequestResult.PruefungsFehler[0] = new TeilnahmeerklaerungsFehler();
						teilnahmeErklaerungRequestResult.PruefungsFehler[0].PatientId = info.PatientId;
						teilnahmeErklaerungRequestResult.PruefungsFehler[0].PatientRecordEntryId = info.PatientRecordEntryId;
						teilnahmeErklaerungRequestResult.PruefungsFehler[0].FehlerText = @"Bitte fügen Sie vor dem Versand der Versichertenteilnahmeerklärung das Therapieverfahren, die Diagnose(n) und die Diagnosesicherheit hinzu";
						teilnahmeErklaerungenResult.Add(teilnahmeErklaerungRequestResult);
					}
				}
				if (addToResult)
				{
					AddTeilnahmeErklaerungPatient(info, teilnahmeErklaerungen, te);
				}
			}
			TeilnahmeerklaerungResult? innerResult = null;
			// The service is called only when at least one entry passed the check.
			if (teilnahmeErklaerungen.Count > 0)
			{
				//Config final senden
				var r = new TeilnahmeerklaerungRequest
				{
					Teilnahmeerklaerungen = teilnahmeErklaerungen.ToArray()
				};

				innerResult = ServiceManager.GetService<IHausarztPlusService>().SendPatientParticipationToCore(r);
			}

			if (teilnahmeErklaerungenResult.Count > 0)
			{
				if (innerResult != null)
				{
					// Local errors come first and the service's request results follow in one
					// combined array.
					teilnahmeErklaerungenResult.AddRange(innerResult.RequestResults);
				}
				else
				{
					// When every entry failed locally, an empty result object is made to carry
					// only the local errors.
					innerResult = new TeilnahmeerklaerungResult();
				}
				innerResult.RequestResults = teilnahmeErklaerungenResult.ToArray();
			}

			return innerResult;
		}

		/// <summary>
		/// The list returned by the service replaces the one passed in, and that returned list is
		/// the one shown in the refreshed view.
		/// </summary>
		internal void SaveSendInfos(List<PatientParticipationSendInfo> sendInfos)
		{
			sendInfos = ServiceManager.GetService<IHausarztPlusService>().SavePatientParticipationSendInfos(sendInfos);
			_View.RefreshView(sendInfos);
		}

		internal void OpenPatientParticipation(PatientParticipationSendInfo sendInfo)
		{
			// The form is loaded only when the patient document could be opened.
			if (ServiceManager.GetService<IPatientRecordService>().OpenPatientDocument(sendInfo.PatientId))
			{
				var clientForm = ServiceManager.GetService<IFormFactoryService>().LoadForm(From.PhrRecordId(sendInfo.PatientRecordEntryId).DisplayedAsSubView());

				//Formular darf nicht editierbar sein
				if (sendInfo.SendState != PatientParticipationSendState.Created)
				{
					clientForm.DisableAllViewElements();
				}

				clientForm.ShowView();
			}
		}

		#region Helper methods

		/// <summary>
		/// Column names must match SetHeaderCaption and SetSendInfoData. "state" holds the raw enum
		/// value next to the display text in "sendState", and "send" is the selection checkbox.
		/// </summary>
		private DataTable CreateSendInfoTable()
		{
			var sendInfoTable = new DataTable
			{
				Columns =
				{
					{ "send", typeof(bool) },
					{ "hasFirstSignature", typeof(bool) },
					{ "hasSecondSignature", typeof(bool) },
					{ "patientName", typeof(string) },
					{ "patientFirstName", typeof(string) },
					{ "birthDate", typeof(string) },
					{ "contract", typeof(string) },
					{ "creationDate", typeof(string) },
					{ "sendDate", typeof(string) },
					{ "sendState", typeof(string) },
					{ "user", typeof(string) },
					{ "careProvider", typeof(string) },
					{ "errorText", typeof(string) },
					{ "patientParticipationId", typeof(long) },
					{ "state", typeof(PatientParticipationSendState) },
					{ "tecode", typeof(string) },
					{ "identry", typeof(long) }
				}
			};

			return sendInfoTable;
		}

		/// <summary>
		/// Adds one row per loaded send info, with the check box cleared and dates turned into
		/// display text.
		/// </summary>
		private void SetSendInfoData(DataTable sendInfoTable)
		{
			foreach (var sendInfo in _View.SendInfos)
			{
				var dataRow = sendInfoTable.NewRow();

				dataRow["send"] = false;
				dataRow["hasFirstSignature"] = sendInfo.HasFirstSignature;
				dataRow["hasSecondSignature"] = sendInfo.HasSecondSignature;
				dataRow["patientName"] = sendInfo.Name;
				dataRow["patientFirstName"] = sendInfo.FirstName;
				dataRow["birthdate"] = sendInfo.BirthDate;
				dataRow["contract"] = sendInfo.ContractName;
				dataRow["creationDate"] = sendInfo.CreationDate.ToShortDateString();
				// An unsent row shows an empty send date.
				dataRow["sendDate"] = sendInfo.SendDate.HasValue ? sendInfo.SendDate.Value.ToString("dd.MM.yyyy HH:mm:ss") : String.Empty;
				dataRow["sendState"] = GetSendStateText(sendInfo.SendState);
				dataRow["user"] = sendInfo.UserId.HasValue ? User.FindByID(sendInfo.UserId.Value).Token : String.Empty;
				var careProvider = CareProvider.FindByID(sendInfo.CareProviderId);
				// A missing care provider leaves the cell empty; otherwise it shows "Name, Vorname
				// (HAEV member number)".
				dataRow["careProvider"] = careProvider == null ? String.Empty : $"{careProvider.Name}, {careProvider.Vorname} ({careProvider.HAEV_Mitgliedsnummer})";
				dataRow["errorText"] = sendInfo.ErrorText;
				dataRow["patientParticipationId"] = sendInfo.PatientParticipationId;
				dataRow["state"] = sendInfo.SendState;
				dataRow["tecode"] = sendInfo.TECode;
				dataRow["identry"] = sendInfo.PatientRecordEntryId;

				sendInfoTable.Rows.Add(dataRow);
			}
		}

		/// <summary>
		/// None and any unlisted state map to an empty string, so such rows show no state text.
		/// </summary>
		private string GetSendStateText(PatientParticipationSendState state)
		{
			switch (state)
			{
				case (PatientParticipationSendState.Created):
					return SR.SendState_Created;
				case (PatientParticipationSendState.Printed):
					return SR.SendState_Printed;
				case (PatientParticipationSendState.SuccessfulSent):
					return SR.SendState_SuccessfulSent;
				case (PatientParticipationSendState.FaultySent):
					return SR.sendState_FaultySent;
				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// Returns the text value of the first form data row whose name equals the key, matched
		/// case-sensitively. It returns an empty string when the form set is null, the key is empty
		/// or no row matches.
		/// </summary>
		private string GetFormDataValue(FormSet? fs, string key)
		{
			var value = String.Empty;

			if (fs != null && key.Length > 0)
			{
				foreach (DataRow dr in fs.FormData)
				{

					if (dr[fs.FormData.NameColumn].ToString()!.Equals(key))
					{
						value = dr[fs.FormData.TextValueColumn].ToString()!;
						break;
					}
				}
			}
			return value;
		}

		/// <summary>
		/// Fills the statement from the saved form of the given record entry and returns BSNR as
		/// Key and LANR as Value. Both stay empty when a service or the entry is missing.
		/// </summary>
		private KeyValuePair<string, string> ExtractFormularData(long preId, TeilnahmeerklaerungPatient teilnahme, PatientParticipationSendInfo sendInfo)
		{
			var lanr = String.Empty;
			var bsnr = String.Empty;


			var hausarztplusService = ServiceManager.GetService<IHausarztPlusService>();
			var phrService = ServiceManager.GetService<IPatientRecordService>();
			if (hausarztplusService != null && phrService != null)
			{
				var preEntry = phrService.GetPatientRecordEntryById(preId, null);
				if (preEntry != null)
				{
					var fs = hausarztplusService.GetFormData(preEntry.EntryDetail.IdDetail);
					//Arztwechsel
					var arztwechsel = GetFormDataValue(fs, "Arztwechsel");
					// Field names are matched case-sensitively, so both spellings of the doctor
					// change field are tried.
					if (String.IsNullOrEmpty(arztwechsel))
					{
						arztwechsel = GetFormDataValue(fs, "arztwechsel");
					}
					// Any casing of "true" marks a doctor change; any other value leaves the flag
					// as it was.
					if (arztwechsel.ToLower().Equals("true"))
					{
						teilnahme.IstArztwechsel = true;
					}

					//Arztwechselgrund
					var arztwechselgrund = GetFormDataValue(fs, "Begruendung");
					if (String.IsNullOrEmpty(arztwechselgrund))
					{
						arztwechselgrund = GetFormDataValue(fs, "ArztwechselGrund1");
					}
					teilnahme.Arztwechselgrund = arztwechselgrund;

					//IkNummer
					teilnahme.KassenIk = GetFormDataValue(fs, "Kassennummer");

					// The header date comes from the first non-empty field among Datum, Datum01
					// and Datum1.
					var datum = GetFormDataValue(fs, "Datum");
					if (String.IsNullOrEmpty(datum))
					{
						datum = GetFormDataValue(fs, "Datum01");
					}
					if (String.IsNullOrEmpty(datum))
					{
						datum = GetFormDataValue(fs, "Datum1");
					}

					// An empty or unparseable date is ignored, and KopfDatum keeps its previous
					// value.
					try
					{
						teilnahme.KopfDatum = Convert.ToDateTime(datum); 
					}
					catch (Exception)
					{
					}
					
					teilnahme.Versichertennummer = GetFormDataValue(fs, "Versichertennummer");
					teilnahme.Geburtsdatum = GetFormDataValue(fs, "Geburtsdatum");
					teilnahme.Vorname = GetFormDataValue(fs, "Vorname");
					teilnahme.Nachname = GetFormDataValue(fs, "Nachname");
					teilnahme.Ort = GetFormDataValue(fs, "Ort");
					teilnahme.Plz = GetFormDataValue(fs, "PLZ");
					teilnahme.Strasse = GetFormDataValue(fs, "Strasse");

					//ARZTNUMMER UND BETRIEBSSTAETTE, LANR und BSNR
					lanr = GetFormDataValue(fs, "arztnr");
					bsnr = GetFormDataValue(fs, "betriebsstaettennr");

					//RPT-TOD Zeile 7 fix. alte Version, hier nur zur Formularüberprüfung
					var teLbl7 = GetFormDataValue(fs, "lblZeile7");
					if (!String.IsNullOrEmpty(teLbl7))
					{
						var vorname = GetFormDataValue(fs, "Vorname");
						if (!String.IsNullOrEmpty(vorname))
						{
							teilnahme.Vorname = vorname.Substring(0, 21).Trim();
						}
						var ort = GetFormDataValue(fs, "Ort");
						if (!String.IsNullOrEmpty(ort))
						{
							teilnahme.Ort = ort.Substring(0, 24).Trim();
						}

						var keinweiß = GetFormDataValue(fs, "Kassennummer");
						// The Kassennummer field is split on spaces into IK and insurance number,
						// but only when it has at least two parts. For example, "A B" gives IK "A"
						// and number "B".
						var temp = keinweiß.Split(new[] {" "}, StringSplitOptions.RemoveEmptyEntries);
						if (temp.Length > 1)
						{
							teilnahme.KassenIk = temp[0];
							teilnahme.Versichertennummer = temp[1];
						}

						// lblZeile7 holds BSNR first and LANR second, separated by spaces.
						temp = teLbl7.Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries);
						if (temp.Length > 1)
						{
							bsnr = temp[0];
							lanr = temp[1];
						}
					}


					// The identifier is looked for in TeID, then TeId, then a field named after
					// the contract's identifying name. It is set only when one of them is found.
					var teid = GetFormDataValue(fs, "TeID");
					if (String.IsNullOrEmpty(teid))
					{
						//RPT-TOD TEId fix. alte Version, hier nur zur Formularüberprüfung
						teid = GetFormDataValue(fs, "TeId");
					}
					
					if (String.IsNullOrEmpty(teid))
					{
						switch (sendInfo.IdentifyingName)
						{
							case "BKK_VAG_BW":
								teid = GetFormDataValue(fs, "TeIdBkkVAG");
								break;
							case "BKK_IXDALIN_BW":
								teid = GetFormDataValue(fs, "TeIdBkkIxdalin");
								break;
							case "IKK_CL_BW_HZV":
								teid = GetFormDataValue(fs, "TeIdIKKclassic");
								break;
							case "LKK_BW_HZV":
								teid = GetFormDataValue(fs, "TeIdLkkBW");
								break;
							case "BKK_GWQ_HZV":
								teid = GetFormDataValue(fs, "TeIdBKKGWQ");
								break;
							default:
								break;
						}
					}
					if (!String.IsNullOrEmpty(teid))
					{
						teilnahme.TeilnahmeerklaerungIdentifikator = teid;
					}

					//hausarztvertrag
					//ist die Telefonnummer vorhanden?
					teilnahme.IstEinwilligungTelefonkontaktVorhanden = sendInfo.HasSecondSignature;

					// The "Name" column of the first definition row decides whether the form is
					// one of two known revisions. For those revisions, CheckForVERE is true only
					// when the form's ValidFrom is at or after that revision's ValidFrom.
					var iName = fs.FormDefinition.Columns.IndexOf("Name");
					if (iName > 0)
					{
						if (fs.FormDefinition.Rows[0].ItemArray[iName].ToString() == FormularDefinitions.BKK_VAG_FA_PT_BW_TE_Rev6.UniqueName)
						{
							var iValidFrom = fs.FormDefinition.Columns.IndexOf("ValidFrom");
							if (iValidFrom >= 0)
							{
								var validFrom = (DateTime)fs.FormDefinition.Rows[0].ItemArray[iValidFrom];
								if (validFrom >= FormularDefinitions.BKK_VAG_FA_PT_BW_TE_Rev6.ValidFrom)
								{
									teilnahme.CheckForVERE = true;
								}
								else
								{
									teilnahme.CheckForVERE = false;
								}
							}
						}
						else if (fs.FormDefinition.Rows[0].ItemArray[iName].ToString() == FormularDefinitions.BKK_GWQ_FA_PT_BW_TE_Rev2.UniqueName)
						{
							var iValidFrom = fs.FormDefinition.Columns.IndexOf("ValidFrom");
							if (iValidFrom >= 0)
							{
								var validFrom = (DateTime)fs.FormDefinition.Rows[0].ItemArray[iValidFrom];
								teilnahme.CheckForVERE = validFrom >= FormularDefinitions.BKK_GWQ_FA_PT_BW_TE_Rev2.ValidFrom;
							}
						}
					}

					// Diagnosis and therapy procedure are read only for forms that need the check;
					// other statements keep their defaults.
					if (teilnahme.CheckForVERE)
					{
						var diagnose = GetFormDataValue(fs, "dsDiagnose1");
						if (!String.IsNullOrEmpty(diagnose))
						{
							//da es urspünglich nur um ein Diagnosecode ging, unterstellen wir die mal aus
							var userManagementService = ServiceManager.GetService<IUserManagementService>();
							var diagnosisService = ServiceManager.GetService<IDiagnosisService>();
							if (userManagementService != null && diagnosisService != null)
							{
								var costCenter = CostCenter.FindByID(userManagementService.GetSelectedCostCenter().ID);
								if (costCenter != null)
								{
									// The patient's form diagnoses for the selected cost center at
									// the header date. Only the first one whose ICD code equals
									// the form field is used.
									var formDiagnoses = new List<FormDiagnosis>(diagnosisService.GetFormDiagnosis(sendInfo.PatientId, costCenter.ID, true, false, teilnahme.KopfDatum, diagnosisService.CurrentWindow));
									if (formDiagnoses != null && formDiagnoses.Count > 0)
									{
										if (formDiagnoses.Exists(p => p.IcdCode.Equals(diagnose)))
										{
											var formDiagnose = formDiagnoses.Find(p => p.IcdCode.Equals(diagnose));
											var diagnosis = new Diagnosis();
											if (formDiagnose.Date.HasValue)
											{
												diagnosis.Date = formDiagnose.Date.Value;
											}
											diagnosis.ICDCode = formDiagnose.IcdCode;
											// The sureness letters A, G, Z and V map to acute,
											// assured, condition after and suspicion of. Any other
											// value becomes None, and that makes the check in the
											// callers fail.
											switch (formDiagnose.DiagnosisSureness)
											{
												case "A":
													diagnosis.Sureness = DiagnosticSureness.Acute;
													break;
												case "G":
													diagnosis.Sureness = DiagnosticSureness.Assured;
													break;
												case "Z":
													diagnosis.Sureness = DiagnosticSureness.ConditionAfter;
													break;
												case "V":
													diagnosis.Sureness = DiagnosticSureness.SuspicionOf;
													break;
												default:
													diagnosis.Sureness = DiagnosticSureness.None;
													break;
											}
											// Diagnoses then holds exactly this one entry. When
											// nothing matches, it is left unset, and the callers
											// treat that as having no diagnosis.
											teilnahme.Diagnoses = new[] { diagnosis };
										}
									}
								}
							}
						}

						//Therapieverfahren
						teilnahme.TherapieVerfahren = -1;
						var grp01 = GetFormDataValue(fs, "grp01");
						// Form options "1" to "5" map to 0 to 4, so "3" gives 2. Anything else
						// stays -1, which the callers reject.
						switch (grp01)
						{
							case "1":
								teilnahme.TherapieVerfahren = 0;
								break;
							case "2":
								teilnahme.TherapieVerfahren = 1;
								break;
							case "3":
								teilnahme.TherapieVerfahren = 2;
								break;
							case "4":
								teilnahme.TherapieVerfahren = 3;
								break;
							case "5":
								teilnahme.TherapieVerfahren = 4;
								break;
							default:
								teilnahme.TherapieVerfahren = -1;
								break;
						}
					}
				}
			}
			return new KeyValuePair<string, string>(bsnr, lanr);
		}

		/// <summary>
		/// Adds the patient to the statement that matches its care provider, contract, BSNR and
		/// VPID, and creates that statement when none matches yet. Patients with the same key are
		/// sent together.
		/// </summary>
		private void AddTeilnahmeErklaerungPatient(PatientParticipationSendInfo sendInfo, List<Teilnahmeerklaerung> teilnahmeErklaerungen, TeilnahmeerklaerungPatient teilnahme)
		{
			// The send info's identifying name must be a member name of Vertragsidentifikator.
			var vertragsIdentifikator = (Vertragsidentifikator)Enum.Parse(typeof(Vertragsidentifikator), sendInfo.IdentifyingName);
			var cp = CareProvider.FindByID(sendInfo.CareProviderId);
			var filter = new Predicate<Teilnahmeerklaerung>(item => item.CareProviderId == sendInfo.CareProviderId && item.VertragsIdentifikator == vertragsIdentifikator && item.BSNR.Equals(teilnahme.BSNR) && item.VPID.Equals(cp.GetVPID(sendInfo.IdentifyingName)));
			var index = teilnahmeErklaerungen.FindIndex(filter);
			Teilnahmeerklaerung teilnahmeerklaerung;
			if (index == -1)
			{
				// Neuen Teilnahmeerklaerung.erzeugen
				teilnahmeerklaerung = CreateNewTeilnahmeerklaerung(sendInfo, vertragsIdentifikator, teilnahme.BSNR, teilnahme.LANR);
				teilnahmeErklaerungen.Add(teilnahmeerklaerung);
			}
			else
			{
				teilnahmeerklaerung = teilnahmeErklaerungen[index];
			}

			// Fills patient id, gender and birth date on the patient entry before it is appended.
			FillTeilnahmeerklaerung(teilnahme, sendInfo);

			// Patient hinzufügen
			teilnahmeerklaerung.Teilnahmeerklaerungen.Add(teilnahme);
		}

		/// <summary>
		/// Builds a statement header with an empty patient list, and AddTeilnahmeErklaerungPatient
		/// appends patients to it.
		/// </summary>
		private Teilnahmeerklaerung CreateNewTeilnahmeerklaerung(PatientParticipationSendInfo sendInfo, Vertragsidentifikator vertragsIdentifikator, string bsnr, string lanr)
		{
			ServiceManager.GetService<IUserManagementService>();
			var te = new Teilnahmeerklaerung
			{
				CareProviderId = sendInfo.CareProviderId,
				VertragsIdentifikator = vertragsIdentifikator,
				BSNR = bsnr,
				LANR = lanr,
			};
			
			var cp = CareProvider.FindByID(sendInfo.CareProviderId);
			// The VPID comes from the care provider for the send info's contract, the same value
			// the grouping filter compares against.
			te.VPID = cp.GetVPID(sendInfo.IdentifyingName);

			te.Teilnahmeerklaerungen = new List<TeilnahmeerklaerungPatient>();
			return te;
		}

		private void FillTeilnahmeerklaerung(TeilnahmeerklaerungPatient tePatient, PatientParticipationSendInfo sendInfo)
		{
			tePatient.PatientenId = sendInfo.PatientParticipationId;
			tePatient.Geschlecht = sendInfo.Gender;
			// An empty form birth date is replaced by the send info's birth date.
			if (String.IsNullOrEmpty(tePatient.Geburtsdatum))
			{
				tePatient.Geburtsdatum = sendInfo.BirthDate;
			}
			else
			{
				// Inserts characters 6 and 7 of the send info birth date after the first six
				// characters of the form value. For example, form "dd.mm.yy" with send info
				// "dd.mm.YYyy" gives "dd.mm.YYyy".
				tePatient.Geburtsdatum = tePatient.Geburtsdatum.Insert(6, sendInfo.BirthDate.Substring(6, 2));
			}
		}

		/// <summary>
		/// Male and female map directly; every other value maps to Divers.
		/// </summary>
		private PatientGeschlecht MapGenderToPatientGeschlecht(Beo.PatientManagement.GenderDef gender)
		{
			switch (gender)
			{
				case Beo.PatientManagement.GenderDef.Male:
					return PatientGeschlecht.Maennlich;
				case Beo.PatientManagement.GenderDef.Female:
					return PatientGeschlecht.Weiblich;
			}

			return PatientGeschlecht.Divers;
		}
		#endregion
	}
	#endregion
}
