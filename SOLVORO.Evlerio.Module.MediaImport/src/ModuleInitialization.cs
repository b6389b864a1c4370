/*
 * Module entry point that registers the import device service, adds its options page and a ribbon
 * group of import commands, and lets serial foot switches start imports. InitializeModule
 * registers the initialized service with the ServiceManager before the options page and the ribbon
 * builder look it up. It also rebuilds the ribbon when the options dialog closes and unloads the
 * foot switches when the main window closes. The static switch list and the _importDialogIsOpen
 * flag are shared by the switch handler and ExecuteDeviceImport. A switch press pauses that switch
 * and sets the flag, while a ribbon import pauses all switches; both paths restart the switches in
 * finally blocks, also when the import throws.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Dorrezo.Evlerio.Beo.MediaImport;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.General.SerialSwitch;
using Dorrezo.Evlerio.Module.Patient.PatientManagement;
using Dorrezo.Common;
using DateTime = System.DateTime;

// ReSharper disable once CheckNamespace
namespace SOLVORO.Evlerio.Module.MediaImport
{
    public class ModuleInitialization : IModule
    {
        /// <summary>
        /// Holds the switches configured for this workstation, minus those whose StartListening
        /// threw. It is null before loading, when no configuration exists, and after unloading.
        /// </summary>
        private static List<SerialSwitcher> _fusschalter;
        /// <summary>
        /// True while a switch-started import runs; presses arriving during that time are ignored.
        /// </summary>
        private static Boolean _importDialogIsOpen;

        private void PreloadProxies(Object state)
        {
        }

        public void InitializeModule()
        {
            // init the device service
            ImportService si = new ImportService();
            // The service is initialized before it is registered, so the options page and the
            // ribbon builder find it ready.
            si.Initialize();
            ServiceManager.AddService<IImportDeviceService>(si);

            // add the import-device options page
            InitOptionsPages();

            // get the ui-service
            IUIService uiService = ServiceManager.GetService<IUIService>();

            // build Buttons
            BuildImportProfilesButtons(uiService);

            // register the options closed event handler
            AppRuntime.OptionsDialogClosed += AppRuntime_OptionsDialogClosed;

            // register the form closing event handler
            AppRuntime.MainWindow.FormClosing += MainWindow_Closing;

            // read footswitch Configs
            LoadFootswitches();
            
            // Runs last, after the import ribbon group has been built.
            ServiceManager.GetService<IUserManagementService>().LoadUserDefinedQuickAccessTools();
        }

        private void LoadFootswitches()
        {
            // get footswitchconfig for current workstation
            List<Dorrezo.Evlerio.Beo.ExternalDevices.ExternalDeviceConfigurationBase> footswitchConfigurations =
                new Dorrezo.Evlerio.Module.General.ExternalDevicesClientService()
                    .GetAllConfigurationsForWorkstation(
                        Dorrezo.Evlerio.Beo.ExternalDevices.ExternalDeviceType.SerialSwitcher);

            // With no configurations the list is not created and no switch is started.
            // Configurations that are not SerialSwitcherConfiguration are skipped.
            if (footswitchConfigurations.Count > 0)
            {
                // prepare footswitch-object
                _fusschalter = new List<SerialSwitcher>();

                foreach (Dorrezo.Evlerio.Beo.ExternalDevices.ExternalDeviceConfigurationBase fsconfigBase in
                    footswitchConfigurations)
                {
                    Dorrezo.Evlerio.Beo.ExternalDevices.SerialSwitcherConfiguration fsconfig = fsconfigBase
                        as
                        Dorrezo.Evlerio.Beo.ExternalDevices.
                            SerialSwitcherConfiguration;

                    if (fsconfig != null)
                    {
                        // create and prepare it
                        SerialSwitcher schalter = new SerialSwitcher(fsconfig);
                        _fusschalter.Add(schalter);
                    }
                }

                // init and listen to footswitch
                InitFusschalter();
            }
        }

        /// <summary>
        /// Stops each listening switch and detaches the press handler, then drops the list; a
        /// second call does nothing because the list is then null.
        /// </summary>
        private static void UnloadFootswitches()
        {
            // remove eventhandler and destruct footswitch
            if (_fusschalter != null && _fusschalter.Count > 0)
            {
                foreach (SerialSwitcher skasten in _fusschalter)
                {
                    if (skasten.IsListening)
                    {
                        skasten.StopListening();
                    }
                    skasten.ButtonsChanged -= schalter_ButtonsChanged;
                }

                _fusschalter = null;
            }
        }

        /// <summary>
        /// The handler is attached before StartListening. Switches that throw are collected and
        /// removed after the loop, since removing items from a list during its own foreach would
        /// throw.
        /// </summary>
        private static void InitFusschalter()
        {
            List<SerialSwitcher> failedFusschalter = new List<SerialSwitcher>();

            if (_fusschalter != null && _fusschalter.Count > 0)
            {
                Trace.WriteLine($"{System.DateTime.Now.ToLongTimeString()}: MI: Initialising footswitch(es)");
                foreach (SerialSwitcher sk in _fusschalter)
                {
                    Trace.WriteLine($"{System.DateTime.Now.ToLongTimeString()}: MI: Init footswitch: {sk}");
                    sk.ButtonsChanged += schalter_ButtonsChanged;
                    try
                    {
                        sk.StartListening();
                    }
                    catch (Exception)
                    {
                        failedFusschalter.Add(sk);
                    }
                }
            }

            if (failedFusschalter.Count > 0)
            {
                foreach (SerialSwitcher sk in failedFusschalter)
                {
                    _fusschalter.Remove(sk);
                }
            }

            failedFusschalter.Clear();
        }

        private static void schalter_ButtonsChanged(Object sender, SerialSwitcherButtonChangedEventArgs e)
        {
            // Only presses with at least one switch down start an import; events reporting no
            // switches down, such as releases, are ignored.
            if (e.SwitchesDown != Dorrezo.Evlerio.Beo.ExternalDevices.Switches.None)
            {
                if (_importDialogIsOpen)
                {
                    Trace.WriteLine($"{System.DateTime.Now.ToLongTimeString()}: MI: ButtonsChanged => _importDialogOpen => return");
                    
                    return;
                }

                // stop listening 
                ((SerialSwitcher) sender).StopListening();
                Trace.WriteLine($"{System.DateTime.Now.ToLongTimeString()}: MI: Stopped Listening and calling ImportDialog");
                
                // The import call blocks, so the flag covers the whole import dialog and is
                // cleared only after it ends.
                _importDialogIsOpen = true;

                // The finally clears the flag and restarts this switch even when the import
                // throws. Other switches keep listening, but the flag makes their presses return
                // early.
                try
                {
                    // execute Import
                    ExecuteDeviceImport(sender, null);
                }
                finally
                {
                    _importDialogIsOpen = false;
                    Trace.WriteLine($"{System.DateTime.Now.ToLongTimeString()}: MI: Restart Listening");
                    // restart listening
                    ((SerialSwitcher)sender).StartListening();
                }
            }
        }

        /// <summary>
        /// add the import-device options page 
        /// </summary>
        public void InitOptionsPages()
        {
            // Only the page type is registered; the options dialog creates the page instance.
            AppRuntime.OptionsDialog.RegisterOptionPage(SR.OptionCategories_Devices,
                SR.OptionCategories_Import_Devices,
                typeof(ImportDeviceOptionPage));
        }

        private void AppRuntime_OptionsDialogClosed(Object sender, EventArgs e)
        {
            // Profiles may have been added or removed on the options page, so the ribbon group is
            // rebuilt. Passing null makes the builder fetch the UI service itself.
            BuildImportProfilesButtons(null);
        }

        /// <summary>
        /// called when the main window is closing, unloads the footswitches 
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void MainWindow_Closing(Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            UnloadFootswitches();
        }

        private void BuildImportProfilesButtons(IUIService uiService)
        {
            // get import device service
            IImportDeviceService deviceService = ServiceManager.GetService<IImportDeviceService>();

            if (uiService == null)
            {
                // get ui-service
                uiService = ServiceManager.GetService<IUIService>();
            }

            // get group
            UIGroup group = uiService.GetGroup("ribbon.patient.importdevices", "ribbon.patient");

            // prepare group
            group.Text = SR.RibbonImportDevices_Device;
            // The group is hidden first and shown only when the service has at least one device,
            // so with zero profiles or no service it stays hidden.
            group.Visible = false;

            // anything todo?
            if (deviceService != null)
            {
                if (deviceService.ImportDevices.Count > 0)
                {
                    // make the group visible
                    group.Visible = true;

                    // prepare toplevel popupmenu
                    UIPopupMenu menu = uiService.GetMenu("ribbon.patient.importdevices.newimport",
                        "ribbon.patient.importdevices");

                    if (menu != null)
                    {
                        // prepare menu
                        menu.Text = SR.RibbonImportDevices_NewImport;
                        menu.IsBigTool = true;
                        menu.IsFirstInGroup = true;

                        menu.SegmentedMode = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
                        menu.SetLastActionAsDefault = true;
                        menu.UpdateText = true;
                        // The menu is tied to the "patient.gdt.newimport" command, whose handler
                        // is ExecuteDeviceImport; the popup menu is then the sender the handler
                        // checks for.
                        menu.LinkedCommand = uiService["patient.gdt.newimport"];
                        menu.LinkedCommand.CommandHandler = ExecuteDeviceImport;
                        menu.LinkedCommand.Enabled = true;
                        menu.Visible = true;
                        menu.Enabled = true;

                        // refresh menu
                        menu.ClearList();
                    }

                    // insert import-devices
                    deviceService.AddMenuEntries();
                }
            }
        }

        /// <summary>
        /// called when the option 'control > import » device' is selected 
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private static void ExecuteDeviceImport(Object sender, CommandEventArgs e)
        {
            // Without a device to import, nothing is imported, but the switches are still paused
            // and restarted for ribbon senders.
            ImportDevice importDevice = null;

            // For ribbon-started imports, all foot switches are paused so a press cannot start a
            // second import. They are restarted at the end of this method, also when the import
            // fails.
            if (sender is UIPopupMenu ||
                sender is UIButton)
            {
                if (_fusschalter != null && _fusschalter.Count > 0)
                {
                    Trace.WriteLine($"{System.DateTime.Now.ToLongTimeString()}: MI: stop listening footswitch(es)");
                    foreach (SerialSwitcher skasten in _fusschalter)
                    {
                        Trace.WriteLine($"{System.DateTime.Now.ToLongTimeString()}: MI: stop listening footswitch: {skasten}");
                        skasten.StopListening();
                    }
                }
            }

            // check sender
            if (sender is UIPopupMenu)
            {
                importDevice = ((UIPopupMenu)sender).Value as ImportDevice;
            }
            else if (sender is UIButton)
            {
                importDevice = ((UIButton)sender).Value as ImportDevice;
            }
            else if (sender is SerialSwitcher)
            {
                // A switch press uses the workstation's default device, and only when it is a
                // DigitalWorkflow device and a patient document is selected; in every other case
                // nothing is imported.
                ImportDevice defaultDevice = PatientManagementOptions.WorkstationImportDevice;

                if (defaultDevice != null)
                {
                    if (defaultDevice.DeviceType == ImportDeviceType.DigitalWorkflow)
                    {
                        Dorrezo.Evlerio.Module.Patient.PatientDocument currentDocument = ImportService.GetSelectedPatientDocument();

                        if (currentDocument != null)
                        {
                            importDevice = defaultDevice;
                        }
                    }
                }
            }

            try
            {
                if (importDevice != null)
                {
                    // get the import service
                    IImportDeviceService importer =
                        ServiceManager.GetService<IImportDeviceService>();

                    // execute import 
                    importer.ExecuteDeviceImport(importDevice, true);
                }
            }
            finally
            {
                // Only ribbon-started imports restart all switches here; a switch-started import
                // restarts its own switch in schalter_ButtonsChanged.
                if (sender is UIPopupMenu ||
                    sender is UIButton)
                {
                    if (_fusschalter != null && _fusschalter.Count > 0)
                    {
                        Trace.WriteLine($"{System.DateTime.Now.ToLongTimeString()}: MI: start listening footswitch(es)");
                        foreach (SerialSwitcher skasten in _fusschalter)
                        {
                            Trace.WriteLine($"{System.DateTime.Now.ToLongTimeString()}: MI: start listening footswitch: {skasten}");
                            skasten.StartListening();
                        }
                    }
                }
            }
        }
    }
}
