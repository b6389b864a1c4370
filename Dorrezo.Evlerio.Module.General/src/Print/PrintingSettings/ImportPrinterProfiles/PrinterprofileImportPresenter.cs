#region

using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Common;

#endregion
namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.ImportPrinterProfiles
{
    /// <summary>
    /// Presenter class for import printer profile.
    /// </summary>
    public class PrinterProfileImportPresenter : IDisposable 
    {
        /// <summary>
        /// store reference to the view
        /// </summary>
        private readonly IPrinterProfileImportView _View;
        /// <summary>
        /// store reference to the import service
        /// </summary>
        private readonly IPrinterProfileImportService _ImportService;

        private IUserManagementService _UmService;

        /// <summary>
        /// Array includes all controls of this importing process
        /// </summary>
        private IPrinterProfileImportControl[] _ContentControls;
        /// <summary>
        /// Profiles from other clients
        /// </summary>
        private List<ProfileData> _ProfileDatasFromOtherClients;
        /// <summary>
        /// Holds the actuel client name.
        /// </summary>
        private string _ClientName;
        /// <summary>
        /// The imported printer setting.
        /// </summary>
        private ProfileData _ImportedValues;

        /// <summary>
        /// Resolved on first access. Throws instead of returning null when the service is not
        /// registered.
        /// </summary>
        public IUserManagementService UmService
        {
            get
            {
                if (_UmService == null)
                {
                    _UmService = ServiceManager.GetService<IUserManagementService>();
                }
                if (_UmService == null)
                    throw new ArgumentNullException("um service could not be initialized");

                return _UmService;
            }
        }

        /// <summary>
        /// Read again on every access, so Finish imports into the cost center selected at that
        /// moment.
        /// </summary>
        public long CostCenterId
        {
            get
            {
                long cc = 0;

                if (UmService != null)
                {
                    cc = UmService.GetSelectedCostCenter().ID;
                }
                return cc;
            }
        }

        /// <summary>
        /// Public constructor
        /// </summary>
        public PrinterProfileImportPresenter(IPrinterProfileImportView view)
            : this(view, ServiceManager.GetService<IPrinterProfileImportService>())
        {
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <exception cref="System.ArgumentNullException">a null view was passed</exception>
        public PrinterProfileImportPresenter(IPrinterProfileImportView view, IPrinterProfileImportService importService)
        {
            Guard.ArgumentNotNull(view, "view");
            Guard.ArgumentNotNull(importService, "importService");

            _View = view;
            _ImportService = importService;

            // Must run before ValidateOtherProfiles, which checks the list filled here.
            InitServiceInformation();

            // validate, that we have profiles from other clients we can add to them.
            if (ValidateOtherProfiles())
            {
                // Without profiles from other workstations, no step controls or button handlers
                // are attached; ValidateView reports this case to the user.
                AddControlsToView(_ClientName);

                InitViewHandlers();
            }
           
        }

        /// <summary>
        /// Validate, that we have profiles from other clients we can add to.
        /// </summary>
        public bool ValidateOtherProfiles()
        {
            if (_ProfileDatasFromOtherClients == null || _ProfileDatasFromOtherClients.Count <= 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Init the service information
        /// </summary>
        private void InitServiceInformation()
        {
            // Check the ClientName.
            _ClientName = _ImportService.ClientName;
            // Profiles of the current cost center, leaving out those saved under this
            // workstation's client name.
            _ProfileDatasFromOtherClients = new List<ProfileData>(_ImportService.GetAllProfileDataWithoutClientName(CostCenterId, _ClientName));
        }

        /// <summary>
        /// init eventhandler
        /// </summary>
        private void InitViewHandlers()
        {
            if (_View == null)
            {
                return;
            }
            _View.Backward += View_Backward;
            _View.Finish += View_Finish;
            _View.Forward += View_Forward;
            _View.Next += View_Next;
        }

        /// <summary>
        /// add controls to the view
        /// </summary>
        private void AddControlsToView(string clientName)
        {
            Guard.ArgumentNotNull(clientName, "clientName");

            // Index 0 is the printer step and index 1 the profile step; every navigation handler
            // relies on these positions.
            _ContentControls = new IPrinterProfileImportControl[2];

            // add the PrinterSelection control, that will its content later, because we need the Client Name.
            IPrinterProfileImportControl control = new SelectPrinter();
            control.ControlCount = 0;
            control.Dock = System.Windows.Forms.DockStyle.Fill;
            control.Visible = true;
            control.ClientName = clientName;
            control.AllowForward += AllowForward;
            _ContentControls[0] = control;

            // Add the PaperSelection Control so that the Panel has a reference on it.
            IPrinterProfileImportControl secondControl = new SelectOtherPrinterProfile();
            secondControl.ControlCount = 1;
            secondControl.Dock = System.Windows.Forms.DockStyle.Fill;
            ((SelectOtherPrinterProfile)secondControl).FillOtherClientsProfileDatas(_ProfileDatasFromOtherClients);
            _View.ContentPanel.Controls.Add((SelectOtherPrinterProfile)secondControl);
            secondControl.Visible = false;
            secondControl.ClientName = clientName;
            secondControl.AllowForward += AllowForward;
            _ContentControls[1] = secondControl;
            // add the controls to the main content panel of the view
            _View.ContentPanel.Controls.Add((System.Windows.Forms.UserControl)_ContentControls[0]);
            _View.ContentPanel.Controls.Add((System.Windows.Forms.UserControl)_ContentControls[1]);
            _ContentControls[0].Visible = true;
            _ContentControls[1].Visible = false;

            // set the title of the view
            _View.SetTitle(SR.ProfileImportAssignPrinterTitle);
            // Sets the initial button state from the grid's initial selection.
            AllowForward(_ContentControls[0], EventArgs.Empty);
        }

        /// <summary>
        /// error detection handler, that enables forward and finish.
        /// </summary>
        private void AllowForward(object sender, EventArgs e)
        {
            // check the sender
            if (sender is IPrinterProfileImportControl)
            {
                // check for the printer
                if (sender is SelectPrinter)
                {
                    // only forward button is anabled
                    _View.SetTitle(SR.ProfileImportAssignPrinterTitle);
                    // Reading ControlInformation on SelectPrinter also rewrites the selected row's
                    // profile as a side effect.
                    _View.SetButtonsEnabled(false, ((IPrinterProfileImportControl)sender).ControlInformation != null, false, false);
                    _View.SetButtonsVisible(false, ((IPrinterProfileImportControl)sender).ControlInformation != null, false, false);
                }
                // for all other controls
                else
                {
                    // only finish button is enabled
                    _View.SetButtonsVisible(true, false, ((IPrinterProfileImportControl)sender).ControlInformation != null, false);
                    _View.SetButtonsEnabled(true, false, ((IPrinterProfileImportControl)sender).ControlInformation != null, false);
                }
            }
        }

        /// <summary>
        /// Pressed the nextButton of the End-Page
        /// </summary>
        private void View_Next(object sender, EventArgs e)
        {
            // only forward button is enabled
            _View.SetButtonsVisible(true, true, false, false);
            _View.SetButtonsEnabled(false, false, false, false);
            _ContentControls[0].Visible = true;
            _ContentControls[1].Visible = false;
            _ContentControls[1].Enabled = true;
            _View.SetTitle(SR.ProfileImportAssignPrinterTitle);
            AllowForward(_ContentControls[0], EventArgs.Empty);
        }

        /// <summary>
        /// handle view forward action
        /// </summary>
        private void View_Forward(object sender, EventArgs e)
        {
            _ContentControls[0].Visible = false;
            // Hands the printer step's result to the profile step before that step is shown.
            _ContentControls[1].ControlInformation = _ContentControls[0].ControlInformation;
            _ContentControls[1].Visible = true;
            _View.SetTitle(SR.ProfileImportAssignProfileTitle);
            _View.SetButtonsVisible(true, false, true, false);
            _View.SetButtonsEnabled(true, false, true, false);
        }

        /// <summary>
        /// handle view finish action
        /// </summary>
        private void View_Finish(object sender, EventArgs e)
        {
            _ImportedValues = _ContentControls[1].ControlInformation;
            // Imports only when exactly one printer profile is present; otherwise only the buttons
            // change.
            if (_ImportedValues != null && _ImportedValues.PrinterProfiles != null && _ImportedValues.PrinterProfiles.Length == 1)
            {
                // The service result replaces the collected values; RefreshView acts only when it
                // is not null.
                _ImportedValues = _ImportService.ImportPrintingSettings(CostCenterId, _ImportedValues.PrinterProfiles[0], _ImportedValues.FormProfiles);
                RefreshView();
            }

            _View.SetTitle(SR.ProfileImportAssignProfileTitle);
            // A true next flag shows Next and Close and hides Cancel, so after Finish the user can
            // only start again or close.
            _View.SetButtonsVisible(true, false, false, true);
            _View.SetButtonsEnabled(false, false, false, true);
            _ContentControls[1].Enabled = false;
	        
        }

        /// <summary>
        /// Refresh the document and its child window.
        /// </summary>
        private void RefreshView()
        {
            // imported values look differently than the normal import values.
            if (_ImportedValues != null)
            {
                try
                {
                    // When no document is open under this key, nothing is refreshed. A found
                    // document must be a PrintingSettingsDocument for the cast to succeed.
                    Client.DocumentView.Document document = AppRuntime.LayoutManager.FindDocument("Druckraender");
                    if (document != null)
                    {
                        ((PrintingSettingsDocument)document).RefreshChildWindows();
                    }
                }
                catch (Exception ex)
                {
                    // refresh Failed, we propagate the message for further
                    // information.
                    throw new Exception(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// handle view backward action
        /// </summary>
        private void View_Backward(object sender, EventArgs e)
        {
            _ContentControls[0].Visible = true;
            _ContentControls[1].Visible = false;
            // set all buttons accordingly
            _View.SetButtonsVisible(true, true, false, false);
            _View.SetButtonsEnabled(false, false, false, false);
            AllowForward(_ContentControls[0], e);
        }


        #region IDisposable Members

        public void Dispose()
        {
            // Handlers are detached before the view closes, so no button reaches this presenter
            // afterwards.
            if (_View != null)
            {
                _View.Backward -= View_Backward;
                _View.Finish -= View_Finish;
                _View.Forward -= View_Forward;
                _View.Next -= View_Next;
                _View.Close();
            }
        }

        #endregion
    }
}
