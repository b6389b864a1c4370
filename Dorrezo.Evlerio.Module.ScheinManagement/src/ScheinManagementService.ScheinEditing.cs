namespace Dorrezo.Evlerio.Module.ScheinManagement
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Windows.Forms;

	using Dorrezo.Evlerio.Beo.Constant;
	using Dorrezo.Evlerio.Beo.Diagnoses;
	using Dorrezo.Evlerio.Beo.Leistungsvergabe;
	using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
	using Dorrezo.Evlerio.Beo.PatientManagement;
	using Dorrezo.Evlerio.Beo.ScheinManagement;
	using Dorrezo.Evlerio.Client;
	using Dorrezo.Evlerio.Client.Services;
	using Dorrezo.Evlerio.Client.Services.LeistungService;
	using Dorrezo.Evlerio.Client.UI;
	using Dorrezo.Evlerio.Security;
	using Dorrezo.Evlerio.Win;
	using Dorrezo.Common.DataContainer;
	using Dorrezo.Common.Services;
	using ServiceManager = Dorrezo.Common.Services.ServiceManager;

	using Dorrezo.Common;

	/// <summary>
	/// Scheinverwaltung für schein- und Patientenbezogene Aufgaben
	/// </summary>
	public partial class ScheinManagementService : IScheinManagementService
	{
		#region Interface-Implementation

		/// <summary>
		/// Löscht einen Schein
		/// </summary>
		/// <param name="scheinId">Scheinnr</param>
		/// <param name="owner">Ownerfenster</param>
		public void DeleteSchein(long scheinId, IWin32Window owner)
		{
			long patientId;
			Schein schein;
			IPracticeFeeService pracFeeService;

			using (Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService service =
				ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService>())
			{
				// The certificate is read before the server delete, because patient and KVK are
				// still needed afterwards for the event and the practice fee.
				schein = this.GetScheinByID(scheinId);
				patientId = schein.PatientId;
				
				service.DeleteSchein(scheinId);
			}

			// The event goes out after the delete, so listeners reload a state that no longer
			// holds the certificate.
			if (ScheinDeleted != null)
			{
				ScheinDeleted(this, new ScheinDeletedEventArgs(scheinId, patientId, true));
			}

			// The practice fee update is optional. It only runs when the service is registered,
			// and it uses the KVK of the deleted certificate, not the patient's current one.
			pracFeeService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IPracticeFeeService>();
			if (pracFeeService != null)
			{
				var patient = this.PmService.GetPatientByID(patientId, owner);
				patient.KVK = this.PmService.GetKvkByKvkID(schein.KvkId);
				pracFeeService.UpdatePracticeFee(patient, owner);
			}
		}

		/// <summary>
		/// Reaktiviert einen Schein
		/// </summary>
		/// <param name="scheinId">Scheinnr</param>
		/// <param name="owner">Ownerfenster</param>
		public void ReactivateSchein(long scheinId, IWin32Window owner)
		{
			using (Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService service
				= ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService>())
			{
				service.ReactivateSchein(scheinId);
			}
		}

		/// <summary>
		/// Prüft, ob ein Schein mindestens eine Schein- oder Dauerdiagnose ohne Fehler in der Diagnoseprüfung hat
		/// </summary>
		/// <param name="scheinId">Scheinnr</param>
		/// <param name="owner">Ownerfenster</param>
		/// <returns>True, wenn eine fehlerfreie Diagnose vorhanden ist, sonst False</returns>
		private bool CheckScheinHasDiagnosis(long scheinId, IWin32Window owner)
		{
			bool isNotDeletedOrDiagnoseless = false;

			IDiagnosisService diagnosisService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IDiagnosisService>();
			// Prüfung ob (nicht) gelöschte vorhanden sind.
			List<ScheinDiagnosis> scheinDiagnosis = diagnosisService.GetScheinDiagnosisBySchein(scheinId, owner);
			List<PermanentScheinDiagnosis> permanentDiagnosis = diagnosisService.GetPermanentDiagnosesOfSchein(scheinId, owner);
			// Loaded once and reused for both loops, so the rule check runs once per call.
			var diagnoseLessErrorMessages = diagnosisService.CheckDiagnosisRuleOfSchein(scheinId, owner);

			# region Regel DiagnoselessSchein			

			foreach (ScheinDiagnosis scheinDiag in scheinDiagnosis)
			{
				bool HasDiagnosis = true;

				foreach (ErrorMessage msg in diagnoseLessErrorMessages)
				{
					// The first additional info of each message holds the diagnosis id, so this
					// compares it to the id of this diagnosis. Only messages of Error severity
					// mark a diagnosis as faulty.
					if (Convert.ToInt64(msg.AdditionalInfos[0]) == scheinDiag.ScheinDiagnosisId && msg.Serverity == ErrorSeverity.Error)
					{
						HasDiagnosis = false;
						break;
					}
					// Resets the flag for every message that does not match. With no messages at
					// all the flag keeps its initial true, so the diagnosis counts as faultless.
					HasDiagnosis = true;
				}

				// One faultless certificate diagnosis is enough; the permanent diagnoses are then
				// not looked at.
				if (HasDiagnosis)
				{
					isNotDeletedOrDiagnoseless = true;
					break;
				}
			}

			if (isNotDeletedOrDiagnoseless)
			{
				return true;
			}

			// Reached only when no certificate diagnosis was faultless. Permanent diagnoses get
			// the same check against the same message list.
			foreach (PermanentScheinDiagnosis permanentScheinDiag in permanentDiagnosis)
			{
				bool HasDiagnosis = true;

				foreach (ErrorMessage msg in diagnoseLessErrorMessages)
				{
					if (Convert.ToInt64(msg.AdditionalInfos[0]) == permanentScheinDiag.PermanentScheinDiagnosisId && msg.Serverity == ErrorSeverity.Error)
					{
						HasDiagnosis = false;
						break;
					}
					HasDiagnosis = true;
				}

				if (HasDiagnosis)
				{
					isNotDeletedOrDiagnoseless = true;
					break;
				}
			}

			if (isNotDeletedOrDiagnoseless)
			{
				return true;
			}

			# endregion Regel DiagnoselessSchein

			// Both lists are empty, or every diagnosis in them has an Error message.
			return false;
		}		

		/// <summary>
		/// Prüft ob ein Schein Leistungen und Diagnosen hat.
		/// </summary>
		/// <param name="scheinId">Scheinnr</param>
		/// <param name="owner">Ownerfenster</param>
		/// <returns>Liste der Fehlermeldungen. Ist kein Fehler aufgetreten, ist die Liste leer.</returns>
		public List<ErrorMessage> CheckScheinHasDiagnosesAndLeistungen(long scheinId, IWin32Window owner)
		{
			var errorMessages = new List<ErrorMessage>();
			IList<ErrorMessage> moreErrorMessages = null;

			var schein = GetScheinByID(scheinId);			
			var patient = PmService.GetPatientByID(schein.PatientId, owner); 
			ILeistungsvergabeService leistungService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<ILeistungsvergabeService>();
			var leistungen = leistungService.GetLeistungByScheinId(scheinId, owner);
			// A failing rule check is only traced. moreErrorMessages then stays null, and the
			// result can only report missing services or diagnoses.
			try
			{		
				// GNOP für den Regel-Check im Schein direkt aus dem Schein holen.
				var gnopKeytab = schein.FK4121; 
				moreErrorMessages = leistungService.DoRuleCheckForSchein(new long[] { scheinId }, RuleChecks.Alle, owner, gnopKeytab);	
			}
			catch (Exception ex)
			{
				Trace.TraceError(ex.Message);
			}

			#region Nur Fehler auwerten

			if (moreErrorMessages != null && moreErrorMessages.Count > 0)
			{
				// Walks backwards so RemoveAt does not shift the entries still to be visited.
				// Everything ranked above Error is dropped, so only errors (and anything ranked
				// below them) count as rule violations.
				for (int i = moreErrorMessages.Count - 1; i >= 0; i--)
				{
					if (moreErrorMessages[i].Serverity > ErrorSeverity.Error)
					{
						moreErrorMessages.RemoveAt(i);
					}
				}
			}

			#endregion

			bool schHasDiagnosis = false;

			// IV certificates are treated as having a diagnosis and skip the diagnosis check
			// entirely.
			if (schein is IvSchein)
			{
				schHasDiagnosis = true;
			}
			else
			{
				schHasDiagnosis = CheckScheinHasDiagnosis(scheinId, owner);
			}

			if (leistungen.Count == 0)
				errorMessages.Add(new ErrorMessage(ErrorMessageTypes.ScheinRuleCheckMessage, ErrorSeverity.Error, 0, SR.RuleCheckNoLeistungen));
			if(!schHasDiagnosis)
				errorMessages.Add(new ErrorMessage(ErrorMessageTypes.ScheinRuleCheckMessage, ErrorSeverity.Error, 0, SR.RuleCheckNoDiagnoses));
			// Rule violations are only reported when there are services at all; with no services
			// the "no services" message already covers it, so the user never gets both.
			if (leistungen.Count > 0 && moreErrorMessages != null && moreErrorMessages.Count > 0)
				errorMessages.Add(new ErrorMessage(ErrorMessageTypes.ScheinRuleCheckMessage, ErrorSeverity.Error, 0, SR.RuleCheckLeistungRuleErrors));

			return errorMessages;
		}

		/// <summary>
		/// Prüft die Defaultbedingungen um einen Schein anzulegen.
		/// </summary>
		/// <param name="showErrorsModal">Gibt an ob Fehler modal angezeigt werden sollen</param>
		/// <param name="kvk">KVK-Einheit, auf der der Schein laufen soll</param>
		/// <returns>Liste aus ErrorMessages</returns>
		public virtual List<ErrorMessage> CheckScheinIsCreatableModal(KVK kvk, bool showErrorsModal)
		{
			var errorMessages = new List<ErrorMessage>();
			// A KVK without an IK counts the same as no KVK at all.
			if ((kvk == null) || (string.IsNullOrEmpty(kvk.IK)))
			{
				errorMessages.Add(new ErrorMessage(ErrorMessageTypes.ScheinRuleCheckMessage, ErrorSeverity.Error, 0, SR.ScheinManagementError_NoKT));
			}

			if (showErrorsModal && errorMessages.Count > 0 )
			{
				// Without a main window a new, never-shown Form serves as owner of the error
				// dialog and is disposed afterwards.
				var owner = AppRuntime.MainWindow;
				using (var tempOwner = owner == null ? new Form() : null)
				{
					MessageDialog.ShowError(owner ?? tempOwner, errorMessages[0].Message);
				}
			}
			
			return errorMessages;
		}
		
		/// <summary>
		/// Verschiebt die Inhalte (Leistungen und Diagnosen) eines Quellscheines in einen Zielschein
		/// </summary>
		/// <param name="sourceScheinID">Id des Quellscheines</param>
		/// <param name="destinationScheinID">Id des Zielscheines</param>
		public void MoveScheinContentToSchein(long sourceScheinID, long destinationScheinID)
		{
			long sourcePatientId;
			using (Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService service
				= ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService>())
			{
				//Vor dem Verschieben haben die Leistungen und Diagnosen
				//noch Referenz auf ihren alten Schein, diese müssen unbedingt vor dem Updaten erhalten werden
				sourcePatientId = this.GetScheinByID(sourceScheinID).PatientId;
				service.MoveScheinContentToSchein(sourcePatientId, sourceScheinID, destinationScheinID);
			}

			if (ScheinDeleted != null)
			{	// Illegal: Der Schein, von dem verschoben wurde, wird als gelöscht markiert,
				// auch wenn er dann eigentlich nicht gelöscht ist.
				// Aber dieser Event triggert dann das Reload der Scheinliste beim Main.
				ScheinDeleted(this, new ScheinDeletedEventArgs(sourceScheinID, sourcePatientId, false));
			}

			if(ScheinUpdated != null)
			{
				// Read after the move so listeners get the destination certificate with its new
				// contents.
				var destinationSchein = this.GetScheinByID(destinationScheinID);
				ScheinUpdated(this, new ScheinUpdatedEventArgs(destinationSchein));
			}
		}

		/// <summary>
		/// Öffnet den neuen Schein
		/// </summary>
		/// <param name="patient">Der Patient</param>
		/// <param name="message">Infotext in der Scheintypauswahl</param>
		/// <param name="scheinTypeChangedHandler">Changehandler</param>
		/// <param name="initialScheinType">Initial vorausgewählter Scheintyp</param>
		/// <param name="falltrennung">Datum an dem das Fallsplitting stattfindet</param>
		/// <param name="owner">Owner</param>
		/// <param name="accountedExists">Information ob für den Patienten im selben möglichen Quartal eine TA angelegt wurde</param>
		/// <returns>Scheinfenster</returns>
		public Form CreateNewScheinForm(Patient patient, string message, EventHandler<ScheinTypeChangedEventArgs> scheinTypeChangedHandler, ScheinType? initialScheinType, DateTime falltrennung, IWin32Window owner, bool accountedExists)
		{
			var userSecurity = UmService.GetSelectedCostCenter();
			// Only private and statutory patients can get a new certificate. Missing cost centre
			// or any other insurance type ends here with an error and null.
			if (userSecurity == null
				|| (patient.GetInsuranceType() != InsuranceTypes.PKV
				&& patient.GetInsuranceType() != InsuranceTypes.GKV))
			{
				MessageDialog.ShowError(owner as Control, SR.ScheinSelectionDialog_NoInsurantType);
				return null;
			}
			
			var selectionform = new ScheinTypeSelectionForm { FormMessage = message };
			var availableTypes = new List<ScheinType>();

			if (userSecurity != null && patient.GetInsuranceType() == InsuranceTypes.GKV)
			{
				// Nur wenn das CheckBeforeScheinForFATeilnahmeStatus positiv ist werden die weiteren Scheine angezeigt.
				if (this.CheckBeforeScheinForFATeilnahmeStatus())
				{
					availableTypes.Add(ScheinType.Regel);
					availableTypes.Add(ScheinType.Hausarzt);
					availableTypes.Add(ScheinType.BjaAuerhalb);
					availableTypes.Add(ScheinType.BjaInnerhalb);

					// Inserted at position 0 and preselected, so it comes first in the list and
					// overrides any initialScheinType passed in.
					if (patient.IsRefund && !accountedExists)
					{
						availableTypes.Insert(0, ScheinType.AmbulantOperativ);
						initialScheinType = ScheinType.AmbulantOperativ;
					}
				}				
			}
			else if (userSecurity != null && patient.GetInsuranceType() == InsuranceTypes.PKV)
			{
				availableTypes.Add(ScheinType.PrivatSchein);
				initialScheinType = ScheinType.PrivatSchein;
			}

			if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.BGSchein))
			{
				availableTypes.Add(ScheinType.BGSchein);
			}

			// With no type left, no dialog is shown and null is returned.
			using (selectionform)
			if (availableTypes.Count > 0)
			{
				selectionform.AllowedScheinTypes = availableTypes;

				if (initialScheinType != null)
					selectionform.SelectedScheinType = (ScheinType)initialScheinType;

				if (scheinTypeChangedHandler != null)
				{
					selectionform.SelectedScheinTypeChanged += (sender, e) =>
					{
						// Events without arguments never reach the caller's handler. Exceptions
						// from the handler are only traced, so they cannot break the dialog.
						if (e == null)
							return;

						try
						{
							scheinTypeChangedHandler(sender, e);
						}
						catch (Exception ex)
						{
							Trace.WriteLine(ex.Message);
						}
					};
				}
				if (selectionform.ShowDialog(owner) == DialogResult.OK)
				{

					// Informiert über die Teilnahme des Patienten
					this.HaService.ShowPatientParticipatesInformation(patient, UmService.GetSelectedCostCenter().ID);
					
					// The cost centre is asked for again here instead of using userSecurity.
					return this.GetCreateNewScheinForm(selectionform.SelectedScheinType, patient.GetKvk(), patient, falltrennung);
				}
			}

				return null;
		}

		/// <summary>
		/// Initiiert den Erstellvorgang eines neuen Scheins und öffnet dessen Editorform.
		/// </summary>
		/// <param name="patient">Der Patient</param>
		/// <param name="message">Eine Information zum Hintergrund des Schein-Erstellvorgangs</param>
		/// <param name="owner">Der Besitzer</param>
		/// <param name="falltrennung">Falltrennungsdatum</param>
		/// <param name="accountedExists">Information ob für den Patienten im selben möglichen Quartal eine TA angelegt wurde</param>
		/// <returns>Fenster der Scheinverwaltung</returns>
		public Form CreateNewScheinForm(Patient patient, string message, DateTime falltrennung, IWin32Window owner, bool accountedExists)
		{
			// No type-change handler and no preselected type.
			return CreateNewScheinForm(patient, message, null, null, falltrennung, owner, accountedExists);
		}

		/// <summary>
		/// Setzt bei den übergebenen, nicht gesperrten Scheinen den KTAB und aktualisiert die Scheine.
		/// </summary>
		/// <param name="scheineToProcess">Zu verarbeitende Scheine (Scheine müssen korrigierbar sein)</param>
		/// <param name="ktab">Der korrekte KTAB</param>
		public void ProcessCorrection(Dictionary<long, Schein> scheineToProcess, Ktab ktab)
		{
			foreach (var schein in scheineToProcess.Values)
			{
				// Blocked certificates are skipped silently and keep their old KTAB.
				if (!schein.Blocked)
				{
					schein.FK4106 = ktab;
					UpdateSchein(schein);
				}
			}
		}

		/// <summary>
		/// Prüft einen Schein auf Regelverletzungen. Das Ereignis wird asynchron behandelt.
		/// </summary>
		/// <param name="scheinToCheck">Der zu prüfende Schein.</param>
		/// <param name="receiver">Das Rückgabecontrol des Callbacks</param>
		/// <param name="callback">Der auszuführende Callback</param>
		public void CheckCompleteRulesOfScheinAsync(Schein scheinToCheck, Control receiver, EventHandler<ScheinRuleCheckCompletedEventArgs> callback)
		{
			// The proxy is disposed when this method returns. The check itself reports back
			// through the callback on receiver.
			using (var service = new ServiceAccess<Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.ScheinManagementServiceProxy>(receiver))
			{
				var ruleCheckTask = new RuleCheckTask(receiver, callback);
				ruleCheckTask.CheckCompleteRulesOfSchein(service.Service, scheinToCheck);
			}
		}

		/// <summary>
		/// Prüft einen Schein auf Regelverletzungen. Das Ereignis wird synchron behandelt.
		/// </summary>
		/// <param name="scheinToCheck">Der zu prüfende Schein.</param>
		/// <returns>Liste mit Fehlermeldungen</returns>
		public List<ErrorMessage> CheckCompleteRulesOfScheinSynchronously(Schein scheinToCheck, IWin32Window owner)
		{
			using (Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService service
				= ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService>())
			{
				// The rule id the service passes back through out is not used here.
				var ruleId = 0L;
				return new List<ErrorMessage>(service.CheckCompleteScheinRules(scheinToCheck, out ruleId));
			}
		}

		/// <summary>
		///  Erzeugt eine Combobox mit den beim Patienten vorhandenen LIVE-Scheinen. 
		/// </summary>
		/// <param name="patientID">Scheinzugehöriger Patient</param>
		/// <returns>Liste beim Patienten vorhandener Scheine</returns>
		public ComboBox CreateNewScheinSelection(long patientID)
		{
			return new ScheinSelectionComboBox(this, patientID);
		}

		/// <summary>
		/// Erzeugt eine Combobox mit einer Scheinliste zu einem Patienten
		/// </summary>
		/// <param name="patientId">Die Patienten-Id</param>
		/// <param name="scheine">Die Scheinendaten</param>
		/// <returns>Die Liste mit Scheinen</returns>
		public ComboBox CreateNewScheinSelection(long patientId, List<Schein> scheine)
		{
			// IV-Scheine werden nur mit entsprechender Lizenz angezeigt.
			if (!AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.ScheincontainerIV))
			{
				// Changes the list the caller passed in: without the licence its IV certificates
				// are removed from it.
				Predicate<Schein> predicate = (item) => ((item is IvSchein));
				scheine.RemoveAll(predicate);
			}

			return new ScheinSelectionComboBox(this, patientId, scheine);
		}

		/// <summary>
		/// Gibt die Anzahl der anzuzeigenden Scheine zurück
		/// </summary>
		/// <param name="patientID">PatientID des angezeigten Patienten</param>
		/// <returns>Anzahl der Scheine</returns>
		public int GetDisplayedScheineCount(long patientID)
		{
			return ScheinSelectionComboBox.GetDisplayedScheineCount(patientID);
		}

		/// <summary>
		/// Gibt den Text der ScheinManagementCombobox zurück
		/// </summary>
		/// <param name="patientId">PatientId für den alle, nicht abgerechneten, Scheine abgefragt werden sollen</param>
		/// <returns>Text des Fensters</returns>
		public string GetDisplayedScheineText(long patientId)
		{
			// Zero and one certificate both get the single-certificate text.
			if (GetDisplayedScheineCount(patientId) < 2)
			{
				return SR.ScheinSelection_OneSchein;
			}

			return SR.ScheinSelection_MoreScheine;
		}
		
		/// <summary>
		/// Holt alle nicht abgerechneten Patientenscheine für ein bestimmtes Quartal
		/// </summary>
		/// <param name="patientId">PatientId für den alle, nicht abgerechneten, Scheine abgefragt werden sollen</param>
		/// <param name="dateInQuarter">Datum im Quartal</param>
		/// <param name="owner">Owner</param>
		/// <returns>Liste der Scheine, welche noch nicht abgerechet wurden</returns>
		public List<Schein> GetNonAccountedScheineForQuarter(long patientId, DateTime dateInQuarter, IWin32Window owner)
		{
			if (owner == null)
			{
				throw new ArgumentNullException("owner");
			}

			List<Schein> nonAccountedScheine = GetNonAccountedScheineByPatientID(patientId, owner);
			return GetNonAccountedScheineForQuarter(nonAccountedScheine, dateInQuarter);
		}

		/// <summary>
		/// Holt alle nicht abgerechneten Scheine für ein bestimmtes Quartal.
		/// </summary>
		/// <param name="nonAccountedScheine">Liste der nicht abgerechneten Scheine</param>
		/// <param name="dateInQuarter">Datum im Quartal</param>
		/// <returns>Liste aller nicht abgerechneten Scheine im gewünschten Quartal</returns>
		public List<Schein> GetNonAccountedScheineForQuarter(List<Schein> nonAccountedScheine, DateTime dateInQuarter)
		{
			// Not a copy. The list passed in is filtered in place and returned as the same object.
			List<Schein> result = nonAccountedScheine;
			
			// Alle Scheine, die nicht im gewünschten Quartal liegen, entfernen.
			// Privat-, IGeL-, Kommunikations- und BG-Scheine bleiben erhalten.
			for (int i = result.Count - 1; i >= 0; i--)
			{
				// These types are kept whatever their quarter is.
				if (result[i] is PrivatSchein || result[i] is IGELSchein || result[i] is CommunicationSchein || result[i] is BGSchein)
				{
					continue;
				}

				// Example: for a dateInQuarter in May, every other certificate whose FK4101
				// differs from GetQuarter of that date is removed.
				if (result[i].FK4101 != GetQuarter(dateInQuarter))
				{
					result.RemoveAt(i);
				}
			}
			return result;
		}

		/// <summary>
		/// Erzeugt einen Kommunikations-Schein
		/// </summary>
		/// <param name="kvk">Der KVK</param>
		/// <param name="costCenterId">Id der Kostenstelle</param>		
		/// <param name="checkAllScheine">Gibt an ob nach existierenden Scheinen von ALLEN Schein-Typen gesucht werden soll. True wenn nach allen gesucht werden soll, False wenn nach CommunicationScheinen gesucht werden soll</param>
		/// <param name="owner">Ownerfenster</param>
		/// <returns>der CommunicationSchein</returns>
		public Schein CreateCommunicationSchein(KVK kvk, long costCenterId, bool checkAllScheine, IWin32Window owner)
		{
			List<Schein> scheins = GetNonAccountedScheineByPatientID(kvk.PatientID, owner);
			// Alle Scheine anderer Kostenstellen und, falls nicht alle Scheintypen
			// gesucht werden, alle Nicht-Kommunikationsscheine entfernen
			Predicate<Schein> predicate = delegate (Schein item)
			{
				// With checkAllScheine false, only communication certificates can be reused; with
				// true, any type of this cost centre counts.
				if (!checkAllScheine && !(item is CommunicationSchein))
					return true;

				if (item.SurgeryId != costCenterId)
					return true;

				return false;
			};
			
			scheins.RemoveAll(predicate);
			// Wenn es schon einen passenden Schein gibt, diesen zurückgeben
			if (scheins.Count > 0)
				return scheins[0];

			Schein commSchein = new CommunicationSchein();
			// The new certificate belongs to the current quarter and is valid from its first to
			// its last day, however old the KVK is.
			commSchein.FK4101 = GetCurrentQuarter();
			commSchein.FK4106 = Ktab.Kein_K_Tab;
			commSchein.FK4121 = GebuehrenOrdnung.EBM;
			commSchein.FK4122 = AbrechnungsGebiet.KassenaertzlicheVereinigung;
			commSchein.FK4123 = PersonenKreis.Alle;
			commSchein.KvkId = kvk.KVKID;
			commSchein.PatientId = kvk.PatientID;
			commSchein.SurgeryId = costCenterId;
			commSchein.CreationDate = DateTime.Now;
			commSchein.ValidFrom = GetFirstDateOfQuarter(commSchein.FK4101);
			commSchein.ValidUntil = GetLastDataOfQuarter(commSchein.FK4101);
			// The id returned by the insert is written back so the caller gets a persisted
			// certificate.
			commSchein.ScheinId = InsertSchein(commSchein, owner);
			return commSchein;
		}

		/// <summary>
		/// Holt alle nicht abgerechneten Scheine eines Patienten und prüft ob einer dieser Scheine ein Kommunikationsschein vom Typ CommunicationSchein ist.
		/// </summary>
		/// <param name="patientId">PatientId für den alle, nicht abgerechneten, Scheine abgefragt werden sollen</param>
		/// <param name="costCenterId">CostCenterId der aktiven Kostenstelle</param>
		/// <param name="owner">Owner</param>
		/// <returns>boolean:true = Patient besitzt noch einen KS, false = Patient besitzt keinen KS</returns>
		public bool HasPatientCommunicationSchein(long patientId, long costCenterId, IWin32Window owner)
		{
			List<Schein> scheins = GetNonAccountedScheineByPatientID(patientId, owner);
			// In der Predicate werden alle Scheine aus der Liste entfernt, die nicht zur Kategorie CommunicationSchein gehören, nicht von der eigenen Kostenstelle stammen
			// oder abgerechnet sind und ein Abrechnungsdatum ohne Uhrzeit haben.
			Predicate<Schein> predicate = delegate (Schein item)
			{
				if (!(item is CommunicationSchein))
				{
					return true;
				}

				if (item.SurgeryId != costCenterId)
				{
					return true;
				}
				// Accounted communication certificates whose accounting date is exactly midnight
				// do not count. Ones with any other time of day, or no date, still count.
				if (item.Accounted)
				{
					if (item.AccountedDate.HasValue)
					{
						if (item.AccountedDate.Value.TimeOfDay == new TimeSpan(0, 0, 0))
						{
							return true;
						}
					}
				}
				return false;
			};

			scheins.RemoveAll(predicate);
			return (scheins.Count > 0);
		}
		

		/// <summary>
		/// Liefert alle Versicherungsnehmer
		/// </summary>
		/// <param name="patientId">Patienten Id</param>
		/// <param name="owner">Ownerfenster</param> 
		/// <returns>Versicherungsnehmer</returns>
		public List<InsuranceHolder> GetAllActivInsuranceHolderOfPatient(long patientId, IWin32Window owner)
		{
			using (var service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService>())
			{
				return new List<InsuranceHolder>(service.GetAllActivInsuranceHolderOfPatient(patientId));
			}
		}

		/// <summary>
		/// Erzeugt ein Edit-Control für einen abweichenden Rechnungsempfänger
		/// </summary>
		/// <param name="variantInvoiceReceiptData">Ggf. zu editierender abweichender Rechnungsempfänger</param>
		/// <returns>Edit-Control</returns>
		public BeoEditControl<VariantInvoiceRecipient> CreateVariantInvoiceRecipientEditControl(VariantInvoiceRecipient variantInvoiceReceiptData)
		{
			VariantInvoiceRecipientEditControl recipientControl = new VariantInvoiceRecipientEditControl();
			recipientControl.Init(variantInvoiceReceiptData);
			return recipientControl;
		}

		/// <summary>
		/// Erzeugt ein Edit-Control für einen abweichenden Rechnungsempfänger
		/// </summary>
		/// <param name="patientID">Id des zugehörigen Patienten</param>
		/// <returns>Edit-Control</returns>
		public BeoEditControl<VariantInvoiceRecipient> CreateVariantInvoiceRecipientEditControl(long patientID)
		{
			VariantInvoiceRecipient recipient = new VariantInvoiceRecipient();
			recipient.PatientID = patientID;
			((InsuranceHolder)recipient).ScheinId = -1;
			return CreateVariantInvoiceRecipientEditControl(recipient);
		}

		/// <summary>
		/// Erzeugt ein Edit-Control für einen abweichenden Rechnungsempfänger
		/// </summary>
		/// <param name="patientID">Id des zugehörigen Patienten</param>
		/// <param name="scheinID">Id des zugehörigen Scheines</param>
		/// <returns>Edit-Control</returns>
		public BeoEditControl<VariantInvoiceRecipient> CreateVariantInvoiceRecipientEditControl(long patientID, long scheinID)
		{
			VariantInvoiceRecipient recipient = new VariantInvoiceRecipient();
			recipient.PatientID = patientID;
			((InsuranceHolder)recipient).ScheinId = scheinID;			
			return CreateVariantInvoiceRecipientEditControl(recipient);
		}

		/// <summary>
		/// Holt einen Default-Rechnungsempfänger zu einem Patienten.
		/// </summary>
		/// <param name="patientID">Id des gewünschten Patienten</param>
		/// <param name="owner">Ownerfenster</param>
		/// <returns>Den abweichenden Rechnungsempfänger</returns>
		public VariantInvoiceRecipient GetDefaultVariantInvoiceRecipientByPatientID(long patientID, IWin32Window owner)
		{
			if (owner == null)
			{
				throw new ArgumentNullException("owner");
			}

			using (var service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService>())
			{
				return service.GetDefaultVariantInvoiceRecipientByPatientID(patientID);
			}
		}
		
		/// <summary>
		/// Holt für einen Schein den zugehörigen abweichenden Rechnungsempfänger
		/// </summary>
		/// <param name="scheinID">Id des Scheines</param>
		/// <param name="owner">Ownerfenster</param>
		/// <returns>Den abweichenden Rechnungsempfänger</returns>
		public VariantInvoiceRecipient GetVariantInvoiceReceipientByScheinID(long scheinID, IWin32Window owner)
		{
			if (owner == null)
			{
				throw new ArgumentNullException("owner");
			}

			using (var service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService>())
			{
				return service.GetVariantInvoiceReceipientByScheinID(scheinID);
			}
		}
		
		/// <summary>
		/// Aktualisiert einen abweichenden Rechnungsempfänger
		/// </summary>
		/// <param name="recipient">Der zu aktualisierende abweichende Rechnungsempfänger</param>
		/// <param name="owner">Ownerfenster</param>
		public void UpdateVariantInvoiceRecipient(VariantInvoiceRecipient recipient, IWin32Window owner)
		{
			if (owner == null)
			{
				throw new ArgumentNullException("owner");
			}

			if (recipient == null)
			{
				throw new ArgumentNullException("recipient");
			}

			using (var service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService>())
			{
				service.UpdateVariantInvoiceRecipient(recipient);
			}

			// The event is raised only after the server update returns; if the update throws,
			// listeners are not notified.
			if (VariantInvoiceRecipientUpdated != null)
			{
				VariantInvoiceRecipientUpdated(this, new VariantInvoiceRecipientChangedEventArgs(recipient));
			}
		}

		/// <summary>
		/// Löscht einen abweichenden Rechnungsempfänger
		/// </summary>
		/// <param name="recipientID">Id des abweichenden Rechnungsempfängers</param>
		/// <param name="owner">Ownerfenster</param>
		public void DeleteVariantInvoiveRecipient(long recipientID, IWin32Window owner)
		{
			if (owner == null)
			{
				throw new ArgumentNullException("owner");
			}

			using (var service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService>())
			{
				service.DeleteVariantInvoiveRecipient(recipientID);
			}

			if (VariantInvoiceRecipientDeleted != null)
			{
				VariantInvoiceRecipientDeleted(this, new VariantInvoiceRecipientChangedEventArgs(recipientID));
			}
		}

		/// <summary>
		/// Fügt einen abweichenden Rechnungsempfänger in der zugrundeliegenden Datenbank ein
		/// </summary>
		/// <param name="recipient">abweichender Rechnungsempfänger</param>
		/// <param name="owner">Ownerfenster</param>
		public void InsertVariantInvoiceRecipient(VariantInvoiceRecipient recipient, IWin32Window owner)
		{
			if (owner == null)
			{
				throw new ArgumentNullException("owner");
			}

			if (recipient == null)
			{
				throw new ArgumentNullException("recipient");
			}

			using (var service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService>())
			{
				// The new id is written back into the passed object before listeners are told
				// about it.
				recipient.VariantInvoiceReceiptID = service.InsertVariantInvoiceRecipient(recipient);
			}

			if (VariantInvoiceRecipientInserted != null)
			{
				VariantInvoiceRecipientInserted(this, new VariantInvoiceRecipientChangedEventArgs(recipient));
			}
		}

		/// <summary>
		/// Liefert einen abweichenden Rechnungsempfänger nach der Id aus der zugrundeliegenden Datenbank
		/// </summary>
		/// <param name="recipientID">Id des abweichenden Rechnungsempfängers</param>
		/// <param name="owner">Ownerfenster</param>
		/// <returns>abweichenden Rechnungsempfänger</returns>
		public VariantInvoiceRecipient GetVariantInvoiceRecipientByID(long recipientID, IWin32Window owner)
		{
			if (owner == null)
			{
				throw new ArgumentNullException("owner");
			}

			using (var service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService>())
			{
				return service.GetVariantInvoiceRecipientByID(recipientID);
			}
		}

		#endregion
	}
}
