using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Gui;
using Dorrezo.Evlerio.Gui.WinForms;
using Infragistics.Win.Misc;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.FormProfilesSettings
{
	[ToolboxItem(false)]
    public partial class FormProfilesView : SubView, IFormProfilesView
    {
		#region Fields

        /// <summary>
        /// Wraps ultraGroupBox1, whose designer text holds a {0} placeholder that the presenter
        /// replaces with the client name once, in its constructor.
        /// </summary>
        private readonly IViewElement _GroupBoxTitle; 
        private IUserManagementService _UmService = ServiceManager.GetService<IUserManagementService>();

		private readonly FormProfilesViewPresenter _Presenter;

		#endregion
  
    	/// <summary>
    	/// Default constructor
    	/// </summary>
	    public FormProfilesView()
		{
			// InitializeComponent must run first, because the adapter and the presenter's
			// constructor both read controls created here.
			InitializeComponent();

			_GroupBoxTitle = new GenericAdapter<UltraGroupBox>(ultraGroupBox1);

            // No presenter exists in design mode, so every member that uses _Presenter assumes a
            // running application.
            if ( !DesignMode )
			{  
				_Presenter = new FormProfilesViewPresenter(this);
            }

            // A change of cost center reloads the whole view. OnClosed removes this handler again.
            if (_UmService != null)
            {
                _UmService.CostCenterSelectionChanged += UmService_CostCenterSelectionChanged;
            }
		}

        /// <summary>
        /// OnClosed
        /// </summary>
        /// <param name="e">
        /// </param>
        protected override void OnClosed(FormClosedEventArgs e)
        {
            base.OnClosed(e);

            if (_UmService != null)
            {
                // Unsubscribing drops the service's reference to this view. Setting the field to
                // null makes a second close skip this block.
                _UmService.CostCenterSelectionChanged -= UmService_CostCenterSelectionChanged;
                _UmService = null;
            }
        }


        #region IFormProfilesView-Implementation

        /// <summary>
        /// OnShowUI
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShowUI(EventArgs e)
        {
	    	base.OnShowUI(e);
			// Commands are bound again each time the view is shown, and the reload then sets the
			// button states.
			_Presenter.BindRibbonButtonsCommand();
			RefreshView();
		}

		/// <summary>
		/// OnHideUI
		/// </summary>
		/// <param name="e"></param>
		protected override void OnHideUI(EventArgs e)
		{
			// If the user cancels the unsaved-changes prompt or the save fails, base.OnHideUI is
			// skipped and the ribbon buttons stay as they are.
			if (!_Presenter.ValidateView())
			{
				return;
			}
			base.OnHideUI(e);
			_Presenter.EnableRibbonButtons(false);
		}

		public IViewElement GroupBoxAdapter
		{
			get
			{
				return _GroupBoxTitle;
			}
		}

        public IFormProfileDetailsArea DetailsArea
        {
			get { 
					return _FormProfileDetailsArea;
				}
        }

        public IFormProfilesTable Table
        {
			get { 
					return _FormProfilesTable;
				}
        }

        public IFormProfilesSelectionList Forms
        {
            get
            {
                return _FormProfilesSelectionList;
            }
        }

        /// <summary>
        /// Aktualisiert die Daten des Views
        /// </summary>
        public void RefreshView()
        {
            _Presenter.FillSubView();
        }

        /// <summary>
        /// Anzeige einer Message mit denn Optionen Ja / Nein
        /// </summary>
        /// <param name="infoMessage">Text, welcher in der Nachricht angezeigt werden soll</param>
        /// <returns></returns>
        public DialogResult ShowYesNoMessage(string infoMessage)
        {
            return MessageDialog.YesNo(this, infoMessage);
        }

        /// <summary>
        /// Anzeige einer Message mit denn Optionen Ja / Nein / Abbrechen
        /// </summary>
        /// <param name="infoMessage">Text, welcher in der Nachricht angezeigt werden soll</param>
        /// <returns></returns>
        public DialogResult ShowYesNoCancelMessage(string infoMessage)
        {
            return MessageDialog.YesNoCancel(this, infoMessage);
        }

        /// <summary>
        /// Anzeige einer Error Message
        /// </summary>
        /// <param name="errorMessage">Text, welcher in der Nachricht angezeigt werden soll</param>
        public void ShowErrorMessage(string errorMessage)
        {
            MessageDialog.ShowError(errorMessage);
        }

        /// <summary>
        /// Schließt den aktuellen View und den dazugehörigen Dockform
        /// </summary>
        public void CloseView(CommandEventArgs args)
        {
            Document.ChildWindow.Close();
            // Marks the cancel command as processed once the window is closed.
            args.Handled = true;
        }

        #endregion

        /// <summary>
        /// FillSubView ends edit mode, so an edit in progress is dropped without a prompt.
        /// </summary>
        private void UmService_CostCenterSelectionChanged(object sender, EventArgs e)
        {
            RefreshView();
        }
    }
}
