/*
 * Lets a workstation choose its default GDT device and the set of devices it may use. OnLoad fills
 * the dropdown from the GDT service's device list, with an empty-key "not defined" entry first. It
 * also binds the grid to a table with one checkbox row per device, pre-checked from the
 * semicolon-separated allowed list. Picking a device in the dropdown checks that device's row.
 * ApplyChanges stores the chosen device and the checked short names back to
 * PatientManagementOptions, for example as ";CT;EKG;". If the service is null, neither control
 * gets data and the dropdown stays disabled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Security;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Catalogs.Contract;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Evlerio.Services.Legacy.Patient.Contract;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.FormDesigner.FormElements;

using Dorrezo.Evlerio.Module.Patient.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Infragistics.Win.UltraWinGrid;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;


namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
    public partial class GdtDataSelectionDialog : System.Windows.Forms.Form
    {
        public enum FormType
        {
            AU, GkvRezept, KH, Privatrezept, Ueberweisung
        }
    }

    #region GDTDeviceOptionPage

    /// <summary>
    /// Gerätekonfiguration innerhalb der DORREZO-Administration
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public partial class GDTDeviceOptionPage : OptionPage
    {
        /// <summary>
        /// Das Service für die GDT-Dienste
        /// </summary>
        private IGDTService _GDTService =
            ServiceManager.GetService<IGDTService>();

        #region Konstruktoren

        /// <summary>
        /// Erstellt eine neue Instanz von <see cref="GDTDeviceOptionPage"/>.
        /// </summary>
        public GDTDeviceOptionPage()
        {
            // InitializeComponent hooks up the grid's InitializeLayout and MouseDown handlers and
            // the dropdown's SelectedValueChanged handler. The _GDTService field initializer has
            // already run by this point.
            InitializeComponent();
        }

        #endregion

        #region Windows-Handler

        /// <summary>
        /// OnLoad
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The dropdown starts unbound and disabled, and it stays that way when no GDT service
            // is available.
            comboBoxGDTDevice.DataSource = null;
            comboBoxGDTDevice.Enabled = false;

            List<KeyValuePair<string, string>> cmbDataSource = new List<KeyValuePair<string, string>>();

            if (_GDTService != null)
            {
                foreach (GdtDevice device in _GDTService.GDTDevices)
                {
                    cmbDataSource.Add(new KeyValuePair<string, string>(device.DeviceShort, device.DeviceName));
                }
                // The empty key marks "no device". ApplyChanges turns an empty or null selected
                // value into a null WorkstationGDTDevice.
                cmbDataSource.Insert(0, new KeyValuePair<string, string>(string.Empty, SR.GDTDeviceOptionPage_DeviceNotDefined));

                // The grid is only bound at the end of OnLoad. When binding and the preselection
                // below raise SelectedValueChanged, the handler finds no rows yet. So the
                // preselected device's row is checked only if the stored allowed list already
                // names it.
                comboBoxGDTDevice.DataSource = cmbDataSource;
                comboBoxGDTDevice.DisplayMember = "Value"; // KeyValuePair.Value; 
                comboBoxGDTDevice.ValueMember = "Key";     // KeyValuePair.Key;
                comboBoxGDTDevice.Enabled = true;

                if (cmbDataSource.Count > 0)
                {
                    // The stored device is matched against the list keys by its DeviceShort.
                    // Without a stored device, index 0 selects the "not defined" entry.
                    GdtDevice device = PatientManagementOptions.WorkstationGDTDevice;
                    if (device != null)
                        comboBoxGDTDevice.SelectedValue = device.DeviceShort;
                    else
                        comboBoxGDTDevice.SelectedIndex = 0;
                }

                // The hidden "container" column keeps each GdtDevice object, so getMarkedEntries
                // can return devices rather than strings. The column names must match the ones
                // GridInitializeLayout and the other handlers look up.
                DataTable table = new DataTable("devices");
                table.Columns.Add("container", typeof(GdtDevice));
                table.Columns.Add("short", typeof(string));
                table.Columns.Add("name", typeof(string));
                table.Columns.Add("selected", typeof(bool));

                string allowedDevices = PatientManagementOptions.WorkstationAllowedGDTDevices;
                foreach (GdtDevice device in _GDTService.GDTDevices)
                {

                    DataRow newRow = table.NewRow();
                    newRow["container"] = device;
                    newRow["short"] = device.DeviceShort;
                    newRow["name"] = device.DeviceName;
                    // Wrapping both sides in semicolons matches only whole entries. With
                    // allowedDevices "CT;EKG", the test string is ";CT;EKG;". It contains ";EKG;"
                    // but not ";EK;". A row is checked if either its short name or its full name
                    // is listed. The ";CT;EKG;" form that ApplyChanges writes still matches, since
                    // it becomes ";;CT;EKG;;".
                    newRow["selected"] = (";" + allowedDevices + ";").Contains(";" + device.DeviceShort + ";")
                        || (";" + allowedDevices + ";").Contains(";" + device.DeviceName + ";");
                    table.Rows.Add(newRow);
                }

                this.ugData.DataSource = table;
            }
        }

        /// <summary>
        /// Styles the grid and allows editing only of the checkbox column. Any exception is only
        /// traced. If a column lookup fails, the remaining settings after it are not applied.
        /// </summary>
        private void GridInitializeLayout(object sender,
            Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            try
            {
                e.Layout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
                e.Layout.Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.Never;
                e.Layout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
                e.Layout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
                e.Layout.Override.MergedCellContentArea = Infragistics.Win.UltraWinGrid.MergedCellContentArea.VisibleRect;

                e.Layout.Override.RowAlternateAppearance.BackColor = System.Drawing.Color.FromArgb(0xDE, 0xE7, 0xF5);

                e.Layout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
                e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;

                // Zeilenwähler entfernen
                e.Layout.Bands[0].Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;

                // Versteckte Spalten hiden
                e.Layout.Bands[0].Columns["container"].Hidden = true;

                e.Layout.Bands[0].SortedColumns.Clear();
                // The second argument false sorts by device name ascending.
                e.Layout.Bands[0].SortedColumns.Add("name", false);

                e.Layout.Bands[0].Columns["short"].Header.Caption = "Kürzel";
                e.Layout.Bands[0].Columns["name"].Header.Caption = "Bezeichnung";
                e.Layout.Bands[0].Columns["selected"].Header.Caption = string.Empty;
                e.Layout.Bands[0].Columns["selected"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;

                // Every column is disabled first. The "selected" column is then re-enabled below,
                // so swapping these steps would leave the checkboxes read-only.
                foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
                {
                    column.PerformAutoResize(PerformAutoSizeType.VisibleRows);
                    column.CellActivation = Activation.Disabled;
                }

                e.Layout.Bands[0].Columns["selected"].CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
                e.Layout.Bands[0].Columns["selected"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

                Infragistics.Win.CheckEditor editor =
                    e.Layout.Bands[0].Columns["selected"].Editor as Infragistics.Win.CheckEditor;
                editor.CheckAlign = ContentAlignment.MiddleRight;

                e.Layout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.None;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Reads each checkbox through its cell Text ("True"/"False") converted with
        /// Convert.ToBoolean. It returns the checked devices in the order of ugData.Rows, or an
        /// empty list if none are checked.
        /// </summary>
        internal List<GdtDevice> getMarkedEntries()
        {
            List<GdtDevice> result = new List<GdtDevice>();
            foreach(Infragistics.Win.UltraWinGrid.UltraGridRow row in ugData.Rows)
            {
                if(Convert.ToBoolean(row.Cells["selected"].Text))
                {
                    result.Add((GdtDevice)row.Cells["container"].Value);
                }
            }
            return result;
        }

        /// <summary>
        /// Stops at the first checked row. It returns false for an empty grid.
        /// </summary>
        internal bool hasMarked
        {
            get
            {
                bool result = false;
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in ugData.Rows)
                {
                    if (Convert.ToBoolean(row.Cells["selected"].Text))
                    {
                        result = true;
                        break;
                    }
                }
                return result;
            }
        }

        #endregion

        #region OptionPage overrides

        /// <summary>
        /// Aktualisiert die Control-Elemente
        /// </summary>
        protected override void InitializePage()
        {
            base.InitializePage();
        }

        /// <summary>
        /// Übernimmt die Änderungen des Benutzers.
        /// </summary>
        protected override void ApplyChanges()
        {
            base.ApplyChanges();
            GdtDevice device = null;
            // The dropdown key is the device's DeviceShort, and that key is what gets passed to
            // GetDeviceByName.
            if (comboBoxGDTDevice.SelectedValue != null && ((string)comboBoxGDTDevice.SelectedValue).Length>0)
                device = _GDTService.GetDeviceByName((string)comboBoxGDTDevice.SelectedValue);
            PatientManagementOptions.WorkstationGDTDevice = device;

            // alle erlaubten Geräte anhand des Grids ermitteln (und via Save persistieren)
            String result = ";";
            // The result starts as ";" and each short name is appended with a trailing ";", so
            // every entry is enclosed in semicolons. The Contains check skips a short name that is
            // already present. For example, checking CT and EKG gives ";CT;EKG;", and checking
            // nothing gives ";".
            foreach(UltraGridRow row in ugData.Rows)
            {
                if((bool)row.Cells["selected"].Value)
                    if(!result.Contains(";" + row.Cells["short"].Text + ";"))
                        result += row.Cells["short"].Text + ";";
            }
            PatientManagementOptions.WorkstationAllowedGDTDevices = result;
        }
        #endregion

        /// <summary>
        /// On a right click, selects the row under the pointer and makes it the active row. Clicks
        /// outside any row change nothing.
        /// </summary>
        private void ugData_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                UltraGridRow row = GridHelper.GetRowAtPoint(ugData, e.Location);
                if (row != null)
                {
                    row.Selected = true;
                    ugData.ActiveRow = row;
                }
            }
        }

        /// <summary>
        /// Checks the grid row whose short name equals the new dropdown value, so the default
        /// device is always among the allowed ones. It never unchecks a row. The empty "not
        /// defined" key matches a row only if a device has an empty short name.
        /// </summary>
        private void comboBoxGDTDevice_SelectedValueChanged(object sender, EventArgs e)
        {
            if (comboBoxGDTDevice.SelectedIndex > -1)
            {
                foreach(UltraGridRow row in ugData.Rows)
                {
                    if (row.Cells["short"].Text.Equals((string)comboBoxGDTDevice.SelectedValue))
                        if(!(bool)row.Cells["selected"].Value)
                            row.Cells["selected"].Value = true;
                }
            }
        }
    }
    #endregion
}
