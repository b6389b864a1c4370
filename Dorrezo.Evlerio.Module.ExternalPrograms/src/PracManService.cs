/*
 * Launches the PracMan web import for the current patient and keeps the patient.pracman ribbon
 * command enabled only for patients who qualify. Once ServiceManager finishes initializing, the
 * service listens for patient updates and re-checks the command for the current patient through
 * SetButtonActivity. Execute takes the address from the workstation property or the local default,
 * adds the patient's data as query parameters and starts it, with IExplore.exe as a fallback. The
 * enable check and the argument builder both look up the patient's current participation through
 * GetPatientParticipation with function VSST1107.
 */
using System;
using System.Text;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.ContractManagement;
using System.Diagnostics;
using System.Windows.Forms;
using System.Web;
using Dorrezo.Evlerio.Services.PropertyService.Common;

namespace Dorrezo.Evlerio.Module.ExternalPrograms
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    public class PracManService : IPracManService
    {
        #region ctor

        public PracManService()
        {
            // The PatientUpdated subscription waits for InitializationCompleted, and the handler
            // subscribes only if the patient management service is found at that point.
            ServiceManager.InitializationCompleted += new EventHandler(ServiceManager_InitializationCompleted);
        }

        #endregion

        #region Members of IPracManService

        /// <summary>
        /// Schaltet den Button an/aus.
        /// Notwendige Einstellungen des Patienten werden geprüft:
        /// - Gültiger Hausarztvertrag vorhanden?
        /// - Gültige Versichertennummer vorhanden
        /// </summary>
        public void SetButtonActivity(Patient patient)
        {
            IUIService _uiService = ServiceManager.GetService<IUIService>();
            long costCenterId = ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().ID;

            // The null check comes first, so the other members are read only for a real patient. A
            // patient whose HzV context has not been checked yet passes that test, and only a
            // check that already found no context disables the command.
            if (patient == null || patient.Gender == GenderDef.NotDefined || (patient.hasHzVContextAlreadyChecked && !patient.hasHzvContext)
                || patient.GetKvk() == null || string.IsNullOrEmpty(patient.GetKvk().MembershipID) || GetPatientParticipation(patient, costCenterId, "VSST1107") == null )
            {
                _uiService["patient.pracman"].Enabled = false;
                return;
            }
            _uiService["patient.pracman"].Enabled = true;
        }

        public bool Execute()
        {
            Patient currentPatient = ServiceManager.GetService<IPatientRecordService>().CurrentPatient;
            string url = GetURLForAccess();

            // Returning false makes ModuleInitialization show the PracMan error dialog.
            if (currentPatient == null || string.IsNullOrEmpty(url))
                return false;

            var arguments = CreateArguments(currentPatient);

            try
            {
                Uri uri = new Uri(url + arguments);
                Process process = new Process();
                process.StartInfo = new ProcessStartInfo(uri.AbsoluteUri);
                process.Start();
                process.EnableRaisingEvents = true;
                process.Exited += process_Exited;
                return true;
            }
            catch (UriFormatException) { return false; }
            catch (Exception ex)
            {
                // A Win32Exception or an invalid address ends the attempt with false. Any other exception gets one retry
                // through IExplore.exe.
                if (ex.GetType().ToString() != "System.ComponentModel.Win32Exception")
                {
                    try
                    {
                        Process execProcess = new Process();
                        // The fallback passes the unparsed string as the argument to IExplore.exe,
                        // and a failure here also ends in false.
                        execProcess.StartInfo = new ProcessStartInfo("IExplore.exe", url + arguments);
                        execProcess.Start();
                        execProcess.EnableRaisingEvents = true;
                        execProcess.Exited += process_Exited;
                        return true;
                    }
                    catch (Exception) { }
                }
            }

            return false;
        }

        #endregion

        void ServiceManager_InitializationCompleted(object sender, EventArgs e)
        {
            IPatientManagementService _patientService = ServiceManager.GetService<IPatientManagementService>();
            if (_patientService != null)
            {
                _patientService.PatientUpdated += new EventHandler<PatientUpdatedEventArgs>(PatientService_PatientUpdated);
            }
        }

        void PatientService_PatientUpdated(object sender, PatientUpdatedEventArgs e)
        {
            IPatientRecordService _patientRecordService = ServiceManager.GetService<IPatientRecordService>();
            if (_patientRecordService.CurrentPatient == null)
            {
                return;
            }

            // Updates for other patients are ignored; the check runs on e.Patient, the updated
            // object, rather than on CurrentPatient.
            if (e.PatientID == _patientRecordService.CurrentPatient.PatientID)
            {
                SetButtonActivity(e.Patient);
            }
        }

        private string GetURL()
        {
            string sPath = string.Empty;
            string sStandardPath = GetStandardURL();
            IPropertyContainer propCon = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsWorkstationUncPath(PracManConstants.PropertyPath), false);

            // Falls back to the standard address when the container is missing, the key is absent
            // or the stored value is empty.
            if (propCon != null)
            {
                sPath = propCon.GetString(PracManConstants.PropertyName, sStandardPath);
                if (sPath != sStandardPath && string.IsNullOrEmpty(sPath))
                    sPath = sStandardPath;
            }
            else
                sPath = sStandardPath;

            return sPath;
        }

        private string GetURLForAccess()
        {
            string baseUrl = GetURL().TrimStart('\\');
            if (baseUrl.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                return (baseUrl + "/admin/import/");
            return ("http://" + baseUrl.Replace("http://", string.Empty) + "/admin/import/");
        }

        /// <summary>
        /// Eintrag für Windows-WebSite.
        /// </summary>
        public string GetStandardURL()
        {
            // Default for both the option page and GetURL, so an unconfigured workstation targets
            // the local machine.
            return "127.0.0.1";
        }

        private string CreateArguments(Patient patient)
        {
            CostCenterBase costCenterBase = ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter();

            KVK kvkInfo = patient.GetKvk();

            PatientParticipation participation = GetPatientParticipation(patient, costCenterBase.ID, "VSST1107");

            string arguments = string.Empty;
            // Only Male and Female add geschlecht; any other gender adds no parameter.
            switch (patient.Gender)
            {
                case GenderDef.Male:
                    {
                        arguments += "&geschlecht=M";
                        break;
                    }
                case GenderDef.Female:
                    {
                        arguments += "&geschlecht=F";
                        break;
                    }
                default:
                    break;
            }

            // Text values are percent-encoded in code page 1252; for example, "Müller" becomes
            // "M%fcller".
            if (!string.IsNullOrEmpty(patient.FirstName))
                arguments += "&vorname=" + HttpUtility.UrlEncode(patient.FirstName, Encoding.GetEncoding(1252));

            if (!string.IsNullOrEmpty(patient.Name))
                arguments += "&nachname=" + HttpUtility.UrlEncode(patient.Name, Encoding.GetEncoding(1252));

            if (patient.BirthDayAsDateTime != null)
                arguments += "&geburtsdatum=" + ((DateTime)patient.BirthDayAsDateTime).ToString("dd.MM.yyyy");

            if (kvkInfo != null && !string.IsNullOrEmpty(kvkInfo.MembershipID))
                arguments += "&versichertennummer=" + HttpUtility.UrlEncode(kvkInfo.MembershipID, Encoding.GetEncoding(1252));

            // IDs of zero or below are left out.
            if (patient.PatientID > 0)
                arguments += "&patIdPraxis=" + patient.PatientID.ToString();

            if (!string.IsNullOrEmpty(patient.PhonePrivate))
                arguments += "&telefonPrivat=" + HttpUtility.UrlEncode(patient.PhonePrivate, Encoding.GetEncoding(1252));

            // Each parameter is added with a leading "&", and the first one is then changed to
            // "?". With no data the result stays empty, and Execute opens the bare import address.
            if (!string.IsNullOrEmpty(arguments))
                if (arguments.StartsWith("&"))
                    arguments = "?" + arguments.Substring(1);

            return arguments;

        }

        /// <summary>
        /// Gibt die aktuelle HZV-Patientenbeteiligung zurück
        /// </summary>
        private PatientParticipation GetPatientParticipation(Patient patient, long costCenterId, string functionNumber)
        {
            PatientParticipation patientParticipation = null;

            IHausarztPlusService hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>();
            // Without the HausarztPlus service no participation is found, which keeps the PracMan
            // command disabled.
            if (hausarztPlusService == null)
                return patientParticipation;


            var currentParticipations = hausarztPlusService.GetCurrentPatientParticipations(patient, costCenterId);
            if (currentParticipations.Count > 0)
            {
                // Bei mehreren aktuellen Beteilungen ist die erste gültige zu verwenden.
                foreach (PatientParticipation item in currentParticipations)
                {
                    // Takes the first participation that has started by today, has no end or ends
                    // after today, and whose contract has the requested function at the cost
                    // center. A participation ending today is skipped, and so is one without a
                    // start.
                    if (item.ParticipationFrom != null)
                    {   // Beginn muss gesetzt sein !
                        if (((DateTime)item.ParticipationFrom).Date <= DateTime.Now.Date)
                        {
                            if (item.ParticipationUntil != null)
                            {
                                if (((DateTime)item.ParticipationUntil).Date <= DateTime.Now.Date)
                                    continue;
                            }
                            if (World.Instance.IntegratedCareContracts.hasContractSoftwareFunction(costCenterId, item.IdentifyingContractName,
                                                                                                    DateTime.Today, functionNumber))
                            {
                                patientParticipation = item;
                                break;
                            }
                        }
                    }
                }
            }
            return patientParticipation;
        }

        private void process_Exited(object sender, EventArgs e)
        {
            int exitCode = ((Process)sender).Id;
        }
        #region Members of IService

        public string Description
        {
            get { return "Provides PracMan functionality."; }
        }

        public void Initialize()
        {
        }

        public string Name
        {
            get { return ToString(); }
        }

        public Guid ServiceID
        {
            // A fixed GUID, so every instance reports the same service ID.
            get { return new Guid("DE8FD994-FCE2-4223-92E3-1ABBAFAD9132"); }
        }

        public void Shutdown()
        {
        }

        #endregion

    }

}
