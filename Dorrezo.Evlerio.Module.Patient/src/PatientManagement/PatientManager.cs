using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Globalization;

using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.ContractManagement;

using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Common;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.EventHelper;


namespace Dorrezo.Evlerio.Module.Patient.PatientManagement
{

	/// <summary>
	/// Helper-Klasse, die alle Methoden zum Bearbeiten des PatientView implementiert.
	/// </summary>
	internal class PatientManager
	{
		private Beo.PatientManagement.Patient _Patient = null;
		private Ktab? _Ktab = null;
		private ScheinType? _Scheinart = null;

		/// <summary>
		/// Die ausgewählte Kostenstelle.
		/// </summary>
		private long _CurrentCostCenterId;
		internal long CurrentCostCenterId
		{
			get
			{
				return _CurrentCostCenterId;
			}
		}


		internal bool FreeOfChargeIsInvalid
		{
			get
			{
				return _FreeOfChargeIsInvalid;
			}
		}


		internal bool FeeExemptionIsInvalid
		{
			get
			{
				return _FeeExemptionIsInvalid;
			}
		}

		#region events

		/// <summary>
		/// This event is raised when a Falltrennung is required for the given patient and scheine.
		/// The handler of the event can suppress the Falltrennung by setting the Cancel property
		/// on the CancelEventArgs to 'true'.
		/// </summary>
		public event GenericEventHandler<Beo.PatientManagement.Patient, KVK, ICollection<Schein>, CancelEventArgs> FalltrennungDesired;

		/// <summary>
		/// This event is raised when a falltrennung is completed.
		/// </summary>
		public event GenericEventHandler<Beo.PatientManagement.Patient, ICollection<Schein>> FalltrennungCompleted;

		/// <summary>
		/// Is raised when a Falltrennung is aborted.
		/// </summary>
		public event GenericEventHandler<Beo.PatientManagement.Patient, string> FalltrennungAborted;


		/// <summary>
		/// Is raised when a cost centre specific KVK is about to be stored. To enable that KVK
		/// the Patient object (that serves as the only parameter) must be explicitly updated.
		/// </summary>
		public event GenericEventHandler<Beo.PatientManagement.Patient> CostCenterSpecificKvkMessageRequired;


		/// <summary>
		/// Is raised when the main IK has changed.
		/// </summary>
		public event GenericEventHandler<Beo.PatientManagement.Patient> MainIkChangedMessageRequired;




		#endregion events

		#region private methods

		/// <summary>
		/// Raises the 'FalltrennungDesired' event if the given tasks requires falltrennung.
		/// Otherwise the 'FalltrennungCompleted' event is raised.
		/// </summary>
		/// <param name="scheine">
		/// The collection of scheine for which a falltrennung is potentially desired.
		/// </param>
		/// <param name="oldKvk">
		/// The KVK from which the current one was generated.
		/// </param>
		/// <param name="finished">
		/// Indicates whether the falltrennung-process is completed already or not.
		/// </param>
		private bool FireFalltrennung(ICollection<Schein> scheine, KVK oldKvk, bool finished)
		{
			if (finished)
			{
				// raise the finished event
				if (FalltrennungCompleted != null) FalltrennungCompleted(_Patient, scheine);
				return true;
			}
			else
			{
				// we require a falltrennung, raise the desired event
				CancelEventArgs e = new CancelEventArgs();
				// Without listeners the split goes ahead, since Cancel stays false.
				if (FalltrennungDesired != null) FalltrennungDesired(_Patient, oldKvk, scheine, e);
				return !e.Cancel;
			}
		}



		#endregion

		#region private variables

		private ValidationResultSet _Validation = new ValidationResultSet();
		private bool _FreeOfChargeIsInvalid = false;
		private bool _FeeExemptionIsInvalid = false;

		#endregion

		#region constructors

		/// <summary>
		/// Keine Parameter - Konstruktor
		/// </summary>
		protected PatientManager()
			: base()
		{
		}
		/// <summary>
		/// überladender Parameter Konstruktor
		/// </summary>
		/// <param name="patient">Der Patient</param>
		internal PatientManager(Beo.PatientManagement.Patient patient)
		{
			if (patient == null) throw new System.ArgumentNullException("patient");
			this._Patient = patient;
			RefreshCurrentCostCenterId();
		}

		#endregion

		#region properties

		/// <summary>
		/// Der aktuell zu verwaltende Patient.
		/// </summary>
		/// <exception cref="System.ArgumentNullException">
		/// wenn der gleigesetzte Parameter null ist.
		/// </exception>
		internal Beo.PatientManagement.Patient CurrentPatient
		{
			get
			{
				return _Patient;
			}
			set
			{
				if (value == null) throw new System.ArgumentNullException("patient");
				_Patient = value;
			}
		}

		internal Ktab? CurrentKtab
		{
			get
			{
				return _Ktab;
			}
			set
			{
				_Ktab = value;
			}
		}

		internal ScheinType? CurrentSchein
		{
			get
			{
				return _Scheinart;
			}
			set
			{
				_Scheinart = value;
			}
		}

		#endregion

		#region public methods

		/// <summary>
		/// Führt keine Aktion aus.
		/// </summary>
		/// <param name="kvk">Das KVK-Object</param>
		internal void UpdateKVK(Beo.PatientManagement.KVK kvk)
		{
		}



		/// <summary>
		/// Creates a new Patient for the current cost center.
		/// </summary>
		/// <returns>The new Patient.</returns>
		internal Beo.PatientManagement.Patient NewPatient()
		{
			_Patient = new Beo.PatientManagement.Patient();
			_Patient.CostCenterId = _CurrentCostCenterId;

			return _Patient;
		}
		/// <summary>
		/// Liefert immer null.
		/// </summary>
		/// <param name="patientID"></param>
		/// <returns>null</returns>
		internal Beo.PatientManagement.Patient LoadPatient(int patientID)
		{
			return null;
		}

		/// <summary>
		/// Führt keine Aktion aus.
		/// </summary>
		internal void UpdatePatient()
		{
		}

		/// <summary>
		/// Aktualisiert die Patientenstammdaten automatisch mit den aktuellen KVK-Informationen.
		/// (Freiabsetzung, automatisch setzen TN-GEbühr, ...)
		/// </summary>
		internal void UpdateAutomatic()
		{
			var needsSecondUpdate = false;
			var feeExemptionNeedsReset = false;

			if (_Patient.KVK != null && _Patient.Exemption != null && _Patient.KVK.InsurantType != Beo.PatientManagement.InsurantTypes.NotSet)
			{
				if (_Patient.BirthDayAsDateTime.HasValue)
				{
					_Patient.Exemption.FreeOfChargeUntil = CalculateNewFreeOfCharge(_Patient.Exemption.FreeOfChargeUntil,
						_Patient.BirthDayAsDateTime, false, out needsSecondUpdate);
					_Patient.Exemption.FeeExemptionUntil = CalculateNewFreeOfCharge(_Patient.Exemption.FeeExemptionUntil,
						_Patient.BirthDayAsDateTime, true, out feeExemptionNeedsReset);
					// HasFeeExemption stays set while an end date exists, or if it was already set
					// and no year-change reset happened.
					_Patient.Exemption.HasFeeExemption = _Patient.Exemption.FeeExemptionUntil != null ||
						(_Patient.Exemption.HasFeeExemption && !feeExemptionNeedsReset);
					// Either reset forces the save below, so cleared dates are written back and
					// not only changed in memory.
					needsSecondUpdate = needsSecondUpdate || feeExemptionNeedsReset;
				}
				else if (!string.IsNullOrEmpty(_Patient.BirthDate))
				{
					_Patient.Exemption.FreeOfChargeUntil = CalculateNewFreeOfCharge(_Patient.Exemption.FreeOfChargeUntil,
						_Patient.BirthDate, false, out needsSecondUpdate);
					_Patient.Exemption.FeeExemptionUntil = CalculateNewFreeOfCharge(_Patient.Exemption.FeeExemptionUntil,
						_Patient.BirthDate, true, out feeExemptionNeedsReset);
					_Patient.Exemption.HasFeeExemption = _Patient.Exemption.FeeExemptionUntil != null ||
						(_Patient.Exemption.HasFeeExemption && !feeExemptionNeedsReset);
					needsSecondUpdate = needsSecondUpdate || feeExemptionNeedsReset;
				}
			}

			// A new card on an existing patient always triggers a save; the exemption list is
			// refreshed first so the saved exemption matches the one in the list.
			if ((!_Patient.IsNew) && (_Patient.KVK != null) && _Patient.KVK.IsNew)
			{
				needsSecondUpdate = true;

				// refresh current exemption
				UpdateCurrentPatientExemptions();
			}

			// automatisches zurücksetzen der Approbierung eines KVK, wenn die
			// Patienten-Relation nicht mehr gültig ist.
			if ((_Patient.KVK != null) && (_Patient.KVK.IsApproved) &&
				(!_Patient.KVK.IsApprovedForQuarter(DateTime.Today)))
			{
				_Patient.KVK.IsApproved = false;
				_Patient.KVK.LastRead = null; // Prüfdatum resetet
			}
			// SaveChanges throws when the patient has no card, so it is only reached when the card
			// checks above did not apply or the card is present.
			if (needsSecondUpdate) SaveChanges();
		}

