/*
 * Shows one client's printer profiles in a read-only grid inside an expandable group box, where
 * only one whole row can be selected, and raises ProfileData_SelectEntry when a row is selected.
 * Setting Profile rebuilds the grid. Each printer profile becomes a row whose Tag is a new
 * ProfileData holding that one printer profile plus the form profiles matched to it. Form profiles
 * with no printer profile are gathered into one extra row under a placeholder profile. Reading
 * Profile returns the selected row's Tag, or null, and the Deselecting setter lets a containing
 * control clear this grid's selection.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common.Diagnostics;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.ImportPrinterProfiles
{
    /// <summary>
    /// represents ProfileControl for printerprofiles
    /// </summary>
    [ToolboxItem(false)]
    public partial class PrinterProfileControl : UserControl
    {
        private ProfileData _SelectedProfileData;
        private string _gbPrinterProfileFormat;

        /// <summary>
        /// Event which is thrown, when a profile is selected, which could be imported in the current client.
        /// </summary>
        public event EventHandler ProfileData_SelectEntry;
        
        /// <summary>
        /// ctor
        /// </summary>
        public PrinterProfileControl()
        {
            InitializeComponent();
            // The group box text loaded from resources is kept as the pattern that FillTable
            // formats with the client name on every refill.
            _gbPrinterProfileFormat = _gbPrinterProfile.Text;
        }

        private void FillTable(ProfileData profileData)
        {
            try
            {
                // Rows are cleared before the null check, so null data or null PrinterProfiles
                // leaves an empty grid with the group box title unchanged.
                _tablePrinterProfile.Rows.Clear();
                if (profileData == null || profileData.PrinterProfiles == null)
                    return;
                _gbPrinterProfile.Text = string.Format(_gbPrinterProfileFormat, profileData.ClientName);
                foreach (PrinterProfile printerProfile in profileData.PrinterProfiles)
                {
                    // Every row receives the full form profile array, and AddFormProfiles keeps
                    // only the entries that match that row's printer profile.
                    AddRow(printerProfile, profileData.FormProfiles);
                }
                if (profileData.FormProfiles != null)
                {
                    System.Collections.Generic.List<FormProfile> withoutPrinterProfile = new System.Collections.Generic.List<FormProfile>();
                    foreach (FormProfile formProfile in profileData.FormProfiles)
                    {
                        if (formProfile.PrinterProfile == null)
                            withoutPrinterProfile.Add(formProfile);
                    }
                    // The extra row is added only when at least one form profile lacks a printer
                    // profile, and it always comes after the printer profile rows.
                    if (withoutPrinterProfile.Count > 0)
                    {
                        //add row with empty printerprofile, but with existing formprofiles without printerprofile
                        AddRow(null, withoutPrinterProfile.ToArray());
                    }
                }
                // Any selection left in the grid after filling is cleared, so a row counts as
                // selected only once the user picks it.
                if (_tablePrinterProfile.SelectedRows != null && _tablePrinterProfile.SelectedRows.Count > 0)
                    _tablePrinterProfile.SelectedRows[0].Selected = false;
            }
            catch (Win32Exception Ex)
            {
                // Only Win32Exception is caught and logged here. Any other exception reaches the
                // caller.
                Log.Error(SR.LoadInstalledPrinterError, Ex);
            }
        }

        private void AddRow(PrinterProfile printerProfile, FormProfile[] formProfiles)
        {
            DataGridViewRow dgvrProfile = new DataGridViewRow();
            // A new ProfileData is built for each row, but it refers to the given PrinterProfile
            // object rather than a copy of it.
            ProfileData printerProfileData = new ProfileData();
            printerProfileData.PrinterProfiles = new PrinterProfile[1];
            if (printerProfile != null)
            {
                printerProfileData.PrinterProfiles[0] = printerProfile;
            }
            else
            {
                //in this case we need a default printerprofile -
                printerProfileData.PrinterProfiles[0] = new PrinterProfile();
                // The placeholder only gets a display name. Its ID and IsNew values then decide
                // which form profiles AddFormProfiles attaches to it.
                printerProfileData.PrinterProfiles[0].PrinterProfileName = SR.ProfileImportWithouthPrinterProfile;
            }

            printerProfileData = AddFormProfiles(printerProfileData, formProfiles);
            dgvrProfile.Tag = printerProfileData;
            SetDataGridViewRow(dgvrProfile);
            _tablePrinterProfile.Rows.Add(dgvrProfile);
        }

        private ProfileData AddFormProfiles(ProfileData pd, FormProfile[] formProfiles)
        {
            if (formProfiles == null)
                return pd; //no form profiles found
            System.Collections.Generic.List<FormProfile> relevantProfiles = new System.Collections.Generic.List<FormProfile>();
            foreach (FormProfile formProfile in formProfiles)
            {
                // && binds tighter than ||. A form profile is kept when its printer profile has
                // the row's ID, for example ID 5 on a row with ID 5, or when it has no printer
                // profile and the row's profile IsNew.
                if (formProfile.PrinterProfile != null && formProfile.PrinterProfile.ID == pd.PrinterProfiles[0].ID || formProfile.PrinterProfile == null && (pd.PrinterProfiles[0].IsNew))
                    relevantProfiles.Add(formProfile);
            }
            // FormProfiles is replaced even when nothing matched, which leaves an empty array
            // rather than the previous value.
            pd.FormProfiles = relevantProfiles.ToArray();
            return pd;
        }

        private void SetDataGridViewRow(DataGridViewRow Item)
        {
            if (Item == null) return;
            Item.Cells.Clear();
            foreach (DataGridViewColumn dgvg in _tablePrinterProfile.Columns)
            {
                DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                ProfileData pd = (ProfileData)Item.Tag;
                // Cells are filled by column name, so a column renamed in the designer would get a
                // cell without a value.
                switch (dgvg.Name)
                {
                    case "_ColPrinterCostCenter":
                        // The cost center name is looked up by ID for each row as it is built.
                        cell.Value = pd.PrinterProfiles[0] != null ? CostCenter.FindByID(pd.PrinterProfiles[0].CostCenterId).Name : string.Empty;
                        break;
                    case "_ColPrinterProfile":
                        cell.Value = pd.PrinterProfiles[0] != null ? pd.PrinterProfiles[0].PrinterProfileName : string.Empty;
                        break;
                    case "_ColPrinterName":
                        cell.Value = pd.PrinterProfiles[0] != null ? pd.PrinterProfiles[0].PrinterName : string.Empty;
                        break;
                    case "_ColPaperBin":
                        cell.Value = pd.PrinterProfiles[0] != null ? pd.PrinterProfiles[0].PaperBin : string.Empty;
                        break;
                    case "_ColMargins":
                        // Top and left margins are each divided by 100 and joined with a slash.
                        // For example, 200 and 100 show as "2/1".
                        cell.Value = pd.PrinterProfiles[0] != null ? string.Format("{0}/{1}", (pd.PrinterProfiles[0].TopMargin / 100), (pd.PrinterProfiles[0].LeftMargin / 100)) : string.Empty;
                        break;
                }
                Item.Cells.Add(cell);
            }
        }

        /// <summary>
        /// get or sets a value which indicates that no printerprofile should be selected, because laef forward button in frozen
        /// </summary>
        public bool Deselecting
        {
            set
            {
                // Assigning false does nothing. Assigning true clears the first selected row,
                // which is the only one because MultiSelect is off.
                if (value == true && _tablePrinterProfile.SelectedRows != null && _tablePrinterProfile.SelectedRows.Count > 0)
                    _tablePrinterProfile.SelectedRows[0].Selected = false;
            }
        }

        /// <summary>
        /// get's or sets printerprofiledata of the control
        /// </summary>
        public ProfileData Profile
        {
            get
            {
                if (_tablePrinterProfile.SelectedRows != null && _tablePrinterProfile.SelectedRows.Count > 0)
                {
                    // Reading the property also stores the selected row's data in
                    // _SelectedProfileData.
                    _SelectedProfileData = (ProfileData)_tablePrinterProfile.SelectedRows[0].Tag;
                    return _SelectedProfileData;
                }
                return null;
            }
            set
            {
                // The assigned value is not stored; it only rebuilds the grid.
                FillTable(value); //laed printerprofiles again -- not first because not all controls are initialized
            }
        }

        private void _tablePrinterProfile_SelectionChanged(object sender, EventArgs e)
        {
            // The event is raised only while a row is selected, so clearing the selection does not
            // raise it.
            if (_tablePrinterProfile.SelectedRows != null && _tablePrinterProfile.SelectedRows.Count > 0)
                ProfileData_SelectEntry(this, e);
        }
    }
}
