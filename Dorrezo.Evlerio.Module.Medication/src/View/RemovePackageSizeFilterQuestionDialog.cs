/*
 * Asks whether the package size should be dropped from the search criteria when no package
 * matched, with a checkbox to skip the question next time. RequestDecision fills the package name
 * and size into the label and returns the presenter's decision. GetUserDecision shows the dialog
 * modally and counts only Yes as consent. SuppressViewNextTime reads and writes the checkbox on
 * the control's own thread.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Dorrezo.Evlerio.Module.Medication.Facades;
using Dorrezo.Evlerio.Module.Medication.Presenter;
using Dorrezo.Evlerio.Win;
using Dorrezo.Common;


namespace Dorrezo.Evlerio.Module.Medication.View
{
    /// <summary>
    /// Dialog presented to prompt the user for their answer when asked if wants to 
    /// remove package size as search criteria when no matching packages are found.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability",
      "CA1506:AvoidExcessiveClassCoupling",
      Justification = "Regression in R4043.")]
    internal partial class RemovePackageSizeFilterQuestionDialog
        : DecisionDialog, IRemovePackageSizeFilterQuestionView
    {
        private readonly RemovePackageSizeFilterQuestionPresenter _Presenter;

        public RemovePackageSizeFilterQuestionDialog()
        {
            this.InitializeComponent();
            // In design mode no presenter or options facade is created, and the field stays null.
            if (DesignMode)
                return;
            this._Presenter = new RemovePackageSizeFilterQuestionPresenter(this, new OptionsFacade());
        }

        bool IRemovePackageSizeFilterQuestionView.RequestDecision(string packageName, string packageSize)
        {
            // The label's resource text is the format string, with the name as placeholder 0 and
            // the size as placeholder 1.
            this.labelDecision.Text = string.Format(this.labelDecision.Text, packageName, packageSize);
            return this._Presenter.RequestDecision();
        }

        bool IRemovePackageSizeFilterQuestionView.GetUserDecision()
        {
            // Any other result, including No or closing the window, returns false.
            return (this.ShowModal() == DialogResult.Yes);
        }

        bool IRemovePackageSizeFilterQuestionView.SuppressViewNextTime
        {
            get
            {
                GetValueDelegate<bool> getter = delegate
                {
                    return checkBoxSaveDecision.Checked;
                };

                // Off the UI thread the read is marshalled through Invoke, because controls may
                // only be touched on the thread that created them.
                return checkBoxSaveDecision.InvokeRequired ? (bool)checkBoxSaveDecision.Invoke(getter) : checkBoxSaveDecision.Checked;
            }
            set
            {
                Action<bool> setter = delegate(bool checkValue)
                {
                    checkBoxSaveDecision.Checked = checkValue;
                };
                // Writes follow the same rule as reads and are marshalled when called from another
                // thread.
                if (checkBoxSaveDecision.InvokeRequired)
                    checkBoxSaveDecision.Invoke(setter, value);
                else
                    checkBoxSaveDecision.Checked = value;
            }
        }

        void IDisposable.Dispose()
        {
            // Forwards to the form's public Dispose, which runs the designer's Dispose override.
            base.Dispose();
        }

        /// <summary>
        /// A typed delegate lets Invoke hand back the checkbox value as its result.
        /// </summary>
        private delegate T GetValueDelegate<T>();
    }
}
