namespace Dorrezo.Evlerio.Module.Accounting.ReceiptManagement
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows.Forms;

    using Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement;
    using Dorrezo.Evlerio.Client.DocumentView;
    using Dorrezo.Evlerio.Client.Services;

    /// <summary>
    /// Provides a viewer, which select the modal 2 receipts.
    /// </summary>
    /// <version>1.0.0</version>
    /// <remarks>Handles also the PRM event handling. Update the view respective each event sent out by the PRM.</remarks>
    [ToolboxItem(false)]
    public class ReceiptManagementView : SubView
    {
        /// <summary>
        /// The _UI service.
        /// </summary>
        private IUIService _UiService;

        /// <summary>
        /// Gets the default key for properties.
        /// </summary>
        /// <value>The default key.</value>
        public static string DefaultKey => SR.PR_PatientReceipts;

        /// <summary>
        /// Gets the UI service for the whole class.
        /// </summary>
        /// <version>1.0.0</version>
        private IUIService UiService
        {
            // The service is resolved once and cached. If it is missing, the getter throws.
            get
            {
                if (null == this._UiService)
                {
                    this._UiService = ServiceManager.GetService<IUIService>();

                    if (null == this._UiService)
                    {
                        throw new Exception("ui service not found.");
                    }
                }

                return this._UiService;
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The receipt management control
        /// </summary>
        private ReceiptManagementControl receiptManagementControl;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReceiptManagementView" /> class.
        /// </summary>
        /// <version>1.0.0</version>
        public ReceiptManagementView()
        {
            // Required for Windows.Forms Class Composition Designer support
            this.InitializeComponent();
        }

        /// <summary>
        /// Raises the <see cref="E:Dorrezo.Evlerio.Client.DocumentView.SubView.ShowUI" /> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs" /> that contains the event data.</param>
        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);

            try
            {
                // All four commands start disabled. They are enabled below only if receipts are
                // already selected when the view is shown.
                this.UiService.BindCommand("ribbon.print", "CPV.Print", this.OnPrint).Enabled = false;
                this.UiService.BindCommand("ribbon.cpv.printpreview", "CPV.Preview", this.OnPrintPreviewClick).Enabled = false;
                this.UiService.BindCommand("ribbon.cpv.printsettings", "CPV.Settings", this.OnPrintSettingsClick).Enabled = false;
                this.UiService.BindCommand("ribbon.print.centralprint", "ribbon.print.centralprint", this.OnCentralPrint).Enabled = false;
                // Preview and Settings are shown only while this view is visible. OnHideUI hides
                // them again.
                this.UiService["CPV.Preview"].Visible = true;
                this.UiService["CPV.Settings"].Visible = true;

                // GetSelectedPatientReceipts never returns null, so only the count decides the
                // state.
                if (this.receiptManagementControl.GetSelectedPatientReceipts() != null && this.receiptManagementControl.GetSelectedPatientReceipts().Count > 0)
                {
                    this.UiService["CPV.Print"].Enabled = true;
                    this.UiService["CPV.Preview"].Enabled = true;
                    this.UiService["CPV.Settings"].Enabled = true;
                    this.UiService["ribbon.print.centralprint"].Enabled = true;
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc.Message);
            }
        }

        /// <summary>
        /// Raises the <see cref="E:Dorrezo.Evlerio.Client.DocumentView.SubView.HideUI" /> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs" /> that contains the event data.</param>
        protected override void OnHideUI(EventArgs e)
        {
            base.OnHideUI(e);
            // Failures are traced so that hiding the view is not interrupted, for example when the
            // commands were never bound.
            try
            {
                this.UiService["CPV.Print"].Enabled = false;
                this.UiService["CPV.Preview"].Enabled = false;
                this.UiService["CPV.Settings"].Enabled = false;
                this.UiService["CPV.Preview"].Visible = false;
                this.UiService["CPV.Settings"].Visible = false;
                this.UiService["ribbon.print.centralprint"].Enabled = false;
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc.Message);
            }
        }

        /// <summary>
        /// Raises the central print event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs" /> instance containing the event data.</param>
        private void OnCentralPrint(object sender, CommandEventArgs e)
        {
            var selectedReceipts = this.receiptManagementControl.GetSelectedPatientReceipts();
            // An empty selection does nothing. A missing PRM service is only traced.
            if (selectedReceipts == null || selectedReceipts.Count < 1)
            {
                return;
            }

            var prmSrv = ServiceManager.GetService<IPatientReceiptManagementService>();
            if (null == prmSrv)
            {
                Trace.WriteLine("PRM service not found");
                return;
            }

            // Receipt events are suspended while receipts are queued, then resumed, and the list
            // is refreshed once afterwards, even if the call throws.
            this.receiptManagementControl.SuspendReceiptEventHandling = true;
            try
            {
                prmSrv.PutPatientReceiptsModal2CentralPrint(selectedReceipts);
            }
            finally
            {
                this.receiptManagementControl.SuspendReceiptEventHandling = false;
                this.receiptManagementControl.RefreshSearchResults();
            }
        }

        /// <summary>
        /// Raises the print event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs" /> instance containing the event data.</param>
        private void OnPrint(object sender, CommandEventArgs e)
        {
            // Prints directly, with no settings dialog or preview.
            this.Printing(false, false);
        }

        /// <summary>
        /// Handles the PrintPreview event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs" /> instance containing the event data.</param>
        private void OnPrintPreviewClick(object sender, CommandEventArgs e)
        {
            this.Printing(false, true);
        }

        /// <summary>
        /// Handles the PrintSettings event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs" /> instance containing the event data.</param>
        private void OnPrintSettingsClick(object sender, CommandEventArgs e)
        {
            // Shows the settings dialog before printing, without a preview.
            this.Printing(true, false);
        }

        /// <summary>
        /// Provide the printing functionality.
        /// </summary>
        /// <param name="showSettings">If set to true show the settings dialog.</param>
        /// <param name="showPreview">If set to true show the print preview.</param>
        private void Printing(bool showSettings, bool showPreview)
        {
            List<PatientReceipt> selectedReceipts = this.receiptManagementControl.GetSelectedPatientReceipts();
            if (selectedReceipts == null || selectedReceipts.Count < 1)
            {
                return;
            }

            var prmSrv = ServiceManager.GetService<IPatientReceiptManagementService>();
            if (null == prmSrv)
            {
                Trace.WriteLine("PRM service not found");
                return;
            }

            // The same suspend, call, resume and single-refresh pattern applies to printing.
            // Without the suspension, each receipt printed would start its own search.
            this.receiptManagementControl.SuspendReceiptEventHandling = true;
            try
            {
                prmSrv.PrintPatientReceiptsModal(selectedReceipts, showSettings, showPreview);
            }
            finally
            {
                this.receiptManagementControl.SuspendReceiptEventHandling = false;
                this.receiptManagementControl.RefreshSearchResults();
            }
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Form.Closing" /> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.FormClosingEventArgs" /> that contains the event data.</param>
        /// <version>1.0.0</version>
        protected override void OnClosing(FormClosingEventArgs e)
        {
            base.OnClosing(e);
            // The inner control is disposed on closing, which detaches its service event handlers.
            this.receiptManagementControl.Dispose();
        }

        /// <summary>
        /// Handles the SelectItem event of the receiptManagementControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ReceiptManagementControlListViewReceiptsSelectItem(object sender, EventArgs e)
        {
            var selectedReceipts = this.receiptManagementControl.GetSelectedPatientReceipts();
            // Every print action needs at least one selected receipt. The commands follow that
            // selection.
            var valueexist = selectedReceipts != null && selectedReceipts.Count > 0;

            this.UiService["CPV.Print"].Enabled = valueexist;
            this.UiService["CPV.Preview"].Enabled = valueexist;
            this.UiService["CPV.Settings"].Enabled = valueexist;
            this.UiService["ribbon.print.centralprint"].Enabled = valueexist;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        /// <version>1.0.0</version>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceiptManagementView));
            this.receiptManagementControl = new Dorrezo.Evlerio.Module.Accounting.ReceiptManagement.ReceiptManagementControl();
            this.SuspendLayout();
            // 
            // receiptManagementControl
            // 
            resources.ApplyResources(this.receiptManagementControl, "receiptManagementControl");
            this.receiptManagementControl.Name = "receiptManagementControl";
            this.receiptManagementControl.SuspendReceiptEventHandling = false;
            this.receiptManagementControl.ListViewReceipts_SelectItem += new System.EventHandler(this.ReceiptManagementControlListViewReceiptsSelectItem);
            // 
            // ReceiptManagementView
            // 
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.receiptManagementControl);
            this.Name = "ReceiptManagementView";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
