/*
 * Decision dialog that stores the user's choice in the server-side prescription options.
 * SaveDecision loads the current user's options, lets a subclass change them, and saves them back
 * under the same user ID. The base UpdatePrescriptionOptions throws, so this dialog must be
 * subclassed to save anything.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Evlerio.Win;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Module.Medication.MedicationRebates
{
    /// <summary>
    /// Decision dialog for show rebated packages of other size.
    /// </summary>
    [ToolboxItem(false)]
    internal class ShowRebatedPackagesOfOtherSizeDecisionDialog : DecisionDialog
    {
        private System.ComponentModel.IContainer components = null;

        public ShowRebatedPackagesOfOtherSizeDecisionDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Virtual so a subclass can supply the user without World.Instance; it is read once for
        /// loading and again for saving.
        /// </summary>
        protected virtual Int64 GetCurrentUserID()
        {
            return World.Instance.CurrentUser.ID;
        }

        /// <summary>
        /// Get all prescription options for the currently logged in user.
        /// </summary>
        /// <returns>Prescription options.</returns>
        protected PrescriptionOptions GetPrescriptionOptions()
        {
            IMedicamentPrescriptionService medicamentPrescriptionService = GetServerPrescriptionService();

            return medicamentPrescriptionService.GetOptions(new GetPrescriptionOptionsRequest { UserId = GetCurrentUserID() }).Options;
        }

        /// <summary>
        /// Get an instance of this service from server.
        /// </summary>
        /// <returns>Instance of IMedicamentPrescriptionService.</returns>
        protected virtual IMedicamentPrescriptionService GetServerPrescriptionService()
        {
            return ServiceManager.GetService<IMedicamentPrescriptionService>();
        }

        /// <summary>
        /// Load, update and save run in this order with no catch; an exception from any step leaves
        /// this method, and true is returned only after the save call returns.
        /// </summary>
        protected override bool SaveDecision()
        {
            // load user settings ...
            PrescriptionOptions options = GetPrescriptionOptions();

            // modify user settings ...
            UpdatePrescriptionOptions(options);

            // save user settings ...
            GetServerPrescriptionService().SaveOptions(new SaveOptionsRequest { Options = options, UserID = GetCurrentUserID() });

            return true;
        }

        /// <summary>
        /// Update prescription options by implementing project specific behaviour.
        /// </summary>
        protected virtual void UpdatePrescriptionOptions(PrescriptionOptions prescriptionOptions)
        {
            // Thrown before anything is saved, so the options on the server stay unchanged when no
            // subclass overrides this.
            throw new NotImplementedException("override this!");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowRebatedPackagesOfOtherSizeDecisionDialog));
            this.SuspendLayout();
            // 
            // checkBoxSaveDecision
            // 
            resources.ApplyResources(this.checkBoxSaveDecision, "checkBoxSaveDecision");
            // 
            // ShowRebatedPackagesOfOtherSizeDecisionDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ShowRebatedPackagesOfOtherSizeDecisionDialog";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
