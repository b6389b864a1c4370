using System;
using System.Collections.Generic;

using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Diagnoses.KRW;
using Dorrezo.Evlerio.Module.Patient.Diagnoses.Search;
using Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs;

using KrwRequest=Dorrezo.Evlerio.Beo.Diagnoses.KRW;
using CommonServiceManager = Dorrezo.Common.Services.ServiceManager;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Win;
using System.Windows.Forms;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Beo.Ops;
using Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Diagnosis = Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses
{
    using PatientManagement = Dorrezo.Evlerio.Beo.PatientManagement;
    using ScheinManagement = Dorrezo.Evlerio.Beo.ScheinManagement;
    /// <summary>
    /// Service/Interface for diagnosis search and validation
    /// </summary>
    public class DiagnosisService : IDiagnosisService
    {
        #region Fields

        private List<IcdSection> _IcdCatalog = new List<IcdSection>();

        /// <summary>
        /// If a diagnosis is deleted this event is called
        /// </summary>
        private event EventHandler<FormDiagnosisAddedEventArgs> DiagnosisDeleted;

        #endregion

        #region Properties

        /// <summary>
        /// Actual window to use as parent component for modal dialogs, mesage boxes, etc. of diagnosis search.
        /// </summary>
        public System.Windows.Forms.IWin32Window CurrentWindow
        {
            get
            {
                // Prefers the active sub view of the active child window. If there is none, the
                // main window is used as the owner.
                if( AppRuntime.LayoutManager.ActiveChildWindow != null &&
                    AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView != null )
                {
                    return AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;
                }
                else
                {
                    return AppRuntime.MainWindow;
                }
            }
        }

        #endregion

        #region Interface methods

        /// <summary>
        /// Assign the given diagnosis to a patients schein
        /// </summary>
        /// <remarks>
        /// No diagnosis is assigned if the diagnosis text is wrong or not valid on the given act date.
        /// A message box is shown in this case.
        /// If permanent displaying is activated then add diagnosis to permanent diagnosis
        /// additionally
        /// </remarks>
        /// <param name="diagnosisText">Text of wanted diagnosis. Normally catalog text is used (FK6002)</param>
        /// <param name="patient">Patient who has the diagnosis</param>
        /// <param name="userId">User who assign the diagnosis</param>
        /// <param name="subView">Asssociated actual subView (page). Needed to check the designated schein (checking by schein type).</param>
        /// <param name="date">Actual date</param>
        /// <param name="sender">The object that sends the assigned notification</param>
        public void AssignDiagnosis(string diagnosisText, Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, long userId, SubView subView, DateTime date, object sender)
        {
            IScheinManagementService sscm = ServiceManager.GetService<IScheinManagementService>();
            DiagnosisOpsSearch.AssignDiagnosis(diagnosisText, patient, sscm.CurrentSchein, userId, date, subView, sender, false);
        }

        /// <summary>
        /// Assign diagnosis without permanent diagnosis
        /// </summary>
        /// <param name="diagnosisText"></param>
        /// <param name="patient"></param>
        /// <param name="schein"></param>
        /// <param name="userId"></param>
        /// <param name="subView"></param>
        /// <param name="date"></param>
        public void AssignDiagnosis(string diagnosisText, PatientManagement.Patient patient, ScheinManagement.Schein schein, long userId, Client.DocumentView.SubView subView, DateTime date)
        {
            DiagnosisOpsSearch.AssignDiagnosis(diagnosisText, patient, schein, userId, date, subView, null, false);
        }

        /// <summary>
        /// Assign the given diagnosis to a patients schein without additional checks
        /// </summary>
        /// <remarks>
        /// No diagnosis is assigned if the diagnosis text is wrong or not valid on the given act date.
        /// In this case a message box displays.
        /// If permanent displaying is activated then add diagnosis also to permanent diagnosis
        /// </remarks>
        /// <param name="diagnosisText">Text of wanted diagnosis. Normally catalog text is used (FK6002)</param>
        /// <param name="patient">Patient who has the diagnosis</param>
        /// <param name="schein">Schein who gets the diagnosis</param>
        /// <param name="userId">User who assign the diagnosis</param>
        /// <param name="date">Actual date</param>
        /// <param name="subView">Asssociated actual subView (page). Needed to check the designated schein (checking by schein type).</param>
        public void AssignDiagnosis(string diagnosisText, PatientManagement.Patient patient, 
            ScheinManagement.Schein schein, long userId, DateTime date, Client.DocumentView.SubView subView)
        {
            // The last argument is true here and false in the other two overloads. That flag is
            // the only difference between them.
            DiagnosisOpsSearch.AssignDiagnosis(diagnosisText, patient, schein, userId, date, subView, null, true);
        }

        /// <summary>
        /// Implicilty registers the given event handler to the AssignedDiagnosis event
        /// </summary>
        /// <remarks>
        /// Note: The require registration method is required because of internal event usage
        /// </remarks>
        /// <param name="eventHandler"></param>
        public void RegisterAssignDiagnosisHandler(EventHandler<FormDiagnosisAddedEventArgs> eventHandler)
        {
            if (eventHandler == null)
            {
                throw new ArgumentNullException("eventHandler");
            }
            // Subscribes on DiagnosisOpsSearch, so the handler stays attached until it is
            // deregistered.
            DiagnosisOpsSearch.Assigned += eventHandler;
        }

        /// <summary>
        /// Implicilty removes the given event handler to the AssignedDiagnosis event
        /// </summary>
        /// <remarks>
        /// Note: The require registration method is required because of internal event usage
        /// </remarks>
        /// <param name="eventHandler"></param>
        public void DeregisterAssignDiagnosisHandler(EventHandler<FormDiagnosisAddedEventArgs> eventHandler)
        {
            if (eventHandler == null)
            {
                throw new ArgumentNullException("eventHandler");
            }
            DiagnosisOpsSearch.Assigned -= eventHandler;
        }

        /// <summary>
        /// Assign the given ops to a patients schein
        /// </summary>
        /// <remarks>
        /// No ops is assigned if the ops text is wrong or not valid on the given act date.
        /// A message box is shown in this case.
        /// </remarks>
        /// <param name="opsText">Text of wanted ops. Normally catalog text is used (FK2102)</param>
        /// <param name="patient">Patient who has the diagnosis</param>
        /// <param name="userId">User who assign the diagnosis</param>
        /// <param name="subView">Asssociated actual subView (page). Needed to check the designated schein (checking by schein type).</param>
        public void AssignOps(string opsText, PatientManagement.Patient patient, long userId, SubView subView, DateTime date)
        {
            DiagnosisOpsSearch.AssignOps(opsText, patient, userId, date, subView);
        }

        /// <summary>
        /// Get the diagnosis of a designated patient in a designated costcenter
        /// </summary>
        /// <param name="patientId">Designated patient id</param>
        /// <param name="costCenterId">Designated costcenter id</param>
        /// <param name="withContinuous">Specifies whether continuous diagnoses should be included</param>
        /// <param name="date">Date of searching (e.g. the actual day)</param>
        /// <param name="owner">Owner for error messages</param>
        /// <returns>Collection containing the form diagnosis objects</returns>
        public System.Collections.Generic.ICollection<Beo.Diagnoses.FormDiagnosis> GetFormDiagnosis(long patientId, long costCenterId, 
            bool withContinuous, DateTime date, IWin32Window owner)
        {

            // The option is read before the call, so the current setting decides which texts
            // appear on forms.
            bool _PreferOwnDiagnosisTextsOnForms = DiagnosesOptions.PreferOwnDiagnosisTextsOnForms;
            using (IDiagnosesService diagnosesService = CommonServiceManager.GetService<IDiagnosesService>())
            {
                return diagnosesService.GetFormDiagnoses(patientId, costCenterId, withContinuous, date, _PreferOwnDiagnosisTextsOnForms);
            }
        }

        /// <summary>
        /// Get the form diagnoses
        /// </summary>
        /// <param name="patientId">Patient id to get the diagnoses of</param>
        /// <param name="costCenterId">Cost center id to get the diagnoses of</param>
        /// <param name="withContinuous">Include continuous diagnoses?</param>
        /// <param name="onlyAccountable">Include only accountable diagnoses?</param>
        /// <param name="date">Date to filter the diagnoses</param>
        /// <param name="owner">Owner window for dialogs</param>
        /// <returns>Collection form diagnoses</returns>
        public System.Collections.Generic.ICollection<Beo.Diagnoses.FormDiagnosis> GetFormDiagnosis(long patientId, 
            long costCenterId, bool withContinuous, bool onlyAccountable, DateTime date, IWin32Window owner)
        {
            bool _PreferOwnDiagnosisTextsOnForms = DiagnosesOptions.PreferOwnDiagnosisTextsOnForms;
            if (!onlyAccountable)
            {
                return GetFormDiagnosis(patientId, costCenterId, withContinuous, date, owner);
            }
            else
            {
                using (IDiagnosesService diagnosesService = CommonServiceManager.GetService<IDiagnosesService>())
                {
                    return diagnosesService.GetAccountableFormDiagnoses(patientId, costCenterId, withContinuous, date, _PreferOwnDiagnosisTextsOnForms);
                }
            }
        }

        /// <summary>
        /// Get the formdiagnoses of a designated patient from the emergency diagnsis table.
        /// </summary>
        /// <param name="patientId"></param>
        /// <param name="owner"></param>
        /// <returns></returns>
        public System.Collections.Generic.ICollection<Beo.Diagnoses.FormDiagnosis> GetEmergencyFormDiagnoses(long patientId, IWin32Window owner)
        {
            using (IDiagnosesService diagnosesService = CommonServiceManager.GetService<IDiagnosesService>())
            {
                return diagnosesService.GetEmergencyFormDiagnoses(patientId);
            }
        }

        /// <summary>
        /// Retrieve the Diagnosis by given FK 6001 (icd) value
        /// </summary>
        /// <param name="fk6001"></param>
        /// <returns></returns>
        public Beo.Diagnoses.Diagnosis GetDiagnosisByFK6001(string fk6001)
        {
            using (IDiagnosesService diagnosesService = CommonServiceManager.GetService<IDiagnosesService>())
            {
                return diagnosesService.GetDiagnosisByFK6001(fk6001);
            }
        }

        /// <summary>
        /// Shows the opssearch screens and get the ops list as result
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="existingOpsList">list of BegruendungOps objects which are already assigned to the patient
        /// is used to pre-select the already assigned ops in the search results. the new assigned ops are returned in the same list</param>
        /// <param name="pflichtOpsList">List of BegruendungOps objects which are needed but are not already assigned</param>
        /// <param name="isOtherZusatzFulfilled">Indicator whether or not all other selected zusatzkennungen are fulfilled</param>
        /// <param name="allowedOPS">A list of allowed OPS which are needed to choose already defined OPS even if they are outdated</param>
        /// <returns>
        /// </returns>
        public bool GetOpsListFromOpsSearchWindow(IWin32Window owner, ref IList<BegruendungOps> existingOpsList, 
            System.Collections.Generic.IList<BegruendungOps> pflichtOpsList,
            bool isOtherZusatzFulfilled, List<OPSAssignment> allowedOPS)
        {
            // Convert to 1.1-Interface
            IList<BegruendungOps> listPreselection = null;
            // A copy, so the dialog cannot change the caller's list in place. The caller's list is
            // replaced only when the dialog returns OK.
            if (existingOpsList != null)
            {
                listPreselection = new List<BegruendungOps>();
                foreach (BegruendungOps item in existingOpsList)
                {
                    listPreselection.Add(item);
                }
            }

            using (OpsSearchDialog otd = new OpsSearchDialog())
            {
                if (otd.ShowDialog(owner, listPreselection, pflichtOpsList, isOtherZusatzFulfilled, allowedOPS) == DialogResult.OK)
                {
                    // The ref parameter is replaced with the dialog's list, which also holds the
                    // already assigned ops, as noted in the summary.
                    existingOpsList = otd.OpsKeys;
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Get the diagnoses of a designated schein
        /// </summary>
        public List<ScheinDiagnosis> GetScheinDiagnosisBySchein(long scheinId, IWin32Window owner)
        {
            using (IDiagnosesService ids = CommonServiceManager.GetService<IDiagnosesService>())
            {
                return new List<ScheinDiagnosis>(ids.GetAllDiagnosisOfSchein(scheinId));
            }
        }

        /// <summary>
        /// Assign all designated permanent diagnoses to a designated schein
        /// </summary>
        /// <param name="schein"></param>
        /// <param name="date"></param>
        /// <param name="userId"></param>
        /// <param name="owner"></param>
        public void AssignPermanentDiagnosisToSchein(Schein schein, DateTime date, long userId, IWin32Window owner)
        {
            //check for designated schein type, (also hzvIv) if not abort
            List<ScheinManagement.ScheinType> scheinTypes = new List<ScheinManagement.ScheinType>(DiagnosesTools.GetPermanentDiagnosisScheinSettings());
            // Besides the configured schein types, ambulant, emergency and referral scheins always
            // receive permanent diagnoses. Any other type exits without a dialog.
            scheinTypes.Add(ScheinType.AmbulanteBehandlung);
            scheinTypes.Add(ScheinType.Notfall);
            scheinTypes.Add(ScheinType.Ueberweisung);

            

            if (scheinTypes.Contains(schein.ScheinType))
            {
                using (IDiagnosesService ids = CommonServiceManager.GetService<IDiagnosesService>())
                {
                    //Check if current HzvIv contract has function ABRD609 for LANR flag
                    bool buw = true;
                    if (schein is IvSchein)
                    {
                        IvSchein ivs = schein as IvSchein;
                        if (ivs.PatientParticipation != null)
                        {
                            IntegratedCareContract currentHzvIv = World.Instance.IntegratedCareContracts.getIntegratedCareContract(ivs.SurgeryId, ivs.PatientParticipation.IdentifyingContractName, ivs.CreationDate);
                            if(currentHzvIv!=null)
                                buw = currentHzvIv.hasSoftwareFunction (ivs.SurgeryId , "ABRD609");
                        }
                    }

                    List<PermanentDiagnosis> permanentDiagnoses = new List<PermanentDiagnosis>(ids.GetPermanentDiagnosisByPatient(schein.PatientId));

                    // The non-short-circuit & is used, but both operands are plain booleans, so
                    // the result equals &&.
                    if (permanentDiagnoses.Count > 0 & buw)
                    {
                        CostCenter costCenter = CostCenter.FindByID(schein.SurgeryId);
                        List<string> validationErrors = new List<string>();

                        // Private and IGeL scheins also accept permanent diagnoses without an
                        // FK3673 code. checkBW also keeps such diagnoses out of the error list.
                        bool checkBW = schein is PrivatSchein || schein is IGELSchein;

                        List<PermanentDiagnosis> permanentDiagnosesToAssign = new List<PermanentDiagnosis>();
                        using (PermanentDiagnosesSelectionDialog pDiaDialog =
                            new PermanentDiagnosesSelectionDialog(permanentDiagnoses))
                        {
                            // If the dialog is cancelled, the list stays empty. The loop then does
                            // nothing, but the health record is still reloaded.
                            if (pDiaDialog.ShowDialog(AppRuntime.MainWindow) == DialogResult.OK)
                            {
                                permanentDiagnosesToAssign = pDiaDialog.Result;
                            }
                        }

                        IPatientManagementService patientService =
                            ServiceManager.GetService<IPatientManagementService>();
                        
	

						PatientManagement.Patient currentPatient = patientService.GetPatientByID(schein.PatientId, null);
                       
                        foreach (PermanentDiagnosis pDia in permanentDiagnosesToAssign)
                        {
                            //check FK3673, only valid diagnosis which are not empty are assigned
                            //special case is private privatrezept => no check
                            if (!pDia.DiagnoseIstAbgelaufen && pDia.FK3674 != DiagnosticSureness.None && 
                                !string.IsNullOrEmpty(pDia.FK3673) || (checkBW && string.IsNullOrEmpty(pDia.FK3673)))
                            {
                                IPatientRecordService phrService =
                                    (IPatientRecordService)ServiceManager.GetService(typeof (IPatientRecordService));

                                System.Collections.Generic.ICollection<PermanentDiagnosis>
                                    permanentDiagnosesFromCatalogueToAssign;
                                permanentDiagnosesFromCatalogueToAssign = new List<PermanentDiagnosis>();

                                //switch on schein type
                                if (schein != null)
                                {
                                    //KRW rules are assigned to permanent diagnosis
                                    //only for ambulant, notfall, überweisung and belegärztliche behandlung
                                    if (schein is AmbulanteBehandlung || schein is NotfallSchein || schein is Ueberweisung || schein is BelegaerztlicheBehandlung)
                                    {
                                        //try to assign the permanent diagnosis
                                        permanentDiagnosesFromCatalogueToAssign = ShowKRWRuleDialog(currentPatient,
                                                                                                               schein,
                                                                                                               date,
                                                                                                               pDia,
                                                                                                               World.Instance.CurrentUser.ID,
                                                                                                               KRWCheckTime.AtCoding);
                                        //save if the krw rule was selected
                                        foreach (PermanentDiagnosis permanentDiagnosis in permanentDiagnosesFromCatalogueToAssign)
                                            if (permanentDiagnosis.PermanentDiagnosisId.Equals(0))
                                            {
                                                permanentDiagnosis.CustomDiagnosis.CustomId =
                                                    ids.SaveCustomDiagnosis(permanentDiagnosis.CustomDiagnosis.ConvertToCustomBase()).CustomId;
                                                long phrId;
                                                PatientRecordEntry[] phrEntries = null;
                                                phrEntries = DiagnosesTools.SelectDiagnosisAsPermanent(
                                                    permanentDiagnosis.CustomDiagnosis,
                                                    permanentDiagnosis.FK3674,
                                                    permanentDiagnosis.FK3675,
                                                    permanentDiagnosis.FK3676,
                                                    permanentDiagnosis.FK3677,
                                                    date,
                                                    currentPatient.PatientID,
                                                    DiagnosesTools.GetPermanentDiagnosisScheinSettings(),
                                                    World.Instance.CurrentUser.ID,
                                                    (Control) AppRuntime.MainWindow,
                                                    permanentDiagnosis.IsPermanentlyAccountable,
                                                    out phrId,
                                                    true);
                                                // If no entry detail comes back, the id from the out
                                                // parameter is still taken but no health-record
                                                // update is sent.
                                                if (phrEntries != null && phrEntries.Length > 0 && phrEntries[0].EntryDetail != null)
                                                {
                                                    permanentDiagnosis.PermanentDiagnosisId = phrId;
                                                    phrService.UpdateElectronicHealthRecord(phrEntries[0]);
                                                }
                                                else
                                                {
                                                    permanentDiagnosis.PermanentDiagnosisId = phrId;
                                                }
                                            }
                                    }
                                }

                                // Note: the schein link is built from pDia, the diagnosis the user
                                // picked, not from the coding-rule results in
                                // permanentDiagnosesFromCatalogueToAssign. Those results are only
                                // saved as permanent diagnoses above.
                                PermanentScheinDiagnosis permanentScheinDia =
                                    new PermanentScheinDiagnosis(0, pDia, schein.ScheinId, date, pDia.FK3674, pDia.FK3675, pDia.FK3676, pDia.FK3677);
                                permanentScheinDia.IsAbrechnungsrelevant = pDia.IsPermanentlyAccountable;

                                //create entry in phr for permanent schein diagnosis
                                PatientRecordEntry nEntry = new PatientRecordEntry();

                                IUserManagementService userService = ServiceManager.GetService<IUserManagementService>();

                                nEntry.DetailText = permanentScheinDia.ToPatientRecordString();
                                nEntry.EntryDetail = permanentScheinDia;

                                // The entry type is looked up from the system entry type of the
                                // permanent schein diagnosis, so the entry shows as that kind of
                                // record.
                                nEntry.EntryType = phrService.GetEntryTypeBySystemEntryType(permanentScheinDia.SystemEntryType, owner);
                                nEntry.PatientId = schein.PatientId;

                                nEntry.ThirdPartyId = string.Empty;

                                // Both timestamps use the diagnosis date, not the time of saving,
                                // so the entry sorts under the act date.
                                nEntry.TimeInserted = permanentScheinDia.Date;
                                nEntry.TimeUpdated = permanentScheinDia.Date;

                                // Note: It is epected that we always have a valid user id at this point!!
                                nEntry.UserId = userId;
                                nEntry.CostCenterId = schein.SurgeryId;

                                // A care provider is set only when one is selected.
                                // AccountingMode.None goes with it.
                                if (userService.SelectedCareProvider != null)
                                {
                                    nEntry.CareProviderId = userService.SelectedCareProvider.ID;
                                    nEntry.AccountingMode = AccountingMode.None;
                                }

                                // Persist data
                                nEntry = ids.SavePermanentScheinDiagnosisAndPhrEntry(nEntry);
                            }
                            else if (!checkBW && !string.IsNullOrEmpty(pDia.FK3673))
                            {
                                validationErrors.Add(pDia.FK3673);
                            }
                        }

                        if (validationErrors.Count > 0)
                            MessageDialog.ShowWarning(SR.ContinuousDiagnosis_InvalidDiagnosis + Environment.NewLine +
                                                      string.Join(Environment.NewLine, validationErrors.ToArray()));

                        IPatientRecordService iprs = ServiceManager.GetService<IPatientRecordService>();
                        // The reload runs after all saves, so the record view shows every new
                        // entry at once, including when nothing was saved.
                        iprs.ReloadElectronicHealthRecord(schein.PatientId);
                    }
                }
            }
        }

        /// <summary>
        /// Assign permanent diagnosis without checking validation of diagnosis
        /// </summary>
        /// <param name="diagnosisText"></param>
        /// <param name="patient"></param>
        /// <param name="userId"></param>
        /// <param name="date"></param>
        /// <param name="subView"></param>
        public void AssignPermanentDiagnosis(string diagnosisText, Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, long userId,
            DateTime date, SubView subView)
        {
            DiagnosisOpsSearch.AssignPermanentDiagnosis(diagnosisText, new List<string>(), new List<string>(),
                                                        patient, userId, date, subView);
        }

        /// <summary>
        /// Assign permanent diagnosis without checking validation of diagnosis
        /// </summary>
        /// <param name="fk3673"></param>
        /// <param name="customText"></param>
        /// <param name="fk3674"></param>
        /// <param name="fk3675"></param>
        /// <param name="fk3676"></param>
        /// <param name="fk3677"></param>
        /// <param name="patient"></param>
        /// <param name="userId"></param>
        /// <param name="date"></param>
        /// <param name="subView"></param>
        public void AssignPermanentDiagnosis(string fk3673, string customText,
                                             DiagnosticSureness fk3674, SideLocalization fk3675, List<string> fk3676, List<string> fk3677,
                                             Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, long userId, DateTime date, SubView subView)
        {
            // displayText stays empty when the sureness is Unknown or not mapped. A side is added
            // only together with a sureness. With custom text the order is "code, text, sureness,
            // side", for example "X, my text, suspected, left".
            string displayText = string.Empty;

            string txtSureness = string.Empty;
            switch (fk3674)
            {
                case DiagnosticSureness.Assured: txtSureness = SR.DiagnosesView_Assured;
                    break;
                case DiagnosticSureness.ConditionAfter: txtSureness = SR.DiagnosesView_ConditionAfter;
                    break;
                case DiagnosticSureness.ExclusionOf: txtSureness = SR.DiagnosesView_ExclusionOf;
                    break;
                case DiagnosticSureness.SuspicionOf: txtSureness = SR.DiagnosesView_SuspicionOf;
                    break;
            }

            string txtSide = string.Empty;
            switch (fk3675)
            {
                case SideLocalization.BothSides: txtSide = SR.DiagnosesView_BothSides;
                    break;
                case SideLocalization.Left: txtSide = SR.DiagnosesView_Left;
                    break;
                case SideLocalization.Right: txtSide = SR.DiagnosesView_Right;
                    break;
            }

            if (!string.IsNullOrEmpty(customText))
            {
                if (!string.IsNullOrEmpty(txtSureness) && !string.IsNullOrEmpty(txtSide))
                {
                    displayText = string.Format("{0}, {1}, {2}, {3}", fk3673, customText, txtSureness, txtSide);
                }
                else if (!string.IsNullOrEmpty(txtSureness))
                {
                    displayText = string.Format("{0}, {1}, {2}", fk3673, customText, txtSureness);
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(txtSureness) && !string.IsNullOrEmpty(txtSide))
                {
                    displayText = string.Format("{0}, {1}, {2}", fk3673, txtSureness, txtSide);
                }
                else if (!string.IsNullOrEmpty(txtSureness))
                {
                    displayText = string.Format("{0}, {1}", fk3673, txtSureness);
                }
            }

            DiagnosisOpsSearch.AssignPermanentDiagnosis(displayText, fk3676, fk3677, patient, userId, date, subView);
        }

        /// <summary>
        /// Delete PermanentDiagnosis
        /// </summary>
        public PatientRecordEntry[] DeletePermanentScheinDiagnosis(long[] permanentScheinDiagnosisIds)
        {
            using (IDiagnosesService ids = CommonServiceManager.GetService<IDiagnosesService>())
            {
                return ids.DeletePermanentScheinDiagnosis(permanentScheinDiagnosisIds);
            }
        }

        /// <summary>
        /// Get permanent diagnoses of a designated schein
        /// </summary>
        public List<PermanentScheinDiagnosis> GetPermanentDiagnosesOfSchein(long scheinId, IWin32Window owner)
        {
            using (IDiagnosesService ids = CommonServiceManager.GetService<IDiagnosesService>())
            {
                return new List<PermanentScheinDiagnosis>(ids.GetPermanentDiagnosisOfSchein(scheinId));
            }
        }

        /// <summary>
        /// Check diagnosis rules of schein -> required diagnosis, exclusive diagnosis
        /// </summary>
        /// <param name="scheinId"></param>
        /// <param name="owner"></param>
        /// <returns></returns>
        public List<ErrorMessage> CheckDiagnosisRuleOfSchein(long scheinId, IWin32Window owner)
        {
            using (IDiagnosesService ids = CommonServiceManager.GetService<IDiagnosesService>())
            {
                return new List<ErrorMessage>(ids.CheckDiagnosisRulesOfSchein(scheinId));
            }
        }

        /// <summary>
        /// Returns the Ops by opsKey provided
        /// </summary>
        /// <param name="opsKey"></param>
        /// <returns></returns>
        public Beo.Ops.Ops GetOpsByKey(string opsKey)
        {
            using (IOpsService opsService = CommonServiceManager.GetService<IOpsService>())
            {
                return opsService.GetOpsByKey(opsKey);
            }
        }

        /// <summary>
        /// Get the whole icd catalog
        /// </summary>
        /// <param name="owner"></param>
        /// <returns></returns>
        public WhoDiagnosis GetWhoIcdCatalog(IWin32Window owner)
        {
            using (IDiagnosesService opsService = CommonServiceManager.GetService<IDiagnosesService>())
            {
                return opsService.GetWhoIcdCatalog();
            }
        }

        /// <summary>
        /// Open the diagnosis search window at given sub view and activate the flyout search window
        /// if there is not already an diagnosis search window, a new one will be created.
        /// </summary>
        /// <param name="subView"></param>
        public void OpenDiagnosisSearchWindow(SubView subView)
        {
            OpenDiagnosisSearchWindow(subView, true);
        }

        /// <summary>
        /// Open the diagnosis search window at given sub view and activate the flyout search window
        /// if there is not already an diagnosis search window, a new one will be created.
        /// </summary>
        /// <param name="subView"></param>
        /// <param name="flyout"></param>
        public void OpenDiagnosisSearchWindow(SubView subView, bool flyout)
        {
            if (subView == null)
            {
                throw new ArgumentNullException("subView");
            }

            // One search window per sub view under the key "DiaSearch". It is created once and
            // reused after that.
            DiagnosesSearchWindow dsw = (DiagnosesSearchWindow)SearchWindow.GetSearchWindowByKey("DiaSearch", subView);
            if (dsw == null)
            {
                dsw = new DiagnosesSearchWindow();
                dsw.IsDiagnosis = true;
                dsw.UserId = World.Instance.CurrentUser.ID;

                SearchWindow.AddNewSearchWindowToSubView(dsw, subView, 
                    "DiaSearch", SR.DiagnosesView_DiagnosisSearch, SR.DiagnosesView_DiagnosisSearch, 
                    SR.DiagnosesView_DiagnosisSearch, SR.DiagnosesView_DiagnosisSearch, true);
            }
			
            if (flyout)
            {
                subView.ActivateFlyoutWindow("DiaSearch");
            }
            else
            {
                // Without a flyout, all flyouts are hidden, including this search window.
                subView.HideAllFlyoutWindows();
            }

            
        }

        /// <summary>
        /// Open the diagnosis search window at given sub view and activate the flyout search window
        /// if there is not already an diagnosis search window, a new one will be created.
        /// </summary>
        /// <param name="subView"></param>
        /// <param name="operations">Preselect operations or not</param>
        public void OpenOpsSearchWindow(SubView subView, bool operations)
        {
            if (subView == null)
            {
                throw new ArgumentNullException("subView");
            }
            DiagnosesSearchWindow dsw = (DiagnosesSearchWindow)SearchWindow.GetSearchWindowByKey("OpsSearch", subView);
            if (dsw == null)
            {
                dsw = new DiagnosesSearchWindow();
                dsw.IsDiagnosis = false;
                dsw.UserId = World.Instance.CurrentUser.ID;

                SearchWindow.AddNewSearchWindowToSubView(dsw, subView, 
                    "OpsSearch", SR.DiagnosesView_OpsSearch, SR.DiagnosesView_OpsSearch, 
                    SR.DiagnosesView_OpsSearch, SR.DiagnosesView_OpsSearch, true);

                // The catalogue filter is "5" when operations are preselected and "1" otherwise. A
                // newly created window runs the search but is not activated as a flyout.
                if (operations)
                {
                    dsw.ProcessSearch("catalogBasedSearch", "catalogSearchCatalog", "5");
                }
                else
                {
                    dsw.ProcessSearch("catalogBasedSearch", "catalogSearchCatalog", "1");
                }
            }
            else
            {
                if (operations)
                {
                    dsw.ProcessSearch("catalogBasedSearch", "catalogSearchCatalog", "5");
                }
                else
                {
                    dsw.ProcessSearch("catalogBasedSearch", "catalogSearchCatalog", "1");
                }

                subView.ActivateFlyoutWindow("OpsSearch");
            }
        }

        /// <summary>
        /// Delete the ScheinDiagnosis and the PhrEntry
        /// </summary>
        /// <param name="scheinDiagnosisIds"></param>
        /// <returns></returns>
        public PatientRecordEntry[] DeleteScheinDiagnosisAndPhrEntry(long[] scheinDiagnosisIds)
        {
            using (IDiagnosesService ids = CommonServiceManager.GetService<IDiagnosesService>())
            {
                PatientRecordEntry[] result = ids.DeleteScheinDiagnosisAndPhrEntry(scheinDiagnosisIds);
                

                // Handlers are notified only for deleted entries whose detail is a
                // ScheinDiagnosis. The patient id comes from the current patient in the record
                // service, not from the deleted entries.
                if (DiagnosisDeleted != null)
                {
                    IPatientRecordService prs = ServiceManager.GetService<IPatientRecordService>();
                    foreach (PatientRecordEntry pre in result)
                    {
                        ScheinDiagnosis fd = pre.EntryDetail as ScheinDiagnosis;
                        if (fd != null)
                        {
                            FormDiagnosis ofd = DiagnosisOpsSearch.CreateFormDiagnosis(fd, false);
                            DiagnosisDeleted(null, new FormDiagnosisAddedEventArgs(ofd, prs.CurrentPatient.PatientID));
                        }
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Delete the PatientOps and the PhrEntry
        /// </summary>
        /// <param name="patientOpsIds"></param>
        /// <returns></returns>
        public PatientRecordEntry[] DeletePatientOpsAndPhrEntry(long[] patientOpsIds)
        {
            using (IOpsService ids = CommonServiceManager.GetService<IOpsService>())
            {
                return ids.DeletePatientOpsAndPhrEntry(patientOpsIds);
            }
        }

        /// <summary>
        /// Get all available ICD key sections
        /// </summary>
        /// <returns></returns>
        public List<IcdSection> GetAllIcdSections()
        {
            // The sections are loaded once, when the cache is empty. An empty server result is not
            // cached, so the load is tried again on the next call.
            if (_IcdCatalog.Count == 0)
            {
                using (IDiagnosesService ids = CommonServiceManager.GetService<IDiagnosesService>())
                {
                    _IcdCatalog = new List<IcdSection>(ids.LoadAllSections());
                }
            }
            return _IcdCatalog;
        }

        /// <summary>
        /// Get icd-groups of given Icd section
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public List<IcdGroup> GetGroupsOfSection(long sectionId)
        {
            List<IcdGroup> result = new List<IcdGroup>();

            Predicate<IcdSection> predicateFindIcdSection = delegate(IcdSection item)
            {
                return item.SectionId == sectionId;
            };

            // Groups come only from the cached catalogue. Call GetAllIcdSections first, otherwise
            // the result is an empty list. The returned list is the cached one, so changes to it
            // alter the cache.
            if (_IcdCatalog.Count > 0 &&
                _IcdCatalog.Exists(predicateFindIcdSection))
            {
                if (_IcdCatalog[_IcdCatalog.FindIndex(predicateFindIcdSection)].Groups.Count == 0)
                {
                    using (IDiagnosesService ids = CommonServiceManager.GetService<IDiagnosesService>())
                    {
                        _IcdCatalog[_IcdCatalog.FindIndex(predicateFindIcdSection)].Groups.AddRange(ids.GetGroupsBySectionId(sectionId));
                    }
                }
                result = _IcdCatalog[_IcdCatalog.FindIndex(predicateFindIcdSection)].Groups;
            }

            return result;
        }

        /// <summary>
        /// Get non accountable diagnosis of given IcdGroup
        /// </summary>
        /// <param name="icdGroup"></param>
        /// <returns></returns>
        public List<Diagnosis> GetNonAccountableDiagnosisOfGroup(IcdGroup icdGroup)
        {
            List<Diagnosis> result = new List<Diagnosis>();

            Predicate<IcdSection> predicateFindIcdSection = delegate(IcdSection item)
            {
                return item.SectionId == icdGroup.SectionId;
            };

            Predicate<IcdGroup> predicateGroupId = delegate(IcdGroup item)
            {
                return item.GroupId == icdGroup.GroupId;
            };

            if (_IcdCatalog.Exists(predicateFindIcdSection) && 
                _IcdCatalog[_IcdCatalog.FindIndex(predicateFindIcdSection)].Groups.Exists(predicateGroupId))
            {
                if (_IcdCatalog[_IcdCatalog.FindIndex(predicateFindIcdSection)].Groups[_IcdCatalog[_IcdCatalog.FindIndex(predicateFindIcdSection)].Groups.FindIndex(predicateGroupId)].Diagnoses.Count == 0)
                {
                    using (IDiagnosesService ids = CommonServiceManager.GetService<IDiagnosesService>())
                    {
                        _IcdCatalog[_IcdCatalog.FindIndex(predicateFindIcdSection)].Groups[_IcdCatalog[_IcdCatalog.FindIndex(predicateFindIcdSection)].Groups.FindIndex(predicateGroupId)].Diagnoses.AddRange(ids.GetDiagnosesByGroupId(icdGroup.GroupId));
                    }
                }
                result.AddRange(_IcdCatalog[_IcdCatalog.FindIndex(predicateFindIcdSection)].Groups[_IcdCatalog[_IcdCatalog.FindIndex(predicateFindIcdSection)].Groups.FindIndex(predicateGroupId)].Diagnoses);

                for (int index = result.Count - 1; index >= 0; index--)
                {
                    // Removes accountable codes longer than three characters. For example, a
                    // three-character code stays, while an accountable five-character code such as
                    // "A00.0" is removed. A null FK6001 on an accountable diagnosis would throw
                    // here.
                    if (result[index].AccountableDiagnosis && result[index].FK6001.Length > 3)
                    {
                        result.RemoveAt(index);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Get diagnoses of given group
        /// </summary>
        /// <param name="icdGroup"></param>
        /// <returns></returns>
        public List<Diagnosis> GetDiagnosesOfGroup(IcdGroup icdGroup)
        {
            List<Diagnosis> result = new List<Diagnosis>();

            Predicate<IcdSection> predicateFindIcdSection = delegate(IcdSection item)
            {
                return item.SectionId == icdGroup.SectionId;
            };

            Predicate<IcdGroup> predicateGroupId = delegate(IcdGroup item)
            {
                return item.GroupId == icdGroup.GroupId;
            };


            if (_IcdCatalog.Exists(predicateFindIcdSection) &&
                _IcdCatalog[_IcdCatalog.FindIndex(predicateFindIcdSection)].Groups.Exists(predicateGroupId))
            {
                if (_IcdCatalog[_IcdCatalog.FindIndex(predicateFindIcdSection)].Groups[_IcdCatalog[_IcdCatalog.FindIndex(predicateFindIcdSection)].Groups.FindIndex(predicateGroupId)].Diagnoses.Count == 0)
                {
                    using (IDiagnosesService ids = CommonServiceManager.GetService<IDiagnosesService>())
                    {
                        _IcdCatalog[_IcdCatalog.FindIndex(predicateFindIcdSection)].Groups[_IcdCatalog[_IcdCatalog.FindIndex(predicateFindIcdSection)].Groups.FindIndex(predicateGroupId)].Diagnoses.AddRange(ids.GetDiagnosesByGroupId(icdGroup.GroupId));
                    }
                }
                // Returns the cached list itself, unlike the two methods around it, which return
                // copies.
                result = _IcdCatalog[_IcdCatalog.FindIndex(predicateFindIcdSection)].Groups[_IcdCatalog[_IcdCatalog.FindIndex(predicateFindIcdSection)].Groups.FindIndex(predicateGroupId)].Diagnoses;
            }

            return result;
        }

        /// <summary>
        /// Get accountable diagnosis of diagnosis
        /// </summary>
        /// <param name="diagnosis"></param>
        /// <returns></returns>
        public List<Diagnosis> GetAccountableDiagnosisByNonAccountable(Diagnosis diagnosis, long sectionId)
        {
            List<Diagnosis> result = new List<Diagnosis>();

            Predicate<IcdSection> predicateFindIcdSection = delegate(IcdSection item)
            {
                return item.SectionId == sectionId;
            };

            Predicate<IcdGroup> predicateGroupId = delegate(IcdGroup item)
            {
                return item.GroupId == diagnosis.GroupId;
            };

            if (_IcdCatalog.Exists(predicateFindIcdSection) &&
                _IcdCatalog[_IcdCatalog.FindIndex(predicateFindIcdSection)].Groups.Exists(predicateGroupId))
            {
                if (_IcdCatalog[_IcdCatalog.FindIndex(predicateFindIcdSection)].Groups[_IcdCatalog[_IcdCatalog.FindIndex(predicateFindIcdSection)].Groups.FindIndex(predicateGroupId)].Diagnoses.Count == 0)
                {
                    using (IDiagnosesService ids = CommonServiceManager.GetService<IDiagnosesService>())
                    {
                        _IcdCatalog[_IcdCatalog.FindIndex(predicateFindIcdSection)].Groups[_IcdCatalog[_IcdCatalog.FindIndex(predicateFindIcdSection)].Groups.FindIndex(predicateGroupId)].Diagnoses.AddRange(ids.GetDiagnosesByGroupId(diagnosis.GroupId));
                    }
                }
                result.AddRange(_IcdCatalog[_IcdCatalog.FindIndex(predicateFindIcdSection)].Groups[_IcdCatalog[_IcdCatalog.FindIndex(predicateFindIcdSection)].Groups.FindIndex(predicateGroupId)].Diagnoses);

                for (int index = result.Count - 1; index >= 0; index--)
                {
                    // Keeps accountable codes whose first three characters match the given code.
                    // The given FK6001 must have at least three characters, or Substring throws.
                    if (!result[index].AccountableDiagnosis || !result[index].FK6001.StartsWith(diagnosis.FK6001.Substring(0, 3)))
                    {
                        result.RemoveAt(index);
                    }
                }
            }

            return result;
        }


        /// <summary>
        /// DiagnosisDeleted handler
        /// </summary>
        /// <param name="eventHandler"></param>
        public void RegisterDiagnosisDeletedHandler(EventHandler<FormDiagnosisAddedEventArgs> eventHandler)
        {
            if (eventHandler == null)
            {
                throw new ArgumentNullException("eventHandler");
            }
            DiagnosisDeleted += eventHandler;
        }

        /// <summary>
        /// DiagnosisDeleted handler
        /// </summary>
        /// <param name="eventHandler"></param>
        public void DeregisterDiagnosisDeletedHandler(EventHandler<FormDiagnosisAddedEventArgs> eventHandler)
        {
            if (eventHandler == null)
            {
                throw new ArgumentNullException("eventHandler");
            }
            DiagnosisDeleted -= eventHandler;
        }

        /// <summary>
        /// Raises the DiagnosisDeleted event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ThrowDiagnosisDeleted(object sender, FormDiagnosisAddedEventArgs e)
        {
            if (DiagnosisDeleted != null)
            {
                DiagnosisDeleted(sender, e);
            }
        }

        /// <summary>
        /// Check diagnoses for valrodex bw hzv
        /// </summary>
        /// <param name="permanentDiagnoses"></param>
        /// <returns></returns>
        public bool CheckValidPermanentDiagnosisForCalleZoHzv(List<PermanentScheinDiagnosis> permanentDiagnoses)
        {
            using (IDiagnosesService ids = CommonServiceManager.GetService<IDiagnosesService>())
            {
                return ids.CheckValidPermanentDiagnosisForCalleZoHzv(permanentDiagnoses.ToArray());
            }
        }


        /// <summary>   Check coding rules of leistung. </summary>
        /// <param name="scheinId">             Identifier for the schein. </param>
        /// <param name="date">                 The date. </param>
        /// <param name="leistungsZiffer">      The leistungs ziffer. </param>
        /// <returns>
        /// A List not null
        /// </returns>
        public List<ErrorMessage> CheckCodingRulesOfLeistung(long scheinId, DateTime date, string leistungsZiffer)
        {
            using (IDiagnosesService ids = CommonServiceManager.GetService<IDiagnosesService>())
            {
                return new List<ErrorMessage>(ids.CheckCodingRulesOfLeistung(scheinId, date, leistungsZiffer));
            }
        }

        /// <summary>	Gets/sets a value indicating whether the show code rules. </summary>
        /// <value>	true if show code rules, false if not. </value>
        public bool ShowCodingRules
        {
            get
            {
                return DiagnosesOptions.ShowCodingRules;
            }
            set
            {
                DiagnosesOptions.ShowCodingRules = value;
            }
        }

        /// <summary>   Shows the coding rule message. </summary>
        /// <param name="messages">     The messages. </param>
        /// <param name="context">      The context. </param>
        /// <param name="question">     The question. </param>
        /// <returns>   true if it succeeds, false if it fails. </returns>
        public bool ShowCodingRuleMessage(List<ErrorMessage> messages, string context, string question)
        {

            bool containsVetoRules = false;
            foreach (ErrorMessage message in messages)
            {
                // Any ERROR entry forces the dialog, even when coding-rule display is turned off.
                // Without any, true is returned and nothing is shown.
                if (message.Serverity == ErrorSeverity.ERROR)
                {
                    containsVetoRules = true;
                    break;
                }
            }

            if (containsVetoRules || DiagnosesOptions.ShowCodingRules)
            {
                using (CodingRulesMessageDialog dialog = new CodingRulesMessageDialog(messages, context, question))
                {
                    // Only a "Yes" answer counts as consent. Closing the dialog returns false.
                    return (dialog.ShowDialog(AppRuntime.MainWindow) == DialogResult.Yes);
                }
            }

            return true;
        }

        /// <summary>   Gets coding rules of all patients. </summary>
        /// <param name="costCenterId"> Identifier for the cost center. </param>
        /// <param name="quarter">      The quarter. </param>
        /// <param name="status">       The status. </param>
        /// <returns>
        /// A List not null
        /// </returns>
        public List<CodingRuleData> GetCodingRulesOfAllPatients(long costCenterId, int quarter, string status)
        {
            using (IDiagnosesService ids = CommonServiceManager.GetService<IDiagnosesService>())
            {
                return new List<CodingRuleData>(ids.GetCodingRulesOfAllPatients(costCenterId, quarter,status));
            }
        }

        #endregion

        #region Service Implementation


        /// <summary>
        /// Gets the description of the service.
        /// </summary>
        public string Description
        {
            get { return "Provides access to DiagnosisSearch"; }
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public void Initialize()
        { }

        /// <summary>
        /// Gets the name of the service.
        /// </summary>
        public string Name
        {
            get { return this.ToString(); }
        }

        /// <summary>
        /// Gets the ID of the service.
        /// </summary>
        public System.Guid ServiceID
        {
            get { return new System.Guid("5AEF44C7-8EC2-4e1b-8C55-FFCED0FBFE27"); }
        }

        /// <summary>
        /// Shuts the service down.
        /// </summary>
        public void Shutdown()
        { }

        #endregion

        #region DiagnosesOptions

        /// <summary>
        /// Gets/Sets whether diagnosis texts should be displayed on form elements or not.
        /// </summary>
        public bool ShowDiagnosisTextsOnForms
        {
            get
            {
                return DiagnosesOptions.ShowDiagnosisTextsOnForms;
            }
            set
            {
                DiagnosesOptions.ShowDiagnosisTextsOnForms = value;
            }
        }

        #endregion

        #region KRW

        public kodierregel_liste_typ GetKRW(DateTime date)
        {
            return GetKRW(new KrwRequest.KRWSearchRequest() { Date = date });
        }
        public kodierregel_liste_typ GetKRW(Dorrezo.Evlerio.Beo.Diagnoses.KRW.KRWSearchRequest req)
        {
            using (IDiagnosesService ids = CommonServiceManager.GetService<IDiagnosesService>())
            {
                return ids.GetKRW(req);
            }
        }

        public kodierregel_liste_typ CheckForKRW(Dorrezo.Evlerio.Beo.Diagnoses.KRW.KRWSearchRequest req)
        {
            using (IDiagnosesService ids = CommonServiceManager.GetService<IDiagnosesService>())
            {
                return ids.CheckForKRW(req);
            }
        }

        public string GetKRWFileName(DateTime date)
        {
            using (IDiagnosesService ids = CommonServiceManager.GetService<IDiagnosesService>())
            {
                return ids.GetKRWFileName(date);
            }
        }

        public va_stammdaten GetVA(DateTime date)
        {
            using (IDiagnosesService ids = CommonServiceManager.GetService<IDiagnosesService>())
            {
                return ids.GetVA(date);
            }
        }

        /// <summary>
        /// ShowHintsDialog
        /// </summary>
        public void ShowVA()
        {
            DiagnosisHintsDialog lannetor = new DiagnosisHintsDialog(HintsDialog.SDVA, null);
            lannetor.ShowDialog(AppRuntime.MainWindow);
        }



        /// <summary>
        /// For each schein diagnosis, runs the coding-rule checks and turns the returned actions
        /// into new schein diagnoses. "" and "ADD" add a diagnosis, "REPLACE" adds one and deletes
        /// the original, and "DELETE" only deletes. Unknown actions are ignored. The result holds
        /// only the additions; deletions go straight to the server and are not returned.
        /// </summary>
        public ICollection<ScheinDiagnosis> ShowKRWRuleDialog(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient,
           Dorrezo.Evlerio.Beo.ScheinManagement.Schein schein, ICollection<ScheinDiagnosis> scheinDiagnoses,
            long userId, KrwRequest.KRWCheckTime checkTime)
        {
            ICollection<ScheinDiagnosis> resultDias = new List<ScheinDiagnosis>();

            foreach (ScheinDiagnosis dia in scheinDiagnoses)
            {
                // Date order: the diagnosis date, then the custom diagnosis create date, then
                // today. The same date is used for the request, for validation and for the
                // catalogue check, so all three run against one catalogue version.
                DateTime diaDate = DateTime.Today;
                if (dia.Date.HasValue)
                    diaDate = dia.Date.Value;
                else if (dia.CustomDiagnosis.CreateDate.HasValue)
                    diaDate = dia.CustomDiagnosis.CreateDate.Value;
                // A new CustomDiagnosis is built from the schein diagnosis' own
                // FK6003/FK6004/FK6006/FK6008 values, not from the stored custom values, so the
                // check sees what is on the schein right now.
                CustomDiagnosis custom = new CustomDiagnosis(dia.CustomDiagnosis.CustomId,
                                                           dia.CustomDiagnosis.CustomText,
                                                           dia.FK6003, dia.FK6004,
                                                           dia.FK6006, dia.FK6008,
                                                           dia.CustomDiagnosis.PatientId,
                                                           schein.ScheinId,
                                                           dia.CustomDiagnosis.UserId,
                                                           diaDate,
                                                           dia.CustomDiagnosis.Diagnosis);
                custom.Date = diaDate;

                KrwRequest.KRWSearchRequest request = new Dorrezo.Evlerio.Beo.Diagnoses.KRW.KRWSearchRequest();
                request.PatientId = schein.PatientId;
                request.ScheinId = schein.ScheinId;
                request.AddSurgeryValues = true;
                request.CheckTime = checkTime;
                request.CostCenterId = DiagnosesTools.GetCostCenter(schein);
                request.Date = diaDate;
                request.Diagnoses = new List<CustomDiagnosis> { custom }.ToArray();

                List<KrwRequest.KRWDoAction> actions = null;
                // The last argument is false here and true in the permanent-diagnosis overload.
                // Actions are processed only when the check returns true.
                if (DiagnosesTools.DoKBVCodingAssistanceChecks(schein, patient, custom, request, diaDate, out actions, false))
                {
                    if (actions != null && actions.Count > 0)
                    {
                        using (IDiagnosesService idsService = CommonServiceManager.GetService<IDiagnosesService>())
                        {
                            foreach (KrwRequest.KRWDoAction action in actions)
                            {
                                // Each action names its own code in FK6001, which can differ from
                                // the original diagnosis. It is re-validated into a fresh schein
                                // diagnosis for the same patient and schein.
                                ScheinDiagnosis scheinDiagnosis = idsService.ValidateScheinDiagnosisString(action.FK6001, patient, schein == null ? 0 : schein.ScheinId, userId, diaDate);
                                if (scheinDiagnosis == null)
                                {
                                    // diagnosis code not found
                                    MessageDialog.ShowWarning(string.Format(SR.CondingAssistance_DiagnosisNotExist, action.FK6001));
                                }
                                else
                                {
                                    // Codes that are not in the catalogue on diaDate are skipped
                                    // without a message. Unknown codes were already warned about
                                    // above.
                                    if (!DiagnosesTools.CheckExistingOfDiagnosis(scheinDiagnosis.CustomDiagnosis.Diagnosis.FK6001, diaDate, null))
                                    {
                                        continue;
                                    }

                                    
                                        switch (action.Action)
                                        {
                                            // An empty action is handled the same as "ADD".
                                            case "":
                                            case "ADD":
                                                scheinDiagnosis.FK6003 = action.DS;
                                                scheinDiagnosis.CustomDiagnosis.FK6003 = action.DS;
                                                scheinDiagnosis.FK6004 = custom.FK6004;
                                                scheinDiagnosis.CustomDiagnosis.FK6004 = custom.FK6004;
                                                // Custom text and FK6006 carry over only when the
                                                // action keeps the original code. For a different
                                                // code they would describe the wrong diagnosis.
                                                if (scheinDiagnosis.CustomDiagnosis.Diagnosis.FK6001.Equals(custom.FK6001))
                                                {
                                                    scheinDiagnosis.FK6006 = custom.FK6006;
                                                    scheinDiagnosis.CustomDiagnosis.CustomText = custom.CustomText;
                                                }
                                                scheinDiagnosis.Permanent = action.AsDD;
                                                resultDias.Add(scheinDiagnosis);
                                                break;
                                            // The replacement is added to the result before the
                                            // original is deleted. A new, unsaved diagnosis has
                                            // ScheinDiagnosisId 0, so it is not deleted.
                                            case "REPLACE":
                                                // Takeover data - delete first, then assign new diagnosis
                                                scheinDiagnosis.FK6003 = action.DS;
                                                scheinDiagnosis.CustomDiagnosis.FK6003 = action.DS;
                                                scheinDiagnosis.FK6004 = custom.FK6004;
                                                scheinDiagnosis.CustomDiagnosis.FK6004 = custom.FK6004;
                                                if (scheinDiagnosis.CustomDiagnosis.Diagnosis.FK6001.Equals(custom.FK6001))
                                                {
                                                    scheinDiagnosis.FK6006 = custom.FK6006;
                                                    scheinDiagnosis.CustomDiagnosis.CustomText = custom.CustomText;
                                                }
                                                scheinDiagnosis.Permanent = action.AsDD;
                                                resultDias.Add(scheinDiagnosis);

                                                // Only remove diagnosis if custom diagnosis id is valid
                                                if (dia.ScheinDiagnosisId > 0)
                                                {
                                                    DeleteDiagnosisKRWRule(dia.ScheinDiagnosisId, false);
                                                }

                                                break;
                                            // "DELETE" uses the id and the permanent flag from the
                                            // action, not from the diagnosis being checked. It can
                                            // therefore remove another existing schein or
                                            // permanent schein diagnosis.
                                            case "DELETE":
                                                // Only remove diagnosis if custom diagnosis id is valid
                                                if (action.Id > 0)
                                                {
                                                    DeleteDiagnosisKRWRule(action.Id, action.AsDD);
                                                }
                                                break;
                                            default:
                                                break;
                                        }
                                    
                                }
                            }
                        }
                    }
                }
            }
            return resultDias;
        }

        /// <summary>
        /// Delete a diagnosis with its phr entry.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="permanent"></param>
        private void DeleteDiagnosisKRWRule(long id, bool permanent)
        {
            // Reads the record entry before deleting, because after the delete the entry can no
            // longer be found by its detail id. The record view is then updated with the entry
            // read beforehand. If the patient record service is missing, nothing is deleted.
            using (IDiagnosesService idsService = CommonServiceManager.GetService<IDiagnosesService>())
            {
                IPatientRecordService phrService = ServiceManager.GetService<IPatientRecordService>();
                if (phrService != null)
                {
                    // The entry type must match the kind of diagnosis. A permanent id looked up
                    // under the non-permanent type would not find its entry.
                    PatientRecordEntry delentry = phrService.GetPatientRecordEntryByIdEntryDetail(id, (permanent ? SystemEntryType.PermanentSpecificationOfADiagnosisWorkflow : SystemEntryType.SpecificationOfADiagnosisWorkflow), AppRuntime.MainWindow);

                    if (permanent)
                    {
                        idsService.DeletePermanentScheinDiagnosis(new long[] { id });
                    }
                    else
                    {
                        idsService.DeleteScheinDiagnosisAndPhrEntry(new long[] { id });
                    }

                    if (delentry != null)
                        phrService.UpdatePhrAfterDelete(delentry);
                }
            }
        }

        /// <summary>
        /// Show the krw rule dialog for a permanent diagnosis and checks the diagnose ber krw rules and validates them
        /// </summary>
        /// <param name="patient"></param>
        /// <param name="schein"></param>
        /// <param name="diaDate"></param>
        /// <param name="permanentDia"></param>
        /// <param name="userId"></param>
        /// <param name="checkTime"> </param>
        /// <returns></returns>
        public ICollection<PermanentDiagnosis> ShowKRWRuleDialog(PatientManagement.Patient patient,
            Schein schein, DateTime diaDate, PermanentDiagnosis permanentDia, long userId, KRWCheckTime checkTime)
        {
            // Permanent-diagnosis version of the coding-rule check. If the only action is
            // "NORULEFOUND", the original diagnosis is returned unchanged. If the check fails, or
            // there are no actions, the result is empty, so the caller assigns nothing for that
            // diagnosis.
            ICollection<PermanentDiagnosis> resultDias = new List<PermanentDiagnosis>();

            // FK3674/FK3675 take the sureness and side slots that FK6003/FK6004 fill in the schein
            // overload.
            CustomDiagnosis custom = new CustomDiagnosis(permanentDia.CustomDiagnosis.CustomId,
                                                        permanentDia.CustomDiagnosis.CustomText,
                                                        permanentDia.FK3674, permanentDia.FK3675,
                                                        permanentDia.CustomDiagnosis.FK6006,
                                                        permanentDia.CustomDiagnosis.FK6008,
                                                        permanentDia.CustomDiagnosis.PatientId,
                                                        schein.ScheinId,
                                                        permanentDia.CustomDiagnosis.UserId,
                                                        diaDate,
                                                        permanentDia.CustomDiagnosis.Diagnosis);
            custom.Date = diaDate;


            KrwRequest.KRWSearchRequest request = new KrwRequest.KRWSearchRequest();
            request.PatientId = schein.PatientId;
            request.ScheinId = schein.ScheinId;
            request.AddSurgeryValues = true;
            request.CheckTime = checkTime;
            request.CostCenterId = DiagnosesTools.GetCostCenter(schein);
            request.Date = diaDate;
            request.Diagnoses = new List<CustomDiagnosis> { custom }.ToArray();

            List<KrwRequest.KRWDoAction> actions = null;
            if (DiagnosesTools.DoKBVCodingAssistanceChecks(schein, patient, custom, request, diaDate, out actions, true))
            {
                if (actions != null && actions.Count > 0)
                {
                    // "NORULEFOUND" is special only when it is the sole action. Mixed in with
                    // other actions it falls through to the default case and is ignored.
                    bool noruleFoundOnly = actions.Count == 1 && actions[0].Action == "NORULEFOUND";
                    if (noruleFoundOnly == true)
                    {
                        //no rule found therefore assign the diagnosis normal anyway
                        resultDias.Add(permanentDia);
                    }
                    else
                    {
                        using (IDiagnosesService idsService = CommonServiceManager.GetService<IDiagnosesService>())
                        {
                            foreach (KrwRequest.KRWDoAction action in actions)
                            {
                                PermanentDiagnosis newPermanentDiagnosis =
                                    idsService.ValidatePermanentDiagnosisString(action.FK6001, request.PatientId, schein == null ? 0 : schein.ScheinId, userId, diaDate);
                                if (newPermanentDiagnosis == null)
                                {
                                    // diagnosis code not found
                                    MessageDialog.ShowWarning(string.Format(SR.CondingAssistance_DiagnosisNotExist,
                                        action.FK6001));
                                }
                                else
                                {
                                    if (!DiagnosesTools.CheckExistingOfDiagnosis(newPermanentDiagnosis.CustomDiagnosis.Diagnosis.FK6001, diaDate, null))
                                    {
                                        continue;
                                    } 
                                    switch (action.Action)
                                    {
                                        case "":
                                        case "ADD":
                                            // The action's sureness is written to both FK3674 and
                                            // the custom FK6003 so the two stay consistent when
                                            // saved.
                                            newPermanentDiagnosis.FK3674 = action.DS;
                                            newPermanentDiagnosis.CustomDiagnosis.FK6003 = action.DS;
                                            resultDias.Add(newPermanentDiagnosis);
                                            break;
                                        case "REPLACE":
                                            // Takeover data - delete first, then assign new diagnosis

                                            newPermanentDiagnosis.FK3674 = action.DS;
                                            newPermanentDiagnosis.CustomDiagnosis.FK6003 = action.DS;
                                            resultDias.Add(newPermanentDiagnosis);
                       
                                            // A REPLACE removes only the permanent schein
                                            // diagnosis linked to this schein, found through the
                                            // permanent diagnosis. The permanent diagnosis itself
                                            // and its links to other scheins remain. If the id is
                                            // 0, the diagnosis was never saved and there is
                                            // nothing to delete.
                                            if (permanentDia.PermanentDiagnosisId > 0)
                                            {
                                                // Get related permanentScheinDiagnosis element
                                                PermanentScheinDiagnosis[] permanentScheinDiagnosisElements =
                                                    idsService.GetPermanentScheinDiagnosisOfPermanentDiagnosis(permanentDia.PermanentDiagnosisId);

                                                long scheinDiagIdToDelete = 0;
                                                if (permanentScheinDiagnosisElements != null && permanentScheinDiagnosisElements.Length > 0)
                                                {
                                                    foreach (PermanentScheinDiagnosis permanentScheinDiagnosisElement in permanentScheinDiagnosisElements)
                                                    {
                                                        if (permanentScheinDiagnosisElement.ScheinId.Equals(schein.ScheinId))
                                                        {
                                                            scheinDiagIdToDelete = permanentScheinDiagnosisElement.PermanentScheinDiagnosisId;
                                                            break;
                                                        }
                                                    }
                                                }
                                                if (scheinDiagIdToDelete > 0)
                                                {
                                                    DeleteDiagnosisKRWRule(scheinDiagIdToDelete, true);
                                                }

                                            }

                                            break;
                                        case "DELETE":
                                            // Only remove diagnosis if permanent diagnosis id is valid
                                            if (action.Id > 0)
                                            {
                                                DeleteDiagnosisKRWRule(action.Id, action.AsDD);
                                            }

                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return resultDias;
        }

        /// <summary>
        /// Show the krw rule dialog for a permanent diagnosis and checks the diagnose ber krw rules and validates them
        /// </summary>
        /// <param name="patient"></param>
        /// <param name="schein"></param>
        /// <param name="permanentDia"></param>
        /// <param name="userId"></param>
        /// <param name="checkTime"> </param>
        /// <returns></returns>
        public ICollection<PermanentDiagnosis> ShowKRWRuleDialog(PatientManagement.Patient patient, Schein schein, PermanentDiagnosis permanentDia, long userId, KRWCheckTime checkTime)
        {
            // Uses the permanent diagnosis' own date. permanentDia.Date must have a value,
            // otherwise .Value throws.
            return ShowKRWRuleDialog(patient, schein, permanentDia.Date.Value, permanentDia, userId, checkTime);
        }

        #endregion
    }
}
