/*
 * These methods drive one DETE process for a patient participation through its life: start, status
 * polling, result retrieval, receipt confirmations, sending the participation declaration and
 * cancellation. Each step looks up the cost center and care provider and derives the contract
 * partner identifier. It builds a request carrying the process identifier and secret that
 * DETEStartProcess stored on the participation, then calls the matching operation. On an OK
 * result, the returned state and periods are copied onto the participation and persisted with a
 * record text. On an Error result, ErrorMessage gets a heading plus the reported messages.
 * DETEStartProcess must run first, because every later call depends on its Secret and
 * ProcessIdentificator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus;
using Microsoft.Web.Services3;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Common;
using Dorrezo.Common.Data;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Dal.Phr;
using Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Accounting;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
using System.Text;
using Dorrezo.Evlerio.Beo.HAContract;
using Dorrezo.Evlerio.Services.Legacy.Contract.Phr;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using System.Linq.Expressions;
using Dorrezo.Evlerio.Beo.HausarztPlus.Teilnahmeerklaerung;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core
{
	/// <summary>
	/// Klasse für die Webschnittstelle HausarztPlusService
	/// </summary>
	public partial class HausarztPlusService : IHausarztPlusService, IDisposable
	{
		#region DETE

		/// <summary>
		/// Startet den DETE-Prozess
		/// </summary>
		public PatientParticipation DETEStartProcess(PatientParticipation pp)
		{
			// A null participation is returned as null without any request or exception.
			if (pp != null)
			{
				CostCenter costCenter = CostCenter.FindByID(pp.CostCenterId);
				CareProvider careProvider = CareProvider.FindByID(pp.CareProviderId);

				string careproviderLanr = string.Empty;
				// The LANR is the first care provider number, used only when the list exists and
				// its first entry is non-empty; otherwise an empty string goes into the header.
				if (careProvider.CareProviderNumbers != null && careProvider.CareProviderNumbers.Items != null && careProvider.CareProviderNumbers.Items.Count > 0 && careProvider.CareProviderNumbers.Items[0].Length > 0)
				{
					careproviderLanr = careProvider.CareProviderNumbers.Items[0];
				}

				// Every DETE method repeats this lookup, so each request carries the contract
				// partner identifier for this cost center and contract.
				string vpid = careProvider.GetVPIDorOtherOneInCC(costCenter.ID, pp.IdentifyingContractName);

				var patient = ServiceManager.GetService<IPatientManagementService>().GetPatientByID(pp.PatientId);

				// A missing patient or card ends the start with an exception instead of returning
				// the participation with an error message.
				if (patient != null)
				{
					KVK kvk = patient.KVK;
					if (kvk == null)
					{
						// The card attached to the patient is preferred, and GetKvk is only the
						// fallback; if both are null, the exception below is thrown.
						kvk = patient.GetKvk();
					}

					if (kvk != null)
					{
						VorgangStartenRequest request = new VorgangStartenRequest()
						{
							arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest,
							absenderBsnr = costCenter.BSNR,
						};

						// The reason for a change of physician is sent only when one is set, so an
						// empty value leaves the request field unset.
						if (!string.IsNullOrEmpty(pp.PhysicianAlternation))
						{
							request.arztwechselgrund = pp.PhysicianAlternation;
						}

						request.vorgangsvorlagenidentifikator = pp.EventTemplateId;
						request.vertragspartneridentifikator = vpid;

						// The header combines practice data from the cost center, the provider's
						// name and the patient's card data; street and house number are joined by
						// one space, so "Hauptstr" and "5" become "Hauptstr 5".
						request.kopfdaten = new Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.Kopfdaten()
						{
							anrede = careProvider.Titel,
							arztOderPraxisname = costCenter.Name,
							bsnr = costCenter.BSNR,
							lanr = careproviderLanr,
							name = careProvider.Name,
							vorname = careProvider.Vorname,
							ort = costCenter.City,
							strasseHausnummer = costCenter.Street + " " + costCenter.HouseNumber,
							postleitzahl = costCenter.PostCode,
							egkNummer = kvk.MembershipID,
							geburtsdatum = patient.FormattedBirthDateABRG670,
							institutionskennzeichen = kvk.IK,
						};



						VorgangStartenResult result = VorgangStarten(request);
						if (result != null && result.OK)
						{
							// Secret and ProcessIdentificator stored here are sent as secret and
							// vorgangsidentifikator by every later DETE call, which is why the
							// participation is created right after this.
							pp.HzVState = result.vorgangsstatus;
							pp.Secret = result.secret;
							pp.ProcessIdentificator = result.vorgangsidentifikator;
							pp.LastChange = DateTime.Now;
							using (IContractManagementService client = ServiceManager.GetService<IContractManagementService>())
							{
								// A record entry is written only when creation returns a positive
								// id; otherwise the participation comes back with its id set to
								// the returned value and no entry.
								pp.PatientParticipationId = client.CreatePatientParticipation(pp);
								if (pp.PatientParticipationId > 0)
								{
									// A failure while writing the record entry does not undo the
									// created participation; it is reported only through
									// ErrorMessage.
									try
									{
										using (DbContext dbContext = new DbContext())
										{
											EntryType et = new EntryTypeDataAccess(dbContext).GetEntryTypeBySystemEntryType(SystemEntryType.PatientParticipationRecord);

											// The entry detail points at the participation id with
											// type PatientParticipationRecord;
											// DETESendParticipation later finds the entry through
											// exactly this pair.
											ContractRecordEntryDetail crd = new ContractRecordEntryDetail(pp.PatientParticipationId, pp.IdentifyingContractName);
											crd.SystemEntryType = SystemEntryType.PatientParticipationRecord;
											crd.IdDetail = pp.PatientParticipationId;
											crd.DetailText = "Der DETE-Prozess wurde gestartet. Der Status ist: " + pp.StateDisplayTime;

											PatientRecordEntry patientRecordEntry = new PatientRecordEntry(
												pp.PatientId,
												et,
												crd,
												DateTime.Now,
												DateTime.Now,
												World.Instance.CurrentUser.ID,
												PatientRecordEntry.ColorMarkerDefault,
												string.Empty,
												false,
												PrgExportStatus.NotReady,
												pp.CostCenterId,
												pp.CareProviderId,
												AccountingMode.None);

											// SaveEntry returns a list of ids, and the first one
											// becomes the entry's id.
											patientRecordEntry.IdEntry = new PatientRecordEntryDataAccess(dbContext).SaveEntry(patientRecordEntry)[0];
										}
									}
									catch(Exception ex)
									{
										string msg = ex.Message;
										pp.ErrorMessage = "Beim Speichern des Akteneintrags ist ein Fehler aufgetreten: " + msg;
									}
								}
							}
						}
						else if(result != null && result.Error)
						{
							// This is reached only when the result reports Error; a null result,
							// or one with neither flag, returns the participation without any
							// message.
							pp.ErrorMessage = "Beim Starten des Prozesses ist ein Fehler aufgetreten:";
							if (result != null && result.meldungen != null)
							{
								AddErrorMsg(pp, result.meldungen);
							}
						}
					}
					else
					{
						throw new Exception("DETEStartProcess: Patient hat keine gültige KVK");
					}
				}
				else
				{
					throw new Exception("DETEStartProcess: Patient nicht übergeben");
				}
			}

			return pp;
		}
		

		/// <summary>
		/// Only messages whose art is exactly "Fehler" are kept, and other kinds are skipped. Each
		/// kept message adds a line break and then "code - nachricht" on its own line. The text is
		/// appended to ErrorMessage, so the caller's heading stays first; for example, "heading:"
		/// and error E1 "x" give "heading:", a line break, then "E1 - x".
		/// </summary>
		private void AddErrorMsg(PatientParticipation pp, Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.Meldung[] meldungen)
		{
			StringBuilder sb = new StringBuilder();

			foreach (Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.Meldung msg in meldungen)
			{
				string art = msg.art;

				switch (art)
				{
					case "Fehler":
						sb.AppendLine();
						sb.AppendLine(msg.code + " - " + msg.nachricht);
						break;
				}
			}

			pp.ErrorMessage += sb.ToString();
		}

		/// <summary>
		/// Bricht den DETE-Prozess ab
		/// </summary>
		public PatientParticipation DETECancelProcess(PatientParticipation pp)
		{
			if (pp != null)
			{
				CostCenter costCenter = CostCenter.FindByID(pp.CostCenterId);
				string vpid = CareProvider.FindByID(pp.CareProviderId).GetVPIDorOtherOneInCC(costCenter.ID, pp.IdentifyingContractName);

				VorgangAbbrechenRequest request = new VorgangAbbrechenRequest()
				{
					arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest,
					vorgangsidentifikator = pp.ProcessIdentificator,
					vertragspartneridentifikator = vpid
				};

				// The participation info chooses the cancellation trigger: patient cancellation
				// sends "Patient", and every other case sends "Practice" except the
				// technical-error state below.
				switch (pp.ParticipationInfo)
				{
					case ParticipationInfoType.CareProviderCancellation:
						// DETESendParticipation sets this state before cancelling, so a technical
						// error is passed on as its own trigger instead of "Praxis".
						if (pp.HzVState.Equals("Technischer_Fehler_VSW"))
						{
							request.ausloeserDesAbbruchs = "Technischer_Fehler_VSW";
						}
						else
						{
							request.ausloeserDesAbbruchs = "Praxis";
						}
						break;

					case ParticipationInfoType.PatientCancellation:
						request.ausloeserDesAbbruchs = "Patient";
						break;

					case ParticipationInfoType.PhysicianAlternation:
					case ParticipationInfoType.Plausibility:
					default:
						request.ausloeserDesAbbruchs = "Praxis";
						break;
				}

				request.secret = pp.Secret;
				VorgangAbbrechenResult result = VorgangAbbrechen(request);
				if (result != null && result.OK)
				{
					pp.HzVState = result.vorgangsstatus;
					pp.LastChange = DateTime.Now;
					using (IContractManagementService client = ServiceManager.GetService<IContractManagementService>())
					{
						// A participation that never got a start date also loses its end date
						// before it is persisted.
						if (pp.ParticipationFrom == null)
						{
							pp.ParticipationUntil = null;
						}
						UpdatePatientParticipation(pp, "Der DETE-Prozess wurde abgebrochen");
					}
				}
				else if(result != null && result.Error)
				{
					pp.ErrorMessage = "Beim Abbrechen des Prozesses ist ein Fehler aufgetreten:";
					if (result != null && result.meldungen != null)
					{
						AddErrorMsg(pp, result.meldungen);
					}
				}
			}

			return pp;
		}

		/// <summary>
		/// Ermittelt den Status des DETE-Prozesses
		/// </summary>
		public PatientParticipation DETEGetProcessState(PatientParticipation pp)
		{
			if (pp != null)
			{
				CostCenter costCenter = CostCenter.FindByID(pp.CostCenterId);
				string vpid = CareProvider.FindByID(pp.CareProviderId).GetVPIDorOtherOneInCC(costCenter.ID, pp.IdentifyingContractName);

				ErmittleVorgangStatusRequest request = new ErmittleVorgangStatusRequest()
				{
					arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest,
					vorgangsidentifikator = pp.ProcessIdentificator,
					vertragspartneridentifikator = vpid,
				};

				request.secret = pp.Secret;
				ErmittleVorgangStatusResult result = ErmittleVorgangStatus(request);
				if (result != null && result.OK)
				{
					// Fields are copied and persisted only when the remote state differs from the
					// stored one; an unchanged state skips the update, but the result check at the
					// end still runs.
					if (pp.HzVState != result.vorgangsstatus)
					{
						pp.HzVState = result.vorgangsstatus;
						// For states that allow deletion, the cancellation date is stamped once; a
						// date that is already set is kept.
						if (pp.IsDeleteableBasedOnState)
						{
							if (!pp.PatientCancellationDate.HasValue)
							{
								pp.PatientCancellationDate = DateTime.Now;
							}
						}

						pp.LastChange = DateTime.Now;
						pp.HPMAnnahmeZeitraumVon = result.annahmezeitraumVon;
						pp.HPMAnnahmeZeitraumBis = result.annahmezeitraumBis;
						pp.HPMBearbeitungsZeitRaumVon = result.bearbeitungszeitraumVon;
						pp.HPMBearbeitungsZeitRaumBis = result.bearbeitungszeitraumBis;
						pp.HPMAnzeigeName = result.anzeigename;
						pp.HPMMindestSignaturEbene = result.mindestsignaturebene;
						pp.HPMUnterschriftenLeistung = result.unterschriftenleistung;
						string dmpfallnummern = string.Empty;

						// DmpFallNummer packs five pipe-separated fields: acceptance from,
						// acceptance to, processing from, processing to, and minimum signature
						// level. A missing period yields two empty fields, so acceptance set,
						// processing missing and level "X" give "A|B|||X". The acceptance branch
						// tests the end value, while the processing branch tests the start value.
						if (result.annahmezeitraumBis > DateTime.MinValue)
						{
							dmpfallnummern = result.annahmezeitraumVon.ToString("yyyy-MM-dd'T'HH:mm:ssK") + "|" + result.annahmezeitraumBis.ToString("yyyy-MM-dd'T'HH:mm:ssK") + "|";
						}
						else
						{
							dmpfallnummern = "||";
						}
						if (result.bearbeitungszeitraumVon > DateTime.MinValue)
						{
							dmpfallnummern = dmpfallnummern + result.bearbeitungszeitraumVon.ToString("yyyy-MM-dd'T'HH:mm:ssK") + "|" + result.bearbeitungszeitraumBis.ToString("yyyy-MM-dd'T'HH:mm:ssK") + "|";
						}
						else	
						{
							dmpfallnummern += "||";
						}

						if (!string.IsNullOrEmpty(result.mindestsignaturebene))
						{
							dmpfallnummern += result.mindestsignaturebene;
						}
						pp.DmpFallNummer = dmpfallnummern;

						// Documents are converted using the integrated care contract looked up by
						// the contract name, together with the event template id.
						if (result.dokumente != null && result.dokumente.Length > 0)
						{
							var iccs = Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts;
							var icc = iccs.getIntegratedCareContract(pp.IdentifyingContractName);
							pp.HPMDocuments = result.GetDETEDocuments(icc, pp.EventTemplateId);
						}

						UpdatePatientParticipation(pp, string.Empty);
					}
				}
				else if(result != null && result.Error)
				{
					pp.ErrorMessage = "Beim Ermitteln der Prozessstatus:";
					if (result != null && result.meldungen != null)
					{
						AddErrorMsg(pp, result.meldungen);
					}
				}

				// Once the state says a result exists and the participation reports OK, the result
				// is fetched right away, and the participation it returns replaces the local one.
				if (pp.HasResultBasedOnState)
				{
					if (pp.OK)
					{
						pp = DETEGetProcessResult(pp);
					}
				}
			}
			return pp;
		}

		/// <summary>
		/// Ermittelt das Ergebnis des DETE-Prozesses
		/// </summary>
		public PatientParticipation DETEGetProcessResult(PatientParticipation pp)
		{
			// Without a result-bearing state, the participation is returned unchanged and no
			// request is made.
			if (pp != null && pp.HasResultBasedOnState)
			{
				CostCenter costCenter = CostCenter.FindByID(pp.CostCenterId);
				string vpid = CareProvider.FindByID(pp.CareProviderId).GetVPIDorOtherOneInCC(costCenter.ID, pp.IdentifyingContractName);

				ErmittleVorgangErgebnisRequest request = new ErmittleVorgangErgebnisRequest()
				{
					arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest,
					vorgangsidentifikator = pp.ProcessIdentificator,
					vertragspartneridentifikator = vpid,
				};

				request.secret = pp.Secret;
				ErmittleVorgangStatusResult result = ErmittleVorgangErgebnis(request);
				if (result != null && result.OK)
				{
					// An update also happens when the state is unchanged but documents arrived, so
					// new documents are not lost.
					if (pp.HzVState != result.vorgangsstatus || (result.dokumente != null && result.dokumente.Length > 0))
					{
						pp.HzVState = result.vorgangsstatus;
						pp.LastChange = DateTime.Now;
						pp.HPMAnnahmeZeitraumVon = result.annahmezeitraumVon;
						pp.HPMAnnahmeZeitraumBis = result.annahmezeitraumBis;
						pp.HPMBearbeitungsZeitRaumVon = result.bearbeitungszeitraumVon;
						pp.HPMBearbeitungsZeitRaumBis = result.bearbeitungszeitraumBis;
						pp.HPMAnzeigeName = result.anzeigename;
						pp.HPMMindestSignaturEbene = result.mindestsignaturebene;
						pp.HPMUnterschriftenLeistung = result.unterschriftenleistung;

						if (result.dokumente != null && result.dokumente.Length > 0)
						{
							var iccs = Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts;
							var icc = iccs.getIntegratedCareContract(pp.IdentifyingContractName);
							pp.HPMDocuments = result.GetDETEDocuments(icc, pp.EventTemplateId);
						}
						// Receipt of the result is confirmed on every update, and that
						// confirmation may change HzVState again; the check below uses the updated
						// state.
						pp = DETEProcessResultSendConfirmation(pp);

						// Automatic sending is considered only for a state containing
						// "Versandfertig" and not "TechnischerFehler", compared without regard to
						// case.
						if (pp != null && !string.IsNullOrEmpty(pp.HzVState) && pp.HzVState.IndexOf("TechnischerFehler", StringComparison.InvariantCultureIgnoreCase) < 0 &&
							pp.HzVState.IndexOf("Versandfertig", StringComparison.InvariantCultureIgnoreCase) >= 0)
						{
							// The contract's DETEAutomaticSend property holds pipe-separated event
							// template ids. An exact, case-sensitive match with EventTemplateId
							// triggers the send, so "A|B" sends for "B" but not for "b".
							string dmpAutomaticSend = AppRuntime.PropertyService.GetPropertyContainer(0,
														Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildDbsUncPath(
														Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.ExtractPath("/NORRONEX/Contracts/" + pp.IdentifyingContractName)))
														.GetString("DETEAutomaticSend", string.Empty);

							if (!string.IsNullOrEmpty(dmpAutomaticSend))
							{
								string[] dmps = dmpAutomaticSend.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
								if (dmps != null && dmps.Length > 0)
								{
									List<string> lsDMP = new List<string>(dmps);
									if (lsDMP.Contains(pp.EventTemplateId))
									{
										// The send changes the same participation instance, so its
										// state and text show up in the returned participation
										// even though the return value is discarded.
										DETESendParticipation(pp, "Der DETE-Prozess wurde aktualisiert (Automatischer Versand).");
									}
								}
							}
						}
					}
				}
				else if(result != null && result.Error)
				{
					pp.ErrorMessage = "Beim Ermitteln des Prozessergebnisses ist ein Fehler aufgetreten:";
					if (result != null && result.meldungen != null)
					{
						AddErrorMsg(pp, result.meldungen);
					}
				}
			}

			return pp;
		}

		/// <summary>
		/// Sendet die Teilnahmeerklärung für DETE
		/// </summary>
		public PatientParticipation DETESendParticipation(PatientParticipation pp, string entryText)
		{
			// A ready-to-send state sends the declaration, a technical-error state cancels the
			// process instead, and any other state returns the participation untouched.
			if (pp != null && !string.IsNullOrEmpty(pp.HzVState) && pp.HzVState.IndexOf("Versandfertig", StringComparison.InvariantCultureIgnoreCase) >= 0)
			{
				CostCenter costCenter = CostCenter.FindByID(pp.CostCenterId);
				CareProvider careProvider = CareProvider.FindByID(pp.CareProviderId);

				// A null request means nothing is sent and the participation comes back unchanged.
				TeilnahmeerklaerungRequest request = GetPatientParticipationRequest(pp); // Für Versand

				if (request != null)
				{
					TeilnahmeerklaerungResult result = SendPatientParticipationToCore(request);
					if (result != null && result.Successful)
					{
						Patient patient = _PatientManagementService.GetPatientByID(pp.PatientId);

						// This is the record entry written by DETEStartProcess, found through the
						// participation id and the PatientParticipationRecord type.
						PatientRecordEntry en = _PhrService.GetPatientRecordEntryByIdEntryDetail(pp.PatientParticipationId, SystemEntryType.PatientParticipationRecord);
						foreach (TeilnahmeerklaerungRequestResult rr in result.RequestResults)
						{
							foreach (var rrTID in rr.TeilnahmeTEID)
							{
								// Only request results for this patient and this record entry
								// count. Each matching TEID saves its own send info, sets the
								// state to "Versendet" and persists, so several matches persist
								// several times.
								if (rrTID.PatientId == pp.PatientId && rrTID.PatientRecordId == en.IdEntry)
								{
									List<PatientParticipationSendInfo> infos = new List<PatientParticipationSendInfo>();
									PatientParticipationSendInfo ppsi = new PatientParticipationSendInfo()
									{
										BirthDate = patient.BirthDate,
										ContractName = pp.HPMAnzeigeName,
										CareProviderId = pp.CareProviderId,
										CreationDate = DateTime.Now,
										FirstName = patient.FirstName,
										Gender = patient.Gender,
										IdentifyingName = pp.IdentifyingContractName,
										Name = patient.Name,
										PatientId = patient.PatientID,
										PatientParticipationId = pp.PatientParticipationId,
										PatientRecordEntryId = en.IdEntry,
										SendDate = DateTime.Now,
										SendState = PatientParticipationSendState.SuccessfulSent,
										TEID = rrTID.TEID,
										Lanr = (careProvider.CareProviderNumbers != null && careProvider.CareProviderNumbers.Items != null && careProvider.CareProviderNumbers.Items.Count > 0) ? careProvider.CareProviderNumbers.Items[0] : string.Empty
									};

									infos.Add(ppsi);
									SavePatientParticipationSendInfos(infos.ToArray());

									// If the caller gave no text, a default is used, and later
									// matches in the loop reuse it.
									if (string.IsNullOrEmpty(entryText))
									{
										entryText = "Der DETE-Prozess wurde aktualisiert (Versand).";
									}
									pp.HzVState = "Versendet";
									UpdatePatientParticipation(pp, entryText);
								}
							}
                        }
					}
				}
			}
			else if (pp != null && !string.IsNullOrEmpty(pp.HzVState) && pp.HzVState.IndexOf("TechnischerFehler", StringComparison.InvariantCultureIgnoreCase) >= 0)
			{
				// Setting CareProviderCancellation and "Technischer_Fehler_VSW" makes
				// DETECancelProcess send the technical-error trigger, and the participation is
				// cancelled in place.
				pp.ParticipationInfo = ParticipationInfoType.CareProviderCancellation;
				pp.HzVState = "Technischer_Fehler_VSW";
				DETECancelProcess(pp);
			}


			return pp;
		}

		/// <summary>
		/// Sendet die Empfangsbestätigung für den DETE-Prozess
		/// </summary>
		public PatientParticipation DETEProcessSendConfirmation(PatientParticipation pp)
		{
			// This confirms receipt of the process itself, while DETEProcessResultSendConfirmation
			// confirms receipt of its result; both build the same request type and differ only in
			// the operation called and the record text.
			if (pp != null)
			{
				CostCenter costCenter = CostCenter.FindByID(pp.CostCenterId);
				string vpid = CareProvider.FindByID(pp.CareProviderId).GetVPIDorOtherOneInCC(costCenter.ID, pp.IdentifyingContractName);

				VorgangEmpfangsBestaetigungRequest request = new VorgangEmpfangsBestaetigungRequest()
				{
					arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest,
					vorgangsidentifikator = pp.ProcessIdentificator,
					vertragspartneridentifikator = vpid,
				};

				request.secret = pp.Secret;
				VorgangEmpfangsBestaetigungResult result = VorgangEmpfangsBestaetigungSenden(request);
				if (result != null && result.OK)
				{
					// The state returned by the confirmation replaces the stored one, and only the
					// processing period is refreshed here.
					pp.HzVState = result.vorgangsstatus;
					pp.LastChange = DateTime.Now;
					pp.HPMBearbeitungsZeitRaumVon = result.bearbeitungszeitraumVon;
					pp.HPMBearbeitungsZeitRaumBis = result.bearbeitungszeitraumBis;
					UpdatePatientParticipation(pp, "Der DETE-Prozess wurde aktualisiert (Empfangsbestätigung).");
				}
				else if(result != null && result.Error)
				{
					pp.ErrorMessage = "Beim Senden der Prozessbestätigung ist ein Fehler aufgetreten:";
					if (result != null && result.meldungen != null)
					{
						AddErrorMsg(pp, result.meldungen);
					}
				}
			}
			return pp;
		}

		/// <summary>
		/// Sendet Empfangsbestätigung zum Prozessergebnis
		/// </summary>
		public PatientParticipation DETEProcessResultSendConfirmation(PatientParticipation pp)
		{
			if (pp != null)
			{
				CostCenter costCenter = CostCenter.FindByID(pp.CostCenterId);
				string vpid = CareProvider.FindByID(pp.CareProviderId).GetVPIDorOtherOneInCC(costCenter.ID, pp.IdentifyingContractName);

				VorgangEmpfangsBestaetigungRequest request = new VorgangEmpfangsBestaetigungRequest()
				{
					arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest,
					vorgangsidentifikator = pp.ProcessIdentificator,
					vertragspartneridentifikator = vpid,
				};

				request.secret = pp.Secret;
				VorgangEmpfangsBestaetigungResult result = VorgangErgebnisEmpfangsBestaetigungSenden(request);
				if (result != null && result.OK)
				{
					// DETEGetProcessResult relies on this state being written back before it
					// checks for automatic sending.
					pp.HzVState = result.vorgangsstatus;
					pp.LastChange = DateTime.Now;
					pp.HPMBearbeitungsZeitRaumVon = result.bearbeitungszeitraumVon;
					pp.HPMBearbeitungsZeitRaumBis = result.bearbeitungszeitraumBis;
					UpdatePatientParticipation(pp, "Der DETE-Prozess wurde aktualisiert (Empfangsbestätigung für Érgebnis)");
				}
				else if(result != null && result.Error)
				{
					pp.ErrorMessage = "Beim Senden der Prozessergebnisbestätigung ist ein Fehler aufgetreten:";
					if (result != null && result.meldungen != null)
					{
						AddErrorMsg(pp, result.meldungen);
					}
				}
			}
			return pp;
		}
		#endregion
	}
}
