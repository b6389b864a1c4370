/*
 * Presenter that hosts a form in a dialog and reaches that dialog by casting its View to
 * IDialogFormView. Show, close, bring to front and the two state queries each call straight
 * through to the dialog. The display state and the active state are both taken from its IsVisible
 * value.
 */
using System;
using System.Globalization;

using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Contract;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core.Dialog
{
    /// <summary>
    /// Presenter for displaying a Form in a Modal Dialog
    /// </summary>
    public class DialogFormPresenter : FormPresenter
    {
        #region Private - Fields

        /// <summary>
        /// The first placeholder is a resource prefix and the second is the base caption; with
        /// prefix P and caption C the result is "P - [C]".
        /// </summary>
        private const string _CaptionMask = "{0} - [{1}]";

        #endregion

        #region Public - Methods

        public DialogFormPresenter(IPrintGateway printGateway, IFormRuntimeIntegrationService integrationService) : base(printGateway, integrationService)
        {
        }
        /// <summary>
        /// Creates the caption shown on the dialog.
        /// </summary>
        public override string CreateCaption()
        {
            return String.Format(CultureInfo.CurrentUICulture, _CaptionMask, Resources.FormDialogCaptionPrefix, base.CreateCaption());
        }

        #endregion

        #region FormPresenter - Overrides

        protected override void CloseViewInternal()
        {
            this.Dialog.Close();
        }

        protected override bool DetermineDisplayState()
        {
            return this.Dialog.IsVisible;
        }

        protected sealed override bool DetermineActiveState()
        {
            return this.Dialog.IsVisible;
        }

        protected override void ShowViewInternal()
        {
            this.Dialog.Show();
        }

        protected override void BringViewToFrontInternal()
        {
            this.Dialog.BringToFront();
        }

        #endregion

        /// <summary>
        /// Because it uses the "as" cast, this is null whenever View does not implement
        /// IDialogFormView, and the overrides above do not check for that.
        /// </summary>
        private IDialogFormView Dialog
        {
            get { return base.View as IDialogFormView; }
        }
    }
}
