/*
 * Shows a modal question naming the prescribed package and offering another package in its place,
 * with a checkbox for remembering the answer. The internal constructor creates a
 * ShowAutIdemQuestionController bound to this view. Each ShowModal overload first writes the
 * package's name or description into the question label, then hands control to that controller and
 * returns its boolean result. The view properties expose the checkbox's visibility and state, and
 * the controller is disposed together with the dialog.
 */
using System;
using System.ComponentModel;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Client.Services.Medication;
using Dorrezo.Evlerio.Module.Medication.Facades;
using Dorrezo.Evlerio.Module.Medication.Presenter;
using Dorrezo.Evlerio.Win;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.Medication.Search
{
    /// <summary>
    /// Small dialog telling the user which package the doctor prescibes and 
    /// offering a chance to select another package (with aut-ident) instead.
    /// </summary>
    public partial class AutIdemQuestionDialog
        : DecisionDialog, IShowAutIdemQuestionView
    {
        /// <summary>
        /// Created only by the internal constructor and set to null again on disposal.
        /// </summary>
        private ShowAutIdemQuestionController controller;

        #region Construction

        internal AutIdemQuestionDialog(OptionsFacade optionsTask)
            : this()
        {
            // The constructor chains to the parameterless one first, so the controls exist before
            // the controller receives this view.
            Guard.ArgumentNotNull(optionsTask, "optionsTask");
            controller = new ShowAutIdemQuestionController(this, optionsTask);
        }

        public AutIdemQuestionDialog()
        {
            InitializeComponent();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Releases the controller and clears the field, then the designer container, before
            // the base form disposes itself.
            if (disposing && controller != null)
            {
                controller.Dispose();
                controller = null;
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override bool SaveDecision()
        {
            return base.SaveDecision();
        }

        private string PackageName
        {
            set
            {
                // The resource text receives the package name as its first format placeholder.
                this.labelDecision.Text = string.Format(SR.MedicationSearch_ShowAutIdemQuestion, value);
            }
        }


        #region IShowAutIdemQuestionView members

        bool IShowAutIdemQuestionView.ShowModal(PackageData package)
        {
            Guard.ArgumentNotNull(package, "package");
            // The label must be filled before the controller shows the dialog, so the name is
            // visible when it appears.
            this.PackageName = package.Name;
            return this.controller.ShowModal();
        }

        bool IShowAutIdemQuestionView.ShowModal(Package package)
        {
            Guard.ArgumentNotNull(package, "package");
            // For catalog Package objects the Description is what the user sees in the question.
            this.PackageName = package.Description;
            return this.controller.ShowModal();
        }

        /// <summary>
        /// Sets if the option to save settings is visible.
        /// </summary>
        bool IShowAutIdemQuestionView.AllowSuppressView
        {
            set
            {
                this.checkBoxSaveDecision.ControlVisibliltyByText = value;
                // When false, the checkbox is hidden explicitly; when true, visibility is left to
                // the text-based setting above.
                if (!value)
                    this.checkBoxSaveDecision.Visible = false;
            }
        }

        /// <summary>
        /// The value of the checkbox.
        /// </summary>
        bool IShowAutIdemQuestionView.SuppressViewUserDecision
        {
            get
            {
                // With this licence function present the checkbox is ignored, and the decision is
                // never reported as one to remember.
                if (Dorrezo.Evlerio.Client.AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.ATCVadenda))
                {
                    return false;
                }
                else
                {
                    return this.checkBoxSaveDecision.Checked;
                }
            }
            set
            {
                this.checkBoxSaveDecision.Checked = value;
            }
        }
        #endregion
        #region IDisposable members

        void IDisposable.Dispose()
        {
            Dispose(true);
        }
        #endregion
    }

}
