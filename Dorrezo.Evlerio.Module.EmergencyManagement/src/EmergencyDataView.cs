/*
 * Hosts an emergency data editing control as a subview, wires the ribbon's close and central-print
 * commands to it while the view is shown, and releases those commands when it is hidden. The
 * constructor creates the control, the Record setter passes the record to it, and the control's
 * Manager supplies the record ID, service ID and print document used by save and print. A host can
 * register a RecordEntryCallbackHandler through SetRecordEntryCall before the view closes. Close
 * and window closing then report Canceled to it, and an accepted save reports Succeded with the
 * saved record ID. Print, preview and settings all accept pending changes first and then go
 * through IPrintService.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Printing;

using Dorrezo.Common;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.EmergencyManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;

using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;

namespace Dorrezo.Evlerio.Module.EmergencyManagement
{
    /// <summary>
    /// Kept out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class EmergencyDataView : SubView
    {
        #region Fields

        private EmergencyRecord _Record;
        private EmergencyDataControl emergencyDataControl;
        /// <summary>
        /// Null until SetRecordEntryCall is called, and every use checks for null, so without a
        /// handler close and save still work but nobody is notified.
        /// </summary>
        private RecordEntryCallbackHandler _CallbackHandler;
        /// <summary>
        /// Filled lazily by the UiService property; OnHideUI reads this field directly and so
        /// relies on OnShowUI having filled it.
        /// </summary>
        private IUIService _UiService;
        private System.ComponentModel.IContainer components;

        #endregion // Fields

        #region DefaultKey

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static string DefaultKey
        {
            // Key under which the subview is removed from the active child window on close.
            get { return "EmergencyDataView"; }
        }

        #endregion // DefaultKey

        #region Record

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EmergencyRecord Record
        {
            get { return _Record; }
            set
            {
                // The field and the control are only kept in step through this setter; the getter
                // returns the field, not the control's record.
                _Record = value;
                emergencyDataControl.Record = value;
            }
        }

        #endregion // Record

        #region UiService

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal IUIService UiService
        {
            get
            {
                // The service is looked up once and cached; a missing service throws, which
                // OnShowUI catches and traces.
                if (_UiService == null)
                {
                    _UiService = ServiceManager.GetService<IUIService>();
                    if (_UiService == null)
                    {
                        throw new Exception("ui service not found.");
                    }
                }

                return _UiService;
            }
        }

        #endregion // UiService

        #region EmergencyDataView()

        public EmergencyDataView()
            : base()
        {
            InitializeComponent();

            // Create the emergency data form
            emergencyDataControl = new EmergencyDataControl();

            // The view takes the control's designed size plus 5 pixels, e.g. a 400x300 control
            // gives a 405x305 view, measured before the control is docked to fill.
            Height = emergencyDataControl.Height + 5;
            Width = emergencyDataControl.Width + 5;

            // Dock the emergency data control to fill the view
            emergencyDataControl.Dock = DockStyle.Fill;
            // With Fill docking, scrolling lets a view smaller than the form still reach all
            // fields.
            emergencyDataControl.AutoScroll = true;

            // Add the emergency data control to the view
            Controls.Clear();
            // Clearing first leaves the emergency control as the only child, whatever
            // InitializeComponent added.
            Controls.Add(emergencyDataControl);
        }

        #endregion // EmergencyDataView()

        #region SetRecordEntryCall(...)        

        /// <summary>
        /// Passing null removes notification; the last handler set wins.
        /// </summary>
        public void SetRecordEntryCall(RecordEntryCallbackHandler handler)
        {
            _CallbackHandler = handler;
        }

        #endregion

        #region overriden methods

        #region OnShowUI(...)

        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);

            // One try covers all bindings, so a failure stops the remaining ones and is only
            // traced.
            try
            {
                //Close
                UIButton uiButton = UiService.GetButton("ribbon.cancel");
                if (uiButton != null)
                {
                    // Set the text for the button
                    uiButton.Text = SR.Command_CloseEmView_Caption;

                    // Link the command
                    uiButton.LinkedCommand = UiService["Emergency.Close"];

                    // Add the click handler and enable the button.
                    uiButton.LinkedCommand.CommandHandler = new CommandEventHandler(OnCloseEmergencyDataView);
                    // The handler is reassigned on every show, so repeated shows do not stack
                    // handlers.
                    uiButton.LinkedCommand.Enabled = true;
                }

                // Preview and Settings are shown here and hidden again in OnHideUI; Print is only
                // enabled and disabled.
                UiService["CPV.Preview"].Visible = true;

                UiService["CPV.Settings"].Visible = true;

                //Print
                UiService.BindCommand("CPV.Print", OnPrintEmergencyDataView).Enabled = true;
                // BindCommand returns the bound command, which is enabled at once.
                UiService.BindCommand("CPV.Preview", OnPrintPreviewDocument).Enabled = true;
                UiService.BindCommand("CPV.Settings", OnPrintSettings).Enabled = true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        #endregion // OnShowUI(...)

        #region OnHideUI(...)

        /// <summary>
        /// Handle the cleaning up of the bindings when hidding the UI.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHideUI(EventArgs e)
        {
            base.OnHideUI(e);

            try
            {
                //Close
                UIButton uiButton = _UiService.GetButton("ribbon.cancel");
                // A button without a linked command is skipped instead of throwing.
                if (uiButton != null && uiButton.LinkedCommand != null)
                {
                    uiButton.LinkedCommand.Enabled = false;
                }

                //Save
                UIButton uiButton2 = UiService.GetButton("ribbon.save");
                if (uiButton2 != null && uiButton2.LinkedCommand != null)
                {
                    uiButton2.LinkedCommand.Enabled = false;
                }

                //Print
                _UiService["CPV.Print"].Enabled = false;

                // All three print commands are disabled before Preview and Settings are hidden,
                // reversing OnShowUI.
                _UiService["CPV.Preview"].Enabled = false;

                _UiService["CPV.Settings"].Enabled = false;

                _UiService["CPV.Preview"].Visible = false;

                _UiService["CPV.Settings"].Visible = false;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        #endregion // OnHideUI(...)

        #region OnRenderComplete()

        public override void OnRenderComplete(EventArgs e)
        {
            // The name is quoted as surname, comma, first name, e.g. Name "X" and FirstName "Y"
            // give "\"X, Y\""; without the service it stays empty.
            IPatientRecordService patientRecordService = ServiceManager.GetService<IPatientRecordService>();
            string patientName = string.Empty;
            if (patientRecordService != null)
            {
                patientName = "\"" + patientRecordService.CurrentPatient.Name + ", " + patientRecordService.CurrentPatient.FirstName + "\"";
            }

            // The notice appears only when the control reports unsaved changes; nothing is saved
            // here.
            if (emergencyDataControl.HasChanged)
            {
                MessageBox.Show(
                                string.Format(SR.EmergencyRecord_HasChangedString, patientName),
                                SR.EmergencyRecord_NotificationCaption,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
            }
        }
        #endregion // OnRenderComplete()

        #endregion

        #region Callbacks

        #region OnCloseEmergencyDataView(...)

        /// <summary>
        /// Handler for Cancelling this control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCloseEmergencyDataView(object sender, CommandEventArgs e)
        {
            // The host hears Canceled before the subview is removed.
            if (_CallbackHandler != null)
            {
                // Send the callback to the host
                _CallbackHandler.SendCallback(ServiceCallResult.Canceled);
            }

            // Remove the subview from the view
            try
            {
                // Removal failures are traced, so closing never throws to the ribbon.
                AppRuntime.LayoutManager.ActiveChildWindow.RemoveSubView(DefaultKey);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        #endregion // OnCloseEmergencyDataView(...)

        #region OnSaveEmergencyDataView(...)

        /// <summary>
        /// Handle saving the record
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSaveEmergencyDataView(object sender, CommandEventArgs e)
        {
            // The result of AcceptChanges(false) decides both the success callback and the
            // closing; a rejected save leaves the view open and sends nothing.
            bool accepted = emergencyDataControl.AcceptChanges(false);
            if (_CallbackHandler != null)
            {
                if (accepted)
                {
                    // The ID is read after accepting, so it is the one the manager holds after the
                    // save.
                    long emergencyRecordId = emergencyDataControl.Manager.Record.EmergencyRecordID;
                    _CallbackHandler.SendCallback(ServiceCallResult.Succeded, emergencyRecordId, SystemEntryType.EmergencyData);
                }
            }

            // Close if have accepted the changes
            if (accepted)
            {
                // This removes by the instance's Key, whereas close removes by DefaultKey.
                AppRuntime.LayoutManager.ActiveChildWindow.RemoveSubView(Key);
            }
        }

        #endregion // OnSaveEmergencyDataView(...)

        #region OnPrintEmergencyDataView(...)

        private void OnPrintEmergencyDataView(object sender, CommandEventArgs e)
        {
            // Print directly, without settings dialog or preview.
            PrintEmergency(false, false);
        }

        #endregion // OnPrintEmergencyDataView(...)

        #region OnPrintPreviewDocument(...)

        private void OnPrintPreviewDocument(object sender, CommandEventArgs e)
        {
            // Preview; the settings flag is unused on this path.
            PrintEmergency(false, true);
        }

        #endregion // OnPrintPreviewDocument(...)

        #region OnPrintSettings(...)

        private void OnPrintSettings(object sender, CommandEventArgs e)
        {
            // Print with the settings dialog first.
            PrintEmergency(true, false);
        }

        #endregion // OnPrintSettings(...)

        #region PrintEmergency(...)
        /// <summary>
        /// Preview wins over settings: showSettings reaches only the Print call.
        /// </summary>
        private void PrintEmergency(bool showSettings, bool showPreview)
        {
            //Accept Changes before Print
            emergencyDataControl.AcceptChanges(true);

            // AcceptChanges(true) runs for its side effect; its result is ignored and printing
            // goes ahead either way.
            EmergencyDataPrintDocument emergencyPrintDocument = emergencyDataControl.Manager.PrintDocument;
            IPrintService printService = ServiceManager.GetService<IPrintService>();

            //Document Type and Version is Required
            CentralPrintItem centralPrintItem = new CentralPrintItem(emergencyDataControl.Manager.EmService.ServiceID.ToString(),
                                                                    emergencyDataControl.Manager.Record.EmergencyRecordID,
                                                                    emergencyDataControl.Manager.Record.SystemEntryType.ToString());

            // The central print item needs type and version to be set before it is handed to the
            // print service.
            centralPrintItem.DocumentType = "EmergencyData";
            centralPrintItem.DocumentVersion = "1.0";

            // The lambda captures the variable, so when it runs it flags whichever item
            // centralPrintItem then refers to; it is passed only to PrintPreview.
            EventHandler printHandler = new EventHandler((sendor, e) =>
            {
                centralPrintItem.SuccessfulPrinted = true;
            });

            if (!showPreview)
            {
                // The result is cast with as, giving null if the service returns another item
                // type.
                centralPrintItem = printService.Print(emergencyPrintDocument, centralPrintItem, showSettings) as CentralPrintItem;
            }
            else
            {
                centralPrintItem = printService.PrintPreview(emergencyPrintDocument, centralPrintItem, printHandler) as CentralPrintItem;
            }

        }

        #endregion // PrintEmergency(...)

        #region OnRegisterHandlers()

        /// <summary>
        /// Gather the handlers that are defined.
        /// </summary>
        /// <returns></returns>
        protected override System.Collections.Generic.IDictionary<string, CommandEventHandler> OnRegisterHandlers()
        {
            // Only Close and Print are registered here; Preview and Settings are bound solely in
            // OnShowUI.
            System.Collections.Generic.IDictionary<string, CommandEventHandler> dictionary = new System.Collections.Generic.Dictionary<string, CommandEventHandler>();
            dictionary["Emergency.Close"] = new CommandEventHandler(OnCloseEmergencyDataView);
            dictionary["CPV.Print"] = new CommandEventHandler(OnPrintEmergencyDataView);

            return dictionary;
        }

        #endregion // OnRegisterHandlers()

        #region OnClosing(...)

        protected override void OnClosing(FormClosingEventArgs e)
        {
            // Cancel the record entry
            if (_CallbackHandler != null)
            {
                // Closing always reports Canceled when a handler is set, independent of earlier
                // saves.
                _CallbackHandler.SendCallback(ServiceCallResult.Canceled);
            }

            // The base closing runs before the control is disposed, so it still sees a live
            // control.
            base.OnClosing(e);

            // Make sure all of the windows are closed on the emergency data control
            emergencyDataControl.Dispose();
        }
        #endregion // OnClosing(...)

        #region Dispose(...)

        protected override void Dispose(bool disposing)
        {
            // Clearing the cached service means a later UiService access looks it up again.
            if (disposing == true)
            {
                // clean out the object references
                _Record = null;
                _UiService = null;
            }

            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion // Dispose(...)

        #endregion // Callbacks

        #region InitializeComponent()

        /// <summary>
        /// Applies the designer resources to the view itself and sets font-based scaling.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmergencyDataView));
            SuspendLayout();
            // 
            // EmergencyDataView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Name = "EmergencyDataView";
            ResumeLayout(false);
        }
        #endregion // InitializeComponent()
    }
}
