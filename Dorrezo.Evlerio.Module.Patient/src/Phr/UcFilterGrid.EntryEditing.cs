/*
 * Opens the matching editor or viewer for the patient-record entry behind a grid row. EditEntry
 * reloads the entry types, looks up the row's type and loads the full entry, then clears its
 * selection before it branches on SystemEntryType. Some branches read the ids straight from the
 * row: the "IdEntryDetail" cell and the cell at index 5. Others work on the loaded entry's
 * EntryDetail and write changes back through PhrService. Unlisted types go to the EditEntry
 * overload that takes an entry and a flag. For diagnosis and permanent-diagnosis entries, the KRW
 * rule dialog then runs, and any diagnoses it returns are saved.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Diagnoses.KRW;
using Dorrezo.Evlerio.Beo.DynForms;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Text;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Patient.Diagnoses;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract;
using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Module.Patient.Phr
{
	public partial class UcFilterGrid : UserControl
	{
		#region "Edit"
		/// <summary>
		/// Called with a grid row. The row's type decides which service opens the entry; for some
		/// types the method only shows a message or does nothing.
		/// </summary>
		internal void EditEntry(UltraGridRow row)
		{
			// The exact type comparison skips anything derived from UltraGridRow, so rows such as
			// the grid's group-by rows fall through and nothing happens.
			if (row.GetType() == typeof(UltraGridRow))
			{
                // The entry-type table is fetched again on every call instead of reusing the
                // field's earlier contents, so the lookup by the row's IdEntryType always uses the
                // current set of types.
                _EntryTypes = PhrService.GetAllEntryTypes();
				EntryType type = _EntryTypes[Convert.ToInt64(row.Cells["IdEntryType"].Value)];

                // Starts as null so the catch block can decide per type whether a failed load ends
                // the edit quietly or propagates.
                PatientRecordEntry entry = null;
                try
                {
                    entry = PhrService.GetPatientRecordEntryById(Convert.ToInt64(row.Cells["IdEntry"].Value), this);
                }
                catch
                {
                    // A dynamic-form entry that cannot be loaded ends with an error message. For
                    // every other type, the bare throw below rethrows the exception with its stack
                    // intact.
                    if (type.SystemEntryType == SystemEntryType.DynForms)
                    {
                        MessageDialog.ShowError(this, SR.UcFilterGrid_FormNotExistsForEdit);
                        return;
                    }
                    else
                    {
                        throw;
                    }
                }

				// Runs for every type before the dispatch, with the entry just loaded.
				DeselectEntry(entry);
				switch (type.SystemEntryType)
				{
					#region Systemtypen
					case SystemEntryType.Formular:
						// Opens the form only inside a window that implements IChildWindow. The
						// detail id is handed over as an invariant-culture string, for example
						// 1234 becomes "1234" with no group separators.
						if (this.ParentForm != null && this.ParentForm is IChildWindow)
						{
							long idEntry = Convert.ToInt64(row.Cells["IdEntryDetail"].Value);
							if (this.ParentForm != null && this.ParentForm is IChildWindow)
								_FormularService.OpenFormular(idEntry.ToString(CultureInfo.InvariantCulture));
						}
						break;

					case SystemEntryType.WoundDocumentation:
						// The "IdEntryDetail" cell goes in as the first id and the cell at column
						// index 5 as the second. The same pair of cells is used by the hypertonia,
						// Sonografieberichtdrillsh and Kinderuntersuchungsheft branches, so column
						// 5 must keep its position in the grid layout.
						long idPatient = Convert.ToInt64(row.Cells["IdEntryDetail"].Value, CultureInfo.InvariantCulture);
						long idPatientRecord = Convert.ToInt64(row.Cells[5].Value, CultureInfo.InvariantCulture);

						var service = ServiceManager.GetService(typeof(IWoundDocService));
						if (null != service)
						{
							// If the registered service does not implement IWoundDocService, the
							// whole method returns at once.
							var woundService = service as IWoundDocService;
							if (null == woundService) return;
							woundService.ShowWoundDiagnosis(idPatient, idPatientRecord, this);
						}
						break;

					case SystemEntryType.HypertoniaDocumentation:
						long idPatientHypertonia = Convert.ToInt64(row.Cells["IdEntryDetail"].Value, CultureInfo.InvariantCulture);
						long idPatientRecordHypertonia = Convert.ToInt64(row.Cells[5].Value, CultureInfo.InvariantCulture);

						IHypertoniaService hypertoniaService = ServiceManager.GetService<IHypertoniaService>();
						if (hypertoniaService != null)
							hypertoniaService.ShowHypertoniaDocumentation(idPatientHypertonia, idPatientRecordHypertonia, this);
						break;


					case SystemEntryType.Leistung:
						// The Leistung is taken from the loaded entry's detail, which must be a
						// LeistungRecordEntryDetail or the cast throws before the search window
						// opens.
						Leistung leistung = ((LeistungRecordEntryDetail)entry.EntryDetail).AssignedLeistung;
						IScheinManagementService scheinService = ServiceManager.GetService<IScheinManagementService>();
						Schein schein = scheinService.GetScheinByID(leistung.ScheinId);

						ILeistungsvergabeService leistungService = ServiceManager.GetService<ILeistungsvergabeService>();
						
                        // Any exception from the search window is caught here. If leistungService
                        // is null, the call itself throws a NullReferenceException, and its
                        // message is shown through the plain error dialog instead of
                        // ShowLeistungsException.
                        try
						{
							leistungService.OpenLeistungSearchWindow(((LeistungRecordEntryDetail)entry.EntryDetail).AssignedLeistung);
						}
						catch (System.Exception ex)
						{
							if (leistungService != null)
								leistungService.ShowLeistungsException(this, ex);
							else
								MessageDialog.ShowError(ex.Message);
						}
						break;
					case SystemEntryType.Entgeltbeleg:
						IPatientReceiptManagementService receiptService = ServiceManager.GetService<IPatientReceiptManagementService>();

						// With no receipt service registered, nothing is printed and the grid row
						// is not refreshed.
						if (receiptService == null)
						{
							break;
						}
                        // The receipt is looked up by the entry's detail id and printed in a modal
                        // dialog. The steps after it run only once that dialog has returned.
                        receiptService.PrintPatientReceiptModal(receiptService.GetPatientReceiptByID(entry.EntryDetail.IdDetail), false, false);

						// Reloads the entry's attached files after printing and puts them on the
						// entry before UpdateGrid redraws the row. A null result, or one with no
						// dictionary, leaves the old file list in place.
						var entryFiles = PhrService.GetEntryFilesByEntry(entry.IdEntry, this);
						if (entryFiles != null && entryFiles.Dictionary != null)
						{
							entry.EntryFiles = entryFiles.Dictionary;
						}

                        UpdateGrid(entry);

                        break;
					#endregion
					#region Eigene Typen
					// All of these types are edited through the form runtime. The form is loaded
					// by the record entry id and shown as a subview.
					case SystemEntryType.DynForms:
					case SystemEntryType.Softfaxsonstiges:
					case SystemEntryType.Softfaxheilmittel:
					case SystemEntryType.Softfaxverordnung:
					case SystemEntryType.Softfaxverordnungoffen:
					case SystemEntryType.Softfaxberichte:
					case SystemEntryType.Softfaxbrief:
					case SystemEntryType.Softfaxlabor:
					case SystemEntryType.Softfaxmedikation:
					case SystemEntryType.Softfaxdiagnose:
					case SystemEntryType.Mutterpass:
					case SystemEntryType.Krebs:
					case SystemEntryType.WritingMedox:
					case SystemEntryType.Phrdiagnose:
					case SystemEntryType.Laboridno:
					case SystemEntryType.Sonografiebefund:
					case SystemEntryType.Rueckenmarkvorsorgeuntersuchung:
					case SystemEntryType.Klinischesbrustuntersuchungaufmalignomezeichenbeiverdachtauf:
					case SystemEntryType.Soziodemografischenrisikofaktoren:
					case SystemEntryType.Dokumentationvonaugenproblemenundsehstoerung:
					case SystemEntryType.Dokumentationvonhoerstoerunghoerdefekt:
					case SystemEntryType.Standarddokumentationfuerhoermittelberatung:
					case SystemEntryType.Beratungzuergaenzendenschutzimpfungenderstiko:
					case SystemEntryType.Sonderformulardmpbrustkrebs:
					case SystemEntryType.Screeninguntersuchungenbernahmeneugeborenen:
					case SystemEntryType.Ultraschalluntersuchungengem9kvmodified2010documentationv1:
					case SystemEntryType.Drittanbieter:
					case SystemEntryType.BehandlungStationaer:
					case SystemEntryType.BehandlungStationaerOperation:
					case SystemEntryType.BehandlungStationaerOperationMueller:
					case SystemEntryType.VeranlassungKernspintomographie:
					case SystemEntryType.BestellungKrankenhausbehandlung:
					case SystemEntryType.FremdatABZOEInformation:
					case SystemEntryType.BescheinigungInArbeitsunfaehigkeit:
					case SystemEntryType.BscheinigungErziehungsurlaub:
					case SystemEntryType.optionaleBescheinigungKrankheitKind:
					case SystemEntryType.optionaleBestaetigungStudium:
					case SystemEntryType.optionaleBestaetigungSchulausbildung:

						IFormFactoryService formService = ServiceManager.GetService<IFormFactoryService>();
						IClientForm form = formService.LoadForm(From.PhrRecordId(entry.IdEntry).DisplayedAsSubView());

						DynFormsRecordEntryDetail dynformsDetail = entry.EntryDetail as DynFormsRecordEntryDetail;

						FormInfo info = null;
						IFormInfoService infoService = ServiceManager.GetService<IFormInfoService>();
						if (infoService != null)
						{
							// The form info is looked up by the form's unique name and valid-from
							// date. When no info service is registered, info stays null, and a
							// printed form is then treated as not editable.
							info = infoService.GetValidFormInfo(form.UniqueName, form.ValidFrom);
						}

						// A printed form opens read-only unless its form info allows editing after
						// printing. For example, Printed=true with no info disables all fields.
						// Printed=true with EditAfterPrintAllowed=true leaves the form editable,
						// and Printed=false always leaves it editable.
						if (dynformsDetail != null && dynformsDetail.Printed && (info == null || !info.EditAfterPrintAllowed))
						{
							form.DisableAllViewElements();
						}
						form.ShowView();
						break;

					case SystemEntryType.Sonografieberichtdrillsh:
						// The wait cursor covers the service call. The using block disposes the
						// cursor control when the call returns and also when it throws.
						using (CursorControl flipCtrl = new CursorControl(Cursors.WaitCursor, this))
						{
							long idPatientZweigstelle = Convert.ToInt64(row.Cells["IdEntryDetail"].Value, CultureInfo.InvariantCulture);
							long idPatientRecordZweigstelle = Convert.ToInt64(row.Cells[5].Value, CultureInfo.InvariantCulture);

							IMutterpassService mutterpassService = ServiceManager.GetService<IMutterpassService>();
							if (mutterpassService != null)
								mutterpassService.ShowMutterpass(idPatientZweigstelle, idPatientRecordZweigstelle, this);
						}
						break;

					#endregion

					case SystemEntryType.Kinderuntersuchungsheft:
						long idPatientMAPI = Convert.ToInt64(row.Cells["IdEntryDetail"].Value, CultureInfo.InvariantCulture);
						long idPatientRecordMAPI = Convert.ToInt64(row.Cells[5].Value, CultureInfo.InvariantCulture);
						IKinderuntersuchungsheftService mapiService = ServiceManager.GetService<IKinderuntersuchungsheftService>();
						if (mapiService != null)
							mapiService.ShowKinderuntersuchungsheft(idPatientMAPI, idPatientRecordMAPI, this);
						break;


					// Opens the emergency data view without any id from the row or the entry.
					case SystemEntryType.EmergencyData:
						IEmergencyManagementService emergencyService = ServiceManager.GetService<IEmergencyManagementService>();
						if (emergencyService != null)
						{
                            emergencyService.OpenOrCreateEmergencyDataView();
						}
						break;

					case SystemEntryType.AsthmaCopdEintrag:

                        // Only the "IdEntryDetail" cell is passed on; this branch does not read
                        // column 5.
                        long idPatient2 = Convert.ToInt64(row.Cells["IdEntryDetail"].Value, CultureInfo.InvariantCulture);

						IDmpClientService dmpService = ServiceManager.GetService<IDmpClientService>();
						if (dmpService != null)
						{
							dmpService.OpenDocumentation(idPatient2);
						}
						break;

					case SystemEntryType.MarcumarPlan:
						ITakingPlanClientService mcService = ServiceManager.GetService<ITakingPlanClientService>();
						if (mcService != null)
						{
							mcService.OpenMarcumarPlan(0);
						}
						break;
					case SystemEntryType.BMPlanEintrag:
						// The plan is opened by its detail id first. If that fails, the plan's XML
						// carrier is fetched and parsed into a BMPlan, and the plan is opened from
						// that object.
						long idBMP = Convert.ToInt64(row.Cells["IdEntryDetail"].Value, CultureInfo.InvariantCulture);
						ITakingPlanClientService bmpService = ServiceManager.GetService<ITakingPlanClientService>();
						if (bmpService != null)
						{
							bool retOpen = bmpService.OpenBMPFromID(idBMP, _PatientRecord.Patient.PatientID);
							if (!retOpen)
							{
								ITakingPlanService takingPlanServiceTEST = Dorrezo.Common.Services.ServiceManager.GetService<ITakingPlanService>();
								string xmlcarrierTEST = takingPlanServiceTEST.GetXMLCarrierFromMEP(idBMP);
								// An empty or missing carrier counts as a failed open, so the
								// warning below is shown.
								if (!string.IsNullOrEmpty(xmlcarrierTEST))
								{
									Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP.BMPlan bmp = Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP.BMPlan.FromXmlCarrier(xmlcarrierTEST);
									retOpen = bmpService.OpenBMP(bmp, _PatientRecord.Patient.PatientID);
								}
								else
								{
									retOpen = false;
								}
							}

							// The warning appears only when both the id route and the XML fallback
							// have failed.
							if (!retOpen)
								MessageBox.Show("Der Plan ist beschädigt und kann nicht geladen werden. Bitte verwenden Sie ggf. eine ältere Version.", "Plan beschädigt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
						break;

					case SystemEntryType.LaborAuftrag:
						long id = Convert.ToInt64(row.Cells["IdEntryDetail"].Value, CultureInfo.InvariantCulture);
						var laboratoryService = ServiceManager.GetService<ILabService>();
						if (laboratoryService != null)
						{
                            // Uses the already loaded Order detail when there is one. Otherwise
                            // the lab subview is opened from the detail id read from the row.
                            if (entry != null && entry.EntryDetail != null && entry.EntryDetail is Order)
                                laboratoryService.OpenSubViewForLab(entry.EntryDetail as Order);
                            else
                                laboratoryService.OpenSubViewForLab(id);
						}
						break;

					case SystemEntryType.Allergie:
						var allergyService = ServiceManager.GetService<IAllergyService>();
						// The allergy is opened for update by the row's detail id; the loaded
						// entry is not used.
						long idAllergy = Convert.ToInt64(row.Cells["IdEntryDetail"].Value, CultureInfo.InvariantCulture);
						allergyService.UpdateAllergy(idAllergy);
						break;

					case SystemEntryType.Vaccination:
						var vaccinationService = ServiceManager.GetService<IVaccinationService>();
						// Same pattern as allergies: the row's detail id selects the vaccination
						// to update.
						long idVaccination = Convert.ToInt64(row.Cells["IdEntryDetail"].Value, CultureInfo.InvariantCulture);
						vaccinationService.UpdateVaccination(idVaccination);
						break;

					// These types are listed only so that they do not reach the default branch;
					// editing them has no effect.
					case SystemEntryType.AbrechnungsInfos:
					case SystemEntryType.MedifoxService:
					case SystemEntryType.BefundUebermittlungDurchgefuehrt:
					case SystemEntryType.BefundUebermittlungFehlerhaft:
					case SystemEntryType.BefundUebermittlungnichtbearbeitbar:
					case SystemEntryType.HuavAufklaerungZugelassen:
					case SystemEntryType.HuavAufklaerungGesperrt:
					case SystemEntryType.HuavAufklaerungDarstellung:
					case SystemEntryType.HuavAufklaerungAbzug:
					case SystemEntryType.HuavAufklaerungNichtZugelassen:
					case SystemEntryType.HuavAufklaerungChroniker:
					case SystemEntryType.LaborBefundanfordern:
					case SystemEntryType.LaborBefundbearbeitet:
					case SystemEntryType.VersorgungsplanungDirektAufnahmeErfolgt:
					case SystemEntryType.VersorgungsplanungDirektAufnahmeAbgelehnt:
					case SystemEntryType.VersorgungsplanungDirektAufnahmeGeplant:
					case SystemEntryType.VersorgungsplanungDirektAufnahmeZurueckgezogen:
					case SystemEntryType.VersorgungsplanungPflegeerstassessmentbeauftrag:
					case SystemEntryType.VersorgungsplanungPflegeerstassessmentbestaetigt:
					case SystemEntryType.VersorgungsplanungPflegeerstassessmentabgeschlossen:
						// hier do nuffing, aus Abwärtskompatibilitätsgründen mitvorhanden.
						break;
					case SystemEntryType.CustomTexteintrag:
					case SystemEntryType.HAPlusTexteintrag:
					case SystemEntryType.Attestation:
					case SystemEntryType.PhysicianLetter:
						// All four text types are opened from the detail taken as a
						// PatientWriting. A detail of another type arrives at the editor as null.
						PatientWriting pw = entry.EntryDetail as PatientWriting;
						HaService.OpenTextEditorView(pw);
						break;
						
					case SystemEntryType.VersorgungsplanungHaeamulVerordnen:
						// Verordnung öffnen
						using (var service2 = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
						{
							var easyform = (PatientEasyForm) entry.EntryDetail;
							var ctrlEasyforms = new Dorrezo.Evlerio.Module.Patient.EasyForms.EasyFormsController();
							ctrlEasyforms.OpenSubView(PatientEasyFormType.Verordnung, easyform, false);
						}
						break;

					case SystemEntryType.VersorgungsplanungHaeamulAbrufeinreichen:
						// Abrufschein öffnen
						using (var service3 = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
						{
							// Same as the prescription branch, but the easy form is opened as a
							// call-off slip.
							var easyform = (PatientEasyForm)entry.EntryDetail;
							var ctrlEasyforms = new Dorrezo.Evlerio.Module.Patient.EasyForms.EasyFormsController();
							ctrlEasyforms.OpenSubView(PatientEasyFormType.Abrufschein, easyform, false);
						}
						break;

					case SystemEntryType.XrayBookEntry:
						XRayBookEntry xe = (XRayBookEntry)entry.EntryDetail;
						// The edited X-ray entry returned by the service replaces the detail
						// before the record is saved. Saving before this assignment would store
						// the old detail.
						xe = PhrService.OpenXRayBookEntry(xe);
						entry.EntryDetail = xe;
						PhrService.UpdateElectronicHealthRecord(entry);
						break;

					case SystemEntryType.Medikationsplan:
						BVBLHMPrescription bm = (BVBLHMPrescription)entry.EntryDetail;
						// Same order as for X-ray entries: the returned prescription is written
						// into the entry first, then the record is saved.
						bm = PhrService.OpenBVBLHMPrescription(bm);
						entry.EntryDetail = bm;
						PhrService.UpdateElectronicHealthRecord(entry);
						break;

					// Deleted protocol entries only show an information message and open nothing.
					case SystemEntryType.ProtocolDeleted:
						MessageDialog.ShowInformation(SR.UcFilterGrid_DeleteApptProtocol);
						break;

					case SystemEntryType.TVEDocument:
					case SystemEntryType.TVEDrugTerminalError:
						// The detail must be an OBVINORDocument; both TVE types open the same
						// subview.
						OBVINORDocument doc = (OBVINORDocument)entry.EntryDetail;
						HaService.OpenSubViewForHAEVGE(doc);
						break;

					case SystemEntryType.LDTSonography:
						// LDT sonography entries are read-only; the user only gets an information
						// message.
						MessageDialog.ShowInformation("Der Eintrag dient der Information und kann nicht bearbeitet werden");
						break;

					default:
						// Every type not listed above is handed to the EditEntry overload. The
						// inner switch then runs extra KRW rule handling only for diagnoses and
						// permanent diagnoses.
						EditEntry(entry, false);
						switch (type.SystemEntryType)
						{
							case SystemEntryType.Diagnosis:
								IScheinManagementService scheinmanagementService = ServiceManager.GetService<IScheinManagementService>();
								ScheinDiagnosis add = entry.EntryDetail as ScheinDiagnosis;

								// Finds the Schein through the diagnosis' patient visit. The rule
								// dialog runs only for ambulant, emergency, referral and Belegarzt
								// Scheine; for any other kind nothing more happens.
								Schein AddedDiagnisSchein = scheinmanagementService.GetScheinByIdPatientVisit(add.PatientVisitId, this);
								List<ScheinDiagnosis> preSelect = new List<ScheinDiagnosis>();
								preSelect.Add(add);
								ICollection<ScheinDiagnosis> preSelectEdited = new List<ScheinDiagnosis>();
								if (AddedDiagnisSchein != null)
								{
									if (AddedDiagnisSchein is AmbulanteBehandlung || AddedDiagnisSchein is NotfallSchein || AddedDiagnisSchein is Ueberweisung || AddedDiagnisSchein is BelegaerztlicheBehandlung)
									{
										IDiagnosisService service1 = ServiceManager.GetService<IDiagnosisService>();

										if (service1 != null)
										{
											// The edited diagnosis is the only preselected item.
											// Every diagnosis the dialog returns is then saved in
											// the loop below.
											preSelectEdited = service1.ShowKRWRuleDialog(_PatientRecord.Patient, AddedDiagnisSchein, preSelect, World.Instance.CurrentUser.ID, KRWCheckTime.ScheinSpeichern);

											foreach (ScheinDiagnosis newKRW in preSelectEdited)
											{
												IPatientRecordService patSrv = ServiceManager.GetService<IPatientRecordService>();
												// Requires at least one visit on the diagnosis' date
												// within this Schein. The last visit in the returned
												// list becomes the diagnosis' visit.
												List<PatientVisit> visit = patSrv.GetPatientVisitByDate(AddedDiagnisSchein.ScheinId, (newKRW.Date).Value, this);

												newKRW.PatientVisitId = visit[visit.Count - 1].IdPatientVisit;
												PatientRecordEntry addedEntry;
												// The diagnosis is assigned to the patient under the
												// Schein. The id of the stored diagnosis is written
												// back, so later steps refer to the saved record.
												newKRW.ScheinDiagnosisId = DiagnosesTools.AssignDiagnosisToPatient(newKRW, _PatientRecord.Patient.PatientID, AddedDiagnisSchein, null, out addedEntry).ScheinDiagnosisId;

												// Wenn die neue selektierte Diagnose auch gleich gemerkt werden soll, dann hier ebenfalls noch auswählen.
												if (newKRW.Permanent == true)
												{
													// A diagnosis flagged Permanent is also stored as a
													// permanent diagnosis, using its FK6003, FK6004,
													// FK6006 and FK6008 values, its date and the current
													// user.
													PatientRecordEntry[] pRecordEntrys = DiagnosesTools.SelectDiagnosisAsPermanent(newKRW.CustomDiagnosis.ToCustomDiagnosis(), newKRW.FK6003, newKRW.FK6004, newKRW.FK6006, newKRW.FK6008, (newKRW.Date).Value, _PatientRecord.Patient.PatientID, DiagnosesTools.GetPermanentDiagnosisScheinSettings(), World.Instance.CurrentUser.ID, null);

													if (pRecordEntrys != null)
													{
														// The whole health record is reloaded only when the
														// permanent selection created at least one entry. A
														// null or empty result skips the reload.
														if (pRecordEntrys.Length > 0)
															// Refresh aller durch die Merkhilfe angelegten Diagnosen im System
															patSrv.ReloadElectronicHealthRecord(_PatientRecord.Patient.PatientID);
													}
												}
											}
										}
									}
								}
								break;

							case SystemEntryType.PermanentDiagnosis:
								IScheinManagementService scheinmanagementService1 = ServiceManager.GetService<IScheinManagementService>();
								PermanentScheinDiagnosis add1 = entry.EntryDetail as PermanentScheinDiagnosis;

								// Unlike the diagnosis branch, the Schein is found by the ScheinId
								// stored on the permanent diagnosis, and the same four Schein
								// kinds are required.
								Schein AddedDiagnisSchein1 = scheinmanagementService1.GetScheinByID(add1.ScheinId);
								ICollection<PermanentDiagnosis> preSelectEdited1 = new List<PermanentDiagnosis>();
								if (AddedDiagnisSchein1 != null)
								{
									if (AddedDiagnisSchein1 is AmbulanteBehandlung || AddedDiagnisSchein1 is NotfallSchein || AddedDiagnisSchein1 is Ueberweisung || AddedDiagnisSchein1 is BelegaerztlicheBehandlung)
									{
										IDiagnosisService service1 = ServiceManager.GetService<IDiagnosisService>();

										if (service1 != null)
										{
											// Copies FK3674 and FK3675 from the outer record onto
											// the wrapped permanent diagnosis before the dialog
											// runs, so the dialog works with the edited values.
											add1.PermanentDiagnosis.FK3674 = add1.FK3674;
											add1.PermanentDiagnosis.FK3675 = add1.FK3675;

											preSelectEdited1 = service1.ShowKRWRuleDialog(_PatientRecord.Patient, AddedDiagnisSchein1, add1.Date, add1.PermanentDiagnosis, World.Instance.CurrentUser.ID, KRWCheckTime.ScheinSpeichern);

											foreach (PermanentDiagnosis newKRW in preSelectEdited1)
											{
												// Wenn die neue selektierte Diagnose auch gleich gemerkt werden soll, dann hier ebenfalls noch auswählen.
												if (newKRW.PermanentDiagnosisId == 0)
												{
													PatientRecordEntry[] pRecordEntrys = DiagnosesTools.SelectDiagnosisAsPermanent(newKRW.CustomDiagnosis, newKRW.FK3674, newKRW.FK3675, newKRW.FK3676, newKRW.FK3677, (newKRW.Date).Value, _PatientRecord.Patient.PatientID, DiagnosesTools.GetPermanentDiagnosisScheinSettings(), World.Instance.CurrentUser.ID, null);

													if (pRecordEntrys != null)
													{
														if (pRecordEntrys.Length > 0)
														{
															IPatientRecordService patSrv = ServiceManager.GetService<IPatientRecordService>();
															// Only the first of the created entries is written
															// back to the health record, and only when at least
															// one was created.
															patSrv.UpdateElectronicHealthRecord(pRecordEntrys[0]);
														}
													}
												}
											}
										}

									}
								}
								break;
						}
						break;
				}
			}
		}
		#endregion
	}
}
