#region

using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.UI;

#endregion

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.ImportPrinterProfiles
{
    ///<summary>
    ///The printer profile import window
    ///</summary>
    public partial class PrinterProfileImportView : Form, IPrinterProfileImportView
    {
        private readonly PrinterProfileImportPresenter _Presenter;

        /// <summary>
        /// Event called on PageForward.
        /// </summary>
        private EventHandler _Forward;

        /// <summary>
        /// Event called on PageBackward.
        /// </summary>
        private EventHandler _Backward;

        /// <summary>
        /// Event called when Finished.
        /// </summary>
        private EventHandler _Finish;

        /// <summary>
        /// Event called on Next.
        /// </summary>
        private EventHandler _Next;

        ///<summary>
        ///Default constructor
        ///</summary>
        public PrinterProfileImportView()
        {
            InitializeComponent();
            // Created after InitializeComponent because the presenter constructor adds its step
            // controls to ContentPanel, which must already exist.
            _Presenter = new PrinterProfileImportPresenter(this);
        }

        /// <summary>
        /// Handles the Cancle-Button Click-Evnet. Shows a MessageBox and validate the 
        /// user input. If the User presses Yes, the window is closed.
        /// </summary>
        private void _BtnCancel_Click(object sender, EventArgs e)
        {
            // Shows the Dialog and writes the pressed Button to result.
            DialogResult result = MessageDialog.YesNo(this, SR.CancelImportDialog );
            // Validates the Button.
            if (result != DialogResult.Yes)
            {
                return;
            }

            Close();
        }

        /// <summary>
        /// Handles the Close-Event
        /// </summary>
        private void _btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Handles Finish-Event
        /// </summary>
        private void _btnFinish_Click(object sender, EventArgs e)
        {
            // Yes runs the import, No closes without importing, and Cancel leaves the dialog open.
            DialogResult result = MessageDialog.YesNoCancel(
                this, SR.ImportWarningMessage, MessageBoxDefaultButton.Button1);

            switch (result)
            {
                case DialogResult.Yes:
                    _Finish(sender, e);
                    break;
                case DialogResult.No:
                    Close();
                    break;
            }
        }

        /// <summary>
        /// Handles Forward-Event
        /// </summary>
        private void _btnForward_Click(object sender, EventArgs e)
        {
            _Forward(sender, e);
        }

        /// <summary>
        /// Handles Reverse-Evnet
        /// </summary>
        private void _btnReverse_Click(object sender, EventArgs e)
        {
            _Backward(sender, e);
        }

        /// <summary>
        /// Handels next-event
        /// </summary>
        private void _btnNextProfil_Click(object sender, EventArgs e)
        {
            _Next(sender, e);
        }

        #region Implementation of IWindowsFormView

        ///<summary>
        ///This event is called on PageForward
        ///</summary>
        public event EventHandler Forward
        {
            add { _Forward += value; }
            remove { _Forward -= value; }
        }

        ///<summary>
        ///This eventis called on PageBackward
        ///</summary>
        public event EventHandler Backward
        {
            add { _Backward += value; }
            remove { _Backward -= value; }
        }

        ///<summary>
        ///This event is called when finished
        ///</summary>
        public event EventHandler Finish
        {
            add { _Finish += value; }
            remove { _Finish -= value; }
        }

        /// <summary>
        /// Implementation of Back/Next
        /// </summary>
        public event EventHandler Next
        {
            add { _Next += value; }
            remove { _Next -= value; }
        }

        /// <summary>
        /// <see cref="IImportView.ValidateView"/>
        /// </summary>
        public bool ValidateView()
        {
            // Shows an error when no other workstation saved a profile for this cost center.
            bool validation = _Presenter.ValidateOtherProfiles();
            if (!validation)
            {
                MessageDialog.ShowError(SR.NoProfileDataFound);
            }
            return validation;
        }

        #endregion

        #region Implementation of IImportView

        ///<summary>
        ///The content panel
        ///</summary>
        public Panel ContentPanel
        {
            // The presenter places the wizard steps in this panel.
            get { return Selection; }
        }

        /// <summary>
        /// Enable or disable the buttons
        /// </summary>
        public void SetButtonsEnabled(bool backwardEnabled, bool forwardEnabled, bool finishEnabled, bool nextEnabled)
        {
            // nextEnabled also drives Close and the inverse of Cancel, so exactly one of Close and
            // Cancel is enabled.
            _btnFinish.Enabled = finishEnabled;
            _btnForward.Enabled = forwardEnabled;
            _btnNextProfil.Enabled = nextEnabled;
            _btnClose.Enabled = nextEnabled;
            _BtnCancel.Enabled = !nextEnabled;
            _btnReverse.Enabled = backwardEnabled;
        }

        /// <summary>
        /// Same coupling as SetButtonsEnabled: nextVisible shows Close and hides Cancel.
        /// </summary>
        public void SetButtonsVisible(bool backwardVisible, bool forwardVisible, bool finishVisible, bool nextVisible)
        {
            _btnFinish.Visible = finishVisible;
            _btnForward.Visible = forwardVisible;
            _btnNextProfil.Visible = nextVisible;
            _btnClose.Visible = nextVisible;
            _BtnCancel.Visible = !nextVisible;
            _btnReverse.Visible = backwardVisible;
        }

        #endregion

        #region Implementation of IPrinterProfileImportView

        /// <summary>
        /// Insert the title in the main header
        /// </summary>
        public void SetTitle(string title)
        {
            _lblTitile.Text = title;
        }

        /// <summary>
        /// Lets the presenter close the form through the view interface.
        /// </summary>
        void IPrinterProfileImportView.Close()
        {
            Close();
        }

        #endregion
    }
}