		/// <summary>
		/// Führt keine Aktion aus.
		/// </summary>
		internal void DeletePatient()
		{
		}

		/// <summary>
		/// Saves the Patient with all associated data back to the backend database.
		/// </summary>
		internal bool SaveChanges()
		{
			#region sanity checks

			// Abort when no KVK
			if (CurrentPatient.KVK == null) throw new ArgumentNullException("CurrentPatient.KVK");

			#endregion sanity checks


			// Warn if a cost centre specific KVK is to be created.
			if (this.HasCostCenterSpecificKvk())
			{
				if (CostCenterSpecificKvkMessageRequired != null)
				{
					CostCenterSpecificKvkMessageRequired(CurrentPatient);
				}
			}

			#region initial processing stage

			IHausarztPlusService hausarztplusServ = ServiceManager.GetService<IHausarztPlusService>();
			bool mainIkChanged = false;
			bool cancelPatientParticipation = false;

			if (!CurrentPatient.IsNew && CurrentPatient.KVK != null)
			{
				if (hausarztplusServ != null)
				{
					List<bool> result = hausarztplusServ.HasMainIkChanged(CurrentPatient, this.CurrentCostCenterId);

					// The service answer is read as exactly two flags: [0] main IK changed, [1]
					// enrolments must be cancelled; any other shape counts as no change.
					if (result != null && result.Count == 2 && result[0])
					{
						mainIkChanged = true;
						cancelPatientParticipation = result[1];
						if (MainIkChangedMessageRequired != null)
						{
							MainIkChangedMessageRequired(CurrentPatient);
						}
					}
				}
			}

			#endregion

			#region "Falltrennung" part

			bool falltrennung = false;
			Dictionary<long, Schein> mandatoryScheine = new Dictionary<long, Schein>();
			List<Schein> scheine = new List<Schein>();
			IScheinManagementService scheinService = ServiceManager.GetService<IScheinManagementService>();
			IPatientManagementService service = ServiceManager.GetService<IPatientManagementService>();
			bool headerIsValid = true;
			bool alreadyExistingFalltrennung = false;
			ICollection<Schein> processedScheine = new List<Schein>();

			// A stored card from another quarter is only re-pointed to the current quarter's
			// record; the case split is skipped for it entirely.
			if (!CurrentPatient.KVK.IsNew && (KVK.GetQuarter(DateTime.Today) != KVK.GetQuarter(CurrentPatient.KVK.Quarter)))
			{
				// Beim Öffnen der Patientenverwaltung wird zunächst die KVK für das aktuelle Quartal geholt.
				// Hat der Patient nur eine KVK für das Quartal der Eintragung, so ist die Kvk für
				// das aktuelle Quartal noch nicht gesetzt. Dies wird hier nachgeholt.
				var kvk = service.GetKvkForQuarter(CurrentPatient.PatientID, DateTime.Today, false, AppRuntime.MainWindow);
				if (kvk != null && kvk.Visible)
				{
					CurrentPatient.KVK.KVKID = kvk.KVKID;
					CurrentPatient.KVK.Quarter = kvk.Quarter;
				}
				else // Stammdatensatz ist nicht mehr gültig und die KVK muss eingelesen werden
				{
					// KVKID -1 marks the card as new, so it is inserted as a fresh record for the
					// start of the current quarter.
					CurrentPatient.KVK.KVKID = -1;
					CurrentPatient.KVK.LastRead = null;
					CurrentPatient.KVK.Quarter = KVK.StartOfQuarter(DateTime.Today);
				}
			}
			else
			{
				KVK oldKvk;
				bool kvkAccounted;
				// Only IV scheine are kept afterwards, because only they carry an enrolment and an
				// IK header to check.
				falltrennung = ProcessFalltrennung(out oldKvk, out kvkAccounted, out mandatoryScheine, out alreadyExistingFalltrennung, out processedScheine);
				scheine.AddRange(processedScheine);

				// keep only the IV-Scheine of the processed scheine.
				scheine.RemoveAll(delegate(Schein item) { return !(item is IvSchein); });

				// A case split, an already billed card without an existing split, or a quarter
				// change all force a new card record (-1), so billed data of the old card stays
				// untouched.
				if (falltrennung || (kvkAccounted && !alreadyExistingFalltrennung) ||
					KVK.GetQuarter(oldKvk.Quarter) != KVK.GetQuarter(CurrentPatient.KVK.Quarter))
				{
					CurrentPatient.KVK.KVKID = -1;
				}
				else
				{
					// If an existing split was found or the IK header of the open IV scheine does
					// not fit the new card, the old card is restored and the entered card is
					// discarded.
					if (alreadyExistingFalltrennung || (!falltrennung && scheine.Count > 0))
					{
						if (scheine.Count > 0)
						{
							headerIsValid = scheinService.IsValidHeavgIk(scheine, CurrentPatient.KVK);
						}
						if (!headerIsValid || alreadyExistingFalltrennung)
						{
							CurrentPatient.KVK = oldKvk;
							if (!headerIsValid && !alreadyExistingFalltrennung)
							{
								if (FalltrennungAborted != null)
								{
									FalltrennungAborted(CurrentPatient, StringResources.SR.PatientView_Falltrennung_IvInvalid);
								}
							}
						}
						else
						{
							// Otherwise the entered data overwrites the old record in place,
							// keeping its ID and quarter.
							CurrentPatient.KVK.KVKID = oldKvk.KVKID;
							CurrentPatient.KVK.Quarter = oldKvk.Quarter;
						}
					}
					else
					{
						CurrentPatient.KVK.KVKID = oldKvk.KVKID;
						CurrentPatient.KVK.Quarter = oldKvk.Quarter;
					}
				}
			}

			#endregion

			// Versichertennummer-Rückbau
			var reg_Chipkartennr = @"^\d{6,12}$"; // Chipkartendaten-Format
			var reg_Versichertennr = @"^[A-Za-z]{1}\d{9}$";
			// A card type other than "no card" combined with a 6–12 digit number is set back to
			// "no card"; a "no card" entry with one letter and nine digits becomes an insurance
			// certificate.
			if (CurrentPatient.KVK.CardType != KVKCardType.No && Regex.IsMatch(CurrentPatient.KVK.MembershipID, reg_Chipkartennr)) // Chipkarte
				CurrentPatient.KVK.CardType = KVKCardType.No;
			else if (CurrentPatient.KVK.CardType == KVKCardType.No && Regex.IsMatch(CurrentPatient.KVK.MembershipID, reg_Versichertennr)) // Schein
				CurrentPatient.KVK.CardType = KVKCardType.Versicherungsschein;

			#region update and store patient and KVK

			// update also the approval date (before the card is stored, so it is stored with it)
			if (CurrentPatient.KVK.IsApproved && !CurrentPatient.KVK.IsApprovedForQuarter(CurrentPatient.KVK.Quarter))
				CurrentPatient.KVK.ApprovalDate = CurrentPatient.KVK.Quarter;

			service.CheckKVKData(CurrentPatient.KVK);

			if (CurrentPatient.IsNew)
			{
				using (Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService svc = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
				{
					// A new patient must come with a new card, because both are inserted together
					// and the returned IDs are copied back.
					if (!CurrentPatient.KVK.IsNew) throw new InvalidOperationException("New patient does not contain a new KVK.");

					// update basic dates
					CurrentPatient.PatientSince = DateTime.Now;
					// Card quarters are always stored as the first day of their quarter.
					CurrentPatient.KVK.Quarter = KVK.StartOfQuarter(CurrentPatient.KVK.Quarter);

					// save new patient
					Beo.PatientManagement.Patient response = svc.InsertPatientAndKvk(CurrentPatient);

					// update the in-memory data with the values retrieved back
					CurrentPatient.PatientID = response.PatientID;
					CurrentPatient.PatientGuid = response.PatientGuid;
					CurrentPatient.PatientNumber = response.PatientNumber;
					CurrentPatient.KVK.PatientID = response.KVK.PatientID;
					CurrentPatient.KVK.KVKID = response.KVK.KVKID;
					// The in-memory lists are brought in line with the returned IDs before the
					// update event is raised, so listeners see the stored state.
					UpdateCurrentPatientKVKs();

					CurrentPatient.Exemption.PatientID = CurrentPatient.PatientID;
					UpdateCurrentPatientExemptions();

					// inform the patient service that the current patient data has changed
					service.ThrowPatientUpdated(CurrentPatient);
				}
			}
			else
			{
				using (Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService svc = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
				{
					// update the exemption object so that it contains the zustgeb; it shall be stored as well
					CurrentPatient.Exemption = CurrentPatient.GetExemptionForCostCenter(CurrentPatient.KVK.CostCenterId);
					CurrentPatient.Exemption.CostCenterID = CurrentPatient.KVK.CostCenterId;

					UpdateCurrentPatientExemptions();

					if (CurrentPatient.KVK.IsNew)
					{
						CurrentPatient.KVK.Quarter = KVK.StartOfQuarter(CurrentPatient.KVK.Quarter);
						Beo.PatientManagement.Patient response = svc.UpdatePatientAndKvkData(CurrentPatient);
						CurrentPatient.KVK.PatientID = response.KVK.PatientID;
						CurrentPatient.KVK.KVKID = response.KVK.KVKID;
						UpdateCurrentPatientKVKs();
					}                    
					else // store the stamm as well as the existing kvk
					{
						// PR 8159: KVKs für automatische Fälle, deren ID geändert wurde.
						if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.KVKLeseFunktion) || falltrennung || (headerIsValid && !alreadyExistingFalltrennung))
						{
							CurrentPatient.KVK.PatientID = CurrentPatient.PatientID;
							svc.UpdatePatientAndKvkData(CurrentPatient);
							UpdateCurrentPatientKVKs();
						}
						else
						{
							svc.UpdatePatientData(CurrentPatient);
						}                        
					}
				}

				// inform the patient service that the current patient data has changed
				service.ThrowPatientUpdated(CurrentPatient);
			}

			#endregion

			// fire falltrennung; ensure that there are any processed scheine at all
			if (falltrennung && processedScheine.Count > 0)
			{
				if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.VALRODEXWahltarif))
				{
					// automatically generate IV-scheine if a falltrennung occured
					if (scheine.Count > 0)
					{
						// When the main IK changed, new IV scheine are not generated; enrolments
						// are only cancelled if the service asked for it.
						if (mainIkChanged)
						{
							if (cancelPatientParticipation) this.CancelPatientParticipationsOfScheine(scheine);
						}
						else
						{
							scheinService.GenerateIvScheineAfterFalltrennung(CurrentPatient, scheine, CurrentKtab, AppRuntime.MainWindow);
						}
					}
				}
				FireFalltrennung(processedScheine, null, true);
			}
			else if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.KVKWeitereTeilnehmerAbrechnung) && mainIkChanged)
			{
				if (cancelPatientParticipation) this.CancelPatientPatientParticipations();
			}

			// The result tells the caller whether a case split took place, not whether the save
			// succeeded.
			return falltrennung;
		}

		private void CancelPatientParticipationsOfScheine(List<Schein> scheine)
		{
			IHausarztPlusService hausarztplusServ = ServiceManager.GetService<IHausarztPlusService>();
			foreach (Schein schein in scheine)
			{
				// The cast holds because SaveChanges reduced the list to IV scheine.
				PatientParticipation participation = ((IvSchein)schein).PatientParticipation;
				// Cancellation takes effect yesterday, so today is no longer covered by the
				// enrolment.
				DateTime cancellationDate = DateTime.Today.AddDays(-1);

				// An enrolment that already ends by yesterday is left unchanged and not saved
				// again.
				if (!participation.ParticipationUntil.HasValue ||
					participation.ParticipationUntil.Value.Date > cancellationDate.Date)
				{
					// Die Teilnahme soll gekündigt werden
					participation.ParticipationUntil = cancellationDate;
					participation.PatientCancellationDate = cancellationDate;
					participation.ParticipationInfo = ParticipationInfoType.ParticipationChange;

					// Teilnahme speichern
					hausarztplusServ.UpdatePatientParticipation(participation);
				}
			}
		}

		private void CancelPatientPatientParticipations()
		{
			IHausarztPlusService hausarztplusServ = ServiceManager.GetService<IHausarztPlusService>();
			IScheinManagementService scheinService = ServiceManager.GetService<IScheinManagementService>();
			List<PatientParticipation> participations = hausarztplusServ.GetCurrentPatientParticipations(CurrentPatient.PatientID, CurrentCostCenterId);
			if (participations.Count > 0)
			{
				// The cancellation date is yesterday unless the enrolment started in an earlier
				// quarter, in which case it is moved to the last day of the previous quarter; on
				// 15.05 that is 31.03.
				DateTime cancellationDate = DateTime.Now.AddDays(-1).Date;
				Quarter quarter = new Quarter(DateTime.Now);

				foreach (PatientParticipation participation in participations)
				{
					if (participation.ParticipationFrom.HasValue)
					{
						Quarter parQuarter = new Quarter(participation.ParticipationFrom.Value);

						// EBM-7343: Wir wollen die Teilnahme nicht in einem Quartal kündigen, wenn
						// sie noch in einem vorigen Quartal beginnen soll. In einem solchen Fall soll die
						// Kündigung am letzten Tag des vorigen Quartals erfolgen.
						if (parQuarter.CompareTo(quarter) < 0)
						{
							// The date is moved for this enrolment only.
							cancellationDate = quarter.GetStartDate().AddDays(-1);
						}
						else
						{
							cancellationDate = DateTime.Now.AddDays(-1).Date;
						}

						// The cancellation date is always recorded, even where the end date stays
						// as it is.
						participation.PatientCancellationDate = cancellationDate;

						// EBM-7343: Falls die Teilnahme ohnehin vor dem Kündigungsdatum
						// endet, so wird das Teilnahmeende nicht geändert.
						if (!participation.ParticipationUntil.HasValue ||
							participation.ParticipationUntil.Value.Date > cancellationDate)
						{
							participation.ParticipationUntil = cancellationDate;
							participation.ParticipationInfo = ParticipationInfoType.ParticipationChange;

							//Teilnahme speichern
							hausarztplusServ.UpdatePatientParticipation(participation);

							//Die am Teilnahmedatum aktuellen IV-Scheine sperren
							scheinService.BlockIvScheinAfterPatientParticipationCancellation(participation,
								cancellationDate, AppRuntime.MainWindow);
						}
						else
						{
							//Teilnahme trotzdem speichern
							hausarztplusServ.UpdatePatientParticipation(participation);
						}
					}
				}
			}
		}

		/// <summary>
		/// Prüft, ob die Eingabe-KVK kostenstellenspezifisch ist.
		/// </summary>
		/// <returns>
		/// true, wenn die Eingabe-KVK kostenstellenspezifisch ist, ansonsten wird false zurückgegeben.
		/// </returns>
		private bool HasCostCenterSpecificKvk()
		{
			// Check for cost centre specific kvk:
			// Iterate over all existing KVKs
			var filtered = new List<KVK>(CurrentPatient.KVKs);

			// Except the current kvk if it is a new one
			if (CurrentPatient.KVK.KVKID == -1)
			{
				filtered.RemoveAll(kvk => kvk.KVKID == CurrentPatient.KVK.KVKID);
			}

			// Quit unless there are some existing KVKs left
			if (filtered.Count == 0)
			{
				return false;
			}

			// Check whether there is any KVK for the cost centre of the current patient
			if (filtered.Find(kvk => kvk.CostCenterId == CurrentPatient.KVK.CostCenterId) != null)
			{
				// There is already an existing KVK for the cost centre: Quit.
				return false;
			}

			// True means the patient has cards, but none for this cost centre, so the card being
			// saved is the first one for it.
			return true;
		}

		/// <summary>
		/// Prüft, ob der Patient per Ersatzverfahren oder KVK aufgenommen wurde.
		/// </summary>
		internal bool IsKvkAdmission()
		{
			if (_Patient.KVK == null)
			{
				// Wenn kein KVK vorhanden ist können wir uns das weitere
				// prüfen sparen, da naturgemäß die Versicherung dann			
				// nicht gültig stattfinden kann
				return false;
			}
			// Admission by card needs both a read date and approval; the non-short-circuit & gives
			// the same result as && here.
			return (_Patient.KVK.LastRead.HasValue & _Patient.KVK.IsApproved);
		}

		#region replacement of kvks and exemptions 

		/// <summary>
		/// Updates the KVKs of the patient in the memory after the storing process.
		/// </summary>
		internal void UpdateCurrentPatientKVKs()
		{
			if (CurrentPatient.KVK == null) return;

			List<KVK> kvks;
			if (CurrentPatient.KVKs != null && CurrentPatient.KVKs.Length > 0)
			{
				kvks = new List<KVK>(CurrentPatient.KVKs);
			}
			else
			{
				kvks = new List<KVK>();
			}

			bool replaced = false;

			if (CurrentPatient.KVKs != null)
			{
				for (int i = 0; i < CurrentPatient.KVKs.Length; i++)
				{
					// Cards are matched by ID; a match replaces the stored card only when
					// something relevant changed and the replacement is valid, but a match never
					// adds a duplicate.
					if (CurrentPatient.KVKs[i].KVKID == CurrentPatient.KVK.KVKID)
					{
						// KVK basics changed e.g. VSNR or kostenstelle
						if (!CurrentPatient.KVKs[i].EqualsBasics(CurrentPatient.KVK) ||
							!CurrentPatient.KVKs[i].EqualsMandatory(CurrentPatient.KVK) ||
							CurrentPatient.KVKs[i].ApprovalDate != CurrentPatient.KVK.ApprovalDate || 
							CurrentPatient.KVKs[i].LastRead != CurrentPatient.KVK.LastRead)
						{
							ReasonForNotvalidReplacement errorReason;
							if (CurrentPatient.KVKs[i].IsValidReplacement(CurrentPatient.KVK, out errorReason))
							{
								// Proof records of the stored card are copied over before it is
								// replaced, so they are not lost.
								CurrentPatient.KVK.CopyPruefungsnachweiseFromOthereGK(CurrentPatient.KVKs[i]);
								CurrentPatient.KVKs[i] = CurrentPatient.KVK;
							}
						}
						replaced = true;
						break;
					}
				}
			}

			// A card whose ID is not found, e.g. just inserted, is appended to the list.
			if (!replaced)
			{
				kvks.Add(CurrentPatient.KVK);
				CurrentPatient.KVKs = kvks.ToArray();
			}
		}


		/// <summary>
		/// Updates the Exemptions of the patient in the memory after the storing process.
		/// </summary>
		internal void UpdateCurrentPatientExemptions()
		{
			if (CurrentPatient.Exemption == null || CurrentPatient.ExemptionList == null)
			{
				return;
			}

			// find outdated exemption
			int index = -1;
			foreach (Beo.PatientManagement.Exemption ex in CurrentPatient.ExemptionList)
			{
				// The last entry for the same patient and cost centre is replaced, so the list
				// holds one exemption per cost centre.
				if (ex.PatientID == CurrentPatient.Exemption.PatientID &&
					ex.CostCenterID == CurrentPatient.Exemption.CostCenterID)
				{
					index = CurrentPatient.ExemptionList.IndexOf(ex);
				}
			}

			// remove it
			if (index != -1)
			{
				CurrentPatient.ExemptionList.RemoveAt(index);
			}

			// add new exemption
			CurrentPatient.ExemptionList.Add(CurrentPatient.Exemption);
		}


		#endregion

		/// <summary>
		/// Prüft, ob der Patient eine KVK für die aktuelle Kostenstelle besitzt.
		/// </summary>
		/// <param name="patient">Der zu prüfende Patient.</param>
		/// <returns>true, wenn eine KVK der aktuellen Kostenstelle vorhanden ist.</returns>
		internal bool CheckPatientHasKvkForCurrentCostCenter(Beo.PatientManagement.Patient patient)
		{
			// Throws when the patient has no card list.
			foreach (KVK kvk in patient.KVKs)
			{
				if (kvk.CostCenterId == CurrentCostCenterId)
				{
					return true;
				}
			}
			return false;
		}

		private static void WriteToTrace(string msg)
		{
			WriteToTrace(msg, false);
		}
		private static void WriteToTrace(string msg, bool addTimeStamp)
		{
			if (addTimeStamp)
			{
				Trace.Write(DateTime.Now.ToLongTimeString());
				Trace.Write(": ");
			}
			Trace.WriteLine(msg);
		}

		public static bool FindByKVK(Beo.PatientManagement.KVK kvk, out List<Beo.PatientManagement.Patient> matchingPatients, bool matchedExactByNameBirthdate = false)
		{
			WriteToTrace("********* Trace des KVK-Abgleichs **************", true);
			if (kvk == null)
			{
				WriteToTrace("KVK-Object ist null");
				throw new System.ArgumentNullException("kvk");
			}
			
			WriteToTrace("Für den KVK-Abgleich verwendete Daten:");
			WriteToTrace(String.Format("VKN: {0}", kvk.VKNR ?? String.Empty));
			WriteToTrace(String.Format("IK: {0}", kvk.IK ?? String.Empty));
			WriteToTrace(String.Format("VSN: {0}", kvk.MembershipID ?? String.Empty));
			WriteToTrace(String.Format("DOB: {0}", kvk.DateOfBirth ?? String.Empty));

			matchingPatients = new List<Beo.PatientManagement.Patient>();

			using (Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IKvkService service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IKvkService>())
			{
				List<EvaluatedKVKSearchResult> foundPatients = service.MatchPatientsWithKVK(kvk);

				// A null result is traced as "null".
				WriteToTrace(string.Format("_matchingPatients.Count: {0}", foundPatients == null ? "null" : foundPatients.Count.ToString()));

				if (foundPatients != null && foundPatients.Count > 0)
				{
					// A single match by insurance number goes straight to the caller and the
					// result is false, meaning no choice by the user is needed.
					if (foundPatients.Count == 1 && foundPatients.Exists(p => (p.MatchQuality.Equals(KVKMatchQuality.KVNumberMatched))))
					{
						matchingPatients.Add(foundPatients.Find(p => p.MatchQuality.Equals(KVKMatchQuality.KVNumberMatched)).MatchedPatient);

						return false;
					}
					else if (foundPatients.Count > 1 && foundPatients.Exists(p => (p.MatchQuality.Equals(KVKMatchQuality.KVNumberMatched) && (p.MatchedPatient.GetKvk() != null || (p.MatchedPatient.KVK != null && p.MatchedPatient.KVK.CostCenterId.Equals(kvk.CostCenterId))))))
					{
						matchingPatients.Add(foundPatients.Find(p => (p.MatchQuality.Equals(KVKMatchQuality.KVNumberMatched) && (p.MatchedPatient.GetKvk() != null || (p.MatchedPatient.KVK != null && p.MatchedPatient.KVK.CostCenterId.Equals(kvk.CostCenterId))))).MatchedPatient);
						return false;
					}
					else
					{
						foreach (EvaluatedKVKSearchResult patient in foundPatients)
						{
							// Otherwise all matches go on, or only exact name and birth date
							// matches when requested; true means a list to choose from, possibly
							// empty.
							if (matchedExactByNameBirthdate)
							{
								if (patient.MatchQuality.Equals(KVKMatchQuality.NamesAndBirthdateMatched))
									matchingPatients.Add(patient.MatchedPatient);
							}
							else
							{
								matchingPatients.Add(patient.MatchedPatient);
							}

						}
					}
				}
			}
			if (matchingPatients.Count == 0)
			{
				WriteToTrace("matchingPatients.Count == 0 ==> return false");
			}
			else
			{
				WriteToTrace(string.Format("matchingPatients.Count: {0}", matchingPatients.Count.ToString()));
			}
			return true;
		}

		/// <summary>
		/// Vergleicht Geburtsdatum und Namen zweier Patienten.
		/// </summary>
		/// <param name="orgPatient"></param>
		/// <param name="cpyPatient"></param>
		/// <returns></returns>
		public static bool IsNameAndBirthIdentical(Dorrezo.Evlerio.Beo.PatientManagement.Patient orgPatient, Dorrezo.Evlerio.Beo.PatientManagement.Patient cpyPatient)
		{
			if (orgPatient == null || cpyPatient == null)
			{
				WriteToTrace("  **IsNaBI: Patient == null ==> return false");
				return false;
			}
			// Geburstag verglichen
			if (orgPatient.BirthDate != cpyPatient.BirthDate)
			{
				WriteToTrace("  **IsNaBI: Geburtsdaten unterschiedlich ==> return false");
				return false;
			}

			string orgFullName = (orgPatient.FirstName ?? String.Empty).Trim() + (orgPatient.Name ?? String.Empty).Trim();
			string cpyFullName = (cpyPatient.FirstName ?? String.Empty).Trim() + (cpyPatient.Name ?? String.Empty).Trim();

			// Umlauts are folded to ae/oe/ue so "Müller" and "Mueller" compare equal; the order of
			// first and last name is not otherwise separated.
			orgFullName = orgFullName.ToLower().Replace("ä", "ae").Replace("ö", "oe").Replace("ü", "ue");
			cpyFullName = cpyFullName.ToLower().Replace("ä", "ae").Replace("ö", "oe").Replace("ü", "ue");

			WriteToTrace(string.Format("  **IsNaBI: orgFullName. {0}", orgFullName));
			WriteToTrace(string.Format("  **IsNaBI: cpyFullName. {0}", cpyFullName));

			if (String.Compare(orgFullName, cpyFullName, true, CultureInfo.InvariantCulture) != 0)
				return false;
			return true;
		}

		public DateTime? CalculateNewFreeOfCharge(DateTime? freeOfChargeUntil, DateTime? dayOfBirth, bool IsPracticeFee, out bool needsReset)
		{
			needsReset = false;
			DateTime? birthdayPlus18 = null;
			if (dayOfBirth.HasValue)
			{
				// The exemption ends the day before the 18th birthday: born 21.06.2001 gives
				// 20.06.2019.
				birthdayPlus18 = dayOfBirth.Value.AddYears(18).AddDays(-1);
			}

			if (!freeOfChargeUntil.HasValue)
			{
				if (birthdayPlus18.HasValue)
				{
					if (IsPracticeFee)
					{
						return birthdayPlus18;
					}

					// Free of charge runs to the start of the quarter in which the patient turns
					// 18, and it is only set while that quarter start is today or later;
					// 20.06.2019 gives 01.04.2019.
					DateTime birthdayStartOfQuarter = new Quarter(birthdayPlus18.Value).GetStartDate();
					if (birthdayStartOfQuarter.Date.CompareTo(DateTime.Today.Date) >= 0)
					{
						return birthdayStartOfQuarter;
					}

				}
				return null;
			}
			else
			{
				// Any stored end date from an earlier calendar year is dropped and needsReset is
				// set, so the caller saves again and the stale value does not survive the year
				// change.
				if (DateTime.Today.Year > freeOfChargeUntil.Value.Year)
				{
					// bemerkt, das es im folgenden Jahr keine Zuzahlungsbefreiung
					// mehr gibt, somit dürfen wir nicht den gleichen Wert zurückgeben, wie er 
					// hereinkommt. 
					needsReset = true;
					return null;
				}

				return freeOfChargeUntil;
			}
		}
		public DateTime? CalculateNewFreeOfCharge(DateTime? freeOfChargeUntil, string dayOfBirth, bool IsPracticeFee, out bool needsReset)
		{
			needsReset = false;

			DateTime? birthdayPlus18 = null;
			// The string is expected as DDMMYYYY with at least eight characters; a shorter
			// non-empty string throws from Substring, and non-digits throw from int.Parse.
			string tmpDate = dayOfBirth.Substring(0, 2);
			string tmpMonth = dayOfBirth.Substring(2, 2);
			string tmpYear = dayOfBirth.Substring(4, 4);

			int Day = int.Parse(string.IsNullOrEmpty(tmpDate) ? "0" : tmpDate);
			int Month = int.Parse(string.IsNullOrEmpty(tmpMonth) ? "0" : tmpMonth);
			int Year = int.Parse(string.IsNullOrEmpty(tmpYear) ? "0" : tmpYear);

			// Only a year-only birth date (day and month 0) or a month-only one (day 0) produces a
			// date here; a complete birth date leaves birthdayPlus18 null and returns the input
			// unchanged.
			if (Year > 0)
			{
				if (Month == 0 && Day == 0)
				{
					birthdayPlus18 = new DateTime(Year, 1, 1);
				}
				else
					if (Month > 0 && Day == 0)
					{
						Day = 1;
						birthdayPlus18 = new DateTime(Year, Month, Day);
					}
			}
			if (birthdayPlus18.HasValue)
			{
				// The value handed on is the partial birth date itself, and the DateTime overload
				// adds the 18 years minus one day; for "00002007" that is 01.01.2007, giving
				// 31.12.2024.
				return CalculateNewFreeOfCharge(freeOfChargeUntil, birthdayPlus18, IsPracticeFee, out needsReset);
			}
			else
				return freeOfChargeUntil;
		}

		/// <summary>
		/// Übernimmt die Stammdaten der gelesenen KVK in das Patienten-Objekt.
		/// </summary>
		/// <param name="kvk">
		/// Die gelesene KVK
		/// </param>
		/// <exception cref="System.ArgumentNullException">
		/// wenn der gleigesetzte Parameter null ist.
		/// </exception>
		public void UpdatePatientFrom(KVK kvk)
		{
			if (kvk == null) throw new System.ArgumentNullException("kvk");

			// Update all KVK-Values
			_Patient.KVK = kvk;
			_Patient.Title = kvk.Title;
			_Patient.FirstName = kvk.FirstName;
			_Patient.NameAffix = kvk.NameAffix;
			_Patient.Name = kvk.Name;
			_Patient.StreetOhneHN = kvk.StreetOhneHN;
			_Patient.HausNummer = kvk.Hausnummer;
			_Patient.ZipCode = kvk.ZipCode;
			_Patient.City = kvk.City;
			_Patient.AddressCode = kvk.WLC;
			_Patient.Country = kvk.Country;
			_Patient.BirthDate = kvk.DateOfBirth;
			_Patient.Gender = kvk.Gender;
			_Patient.VorsatzWort = kvk.Vorsatzwort;
			_Patient.AnschriftZusatz = kvk.AnschriftZusatz;
			_Patient.PostFach = kvk.Postfach;
			_Patient.PostFachZipCode = kvk.PostfachZipCode;
			_Patient.PostFachCity = kvk.PostfachCity;
			_Patient.PostFachWLC = kvk.PostfachWLC;
		}

        #endregion

        #region check patient validity

        /// <summary>
        /// Refreshes the current measuring point and stores it again in the property.
        /// </summary>
        internal void RefreshCurrentCostCenterId()
        {
			_CurrentCostCenterId = ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().ID;
        }

        /// <summary>
        /// Validate the patient object.
        /// </summary>
        /// <param name="patient">The patient object.</param>
        /// <param name="mode">The way it is displayed, how it was entered.</param>
        /// <returns></returns>
        internal bool CheckPatient(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, PatientViewMode mode)
        {
            // Each check starts with an empty result set, and duplicate messages are suppressed
            // because the replacement-procedure check runs the manual and card checks together.
            _Validation.Clear();
            _Validation.AvoidDuplicates = true;

            switch (mode)
            {
                case PatientViewMode.ManuelleAufnahme:
                case PatientViewMode.Ersatzverfahren:
                    if (patient.KVK.IsApproved)
                        return this.CheckPatientErsatzverfahren(patient, _Validation);
                    else
                        return this.CheckPatientManuell(patient, _Validation);
                case PatientViewMode.KVK:
                    return this.CheckPatientKVK(patient, _Validation);
                case PatientViewMode.View:
                    if (patient.KVK.IsOffical)
                        return this.CheckPatientKVK(patient, _Validation);
                    else if (patient.KVK.IsApproved)
                        return this.CheckPatientErsatzverfahren(patient, _Validation);
                    else
                        return this.CheckPatientManuell(patient, _Validation);
            }

            // Any mode not listed is reported as invalid.
            return false;
        }
        /// <summary>
        /// Checks the patient for creating a new patient
        /// </summary>
        /// <param name="p">patient to check</param>
        /// <param name="saveErrors">return value: errors</param>
        /// <returns>true if patient is valid to be created</returns>
        private bool CheckPatientManuell(Dorrezo.Evlerio.Beo.PatientManagement.Patient p, ValidationResultSet saveErrors)
        {
            if (string.IsNullOrEmpty(p.Name))
                saveErrors.AddError(SR.PatientView_SaveNameNotSupplied);
            if (string.IsNullOrEmpty(p.FirstName))
                saveErrors.AddError(SR.PatientView_SaveFirstNameNotSupplied);
            if (!Tools.VerifyMaskedDate(p.BirthDate))
            {
                saveErrors.AddError((p.BirthDate == string.Empty) ? SR.PatientView_EmptyBirthDate : SR.PatientView_InvalidBirthDate);
            }
            CheckSalutationAndGender(p, saveErrors);

            // Exemption geholt, da es davon mehr als eines geben kann
            p.Exemption = p.GetExemptionForCostCenter(_CurrentCostCenterId);

            DateTime? updatedFreeOfChargeUntil = CheckFreeOfCharge(p.Exemption.FreeOfChargeUntil, saveErrors);
            if (updatedFreeOfChargeUntil != null)
            {
                p.Exemption.FreeOfChargeUntil = updatedFreeOfChargeUntil;
                // A non-null result means the date was replaced by the nearest allowed one, which
                // the view shows as invalid.
                _FreeOfChargeIsInvalid = true;
            }
            else
            {
                _FreeOfChargeIsInvalid = false;
            }

            // The practice-fee check only runs up to 31.12.2012; after that the flag is always
            // cleared.
            if (System.DateTime.Today.Date <= new System.DateTime(2012, 12, 31).Date)
            {
                DateTime? updatedFeeExemptionUntil = CheckFeeExemptionUntil(p.Exemption.FeeExemptionUntil, p.Exemption.HasFeeExemption, saveErrors);
                if (updatedFeeExemptionUntil != null)
                {
                    p.Exemption.FeeExemptionUntil = updatedFeeExemptionUntil;
                    _FeeExemptionIsInvalid = true;
                }
                else
                {
                    _FeeExemptionIsInvalid = false;
                }
            }
            else
            {
                _FeeExemptionIsInvalid = false;
            }

			// A missing insurance type only counts as an error for approved cards.
			if (CurrentPatient.GetInsuranceType() == InsuranceTypes.NoInformation && p.KVK.IsApproved)
                saveErrors.AddError(SR.PatientView_SaveInsuranceTypeNotSupplied);

            return saveErrors.IsValid;
        }
        /// <summary>
        /// Checks the patient before it is saved.
        /// </summary>
        /// <param name="p">Das Patient-Objekt das geprüft werden soll.</param>
        /// <param name="saveErrors">Die Fehler-Resultset.</param>
        private bool CheckPatientKVK(Dorrezo.Evlerio.Beo.PatientManagement.Patient p, ValidationResultSet saveErrors)
        {
            CheckSalutationAndGender(p, saveErrors);

            // Exemption geholt, da es davon mehr als eines geben kann
            p.Exemption = p.GetExemptionForCostCenter(_CurrentCostCenterId);

            DateTime? updatedFreeOfChargeUntil = CheckFreeOfCharge(p.Exemption.FreeOfChargeUntil, saveErrors);
            if (updatedFreeOfChargeUntil != null)
            {
                p.Exemption.FreeOfChargeUntil = updatedFreeOfChargeUntil;
                _FreeOfChargeIsInvalid = true;
            }
            else
            {
                _FreeOfChargeIsInvalid = false;
            }

            if (System.DateTime.Today.Date <= new System.DateTime(2012, 12, 31).Date)
            {
                DateTime? updatedFeeExemptionUntil = CheckFeeExemptionUntil(p.Exemption.FeeExemptionUntil, p.Exemption.HasFeeExemption, saveErrors);
                if (updatedFeeExemptionUntil != null)
                {
                    p.Exemption.FeeExemptionUntil = updatedFeeExemptionUntil;
                    _FeeExemptionIsInvalid = true;
                }
                else
                {
                    _FeeExemptionIsInvalid = false;
                }
            }
            else
            {
                _FeeExemptionIsInvalid = false;
            }


            this.CheckKBVCompliance(p, saveErrors);

            return saveErrors.IsValid;
        }
        /// <summary>
        /// Checks the patient for alternative procedure
        /// </summary>
        /// <param name="p">patient to check</param>
        /// <param name="saveErrors">return value: errors</param>
        /// <returns>true if patient is valid to be alternative procedure</returns>
        private bool CheckPatientErsatzverfahren(Dorrezo.Evlerio.Beo.PatientManagement.Patient p, ValidationResultSet saveErrors)
        {
            bool returnValue = CheckPatientManuell(p, saveErrors);
            // The non-short-circuit & makes the card check run even when the manual check failed,
            // so all errors are collected.
            returnValue = returnValue & CheckPatientKVK(p, saveErrors);

            if (p.GetInsurantType() != InsurantTypes.NotSet)
            {
                bool substituteUsed = false;
                if (CurrentKtab.HasValue && CurrentKtab.Value == Ktab.Behz && !string.IsNullOrEmpty(p.KVK.WLC) && (!string.IsNullOrEmpty(p.ZipCode) || !string.IsNullOrEmpty(p.KVK.ZipCodeSubstitute)))
                {
                    // A valid real postcode makes the placeholder unnecessary.
                    if (ServiceManager.GetService<IPatientManagementService>().IsValidZipCode(p.ZipCode))
                    {
                        p.KVK.ZipCodeSubstitute = null;
                        substituteUsed = true;
                    }
                    else
                    {
                        // Fall 7253: Die Nachfrage für die Benutzung des Platzhalters für die Postleitzahl soll nur Einmal gestellt werden.
                        if (p.KVK.WLC.Equals("D", StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (MessageDialog.YesNo(AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView, SR.PatientView_InvalidZipCodeQuestion) == DialogResult.Yes)
                                saveErrors.IsValid = false;
                        }
                        else
                            p.KVK.ZipCodeSubstitute = "99999";
                    }
                }
                if (CurrentKtab.HasValue && CurrentKtab.Value == Ktab.Behz && !string.IsNullOrEmpty(p.KVK.PostfachWLC) && !string.IsNullOrEmpty(p.KVK.PostfachZipCode))
                {
                    if (ServiceManager.GetService<IPatientManagementService>().IsValidZipCode(p.KVK.PostfachZipCode))
                    {
                        p.KVK.ZipCodeSubstitute = null;
                    }
                    else
                    {
                        // Fall 7253: Die Nachfrage für die Benutzung des Platzhalters für die Postleitzahl soll nur Einmal gestellt werden.
                        if (p.KVK.PostfachWLC.Equals("D", StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (MessageDialog.YesNo(AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView, SR.PatientView_InvalidPostBoxZipCodeQuestion) == DialogResult.Yes)
                                saveErrors.IsValid = false;
                        }
                        else
                        {
                            // The placeholder from the street address is not cleared by a valid
                            // P.O. box postcode when the street postcode was already accepted.
                            if (!substituteUsed || string.IsNullOrEmpty(p.ZipCode))
                                p.KVK.ZipCodeSubstitute = "99999";
                        }
                    }
                }
            }

            // A WOP must have at least two characters and be valid for today.
            if (!string.IsNullOrEmpty(p.KVK.WOP) && p.KVK.WOP.Length < 2)
                saveErrors.AddError(SR.PatientView_WopToShort);
            else if (!string.IsNullOrEmpty(p.KVK.WOP) && !Tools.IsValidWop(p.KVK.WOP, DateTime.Now))
                saveErrors.AddError(SR.PatientView_InvalidWopSubstituteProcedure);

            return saveErrors.IsValid && returnValue;
        }

        /// <summary>
        /// Check KBV-Compliance.
        /// </summary>
        /// <param name="p">Patient object to check.</param>
        /// <param name="saveErrors">Result set.</param>
        /// <returns></returns>
        private bool CheckKBVCompliance(Dorrezo.Evlerio.Beo.PatientManagement.Patient p, Dorrezo.Common.DataContainer.ValidationResultSet saveErrors)
        {
            //get CostCenterBase Object
            Dorrezo.Evlerio.Security.CostCenterBase selectedCostCenter = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUserManagementService>().GetSelectedCostCenter();

            //no KBV-Compliance checks for a not statutory cost center
            if (selectedCostCenter != null && !selectedCostCenter.AbrechnungsArtGesetzlich)
            {
                return true;
            }

            // (v2.2) Bug 4856: neue Schein-Gebührenordnung berücksichtigen
            List<Beo.ScheinManagement.ScheinType> scheinArten = new List<Beo.ScheinManagement.ScheinType>();
            if (CurrentSchein.HasValue && (CurrentSchein.Value == ScheinType.AmbulanteBehandlung
                || CurrentSchein.Value == ScheinType.Ueberweisung
                || CurrentSchein.Value == ScheinType.Notfallschein
                || CurrentSchein.Value == ScheinType.Auftragsleistung))
                scheinArten.Add(CurrentSchein.Value);

            // wenn wir keinen Ktab haben, dann versuchen wir einen aus dem 
            // Patientenobjekt zu holen
            if (!CurrentKtab.HasValue && !p.IsNew)
            {
                List<Schein> nonAccountedScheine = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IScheinManagementService>().GetNonAccountedScheineByPatientID(p.PatientID, AppRuntime.MainWindow);
                if (nonAccountedScheine.Count > 0)
                {
                    foreach (Beo.ScheinManagement.Schein schein in nonAccountedScheine)
                    {
                        if (schein.ScheinType == ScheinType.AmbulanteBehandlung
                                || schein.ScheinType == ScheinType.Ueberweisung
                                || schein.ScheinType == ScheinType.Notfallschein
                                || schein.ScheinType == ScheinType.Auftragsleistung)
                        {
                            if (!CurrentKtab.HasValue)
                            {
                                CurrentKtab = schein.FK4106;
                            }
                            scheinArten.Add(schein.GetScheinType());
                        }
                    }
                }
            }


            // nicht offiziellen KVKs müssen wir die KBV-Regeln prüfen
            if (!p.KVK.IsOffical) saveErrors.AddRange(AdmissionHelper.CompliesToSDKT(p.KVK, CurrentKtab));

            // v2.3: wenn der KTab Feststeht, kann geprüft werden.
            if (CurrentKtab.HasValue && saveErrors.IsValid) saveErrors.AddRange(AdmissionHelper.CompliesToSDKV(p.KVK, scheinArten.ToArray(), CurrentKtab.Value));

            return saveErrors.IsValid;
        }

        /// <summary>
        /// Prüft die Anrede und die (evt.) manuell verwaltete Anrede auf
        /// Übereinstimmung.
        /// </summary>
        /// <param name="p">Patient to check.</param>
        /// <param name="saveWarnings">Return value: warnings.</param>
        private void CheckSalutationAndGender(Dorrezo.Evlerio.Beo.PatientManagement.Patient p, ValidationResultSet saveWarnings)
        {
			// The salutation is compared to the localized texts; a mismatch with the stored gender
			// is only a warning.
			GenderDef tmpGender = p.Salutation == SR.PatientView_FemaleSalutation ? GenderDef.GHD_FEMALE : (p.Salutation == SR.PatientView_MaleSalutation ? GenderDef.GHD_MALE : GenderDef.NOT_SET);
            if (tmpGender != GenderDef.NOT_SET && p.Gender != tmpGender)
            {
                saveWarnings.AddWarning(SR.PatientView_MismatchGenderDefSalutation);
            }
        }

        /// <summary>
        /// Macht einige Prüfungen ob Zuzahlungsbefreiungsdatum in aktuellem Jahr 
        /// gültig ist. Ansonsten Prüfung wenn gültig wird als ungültig gemarkiert,
        /// damit im nächsten Aufruf das Datum gesetzt werden kann.
        /// </summary>
        /// <param name="feeExemptionUntil"></param>
        /// <param name="hasFeeExeption"></param>
        /// <param name="saveErrors"></param>
        internal DateTime? CheckFeeExemptionUntil(DateTime? feeExemptionUntil, bool hasFeeExeption, ValidationResultSet saveErrors)
        {
            // A missing end date returns early, so the later branches for a missing date are never
            // reached.
            if (!feeExemptionUntil.HasValue)
            {
                // nothing to check
                return null;
            }

            _FeeExemptionIsInvalid = false;

            if ((CurrentPatient.GetInsuranceType() == InsuranceTypes.Private ||
                 CurrentPatient.GetInsuranceType() == InsuranceTypes.Bundeswehr) && this != null)
            {
                // Just for StatutoryInsuranced
                return null;
            }

            if (!ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().AbrechnungsArtGesetzlich)
            {
                // No check for not statutory measuring point
                return null;
            }

            DateTime startOfActualYear = new DateTime(DateTime.Today.Year, 1, 1);
            DateTime endOfActualYear = new DateTime(DateTime.Today.Year, 12, 31);
            DateTime fullOfAge = GetFullOfAgeDate(CurrentPatient);
            DateTime compareMaxDate;

            if (!feeExemptionUntil.HasValue)
            {
                if (fullOfAge > DateTime.Today)
                {
                    saveErrors.AddError(string.Format(SR.PatientViewErrorFeeExemptionUntilDateUnder18, fullOfAge.ToShortDateString()));
                    _FeeExemptionIsInvalid = true;
                    return fullOfAge;
                }
                else
                {
                    return null;
                }
            }

            // Under 18, the upper limit is the day before the 18th birthday unless the entered
            // date is already past it, then year end; adults get the year end.
            compareMaxDate = ((fullOfAge.Date > DateTime.Today) ?
                (feeExemptionUntil.Value.Date > fullOfAge.Date) ? endOfActualYear : fullOfAge
                : endOfActualYear);

            // Wenn der Patient 18 oder älter ist, dann ist der Zuzahlungsbefreiungs-Wert OK.
            if (CurrentPatient.BirthDayAsDateTime.HasValue && (fullOfAge.Date > DateTime.Today) &&
                (feeExemptionUntil.HasValue && feeExemptionUntil.Value.Date < fullOfAge.Date))
            {
                saveErrors.AddError(string.Format(SR.PatientViewErrorFeeExemptionUntilDateUnder18, fullOfAge.ToShortDateString()));
                _FeeExemptionIsInvalid = true;
            }
            else
            {
                if (feeExemptionUntil.HasValue && feeExemptionUntil.Value.Date < DateTime.Now.Date)
                {
                    saveErrors.AddError(string.Format(SR.PatientViewErrorFeeExemptionUntilDateBeforeActualDay, startOfActualYear.ToShortDateString()));
                    _FeeExemptionIsInvalid = true;
                }
            }

            if (feeExemptionUntil.HasValue && feeExemptionUntil.Value.Date > compareMaxDate.Date)
            {
                saveErrors.AddError(string.Format(SR.PatientViewErrorFeeExemptionUntilDateNextYear, compareMaxDate.ToShortDateString()));
                _FeeExemptionIsInvalid = true;
            }

            if (hasFeeExeption && !feeExemptionUntil.HasValue)
            {
                saveErrors.AddError(SR.PatientView_FeeExemptionDate_Empty);
                _FeeExemptionIsInvalid = true;
            }

            // On any error the limit is returned as the suggested replacement date.
            if (_FeeExemptionIsInvalid)
            {
                return compareMaxDate;
            }
            else
            {
                return feeExemptionUntil;
            }
        }

        /// <summary>
        /// Overloaded method using minimal paramters used in patient4200model to validate. 
        /// </summary>
        /// <param name="feeExemptionUntil"></param>
        /// <param name="birthDate"></param>
        /// <param name="hasFeeExeption"></param>
        /// <param name="saveErrors"></param>
        /// <returns></returns>
        internal DateTime? CheckFeeExemptionUntil(DateTime? feeExemptionUntil, DateTime? birthDate, bool hasFeeExeption, ValidationResultSet saveErrors)
        {
            if (!feeExemptionUntil.HasValue)
            {
                // nothing to check
                return null;
            }

            if (!birthDate.HasValue)
            {
                // nothing to check
                return null;
            }

            _FeeExemptionIsInvalid = false;

            if ((CurrentPatient.GetInsuranceType() == InsuranceTypes.Private ||
                 CurrentPatient.GetInsuranceType() == InsuranceTypes.Bundeswehr) && this != null)
            {
                // Just for StatutoryInsuranced
                return null;
            }

            if (!ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().AbrechnungsArtGesetzlich)
            {
                // No check for not statutory measuring point
                return null;
            }

            // The date string is cut at fixed offsets 0, 3 and 6 of DateTime.ToString(), so it
            // assumes a day-first culture format like "05.03.2007 00:00:00", which gives
            // "05032007".
            string dayOfBirth = birthDate.Value.ToString().Substring(0, 2) + birthDate.Value.ToString().Substring(3, 2) + birthDate.Value.ToString().Substring(6, 4);
            DateTime startOfActualYear = new DateTime(DateTime.Today.Year, 1, 1);
            DateTime endOfActualYear = new DateTime(DateTime.Today.Year, 12, 31);
            DateTime fullOfAge = GetBirthDateForFullOfAge(dayOfBirth).AddYears(18).AddDays(-1);


            if (!feeExemptionUntil.HasValue)
            {
                if (fullOfAge > DateTime.Today)
                {
                    saveErrors.AddError(string.Format(SR.PatientViewErrorFeeExemptionUntilDateUnder18, fullOfAge.ToShortDateString()));
                    _FeeExemptionIsInvalid = true;
                    return fullOfAge;
                }
                else
                {
                    return null;
                }
            }

            DateTime compareMaxDate = ((fullOfAge.Date > DateTime.Today) ?
                (feeExemptionUntil.Value.Date > fullOfAge.Date) ? endOfActualYear : fullOfAge
                : endOfActualYear);

            if (fullOfAge.Date > DateTime.Today && feeExemptionUntil.Value.Date < fullOfAge.Date)
            {
                saveErrors.AddError(string.Format(SR.PatientViewErrorFeeExemptionUntilDateUnder18, fullOfAge.ToShortDateString()));
                _FeeExemptionIsInvalid = true;
            }
            else
            {
                if (feeExemptionUntil.Value.Date < DateTime.Now.Date)
                {
                    saveErrors.AddError(string.Format(SR.PatientViewErrorFeeExemptionUntilDateBeforeActualDay, startOfActualYear.ToShortDateString()));
                    _FeeExemptionIsInvalid = true;
                }
            }

            if (feeExemptionUntil.Value.Date > compareMaxDate.Date)
            {
                saveErrors.AddError(string.Format(SR.PatientViewErrorFeeExemptionUntilDateNextYear, compareMaxDate.ToShortDateString()));
                _FeeExemptionIsInvalid = true;
            }

            if (hasFeeExeption && !feeExemptionUntil.HasValue)
            {
                saveErrors.AddError(SR.PatientView_FeeExemptionDate_Empty);
                _FeeExemptionIsInvalid = true;
            }

            if (_FeeExemptionIsInvalid)
            {
                return compareMaxDate;
            }
            else
            {
                return feeExemptionUntil;
            }
        }

        /// <summary>
        /// Ermittelt ob der Strarfungbefreiungswert gültig ist
        /// </summary>
        internal DateTime? CheckFreeOfCharge(DateTime? freeOfChargeUntil, ValidationResultSet saveErrors)
        {
            return CheckFreeOfCharge(freeOfChargeUntil, null, saveErrors);
        }


        /// <summary>
        /// Overloaded method using minimal paramters used in patient4200model to validate. 
        /// </summary>
        /// <param name="freeOfChargeUntil"></param>
        /// <param name="birthDate"></param>
        /// <param name="saveErrors"></param>
        /// <returns></returns>
        internal DateTime? CheckFreeOfCharge(DateTime? freeOfChargeUntil, DateTime? birthDate, ValidationResultSet saveErrors)
        {
            // The flag is cleared first, so every early return below leaves it false.
            _FreeOfChargeIsInvalid = false;

            if (!freeOfChargeUntil.HasValue)
            {
                // nothing to check
                return null;
            }

            if ((CurrentPatient.GetInsuranceType() == InsuranceTypes.Private ||
                 CurrentPatient.GetInsuranceType() == InsuranceTypes.Bundeswehr) && this != null)
            {
                // Just for StatutoryInsuranced
                return null;
            }

            if (!ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().AbrechnungsArtGesetzlich)
            {
                // No check for not statutory measuring point
                return null;
            }

            string dayOfBirth;
            DateTime startOfActualYear = new DateTime(DateTime.Today.Year, 1, 1);
            DateTime endOfActualYear = new DateTime(DateTime.Today.Year, 12, 31);
            DateTime fullOfAge;

            if (birthDate.HasValue)
            {
                // Same fixed-offset slicing as the fee-exemption overload: "05.03.2007 00:00:00"
                // becomes "05032007", which only holds for a day-first culture with two-digit day
                // and month.
                dayOfBirth = birthDate.Value.ToString().Substring(0, 2) + birthDate.Value.ToString().Substring(3, 2) + birthDate.Value.ToString().Substring(6, 4);
                fullOfAge = GetBirthDateForFullOfAge(dayOfBirth).AddYears(18).AddDays(-1);
            }
            else
            {
                fullOfAge = GetFullOfAgeDate(CurrentPatient);
            }

            // Free of charge is bounded by the start of the quarter of the 18th birthday; turning
            // 18 on 20.06.2019 gives 01.04.2019.
            var fullOfAgeStartOfQuarter = new Quarter(fullOfAge).GetStartDate();

            DateTime compareMaxDate = ((fullOfAgeStartOfQuarter.Date > DateTime.Today) ?
                (freeOfChargeUntil.Value.Date > fullOfAgeStartOfQuarter.Date) ? endOfActualYear : fullOfAgeStartOfQuarter
                : endOfActualYear);

            if (fullOfAgeStartOfQuarter.Date > DateTime.Today && freeOfChargeUntil.Value.Date < fullOfAgeStartOfQuarter.Date)
            {
                saveErrors.AddError(string.Format(SR.PatientViewErrorFreeOfChargeDateUnder18, fullOfAge.ToShortDateString()));
                _FreeOfChargeIsInvalid = true;
            }
            else
            {
                if (freeOfChargeUntil.Value.Date < DateTime.Now.Date)
                {
                    saveErrors.AddError(SR.PatientViewErrorFreeOfChargeDateBeforeActualDay);
                    _FreeOfChargeIsInvalid = true;
                }
                else
                {
                    if (freeOfChargeUntil.Value.Date > compareMaxDate.Date)
                    {
                        saveErrors.AddError(SR.PatientViewErrorFreeOfChargeDateNextYear);
                        _FreeOfChargeIsInvalid = true;
                    }
                }
            }

            if (_FreeOfChargeIsInvalid)
            {
                return compareMaxDate;
            }
            else
            {
                return freeOfChargeUntil;
            }
        }
        /// <summary>
        /// Method to set the date where a patient reaches full aged. For example 21.06.1901
        /// a patient reaches 18 at 20.06.1918.
        /// If birthdate is not supplied 31.12 of current year is returned
        /// </summary>
        /// <param name="patient">Patient</param>
        protected DateTime GetFullOfAgeDate(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient)
        {
            if (!string.IsNullOrEmpty(patient.BirthDate))
            {
                DateTime dateOfBirthDate = GetBirthDateForFullOfAge(patient.BirthDate);
                // A result of 31.12 of this year comes from a missing year, and it is returned
                // without adding 18 years.
                if (dateOfBirthDate == new DateTime(DateTime.Today.Year, 12, 31))
                {
                    return dateOfBirthDate;
                }

                // Day before the 18th birthday: born 21.06.2001 gives 20.06.2019.
                return dateOfBirthDate.AddYears(18).AddDays(-1);
            }
            else
            {
                return new DateTime(DateTime.Today.Year, 12, 31);
            }
        }

        private static DateTime GetBirthDateForFullOfAge(string birthDateText)
        {
            Date birthDate = new Date(birthDateText);

            if (birthDate.Year != null && birthDate.Year > 0)
            {
                var year = birthDate.Year.Value;
                if (birthDate.Month != null && birthDate.Month > 0)
                {
                    if (birthDate.Day != null && birthDate.Day > 0)
                    {
                        return new DateTime(year, birthDate.Month.Value, birthDate.Day.Value);
                    }
                    else
                    {
                        Calendar actualCalendar = CultureInfo.InvariantCulture.DateTimeFormat.Calendar;
                        int lastDay = actualCalendar.GetDaysInMonth(year, birthDate.Month.Value);
                        return new DateTime(year, birthDate.Month.Value, lastDay);
                    }
                }
                else
                {
                    return new DateTime(year, 12, 31);
                }
            }

            // A missing year falls back to 31.12 of the current year.
            return new DateTime(DateTime.Today.Year, 12, 31);
        }


        /// <summary>
        /// Zeigt den Control-Validator in einem MessageDialog an.
        /// </summary>
        /// <param name="theView">Der ein anfragende Control.</param>
        /// <returns>
        /// Gibt den Wert "true" zurück, wenn ein Fehlverhalten entdeckt wurde. (Ansonsten "false".)
        /// </returns>
        internal bool ShowErrors(Control theView)
        {
            if (_Validation.Count > 0)
            {
                if (_Validation.Count > 1)
                {
                    MessageDialog.Show(theView, _Validation.AllMessages());
                }
                else
                {
                    switch (_Validation[0].Severity)
                    {
                        case SeverityCode.Error:
                            MessageDialog.ShowError(theView, _Validation[0].Message);
                            break;
                        case SeverityCode.Warning:
                            MessageDialog.ShowWarning(theView, _Validation[0].Message);
                            break;
                        case SeverityCode.Info:
                        case SeverityCode.Undefined:
                            MessageDialog.Show(theView, _Validation[0].Message);
                            break;
                    }
                }
            }

            // True means errors were found; warnings alone leave the result valid.
            return !(_Validation.IsValid);
        }

        #endregion
        
        #region Falltrennung

        /// <summary>
        /// Prüft ob Scheine zu differene KVK-Versichertennummer findet.
        /// Ordnet Scheine  KVK-Versichertennummer differenziert zu. und prüft auf Besonderheiten
        /// </summary>
        /// <param name="oldKvk">Das alte KVK-Objekt für Falltrennung.</param>
        /// <param name="kvkAccounted">Shows wether the old KVK (=the KVK for which the current quarter will be updated
        /// with the new one in the DB) was accounted with an invoice.
        /// </param>
        /// <param name="processedScheine">Out parameter: all scheine that were examined during this process,
        /// it is exactely the list of scheine the method <see cref="IScheinManagementService.ProcessFalltrennung"/>
        /// will return without any exceptions.
        /// </param>
        private bool ProcessFalltrennung(out KVK oldKvk, out bool kvkAccounted, out Dictionary<long, Schein> scheine, out bool alreadyExistingFalltrennung, out ICollection<Schein> processedScheine)
        {
            alreadyExistingFalltrennung = false;
            processedScheine = new List<Schein>();
            if (!CurrentPatient.IsNew)
            {
                // get old data from database without assigning them to a new variable
                var service = ServiceManager.GetService<IPatientManagementService>();
                // The stored card of the entered card's quarter is the old card; without one, the
                // entered card stands in, so nothing differs.
                oldKvk = service.GetKvkForQuarter(CurrentPatient.PatientID, CurrentPatient.KVK.Quarter, false, AppRuntime.MainWindow) ?? CurrentPatient.KVK;


                // check for predefined ktab in the new kvk: this overwrites any other setting the user made
                Ktab predeftKtab;
                // A billing area fixed by the card overrides the user's choice.
                CurrentKtab = (AdmissionHelper.HasPredefinedKtab(CurrentPatient.KVK, out predeftKtab)
                    ? predeftKtab : CurrentKtab);

                // get the falltrennung-date (first unaccounted billing day) and check accounting status
                DateTime falltrennungDate = DateTime.Today;
                var scheinService = ServiceManager.GetService<IScheinManagementService>();
                scheine = scheinService.CheckFalltrennungRequired(oldKvk, CurrentPatient.KVK, CurrentKtab, out kvkAccounted, out falltrennungDate);

                // A split only happens when scheine are affected and the service delivered a real
                // split date.
                if (scheine.Count > 0 && falltrennungDate > DateTime.MinValue)
                {
                    if (FireFalltrennung(scheine.Values, oldKvk, false))
                    {
                        try
                        {
                            processedScheine = scheinService.ProcessFalltrennung(scheine.Values, falltrennungDate);
                            return true;
                        }
                        catch (FalltrennungException exc)
                        {
                            // An ignorable exception is passed over silently; any other one aborts
                            // the split and is reported as an already existing split.
                            if (!exc.Ignore)
                            {
                                // Notify the others that everything is aborted because
                                // the given date is not a valid falltrennung-day.
                                if (FalltrennungAborted != null)
                                {
                                    FalltrennungAborted(CurrentPatient, exc.Message);
                                }
                                alreadyExistingFalltrennung = true;
                            }
                        }
                    }
                    // Corrections run whenever a split was needed but did not complete, including
                    // when a listener cancelled it.
                    if (CurrentKtab.HasValue) scheinService.ProcessCorrection(scheine, CurrentKtab.Value);
                }
            }
            else
            {
                oldKvk = CurrentPatient.KVK;
                kvkAccounted = false;
                scheine = new Dictionary<long, Schein>();
            }

            return false;
        }


        #endregion

    }
}
