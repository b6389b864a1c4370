/*
 * Adds the patient-participation operations of HausarztPlusService: an online check of which
 * integrated care contracts a patient takes part in, sending a VEL for a single contract, a
 * once-per-quarter VERAH check, and a VERT484 notice. The online check collects contract
 * identifying names from the care provider's participations and widens them with requestable and
 * prerequisite contracts. It then builds a request with CreatePatientParticipationWeldelorRequest
 * and passes the answer to ShowOnlineParticipationCheckResult. DoSendVEL uses the same request
 * builder for one contract and sends the VEL only when the answer does not list that contract. The
 * methods read the selected cost center and the current patient from the user-management and PHR
 * services, and report outcomes through MessageDialog.
 */
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.ContractManagement;
using Dorrezo.Evlerio.Module.HausarztPlus.Accounting;
using Dorrezo.Evlerio.Module.HausarztPlus.Controls;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.HausarztPlus
{
	using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
	public partial class HausarztPlusService : ContractManagementService, IHausarztPlusService
	{
		/// <summary>
		/// Returns NoCheck when no check ran: no cost center or patient, a cost center without
		/// AbrechnungsArtIV, no card IK, or no contract to ask about. Otherwise RequestedContracts
		/// holds the names that were sent, and the rest of the result comes from
		/// ShowOnlineParticipationCheckResult, which also receives favCheck and contract unchanged.
		/// </summary>
		public PatientParticipationContractResult DoOnlinePatientParticipationCheck(DateTime date, Patient currentPatient = null, bool withMessage = true, bool withDialog = true, bool favCheck = false, string contract = "")
		{
			var result = new PatientParticipationContractResult();
			// NoCheck starts true so that every early return below reports that nothing was
			// checked; it is cleared only once a card IK is known.
			result.NoCheck = true;

			CostCenterBase costCenter = _UserManagementService.GetSelectedCostCenter();
			if (currentPatient == null)
			{
				currentPatient = _PhrService.CurrentPatient;
			}

			if (costCenter == null || currentPatient == null) return result;
			if (!costCenter.AbrechnungsArtIV) return result;

			var kvk = currentPatient.GetKvk();
			// With an invalid card and withMessage set, the user is told and the method returns.
			// Without withMessage it continues, and only a missing IK stops it at the next check.
			if (kvk == null || string.IsNullOrEmpty(kvk.MembershipID) || kvk.CardType == KVKCardType.Undefined)
			{
				if (withMessage)
				{
					MessageDialog.ShowInformation("Der Teilnahmestatus des Patienten kann nicht ermittelt werden, da keine gültige Versichertennummer der elektronischen Gesundheitskarte vorliegt.");
					return result;

				}
			}
			var dialog = new AccountingInProgressDialogHelper();

			if (kvk == null || string.IsNullOrEmpty(kvk.IK)) return result;
			result.NoCheck = false;

			// The care provider and its LANR come from the per-patient selection, and only the
			// first care provider number is used. The practice-wide fallback below may replace cp,
			// lanr and careProviderId.
			var cp = CareProvider.FindByID(_UserManagementService.GetCareProviderSelectionValue(currentPatient.PatientID).ID);
			var kvp = _UserManagementService.GetCareProviderNumberSelectionValue(currentPatient.PatientID);
			var lanr = kvp.Value[0];
			var careProviderId = kvp.Key;

			var participations = cp.getCareProviderParticipations(costCenter.ID, DateTime.Today);
			var checkContracts = new List<string>();
			IntegratedCareContract icc = null;
			// Non-consultant contracts are collected first and consultant ones in the second loop,
			// so names keep that order in the list. Each contract must offer VERT494 and match the
			// card's IK, and duplicate names are skipped.
			foreach (var p in participations)
			{
				icc = World.Instance.IntegratedCareContracts.getIntegratedCareContract(p.IdentifyingContractName);
				if (icc == null || icc.Consultant) continue;
				if (!icc.hasSoftwareFunction(costCenter, "VERT494")) continue;
				if (!icc.IsIkOf(costCenter, kvk.IK)) continue;
				if (!checkContracts.Contains(icc.IdentifyingName)) checkContracts.Add(icc.IdentifyingName);
			}

			foreach (var p in participations)
			{
				icc = World.Instance.IntegratedCareContracts.getIntegratedCareContract(p.IdentifyingContractName);
				if (icc == null || !icc.Consultant) continue;
				if (!icc.hasSoftwareFunction(costCenter, "VERT494")) continue;
				if (!icc.IsIkOf(costCenter, kvk.IK)) continue;
				if (!checkContracts.Contains(icc.IdentifyingName)) checkContracts.Add(icc.IdentifyingName);
			}

			//keine Verträge von Primaersystem, dann in die ganze Praxis hochgehen
			if (checkContracts.Count == 0)
			{
				foreach (var costCenterCp in costCenter.GetCareProviders(AccountingMode.HzV))
				{
					foreach (var p in costCenterCp.getCareProviderParticipations(costCenter.ID, DateTime.Today))
					{
						icc = World.Instance.IntegratedCareContracts.getIntegratedCareContract(p.IdentifyingContractName);
						// A consultant contract is replaced by its first semicolon-separated
						// prerequisite. This loop also requires VERT1835. The first HzV care
						// provider that yields any contract replaces cp, lanr and careProviderId,
						// so the request goes out under that provider.
						if (icc != null && icc.Consultant)
						{
							if (!string.IsNullOrEmpty(icc.ParticipationPrerequisites))
							{
								var pp = icc.ParticipationPrerequisites.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
								if (pp != null && pp.Length > 0)
								{
									icc = World.Instance.IntegratedCareContracts.getIntegratedCareContract(pp[0]);
								}
							}
						}
						if (icc == null) continue;
						if (!icc.hasSoftwareFunction(costCenter, "VERT1835")) continue;
						if (!icc.hasSoftwareFunction(costCenter, "VERT494")) continue;
						if (!icc.IsIkOf(costCenter, kvk.IK)) continue;
						if (!checkContracts.Contains(icc.IdentifyingName)) checkContracts.Add(icc.IdentifyingName);
					}
					if (checkContracts.Count > 0)
					{
						cp = costCenterCp;
						lanr = costCenterCp.CareProviderNumbers.Items[0];
						careProviderId = costCenterCp.ID;
						break;
					}
				}
			}

			#region Auch Verträge mit Fav-Check durchlaufen, die von Consultant-Verträgen  gebraucht werden
			// The loop runs over a copy because names are appended to checkContracts inside it;
			// appended names are not visited again here. Each requestable contract that the care
			// provider also takes part in is added. If none was newly added, the first requestable
			// name is added as it stands, even without a participation.
			foreach (var identifiyingName in new List<string>(checkContracts))
			{
				icc = World.Instance.IntegratedCareContracts.getIntegratedCareContract(identifiyingName);
				if (icc == null || icc.Consultant || icc.PatientRequestableContracts.Count <= 0) continue;
				var isSet = false;
				foreach (var reqIdentifiyingName in icc.PatientRequestableContracts)
				{
					if (
						cp.getCareProviderParticipations(costCenter.ID, DateTime.Today).Exists(
							p => p.IdentifyingContractName.Equals(reqIdentifiyingName)))
					{
						var parentContract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(reqIdentifiyingName);
						if (parentContract != null && !checkContracts.Contains(parentContract.IdentifyingName))
						{
							checkContracts.Add(parentContract.IdentifyingName);
							isSet = true;
						}
					}
				}
				if (isSet) continue;
				if (!checkContracts.Contains(icc.PatientRequestableContracts[0]))
				{
					checkContracts.Add(icc.PatientRequestableContracts[0]);
				}
			}

			#endregion

			#region Consultant-Verträge dürfen nicht gecheckt werden, deshalb werden ihre Vorraussetzungen nachgeschoben

			// This loop also runs over a copy. For each consultant contract, its first
			// prerequisite is appended so that the prerequisite is part of the request.
			foreach (var identifiyingName in new List<string>(checkContracts))
			{
				icc = World.Instance.IntegratedCareContracts.getIntegratedCareContract(identifiyingName);
				if (icc == null || !icc.Consultant || string.IsNullOrEmpty(icc.ParticipationPrerequisites)) continue;
				var pp = icc.ParticipationPrerequisites.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
				if (pp == null || pp.Length <= 0) continue;
				icc = World.Instance.IntegratedCareContracts.getIntegratedCareContract(pp[0]);
				if (icc != null && !checkContracts.Contains(icc.IdentifyingName)) checkContracts.Add(icc.IdentifyingName);
			}
			#endregion
			if (checkContracts.Count > 0)
			{
				bool sendCheck = true;
				// Only when the WELDELORDebug flag is set under /System/DebugModus/ is the user
				// asked, defaulting to No, whether to send the request.
				if (PropertyServiceProvider.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath("/System/DebugModus/"), true).GetBoolean("WELDELORDebug", false))
				{
					sendCheck = MessageDialog.YesNo(null,
						"Soll die Onlineprüfung ausgeführt werden?", MessageBoxDefaultButton.Button2) ==
								DialogResult.Yes;
				}
				// RequestedContracts is set before sending so that the failure path and the skip
				// path below also report which contracts were meant.
				result.RequestedContracts = checkContracts;
				if (sendCheck)
				{
					var request = CreatePatientParticipationWeldelorRequest(date, kvk.IK, kvk.MembershipID, lanr, careProviderId, costCenter.ID, currentPatient.PatientID, checkContracts);
					try
					{
						var response = new PatientParticipationWeldelorResponse();
						// With withDialog the request runs inside the progress dialog's callback.
						// The lambda captures response, and it is read after ShowDialog returns.
						if (withDialog)
						{
							dialog.ShowDialog(SR.PatientContractParticipationDialog_OnlineCheckingInprogress, null, () =>
							{
								response = GetPatientParticipationsFromWeldelor(request);
							});
						}
						else
						{
							response = GetPatientParticipationsFromWeldelor(request);
						}
						return ShowOnlineParticipationCheckResult(response, withMessage, favCheck, contract);

					}
					catch (Exception e)
					{
						// Any exception from the request or from
						// ShowOnlineParticipationCheckResult is shown even when withMessage is
						// false, and it sets OnlineCheckFailure.
						MessageDialog.ShowError(Client.AppRuntime.MainWindow,
							string.Format("{0}{1}{2}", SR.PatientContractParticipationDialog_OnlineCheckingFailed,
								Environment.NewLine, e.Message));
						result.OnlineCheckFailure = true;
						return result;
					}
				}
				else
				{
					// When the debug prompt is declined, every requested contract is reported as
					// participating without contacting the service.
					foreach (var c in result.RequestedContracts)
					{
						result.ContractsOnlineState.Add(new PatientParticipationContract() { IdentifyingName = c, IsParticipating = true });
					}
					return result;
				}
			}
			// Reached only when no contract was collected, so the result again reports that no
			// check was made.
			result.NoCheck = true;
			return result;
		}

		/// <summary>
		/// Asks the question that matches aka (ABRG958 or ABRG1013; any other aka gets an empty
		/// question). It then picks the first contract with that function whose IK matches the
		/// card. Returns true only after a successful VEL transfer.
		/// </summary>
		public bool DoSendVEL(string aka)
		{
			var result = false;
			var question = string.Empty;
			switch (aka)
			{
				case "ABRG958":
					question = SR.SendVEL_AskForCheckABRG958;
					break;
				case "ABRG1013":
					question = SR.SendVEL_AskForCheckABRG1013;
					break;
			}
			if (MessageDialog.YesNo(null, question).Equals(DialogResult.Yes))
			{
				var cc = _UserManagementService.GetSelectedCostCenter();
				var cp = _UserManagementService.SelectedCareProvider;
				var p = _PhrService.CurrentPatient;
				var iccs = World.Instance.IntegratedCareContracts.getIntegratedCareContractsWithFunction(cc, aka, DateTime.Today, true);
				IntegratedCareContract icc = null;
				KVK kvk = null;
				if (iccs != null && iccs.Count > 0)
				{
					kvk = p.GetKvk();
					if (kvk != null)
						icc = iccs.Find(p1 => p1.IsIkOf(cc, kvk.IK));
				}
				
				if (icc != null)
				{
					var kvp = _UserManagementService.GetCareProviderNumberSelectionValue(p.PatientID);
					var request = CreatePatientParticipationWeldelorRequest(DateTime.Today, kvk.IK, kvk.MembershipID, kvp.Value[0], kvp.Key, cc.ID, p.PatientID, new List<string> { icc.IdentifyingName });
					var response = GetPatientParticipationsFromWeldelor(request);
					// The VEL is sent only when the check answers without error with a name list
					// that lacks this contract. A null response or a missing list leaves the
					// result false with no message.
					if (response != null && string.IsNullOrEmpty(response.ErrorMessage) && response.ContractIdentifiyingNames != null && !response.ContractIdentifiyingNames.Exists(p1 => p1.IdentifyingName.Equals(icc.IdentifyingName)))
					{
						var cpp = cp.getCareProviderParticipation(icc.IdentifyingName, cc.ID, DateTime.Today);
						if (cpp != null)
						{
							var cr = new CypherRequest();
							cr.CareProviderId = cpp.CareProviderId;
							cr.CostCenterId = cc.ID;
							cr.CypherType = CypherType.Leistung;
							cr.Date = DateTime.Today;
							cr.FeeAnnexIdentifyingName = cpp.FeeAnnexIdentifyingName;
							cr.IdentifyingName = icc.IdentifyingName;
							cr.Ik = kvk != null ? kvk.IK : string.Empty;
							cr.ParticipationContext = CypherParticipationContext.WELDELOR_ABRECHNUNG;
							cr.WithModulContracts = false;
							// The first cipher returned for the participation's fee annex in the
							// WELDELOR_ABRECHNUNG context supplies the Ziffer sent with the VEL.
							var result1 = GetCyphers(cr);
							if (result1 != null && result1.Count > 0)
							{
								var ziffer = result1[0].Ziffer;
								using (var service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService>())
								{
									VorEinschreibeLeistungResult vel = null;
									try
									{
										// If the call throws, vel stays null, so after the error
										// message neither branch below runs and the method returns
										// false.
										vel = service.DoSendVEL(cc.ID, cp.ID, p, icc.IdentifyingName, ziffer, DateTime.Now);
									}
									catch (Exception ex)
									{
										MessageDialog.ShowError(string.Format(SR.Accounting_SendVEL_ErrorWhileSending, ziffer) + Environment.NewLine + ex.Message);
									}

									if (vel != null && vel.TransferSucceeded)
									{
										MessageDialog.ShowInformation(string.Format(SR.Accounting_SendVEL_SendSuccessful, ziffer));
										switch (aka)
										{
											//BKK VAG BW OnlinePrüfung und Fragebogenausdruck
											case "ABRG958":
												if (
													MessageDialog.YesNo(Client.AppRuntime.MainWindow,
														SR.SendVEL_ABRG958AskForPatientQuestionnarie) == DialogResult.Yes)
												{
													ShowPdf("AWH_01_Patientenfragebogen_VALRODEXCheck.pdf");
												}
												break;
											case "ABRG1013":
												break;
										}

										// After a successful transfer the patient's electronic
										// health record is reloaded before true is returned.
										_PhrService.ReloadElectronicHealthRecord(p);
										result = true;
									}
									else if (vel != null)
									{
										var message = new StringBuilder();
										message.AppendLine(string.Format(SR.Accounting_SendVEL_ErrorWhileSending, ziffer));
										message.AppendLine();
										// Verifier errors are listed only when they contain
										// "Leistung:" or contain no colon at all. Every accounting
										// error is listed.
										foreach (var errorMessage in vel.VerifierErrors)
										{
											if (errorMessage.Contains("Leistung:"))
											{
												message.AppendLine(errorMessage);
											}
											else if (!errorMessage.Contains(":"))
											{
												message.AppendLine(errorMessage);
											}
										}
										foreach (var errorMessage in vel.AccountingErrors)
										{
											message.AppendLine(errorMessage.ErrorMessage);
										}
										MessageDialog.ShowError(message.ToString());
										result = false;
									}
								}
							}
							else
							{
								result = false;
								MessageDialog.ShowInformation(string.Format(SR.Accounting_SendVEL_NoVELCypherInContract, icc.IdentifyingName));
							}
						}
					}
					else if (response != null && !string.IsNullOrEmpty(response.ErrorMessage))
					{
						MessageDialog.ShowError(response.ErrorMessage);
					}

				}
			}
			return result;
		}

		/// <summary>
		/// Returns 0 when nothing was checked or alerts are suppressed. Returns 1 when a VSST1556
		/// diagnosis is assured on the schein or as a permanent diagnosis and no service 56565 is
		/// present. Returns 2 when 56565 is already present, and 3 when none of the listed
		/// diagnoses is assured. The date parameter is used only for the participation lookup.
		/// </summary>
		public int DoCheckVerah(string aka, DateTime date, bool checkAlreadyShown)
		{
			var result = 0;
			var showAlerts = true;
			var cc = _UserManagementService.GetSelectedCostCenter();
			var p = _PhrService.CurrentPatient;
			var s = _ScheinManagementService.CurrentSchein as IvSchein;
			var q = new Quarter(DateTime.Today);
			// Per-user property container keyed by workstation name and patient ID. It remembers
			// the quarter in which the "assignable" notice was last shown.
			var propertyContainer = p != null ? AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath("/VERAH/ComputerName/" + AppRuntime.GetWorkStationName() + "/Patient/" + p.PatientID + "/"), false) : null;
			// With checkAlreadyShown, alerts are suppressed when the user's VERAH option is off or
			// the stored LastQuarter equals the current quarter. For example, a value saved
			// earlier in the same quarter makes showAlerts false and the result 0.
			if (p != null && s != null && checkAlreadyShown)
			{
				showAlerts = HausarztPlusOptions.GetShowVerahOptionOfUser(World.Instance.CurrentUser);
				if (showAlerts)
				{
					var lastAssignedQuarter = propertyContainer.GetInt32("LastQuarter", 0);
					if (lastAssignedQuarter > 0)
					{
						if (new Quarter(lastAssignedQuarter).Equals(q)) showAlerts = false;
					}
				}
			}
			if (showAlerts)
			{
				if (s != null && p != null && cc != null)
				{
					IntegratedCareContract icc = null;
					CareProviderParticipation cpp = null;
					if (s.PatientParticipation != null)
					{
						icc = World.Instance.IntegratedCareContracts.getIntegratedCareContract(s.PatientParticipation.IdentifyingContractName);
					}
					if (icc != null)
					{
						cpp = _UserManagementService.SelectedCareProvider.getCareProviderParticipation(icc.IdentifyingName, cc.ID, date);
					}
					//Wenn VSST1556 vorhanden
					if (icc != null && cpp != null && icc.hasSoftwareFunction(cc, "VSST1556"))
					{
						KVK kvk = null;
						kvk = p.GetKvk();
						var kvDiagnoses = icc.GetVSST1556DiagnosesList(cc, cpp.FeeAnnexIdentifyingName, kvk != null ? kvk.IK : string.Empty, DateTime.Today);
						if (kvDiagnoses != null && kvDiagnoses.Count > 0)
						{
							var diagnosisService = ServiceManager.GetService<IDiagnosisService>();
							if (diagnosisService != null)
							{
								var ScheinDiagnoses = diagnosisService.GetScheinDiagnosisBySchein(s.ScheinId, null);
								var PermDiagnoses = diagnosisService.GetPermanentDiagnosesOfSchein(s.ScheinId, null);
								var found = false;
								// Once found is true it stays true, so the remaining diagnoses
								// skip both lookups. Schein diagnoses compare FK6003 and permanent
								// diagnoses compare FK3674 against Assured.
								kvDiagnoses.ForEach(p1 =>
								{
									if (!found)
									{
										found =
											ScheinDiagnoses.Exists(
												p2 =>
													p2.CustomDiagnosis.Diagnosis.FK6001.Equals(p1.Code) &&
													p2.FK6003 == DiagnosticSureness.Assured);
									}
									if (!found)
									{
										found =
											PermDiagnoses.Exists(
												p2 =>
													p2.PermanentDiagnosis.CustomDiagnosis.Diagnosis.FK6001.Equals(p1.Code) &&
													p2.FK3674 == DiagnosticSureness.Assured);
									}
								});
								if (found)
								{
									var leistungen = ServiceManager.GetService<ILeistungsvergabeService>().GetLeistungByScheinId(s.ScheinId, AppRuntime.MainWindow);
									if (leistungen != null)
									{
										var tempList = new List<Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung>();
										tempList.AddRange(leistungen);
										// An empty service list gives 1. Otherwise the result is 1
										// or 2, depending on whether any service has FK5001 equal
										// to "56565".
										if (tempList.Count == 0 || !tempList.Exists(p2 => p2.FK5001.Equals("56565"))) result = 1;
										else if (tempList.Exists(p2 => p2.FK5001.Equals("56565"))) result = 2;
									}
								}
								else
								{
									result = 3;
								}
							}
						}
					}
				}
			}
			// Without checkAlreadyShown every result that has a message is shown. With it, only
			// result 1 is shown, so "already assigned" and "no diagnoses" stay silent on automatic
			// checks.
			if (checkAlreadyShown == false || (checkAlreadyShown && result == 1))
			{
				var message = string.Empty;
				switch (result)
				{
					case 1:
						if (aka.Equals("VSST1555"))
						{
							message = SR.VSST1555_Assignable;
						}
						else
						{
							message = SR.VSST1556_Assignable;
						}
						// Saving the quarter as LastQuarter is what suppresses later automatic
						// notices for this patient and workstation in the same quarter.
						// q.ToString() must parse as an int.
						propertyContainer.SetInt32("LastQuarter", int.Parse(q.ToString()));
						AppRuntime.PropertyService.SaveProperties(propertyContainer);
						break;
					case 2:
						message = SR.VSST1556_AlreadyAssigned;
						break;
					case 3:
						message = SR.VSST1556_NoDiagnoses;
						break;
				}
				if (!string.IsNullOrEmpty(message))
				{
					// For VSST1555 the dialog is tied to the ShowVerahOption setting under
					// /System/HausarztPlus/. For VSST1556 no setting path is passed, and any other
					// aka shows nothing.
					if (aka.Equals("VSST1555"))
					{
						using (var warnLannetor = new WarningsDialog(0, World.Instance.CurrentUser.ID, "/System/HausarztPlus/", "ShowVerahOption", message, "PDF\\BKK_VAG_BW_Leitfaden_VERAH_TopVersorgt_V2.pdf"))
							warnLannetor.ShowDialog(AppRuntime.MainWindow);
					}
					else if (aka.Equals("VSST1556"))
					{
						using (var warnLannetor = new WarningsDialog(0, World.Instance.CurrentUser.ID, string.Empty, string.Empty, message, "PDF\\BKK_VAG_BW_Leitfaden_VERAH_TopVersorgt_V2.pdf"))
							warnLannetor.ShowDialog(AppRuntime.MainWindow);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Acts only for a patient without HzV context in a cost center with AbrechnungsArtIV. It
		/// runs the online check with no messages and no progress dialog. It shows the VERT484
		/// notice at most once: at the first participating contract that has that function and
		/// matches the card's IK on today's date.
		/// </summary>
		public void ShowPatientParticipatesInformation(Patient patient, long costCenterId)
		{
			if (patient != null && costCenterId > 0 && !patient.hasHzvContext)
			{
				var cc = CostCenter.FindByID(costCenterId);
				var kvk = patient.GetKvk();
				if (kvk != null && cc.AbrechnungsArtIV)
				{
					var result = DoOnlinePatientParticipationCheck(DateTime.Today, patient, false, false);
					if (result != null)
					{
						foreach (var pcc in result.ContractsParticipating)
						{
							var icc = World.Instance.IntegratedCareContracts.getIntegratedCareContract(cc.ID,
								pcc.IdentifyingName, DateTime.Today);
							if (icc != null)
							{
								if (icc.hasSoftwareFunction(costCenterId, "VERT484"))
								{
									if (icc.IsIkOf(cc, kvk.IK, DateTime.Today))
									{
										MessageDialog.ShowInformation(SR.CreateNewSchein_VERT484);
										break;
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Takes the IK from the master record that KTGetStammsatzByVknr returns for the card's
		/// VKNR at the current time. It falls back to the card's own IK when there is no VKNR or
		/// the record has no IK.
		/// </summary>
		private string GetIkOfKvk(KVK kvk)
		{
			var ktService = ServiceManager.GetService<IKTService>();
			string result = kvk.IK;
			if (!string.IsNullOrEmpty(kvk.VKNR))
			{
				var tempKtStamm = ktService.KTGetStammsatzByVknr(kvk.VKNR, DateTime.Now);
				if (tempKtStamm != null && tempKtStamm.Ik != null)
				{
					result = tempKtStamm.Ik;
				}
			}
			return result;
		}

		/// <summary>
		/// Copies the scalar values into a new request and appends the contract names. AddRange
		/// relies on the request type creating ContractIdentifiyingNames itself, because the
		/// initializer does not set it.
		/// </summary>
		private PatientParticipationWeldelorRequest CreatePatientParticipationWeldelorRequest(DateTime date, string ik, string memberShipId, string lanr, long careProviderId, long costCenterId, long patientId, List<string> contracts)
		{
			var request = new PatientParticipationWeldelorRequest()
			{
				Date = date,
				IK = ik,
				MembershipId = memberShipId,
				CostCenterId = costCenterId,
				CareProviderId = careProviderId,
				Lanr = lanr,
				PatientId = patientId
			};
			request.ContractIdentifiyingNames.AddRange(contracts);
			return request;
		}
	}
}
