using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Common;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using System;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.ImportPrinterProfiles
{
    /// <summary>
    /// Control of printerprofile import wizard for selecting other clients printerprofiles
    /// </summary>
    [ToolboxItem(false)]
    public partial class SelectOtherPrinterProfile : UserControl, IPrinterProfileImportControl
    {
        /// <summary>
        /// Set through ControlInformation with the current client's data. Its first printer profile
        /// supplies the printer name and paper bin for the chosen entry.
        /// </summary>
        ProfileData _SelectedProfileData;
        ProfileData _SelectedEntry;
        string _ClientName;
        
        /// <summary>
        /// event which should Enable or Disable Forward button of printerprofileimportwizard
        /// </summary>
        public event EventHandler AllowForward;

        /// <summary>
        /// constructor
        /// </summary>
        public SelectOtherPrinterProfile()
        {
            InitializeComponent();
        }
        /// <summary>
        /// One control is created for each other client's ProfileData, and it reports row
        /// selections back through the handler below.
        /// </summary>
        private PrinterProfileControl InitProfileControl(ProfileData profileData)
        {
            PrinterProfileControl profileControl = new PrinterProfileControl();
            profileControl.Profile = profileData;
            profileControl.ProfileData_SelectEntry += new EventHandler(PrinterProfileControl_ProfileData_SelectEntry);
            profileControl.Dock = DockStyle.Fill;
            return profileControl;
        }

        /// <summary>
        /// The entry is reset first, so a selection without a profile clears it. AllowForward is
        /// raised while the page is shown, so the wizard can reenable or disable its forward button;
        /// a row selected on the hidden page (Mono's grid selects its first row when the wizard's
        /// window gets its binding context) only sets the entry, as the printer step's profile the
        /// getter needs is handed over at Forward.
        /// </summary>
        private void PrinterProfileControl_ProfileData_SelectEntry(object sender, EventArgs e)
        {
            _SelectedEntry = null; //reset selected entry
            if (((PrinterProfileControl)sender).Profile != null)
            {
                //one entry is selected
                _SelectedEntry = ((PrinterProfileControl)sender).Profile;
                DeselectOtherControls((PrinterProfileControl)sender);
            }
            if (Visible)
                AllowForward(this, e); //button forward should be visible
        }

        private void DeselectOtherControls(PrinterProfileControl selectedControl)
        {
            foreach (object o in _tblLayoutPanel.Controls)
            {
                if (o is PrinterProfileControl)
                {
                    // Deselecting is set to true for every other control that has a selected row.
                    // The sending control gets false, which does nothing, so its row stays
                    // selected.
                    if (((PrinterProfileControl)o).Profile != null && selectedControl.Profile != null)
                        ((PrinterProfileControl)o).Deselecting = (!(((PrinterProfileControl)o).Profile.Equals(selectedControl.Profile)));
                }
            }
        }

        /// <summary>
        /// Fill the printerprofilecontrols with the given printerprofiles datas
        /// </summary>
        /// <param name="otherClientsProfileDatas">printerprofiles of other clients</param>
        public void FillOtherClientsProfileDatas(List<ProfileData> otherClientsProfileDatas)
        {
            Guard.ArgumentNotNull(otherClientsProfileDatas, "otherClientsProfileDatas");
            this.SuspendLayout();
            FillTable(otherClientsProfileDatas);
            this.ResumeLayout();
        }

        private void FillTable(List<ProfileData> otherClientsProfileDatas)
        {
            // One row per client, each 160 pixels high.
            _tblLayoutPanel.RowCount = otherClientsProfileDatas.Count;
            _tblLayoutPanel.RowStyles.Clear();
            otherClientsProfileDatas.ForEach(delegate(ProfileData profileData)
            {
                _tblLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 160));
                _tblLayoutPanel.Controls.Add(InitProfileControl(profileData));
            });
         }

        #region Properties

        /// <summary>
        /// Get or Set the profiledata of the control
        /// </summary>
        public ProfileData ControlInformation
        {
            get
            {
                // Each read changes the selected entry in place. _SelectedProfileData must already
                // hold at least one printer profile, because its printer name and paper bin are
                // copied onto the entry.
                if (_SelectedEntry != null && _SelectedEntry.PrinterProfiles != null && _SelectedEntry.PrinterProfiles.Length > 0)
                {
                    //set some properties
                    _SelectedEntry.PrinterProfiles[0].PrinterName = _SelectedProfileData.PrinterProfiles[0].PrinterName;
                    _SelectedEntry.PrinterProfiles[0].PaperBin = _SelectedProfileData.PrinterProfiles[0].PaperBin;
                    _SelectedEntry.PrinterProfiles[0].PaperBinNumber = _SelectedProfileData.PrinterProfiles[0].PaperBinNumber;
                    _SelectedEntry.ClientName = _ClientName;
                    _SelectedEntry.PrinterProfiles[0].ClientName = _ClientName;
                    //set new generated profile as normal printerprofile
                    _SelectedEntry.PrinterProfiles[0].StandardPrinter = StandardPrinterType.No;
                    if (_SelectedEntry.FormProfiles != null)
                    {
                        foreach (FormProfile formProfile in _SelectedEntry.FormProfiles)
                        {
                            // Every copied form profile gets ID -1 and the current client's name.
                            formProfile.ID = -1;
                            formProfile.ClientName = _ClientName;
                            // This match uses the printer profile's old ID, so it has to run
                            // before that ID is reset to -1 below. Relinking makes the form
                            // profiles share the entry's printer profile object.
                            if (formProfile.PrinterProfile != null && (formProfile.PrinterProfile.ID == _SelectedEntry.PrinterProfiles[0].ID))
                            {
                                formProfile.PrinterProfile = _SelectedEntry.PrinterProfiles[0];
                            }
                        }
                    }
                    _SelectedEntry.PrinterProfiles[0].ID = -1;

                    // The result becomes _SelectedProfileData, so the next read copies the printer
                    // name and paper bin from this same entry.
                    _SelectedProfileData = _SelectedEntry;
                    return _SelectedProfileData;
                }
                return null;
            }
            set
            {
                _SelectedProfileData = value;
            }
        }

        /// <summary>
        /// get's or sets the number of controls on this control
        /// </summary>
        public int ControlCount { get; set; }

        /// <summary>
        /// featured clientname
        /// </summary>
        public string ClientName
        {
            set
            {
                _ClientName = value;
            }
        }
        #endregion Properties


        #region Dispose code

        /// <summary>
        /// overrieded method Dispose, for clean up all controls
        /// </summary>
        /// <param name="disposing">Boolean</param>
        protected override void Dispose(bool disposing)
        {
            // References to profile data are cleared before the components are disposed.
            _SelectedProfileData = null;
            _SelectedEntry = null;
            _ClientName = null;

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Dispose code

        #region IPrinterProfileControl implementation

        /// <summary>
        /// The interface members forward to the control's own Visible and Enabled.
        /// </summary>
        bool IPrinterProfileImportControl.Visible
        {
            get
            {
                return Visible;
            }
            set
            {
                Visible = value;
            }
        }

        bool IPrinterProfileImportControl.Enabled
        {
            get
            {
                return Enabled;
            }
            set
            {
                Enabled = value;
            }
        }

        #endregion IPrinterProfileControl implementation
    }
}
