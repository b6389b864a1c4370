using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Module.Medication.Facades;

namespace Dorrezo.Evlerio.Module.Medication.Search
{
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Module.Medication.Presenter;
    using Dorrezo.Evlerio.Security;
    using Dorrezo.Common;

    /// <summary>
    /// Controller for AutIdemQuestionDialog.
    /// </summary>
    internal class ShowAutIdemQuestionController : IDisposable
    {
        private IShowAutIdemQuestionView _View = null;
        private OptionsFacade _OptionsTask = null;

        /// <summary>
        /// Construct a task that has both a view and an model.
        /// </summary>
        /// <param name="view"></param>
        /// <param name="optionsTask"></param>
        internal ShowAutIdemQuestionController(AutIdemQuestionDialog view,
                                                OptionsFacade optionsTask)
        {
            Guard.ArgumentNotNull(view, "view");
            Guard.ArgumentNotNull(optionsTask, "optionsTask");

            // The dialog is kept through its interface but shown as a Form. The constructor's
            // parameter type makes that cast hold.
            this._View = view;
            this._OptionsTask = optionsTask;
        }

        #region IShowAutIdemQuestionControl Members

        public virtual IWin32Window Owner
        {
            get{ return AppRuntime.MainWindow;}
        }

        /// <summary>
        /// Returns the UserID of the user who must accept or skip
        /// the dialog.
        /// </summary>
        public virtual long UserID
        {
            // Throws if the current user is not a Party.
            get
            {
                // * WI 15536 - Modificación 08/05/09 : Reemplazar el
                // * uso de CurrentOperator por CurrentUser.
                // * Motivo: Operator no va a existir más, pasa a ser
                // * un parámetro del servicio de medication.
                return ((Party)World.Instance.CurrentUser).ID;
            }
        }

        /// <summary>
        /// Returns true if AutIdem question must be shown to user,
        /// false otherwise.
        /// </summary>
        /// <returns></returns>
        public bool ShowModal()
        {
            // Determine if user wants to view the AutIdem Question each time
            // a Search is made.
            // AppOption need NOT to be refreshed AFTER being setted!.
            bool showAutIdemQuestion = this._OptionsTask.GetShowAutIdemQuestion();

            // With the AutIdemFixedSearch licence function, the question is shown even when the
            // user switched it off.
            bool allowSuppressView = true;
            if (AppRuntime.FeatureProvider.hasFunction(Dorrezo.Common.AppClientLicenseFunction.AutIdemFixedSearch))
            {
                if (!showAutIdemQuestion)
                    showAutIdemQuestion = true;//This dialog always must be shown that's why this options is enable again.
                allowSuppressView = true;//enable again: this dialog always must be shown.
            }

            // This is the only place the dialog is skipped, and the result is then false, the same
            // as answering no.
            if (!showAutIdemQuestion)
            {
                if (allowSuppressView)
                    return false;
            }

            // When shown, the suppress checkbox starts unticked, because showAutIdemQuestion is
            // true at this point.
            this._View.SuppressViewUserDecision = !showAutIdemQuestion;
            this._View.AllowSuppressView = allowSuppressView;
            // Only DialogResult.Yes counts as yes. Closing the dialog any other way answers no.
            bool answer = false;

            // Per #28630, the DialogResult.Yes will not be returned from AutIdemQuestionDialog 
            // when we show it with a parent. There is no way to fix it in AutIdemQuestionDialog,
            // because we can not set the parent when it's created, it created in the client.

            IWin32Window owner = this.Owner;

            // A null owner shows the dialog without a parent.
            if (owner == null)
                answer = (((Form)this._View).ShowDialog() == DialogResult.Yes);
            else
                answer = (((Form)this._View).ShowDialog(owner) == DialogResult.Yes);


            // Only save the value if the user marked the checkbox
            // of the dialog !!.
            if (this._View.SuppressViewUserDecision)
            {
                // Saving happens only when the box is ticked, and it stores false, so later
                // searches skip the question unless the licence function forces it. Unticking
                // never writes the option back to true.
                this.SaveDecision();
            }

            return answer;
        }
        #endregion

        #region Private / Protected Methods

        /// <summary>
        /// Save user decision in DB.
        /// </summary>
        /// <returns></returns>
        private bool SaveDecision()
        {
            // After Dispose the view is null, so this throws.
            if (this._View == null) throw new InvalidOperationException();

            this._OptionsTask.SaveShowAutIdemQuestion(!this._View.SuppressViewUserDecision);
            return true;
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Only drops the references. The dialog itself is not closed or disposed.
        /// </summary>
        public void Dispose()
        {
            this._OptionsTask = null;
            this._View = null;
        }

        #endregion
    }
}
