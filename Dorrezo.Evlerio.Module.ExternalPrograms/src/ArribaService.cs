/*
 * Decides when the Arriba UI commands are enabled, and runs a consultation through the legacy
 * IHausarztPlusService. The consultation is started, shown in a browser dialog, polled for its
 * state and confirmed by a receipt, and then a patient record entry, ArribaData and any returned
 * documents are stored. Once ServiceManager initialization completes, patient updates re-evaluate
 * the command state for the current patient. A second path fills an XML input file from a template
 * and, when a process exits, reads the matching result file into ArribaData. _Processes and _Data,
 * both keyed by process id, carry the state between those steps.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using Dorrezo.Evlerio.Client.Services;
using System.Text;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Beo.Arriba;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Security.Wrapper;

namespace Dorrezo.Evlerio.Module.ExternalPrograms
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
	/// <summary>
	/// provides arriba functionality
	/// </summary>
	public class ArribaService : IArribaService
	{
    #region Fields
    /// <summary>
    /// Maps a process id to the patient id and the input XML path. IsArribaOpenForPatient scans the
    /// patient ids, and process_Exited uses the path to find the result file and then removes the
    /// entry.
    /// </summary>
    private Dictionary<int, KeyValuePair<long, string>> _Processes = new Dictionary<int, KeyValuePair<long, string>>();
    /// <summary>
    /// Maps a process id to the ArribaData that SaveResultFile completes with the result XML and
    /// inserts. The entry stays if no result file is found.
    /// </summary>
    private Dictionary<int, ArribaData> _Data = new Dictionary<int, ArribaData>();
		#endregion

    #region Constructor
    /// <summary>
        /// Initializes a new instance of the <see cref="ArribaService"/> class.
	/// </summary>
	public ArribaService()
	{
      // IPatientManagementService is looked up only when InitializationCompleted fires, not during
      // construction. If it is still missing then, patient updates are never handled.
      ServiceManager.InitializationCompleted += new EventHandler(ServiceManager_InitializationCompleted);
    }
    #endregion

    #region Public

    /// <summary>
    /// Arriba is enabled only for a patient with a known gender, a KVK with a membership ID and an
    /// age from 30 to 82; otherwise both commands are disabled. The send command is disabled in
    /// both branches and is also hidden when Arriba is enabled.
    /// </summary>
    public void SetArribaButtonActivity(Patient patient)
    {
      IUIService uiService = ServiceManager.GetService<IUIService>();
      long costCenterId = ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().ID;
      // The checks short-circuit in order, so GetKvk is never called on a null patient and the age
      // check runs last.
      if (patient == null
        || patient.Gender == GenderDef.Unknown
        || patient.GetKvk() == null
        || string.IsNullOrEmpty(patient.GetKvk().MembershipID)
        || HasPatientArribaCompatibleAge(patient) == false)
      {
        uiService["patient.arriba"].Enabled = false;
        uiService["patient.sendarribadata"].Enabled = false;
      }
      else
      {
        uiService["patient.arriba"].Enabled = true;
        uiService["patient.sendarribadata"].Enabled = false;
        uiService["patient.sendarribadata"].Visible = false;
      }
    }

    /// <summary>
    /// Executes the arriba.
    /// </summary>
    public bool ExecuteArriba()
    {
      IPatientRecordService recordService = ServiceManager.GetService<IPatientRecordService>();
      IUserManagementService userService = ServiceManager.GetService<IUserManagementService>();
      Patient patient = recordService.CurrentPatient;

      // False is returned only here or from the catch. Every other outcome returns true, including
      // no qualifying participation and a consultation not reported as created.
      if(patient == null)
            return false;

      // A patient already listed in _Processes gets no new consultation, yet true is returned.
      if (IsArribaOpenForPatient(patient.PatientID))
      {
        return true;
      }

      try
      {
        CostCenter costCenter = CostCenter.FindByID(userService.GetSelectedCostCenter().ID);
        CareProvider careProvider = CareProvider.FindByID(userService.SelectedCareProvider.ID);
        // A consultation needs a current participation whose contract has function VSST523 for
        // this cost center. Without one, nothing is created or stored.
        PatientParticipation participation = GetPatientParticipation(patient, costCenter.ID, "VSST523");
        if (participation != null)
        {
          // The legacy service is disposed when this block ends, after every call and insert
          // below.
          using (Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService>())
          {
            ArribaConsultationResult arribaConsultationResult = service.ArribaStartConsultation(costCenter.ID, careProvider.ID, patient.PatientID, participation.IdentifyingContractName);
            // Only a successful start with status "erstellt" (compared case-insensitively) leads
            // to a stored entry and ArribaData.
            if (arribaConsultationResult != null && arribaConsultationResult.OK && arribaConsultationResult.konsultationsstatus.Equals("erstellt", StringComparison.InvariantCultureIgnoreCase))
            {
              ArribaConsultationStateResult arribaConsultationStateResult = null;
              ArribaConsultationReceiptResult arribaConsultationReceiptResult = null;

              //erzeuge topic fuer patientEintrag
              SimpleTextEntryDetail detail = new SimpleTextEntryDetail("Arriba: " + arribaConsultationResult.konsultationsstatustext);
              EntryType entryType = recordService.GetEntryTypeBySystemEntryType(SystemEntryType.ARRIBA, AppRuntime.MainWindow);
              PatientRecordEntry entry = new PatientRecordEntry(patient.PatientID, entryType, detail, DateTime.Now, DateTime.Now, -1
                                                                , Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry.ColorMarkerDefault
                                                                , string.Empty, false, PrgExportStatus.None,
                                                                costCenter.ID, careProvider.ID, AccountingMode.None);
              // Sichern des ARRIBA Arztauftrags in die DB
              ArribaData arribaData = new ArribaData();
              arribaData.CareProviderId = careProvider.ID;
              arribaData.CostCenterId = costCenter.ID;
              arribaData.Lanr = careProvider.CareProviderNumbers.Items[0];
              arribaData.PatientId = patient.PatientID;
              arribaData.TransferId = arribaConsultationResult.konsultationID;
              arribaData.State = arribaConsultationResult.konsultationsstatus;


              // The browser dialog opens only when the patient's HzV context was checked and found
              // present, and a participation is found again for the selected cost center.
              // Otherwise the entry is saved with just the start status.
              if (patient.hasHzVContextAlreadyChecked == true && patient.hasHzvContext == true)
              {
                // Check if patient has valid participation in patient hausarzVert
                if (GetPatientParticipation(patient, userService.GetSelectedCostCenter().ID, "VSST523") != null)
                {
                  ArribaWebBrowser dialog = new ArribaWebBrowser(arribaConsultationResult);
                  // Closing the dialog with anything but OK skips the state query, so the entry
                  // keeps the start status text.
                  if (dialog.ShowDialog() == DialogResult.OK)
                  {
                    arribaConsultationStateResult = service.ArribaConsultationState(costCenter.ID, careProvider.ID, patient.PatientID, participation.IdentifyingContractName, arribaConsultationResult.konsultationID);
                    // Results count only when the status is "abgeschlossen" and at least one
                    // document came back.
                    if (arribaConsultationStateResult != null && arribaConsultationStateResult.OK && arribaConsultationStateResult.konsultationsstatus.Equals("abgeschlossen", StringComparison.InvariantCultureIgnoreCase) && arribaConsultationStateResult.konsultationsdokumente != null && arribaConsultationStateResult.konsultationsdokumente.Length > 0)
                    {
                      detail.Text = "Arriba: " + arribaConsultationStateResult.konsultationsstatustext;
                      entry.IsImportedFromPrg = true; // true, damit er auch von MainInfo ausgewaehlt wird
                      entry.ReadOnly = true;
                      arribaData.State = arribaConsultationStateResult.konsultationsstatus;
                      arribaData.TransferDate = DateTime.Now;
                      // The result arrives as Base64, is decoded to bytes and read as UTF-8 text.
                      // A malformed string throws and ends in the catch, which returns false.
                      arribaData.Data = Encoding.UTF8.GetString(Convert.FromBase64String(arribaConsultationStateResult.ergebnis));
                      arribaData.Send = true;
                      // A receipt is requested only after a completed state. A receipt status of
                      // "abgerufen" updates both the entry text and the stored state.
                      arribaConsultationReceiptResult = service.ArribaConsultationReceipt(costCenter.ID, careProvider.ID, patient.PatientID, participation.IdentifyingContractName, arribaConsultationResult.konsultationID);
                      if (arribaConsultationReceiptResult != null && arribaConsultationReceiptResult.OK && arribaConsultationReceiptResult.konsultationsstatus.Equals("abgerufen", StringComparison.InvariantCultureIgnoreCase))
                      {
                        detail.Text = "Arriba: " + arribaConsultationReceiptResult.konsultationsstatustext;
                        arribaData.State = arribaConsultationReceiptResult.konsultationsstatus;
                      }
                    }
                  }
                }
              }
              // The entry is saved and ArribaData inserted whatever the dialog outcome, with State
              // holding the last status reached: created, completed or retrieved.
              if (entry != null)
              {
                // Each EntryFile below is attached to the saved entry returned here, not to the
                // local one.
                entry = recordService.SaveSimpleTextEntryDetail(entry, AppRuntime.MainWindow);
                service.InsertArribaData(arribaData);

                // Wenn Daten vorhanden und Abruf CVP erfolgreich
                if (arribaConsultationStateResult != null && arribaConsultationReceiptResult != null && arribaConsultationReceiptResult.OK && arribaConsultationReceiptResult.konsultationsstatus.Equals("abgerufen", StringComparison.InvariantCultureIgnoreCase) && arribaConsultationStateResult.konsultationsdokumente != null && arribaConsultationStateResult.konsultationsdokumente.Length > 0)
                {
                  foreach (var konsultationsdokumente in arribaConsultationStateResult.konsultationsdokumente)
                  {
                    // Documents with empty content are skipped; the others are decoded from Base64
                    // before saving.
                    if (!string.IsNullOrEmpty(konsultationsdokumente.dokument))
                    {
                      EntryFile arribaEntryFile = new EntryFile(entry, konsultationsdokumente.name, konsultationsdokumente.modul, Convert.FromBase64String(konsultationsdokumente.dokument));
                      recordService.SaveEntryFile(arribaEntryFile, AppRuntime.MainWindow);
                    }
                  }
                }
              }
            }
          }
        }
      }
      catch
      {
        //Fehlerbehandlung oder es kann kein Dialog geöffnet werden.
        return false;
      }
      return true;
    }

    #endregion

    #region Private
    /// <summary>
    /// Handles the InitializationCompleted event of the service manager.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void ServiceManager_InitializationCompleted(object sender, EventArgs e)
    {
      IPatientManagementService patientService = ServiceManager.GetService<IPatientManagementService>();

      if (patientService != null)
      {
        patientService.PatientUpdated += new EventHandler<PatientUpdatedEventArgs>(PatientService_PatientUpdated);
      }
    }

    /// <summary>
    /// Handles the PatientUpdated event of the PatientService control.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="Dorrezo.Evlerio.Client.Services.PatientUpdatedEventArgs"/> instance containing the event data.</param>
    private void PatientService_PatientUpdated(object sender, PatientUpdatedEventArgs e)
    {
      IPatientRecordService recordService = ServiceManager.GetService<IPatientRecordService>();

        if(recordService.CurrentPatient == null)
            return;

      //Wenn der gegebene patient, dem aktuellen patient entspricht, muss die
      //aktivitaet der arriba-schaltflaechen aktualisiert werden
      if (e.PatientID == recordService.CurrentPatient.PatientID)
      {
        // Only the current patient triggers a refresh, and the patient object from the event is
        // passed rather than the record service's copy.
        SetArribaButtonActivity(e.Patient);
      }
		}
    
    /// <summary>
    /// Reads the interval in minutes from the same container and key as the option page. It falls
    /// back to 20 when the container or the value is missing, and CreateArribaArguments writes the
    /// result as idle-timeout.
    /// </summary>
    private int GetArribaInterval()
    {
      int value = 20;
      IPropertyContainer container = 
        AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsWorkstationUncPath(ArribaConstants.ArribaPropertyPath), false);
      if (container != null)
      {
        value = container.GetInt32(ArribaConstants.ArribaPropertyInterval, 20);
      }
      return value;
    }

    /// <summary>
    /// Has patient arriba compatible age
    /// </summary>
    /// <param name="patient">Patient</param>
    /// <returns>true if the patient's age is between 30 and 82</returns>
    private bool HasPatientArribaCompatibleAge(Patient patient)
    {
      // The "00000000" check is needed because CalculateAge would take its "0000" prefix and build
      // year 0, which DateTime rejects with an exception.
      if (!string.IsNullOrEmpty(patient.BirthDate) && patient.GetKvk() != null && patient.GetKvk().IsValidDateOfBirth() && !patient.BirthDate.Equals("00000000"))
      {
        // Both bounds are inclusive: 30 and 82 pass, 29 and 83 do not.
        int age = CalculateAge(patient.BirthDate);
        // 30 - 82 Jahre ist zulaessig fuer arriba an/abmeldungen
        if (age >= 30 && age <= 82)
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Calculates an age given a dob string that may not contain a day.
    /// </summary>
    /// <param name="birthDate">Date of birth as DDMMYYYY</param>
    /// <returns>Age in YEARS</returns>
    private int CalculateAge(string birthDate)
    {
      if (string.IsNullOrEmpty(birthDate))
      {
        return 0;
      }

      DateTime dtDOB = DateTime.Today;
      // A "0000" prefix means day and month are unknown, so 1 January of the year is used. A "00"
      // prefix means only the day is unknown, so the first of the month is used. The string needs
      // at least eight characters, or Substring throws.
      if (birthDate.Substring(0, 4) == "0000")
      {
        dtDOB = new DateTime(Convert.ToInt32(birthDate.Substring(4, 4)), 1, 1);
      }
      else if (birthDate.Substring(0, 2) == "00")
      {
        dtDOB = new DateTime(Convert.ToInt32(birthDate.Substring(4, 4)), Convert.ToInt32(birthDate.Substring(2, 2)), 1);
      }
      else
      {
        dtDOB = new DateTime(Convert.ToInt32(birthDate.Substring(4, 4)), Convert.ToInt32(birthDate.Substring(2, 2)), Convert.ToInt32(birthDate.Substring(0, 2)));
      }

      // The year difference drops by one if this year's birthday is still ahead. For example, a
      // difference of 40 with birth day 15 in the current month and today being day 10 gives 39.
      int age = DateTime.Today.Year - dtDOB.Year;

      if (DateTime.Today.Month < dtDOB.Month || (DateTime.Today.Month == dtDOB.Month && DateTime.Today.Day < dtDOB.Day))
      {
        age--;
      }

      return age;
    }

    /// <summary>
    /// Fills the template Arriba\ArribaContainer.xml under path with patient, insurance, practice
    /// and output-file values and saves it as a new _input.xml file. It returns that path and an
    /// ArribaData for the pending result. Every queried node must exist in the template, since a
    /// missing one makes SelectSingleNode return null and the assignment throw.
    /// </summary>
    private string CreateArribaArguments(Patient patient, string path, out ArribaData data)
    {
      string input = Path.Combine(path, @"Arriba\ArribaContainer.xml");

      // Without the template, the user sees an error and both the return value and data are null.
      if (!File.Exists(input))
      {
        MessageDialog.ShowError(ExternalProgramsStrings.Arriba_ConfigError);
        data = null;
        return null;
      }

      XmlDocument doc = new XmlDocument();
      doc.Load(input);

      XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
      // Each XPath query uses the ns prefix bound to the template's namespace, because unprefixed
      // names would not match namespaced elements.
      nsmgr.AddNamespace("ns", "http://gpzk.de/ns/arriba/start-konfiguration");

      CostCenterBase costCenter = ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter();

      CareProvider careProviderContract = null;
      string lanr = GetCareProviderContractLanr(patient, costCenter.ID, out careProviderContract);

      doc.SelectSingleNode("//ns:vorname", nsmgr).InnerText = patient.FirstName;
      doc.SelectSingleNode("//ns:nachname", nsmgr).InnerText = patient.Name;
      switch (patient.Gender)
      {
        case GenderDef.Female:
          doc.SelectSingleNode("//ns:geschlecht", nsmgr).InnerText = "W";
          break;

        case GenderDef.Male:
          doc.SelectSingleNode("//ns:geschlecht", nsmgr).InnerText = "M";
          break;
        case GenderDef.Diverse:
          doc.SelectSingleNode("//ns:geschlecht", nsmgr).InnerText = "X";
          break;

        default:
          doc.SelectSingleNode("//ns:geschlecht", nsmgr).InnerText = "U";
          break;
      }

      doc.SelectSingleNode("//ns:geburtsdatum", nsmgr).InnerText = patient.FormattedBirthDateYYYYMMDD;
      doc.SelectSingleNode("//ns:plz", nsmgr).InnerText = patient.ZipCode;

      KVK existingKvk = patient.GetKvk();

      // Without a KVK, the insurance nodes keep whatever the template holds.
      if (existingKvk != null)
      {
        doc.SelectSingleNode("//ns:vers-nr", nsmgr).InnerText = existingKvk.MembershipID;
        doc.SelectSingleNode("//ns:status-art", nsmgr).InnerText = ((int)existingKvk.GetInsurantType()).ToString();
        doc.SelectSingleNode("//ns:status-bes-pers-gr", nsmgr).InnerText = ((int)existingKvk.BesPersonengruppe).ToString();
        doc.SelectSingleNode("//ns:status-dmp", nsmgr).InnerText = ((int)existingKvk.DmpKennzeichen).ToString();
        doc.SelectSingleNode("//ns:kostentraeger-id", nsmgr).InnerText = existingKvk.IK;
      }
      doc.SelectSingleNode("//ns:vertrags-id", nsmgr).InnerText = patient.hasHzvContext ? "AWH_01" : string.Empty;

      doc.SelectSingleNode("//ns:lanr", nsmgr).InnerText = lanr;
      doc.SelectSingleNode("//ns:bsnr", nsmgr).InnerText = costCenter.BSNR;
      // weldelor-id is empty when the contract lookup returned no care provider.
      if (careProviderContract == null)
      {
        doc.SelectSingleNode("//ns:weldelor-id", nsmgr).InnerText = string.Empty;
      }
      else
      {
        doc.SelectSingleNode("//ns:weldelor-id", nsmgr).InnerText = careProviderContract.HAEV_Mitgliedsnummer;
      }
      doc.SelectSingleNode("//ns:idle-timeout", nsmgr).InnerText = GetArribaInterval().ToString();
      doc.SelectSingleNode("//ns:start-modul", nsmgr).InnerText = "cvp";
      doc.SelectSingleNode("//ns:reminder-support", nsmgr).InnerText = "true";

      // Written as lowercase "true" or "false", like the literals below. Both smoker
      // statuses count as smoking.
      doc.SelectSingleNode("//ns:raucher", nsmgr).InnerText = (patient.SmokerStatus == SmokerStatus.Smoker || patient.SmokerStatus == SmokerStatus.YesButNotConsiderableSmoking) ? "true" : "false";
      // These risk values are not read from the patient: flags are written as false and
      // measurements as empty.
      doc.SelectSingleNode("//ns:khk-selbst", nsmgr).InnerText = "false";
      doc.SelectSingleNode("//ns:khk-familie", nsmgr).InnerText = "false";
      doc.SelectSingleNode("//ns:antihypertensiva", nsmgr).InnerText = "false";
      doc.SelectSingleNode("//ns:blutdruck-systolisch", nsmgr).InnerText = "";
      doc.SelectSingleNode("//ns:cholesterin-gesamt", nsmgr).InnerText = "";
      doc.SelectSingleNode("//ns:cholesterin-hdl", nsmgr).InnerText = "";
      doc.SelectSingleNode("//ns:diabetes", nsmgr).InnerText = "false";
      doc.SelectSingleNode("//ns:hba1c", nsmgr).InnerText = "";

      // The prefix joins the patient id with the current file time, so repeated runs give distinct
      // files, e.g. Arriba\Arriba_42_<time>_input.xml next to _status.xml and _ergebnis.xml.
      string filePrefix = string.Format("Arriba\\Arriba_{0}_{1}", patient.PatientID, DateTime.Now.ToFileTime());
      doc.SelectSingleNode("//ns:status", nsmgr).InnerText = Path.Combine(path, string.Format("{0}_status.xml", filePrefix));
      doc.SelectSingleNode("//ns:ergebnis-xml", nsmgr).InnerText = Path.Combine(path, string.Format("{0}_ergebnis.xml", filePrefix));
      doc.SelectSingleNode("//ns:ergebnis-pdf-cvp", nsmgr).InnerText = Path.Combine(path, string.Format("{0}_ergebnis-cvp.pdf", filePrefix));
      doc.SelectSingleNode("//ns:ergebnis-pdf-dep", nsmgr).InnerText = Path.Combine(path, string.Format("{0}_ergebnis-dep.pdf", filePrefix));
      doc.SelectSingleNode("//ns:arriba-pro", nsmgr).InnerText = Path.Combine(path, string.Format("{0}_arriba-pro.xml", filePrefix));

      // process_Exited replaces the "input" in this name with "ergebnis" to locate the result
      // file.
      string result = Path.Combine(path, string.Format("{0}_input.xml", filePrefix));
      doc.Save(result);

      // CareProviderId is -1 when no care provider was resolved. Data is filled in later by
      // SaveResultFile.
      data = new ArribaData() { CareProviderId=(careProviderContract==null) ? -1 : careProviderContract.ID, CostCenterId=costCenter.ID, Lanr=lanr, PatientId=patient.PatientID };

      return result;
    }

    /// <summary>
    /// Returns the LANR and care provider for the patient's qualifying participation. Without
    /// IHausarztPlusService, the result is an empty LANR and a null cp. If the care provider
    /// participation cannot be loaded, the LANR also stays empty and cp null.
    /// </summary>
    private string GetCareProviderContractLanr(Patient patient, long costCenterId, out CareProvider cp)
    {
      string lanr = string.Empty;
      cp = null;
      if (ServiceManager.GetService<IHausarztPlusService>() == null)
      {
        // There are NO contract service or provider, so no contract could be set. Return "".
        return lanr;
      }

      PatientParticipation participation = GetPatientParticipation(patient, costCenterId, "VSST523");
      
      if (participation != null)
      {
        CareProviderParticipation cpp = CareProvider.getCareProviderParticipation(participation.CareProviderParticipationID);

        if (cpp != null)
        {
          lanr = cpp.LANR;
          cp = CareProvider.FindByID(cpp.CareProviderId);
        }
      }
      else
      {
        // Der Patient ist NICHT im Vertrag.
        IUserManagementService umService = ServiceManager.GetService<IUserManagementService>();
        // Outside a contract, the first value of the patient's care provider number selection is
        // used together with the selected care provider.
        lanr = umService.GetCareProviderNumberSelectionValue(patient.PatientID).Value[0];
        cp = umService.SelectedCareProvider;
      }

      return lanr;
    }

    
    /// <summary>
    /// Returns the first participation, in list order, that is current and whose contract offers
    /// functionNumber for the cost center today. It returns null when the service is missing or
    /// none qualifies.
    /// </summary>
    private PatientParticipation GetPatientParticipation(Patient patient, long costCenterId, string functionNumber)
    {
      PatientParticipation result = null;

      IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>();
      if (service == null)
      {
        return result;
      }
      List<PatientParticipation> participations = service.GetCurrentPatientParticipations(patient, costCenterId);
      if (participations.Count > 0)
      {
        foreach (PatientParticipation pPart in participations)
        {
          // Participations without a start date are skipped, as are those starting after today.
          if (pPart.ParticipationFrom != null)
          {
            if (pPart.ParticipationFrom.Value.Date <= DateTime.Now.Date)
            {
              if (pPart.ParticipationUntil != null)
              {
                // An end date of today counts as ended, so only participations ending after today
                // remain.
                if (pPart.ParticipationUntil.Value.Date <= DateTime.Now.Date)
                {
                  continue;
                }
              }

              if (World.Instance.IntegratedCareContracts.hasContractSoftwareFunction(costCenterId, pPart.IdentifyingContractName, DateTime.Today, functionNumber))
              {
                result = pPart;
                break;
              }
            }
          }
        }
      }
      return result;
    }

    /// <summary>
    /// Handles the exited event of the process control.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void process_Exited(object sender, EventArgs e)
    {
      // The sender must be the exited Process, whose id keys both _Processes and _Data.
      int id = ((Process)sender).Id;
      // wenn prozess abgeschlossen ist dann Ergebnisdatei
      // abholen und löschen!
      if (_Processes.ContainsKey(id))
      {
        string input = _Processes[id].Value;
        // Only the file name is changed, not the directory, so Arriba_42_<time>_input.xml becomes
        // Arriba_42_<time>_ergebnis.xml in the same folder.
        string output = Path.Combine(Path.GetDirectoryName(input), Path.GetFileName(input).Replace("input", "ergebnis"));
        SaveResultFile(id, output);
        // The input file and the _Processes entry are removed even when no result file was saved.
        File.Delete(input);
        _Processes.Remove(id);
      }
    }

    /// <summary>
    /// Saves the result file.
    /// </summary>
    /// <param name="processId">The process id.</param>
    /// <param name="file">The file.</param>
    private void SaveResultFile(int processId, string file)
    {
      // Nothing happens unless the result file exists and ArribaData is pending for this process.
      if (File.Exists(file))
      {
        if (_Data.ContainsKey(processId))
        {
          // save xml
          XmlDocument doc = new XmlDocument();
          doc.Load(file);

          ArribaData arribaData = _Data[processId];
          // The whole result document is stored as its outer XML string.
          arribaData.Data = doc.OuterXml;

          using (Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService>())
          {
            service.InsertArribaData(arribaData);
          }

          // The pending entry and the result file are removed only after the insert returns, so an
          // exception in the insert leaves both in place.
          _Data.Remove(processId);

          File.Delete(file);
        }
      }
    }
    /// <summary>
    /// Returns true, if for specified patient is already a arriba process running.
    /// </summary>
    /// <param name="patientId">patient id</param>
    /// <returns>true or false</returns>
    private bool IsArribaOpenForPatient(long patientId)
    {
      // The values are copied into a list before the search, which returns true when any tracked
      // process belongs to the patient.
      List<KeyValuePair<long, string>> processes = new List<KeyValuePair<long, string>>(_Processes.Values);

      return processes.Exists(delegate(KeyValuePair<long, string> x)
      {
        return x.Key == patientId;
      });
    }
    #endregion

    #region ICommonService Member
    /// <summary>
    /// Gets the description.
    /// </summary>
    /// <value>The description.</value>
    public string Description
    {
      get { return "Provides Arriba functionality."; }
    }

    /// <summary>
        /// Initializes the instance.
    /// </summary>
    public void Initialize()
    {
    }

    /// <summary>
    /// Gets the name.
    /// </summary>
    /// <value>The name.</value>
    public string Name
    {
      // ArribaService does not override ToString, so this returns the full type name.
      get { return this.ToString(); }
    }

    /// <summary>
    /// Gets the service ID.
    /// </summary>
    /// <value>The service ID.</value>
    public Guid ServiceID
    {
      // The string is parsed on every access, and each call returns the same value.
      get { return Guid.Parse("01A441B6-1A91-4719-8C95-83FA3DEEB9D5"); }
    }

    /// <summary>
    /// Shuts down this instance.
    /// </summary>
    public void Shutdown()
    {
    }
    #endregion
  }
}
