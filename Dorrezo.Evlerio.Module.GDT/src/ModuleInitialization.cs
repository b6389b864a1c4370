/*
 * Sets up the GDT module when the client has the GDT5 licence function. It creates and initialises
 * a GDT service, registers it in the ServiceManager, registers the GDT option page, builds the
 * patient ribbon group and hooks two events. Later code fetches the service from the
 * ServiceManager, so registration comes before the ribbon build and before the option page can be
 * opened. The ribbon group is rebuilt whenever the options dialog closes. Patient changes send an
 * examination-begin request to active devices with OPEN output, and the ribbon commands send
 * either an examination-begin or a health-summary request for the chosen device.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Common;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Module.GDT
{
    /// <summary>
    /// Initialization of the GDT module
    /// </summary>
    public class ModuleInitialization : IModule
    {
        #region Members

        /// <summary>
        /// Both services are resolved when the module object is created, before InitializeModule
        /// runs.
        /// </summary>
        private readonly IUIService _UIService = ServiceManager.GetService<IUIService>();
        private readonly IPatientRecordService _PatientRecordService = ServiceManager.GetService<IPatientRecordService>();

        #endregion

        #region Properties
        private Model.ModulPreferences _Preferences;
        /// <summary>
        /// Holds the id of the patient for whom OPEN devices were last notified; it starts at 0 and
        /// prevents requests from being resent when the same patient is activated again.
        /// </summary>
        private long _LastPatientID;

        /// <summary>
        /// EINSATZ Details für Rechner.
        /// </summary>
        public Model.ModulPreferences Preferences
        {
            get
            {
                // When the first read comes before InitPreferences, the instance is initialized
                // with the selected cost centre.
                if (_Preferences == null)
                {
                    // A read before InitPreferences initialises the instance with -1; a later
                    // InitPreferences call reinitialises this same instance with the given cost
                    // centre id.
                    _Preferences = new Model.ModulPreferences();
                    _Preferences.Initialize(-1);
                }
                return _Preferences;
            }
        }
         
        /// <summary>
        /// Einsatz Einstellungen für Arbeitsplatz und Rechner.
        /// </summary>
        public void InitPreferences(long CostCenterID)
        {
            if (_Preferences == null)
            {
                _Preferences = new Model.ModulPreferences();
            }
            // Initialize runs on every call, including when the instance already exists.
            _Preferences.Initialize(CostCenterID);
        }
        #endregion

        private void PreloadProxies(object state)
        {
            //empty because its not needed
        }

        /// <summary>
        /// Handels Events of PatientContextChanged
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="contextActive">Is the context active?</param>
        private void OnPatientContextChanged(object sender, bool contextActive)
        {
            if (contextActive == true && _PatientRecordService.CurrentPatient != null)
            {
                // A null sender is ignored and leaves _LastPatientID unchanged, and a patient id
                // equal to the last handled one sends nothing.
                if (sender != null && _LastPatientID != _PatientRecordService.GetCurrentPatientID())
                {
                    _LastPatientID = _PatientRecordService.GetCurrentPatientID();
                    // The service is looked up on each call; this handler is attached in
                    // InitializeModule only after the service has been registered.
                    var _gdtService = ServiceManager.GetService<IGDTService>();

                    foreach (var gdtDevice in _gdtService.ActiveGDTDevices)
                    {
                        // Only devices with output type OPEN get a request; each receives
                        // ExaminationBegin with an empty exam id and today's date.
                        if (gdtDevice.OutputType == GdtOutputType.OPEN)
                        {
                            var datatype = PackageDataType.ExaminationBegin;
                            var date = DateTime.Today;
                            var examId = String.Empty;
            
                            _gdtService.ExportGdtRequest(datatype, gdtDevice, _PatientRecordService.CurrentPatient, examId, date);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Initialize module
        /// </summary>
        public void InitializeModule()
        {
            // Without the GDT5 licence function, nothing is registered, added or hooked.
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.GDT5) == false)
                return;

            PreloadProxies(null);

            var gdtService = new GDTService();
            gdtService.Initialize();

            // This registration must come before BuildGDTProfilesButtons and the option page,
            // which both fetch the service from the ServiceManager.
            ServiceManager.AddService<IGDTService>(gdtService);

            // Add Module specific options pages

            InitOptionsPages();
            BuildGDTProfilesButtons();

            _UIService.PatientContextChanged += OnPatientContextChanged;
            AppRuntime.OptionsDialogClosed += AppRuntime_OptionsDialogClosed;
        }

        public void InitOptionsPages()
        {
            // The licence check is repeated here because this public method can be called without
            // InitializeModule.
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.GDT5) == false)
                return;

            AppRuntime.OptionsDialog.RegisterOptionPage(SR.OptionCategories_Communication, SR.OptionCategories_GDT_Devices, typeof(GdtOptionPageV2));
        }

        /// <summary>
        /// Rebuilding when the options dialog closes picks up profiles added, edited or deleted on
        /// the GDT option page.
        /// </summary>
        void AppRuntime_OptionsDialogClosed(object sender, System.EventArgs e)
        {
            //build Profile Buttons in Ribbon
            BuildGDTProfilesButtons();
        }

        /// <summary>
        /// Builds the required GDT ribbon item for any configured device.
        /// </summary>
        private void BuildGDTProfilesButtons()
        {
            IGDTService _gdtService = null;
            
            _gdtService = ServiceManager.GetService<IGDTService>();

            IUIService _uiService = ServiceManager.GetService<IUIService>();

            // The group is fetched by key on each build and hidden first, so it stays hidden when
            // there is no service or no device.
            UIGroup gdtGroup = _uiService.GetGroup("ribbon.patient.gdt", "ribbon.patient");
            gdtGroup.Text = SR.RibbonGDT_GDT;
            gdtGroup.Visible = false;

            if (_gdtService != null && _gdtService.GDTDevices.Count > 0)
            {

                gdtGroup.Visible = true;
                //build NewExamination Button
                UIPopupMenu gdtItem_NewExam = _uiService.GetMenu("ribbon.patient.gdt.newexamination", "ribbon.patient.gdt");
                // Both menus use ExecuteGDT as their command handler, and ExecuteGDT tells them
                // apart by the sender's key.
                if (gdtItem_NewExam != null)
                {
                    gdtItem_NewExam.Text = SR.RibbonGDT_NewExam;
                    gdtItem_NewExam.IsBigTool = true;
                    gdtItem_NewExam.IsFirstInGroup = true;
                    gdtItem_NewExam.SegmentedMode = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
                    gdtItem_NewExam.SetLastActionAsDefault = true;
                    gdtItem_NewExam.UpdateText = true;
                    gdtItem_NewExam.LinkedCommand = _uiService["patient.gdt.newexamination"];
                    gdtItem_NewExam.LinkedCommand.CommandHandler = ExecuteGDT;
                    gdtItem_NewExam.LinkedCommand.Enabled = true;
                    gdtItem_NewExam.Visible = true;
                    gdtItem_NewExam.Enabled = true;
                    gdtItem_NewExam.ClearList();
                }

                //build ShowExamination Button
                UIPopupMenu gdtItem_LastExam = _uiService.GetMenu("ribbon.patient.gdt.showexamination", "ribbon.patient.gdt");
                if (gdtItem_LastExam != null)
                {
                    gdtItem_LastExam.Text = SR.RibbonGDT_ShowExam;
                    gdtItem_LastExam.IsBigTool = true;
                    gdtItem_LastExam.SegmentedMode = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
                    gdtItem_LastExam.SetLastActionAsDefault = true;
                    gdtItem_LastExam.UpdateText = true;
                    gdtItem_LastExam.LinkedCommand = _uiService["patient.gdt.showexamination"];
                    gdtItem_LastExam.LinkedCommand.CommandHandler = ExecuteGDT;
                    gdtItem_LastExam.LinkedCommand.Enabled = true;
                    gdtItem_LastExam.Visible = true;
                    gdtItem_LastExam.Enabled = true;
                    gdtItem_LastExam.ClearList();
                }

                // The service adds its entries only after both menus are set up, and only when at
                // least one device exists.
                _gdtService.AddMenuEntries();

            }
        }

        /// <summary>
        /// Called by the external sub menu activation
        /// </summary>
        /// <param name="sender">command source</param>
        /// <param name="e">event arguments</param>
        static private void ExecuteGDT(object sender, CommandEventArgs e)
        {

            GdtDevice gdtDevice = null;
            bool isNewExam = false;

            // The device comes from the Value of the clicked menu or button; any other sender
            // type, or a Value that is not a GdtDevice, leaves gdtDevice null and the click does
            // nothing.
            if (sender is UIPopupMenu)
            {
                //Es query a new Examination is triggered by a button with a DropDown and the name of the device is "Neue Untersuchung"
                var button = sender as UIPopupMenu;
                gdtDevice = button.Value as GdtDevice;
                // A key starting with the new-examination prefix, or equal to the new-examination
                // menu key, selects a new examination; any other key requests the last
                // examination.
                isNewExam = button.Key.StartsWith(SR.RibbonGDT_Key_NewExam) || button.Key.Equals("ribbon.patient.gdt.newexamination");
                
            }
            else if (sender is UIButton)
            {
                var button = sender as UIButton;
                gdtDevice = button.Value as GdtDevice;
                isNewExam = button.Key.StartsWith(SR.RibbonGDT_Key_NewExam) || button.Key.Equals("ribbon.patient.gdt.newexamination");
            }
            
            if (gdtDevice != null)
            {
                
                var _gdtService = ServiceManager.GetService<IGDTService>();
                var _patientRecordService = ServiceManager.GetService<IPatientRecordService>();

                if (_gdtService != null && _patientRecordService != null)
                {
                    if (_patientRecordService.CurrentPatient != null)
                    {
                        var examId = string.Empty;
                        var datatype = PackageDataType.ExaminationEnd;
                        var date = DateTime.Today;
                        
                        #region "Neue Untersuchung" - Click
                        if (isNewExam)
                        {
                            // A new examination sends ExaminationBegin with an empty exam id and
                            // today's date.
                            datatype = PackageDataType.ExaminationBegin;

                        }
                        #endregion

                        #region "zuletzt ausgeführte bzw. angezeigte Untersuchung" - Click
                        else
                        {
                            // Any other click sends RequestHealthSummary, taking the date and,
                            // where it matches this device, the exam id from a GDT exam entry in
                            // the patient's records.
                            datatype = PackageDataType.RequestHealthSummary;
                            var records = new List<PatientRecordEntry>(_patientRecordService.RetrieveHealthRecordEntries(true, false));

                            if (records.Count > 0)
                            {
                                // Find returns the first entry whose system entry type is GdtExam,
                                // in the order the record service returned them.
                                var lastExam = records.Find(record => record.EntryType.SystemEntryType.Equals(SystemEntryType.GdtExam));

                                var examinationTypes = new List<string>();
                                // ExaminationType is a ';'-separated list, and each entry is
                                // reduced to its first space-separated word, so "EKG Ruhe;LUFU
                                // Spiro" gives EKG and LUFU. An entry made only of spaces has no
                                // words and is kept as it is.
                                foreach (var examinationType in gdtDevice.ExaminationType.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                                {
                                    var parts = examinationType.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                    if (parts.Length != 0)
                                        examinationTypes.Add(parts[0]);
                                    else
                                        examinationTypes.Add(examinationType);
                                }

                                if (lastExam != null)
                                {
                                    // The entry's insert time becomes the date even when its id
                                    // does not match this device; the exam id is set only when
                                    // ThirdPartyId is one of the device's examination codes.
                                    date = lastExam.TimeInserted;

                                    if (examinationTypes.Contains(lastExam.ThirdPartyId))
                                        examId = lastExam.ThirdPartyId;
                                }
                            }
                            #endregion
                        }

                        // When no GDT exam entry is found, the request keeps today's date and an
                        // empty exam id.
                        _gdtService.ExportGdtRequest(datatype, gdtDevice, _patientRecordService.CurrentPatient, examId, date);

                        
                    }
                }

            }
        }
    }
}
