using Dorrezo.Evlerio.Client.DocumentView;
using System;
using System.Collections.Generic;
using System.Data;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.MediaImport;
using Dorrezo.Evlerio.Client.Tools;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
    /// <summary>
    /// OptionPage for the OptionDialog
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public partial class ImportDeviceOptionPage : OptionPage
    {
     
        /// <summary>
        /// Reference to the ImportService
        /// </summary>
        IImportDeviceService _ImportService = ServiceManager.GetService<IImportDeviceService>();

        /// <summary>
        /// Constructor
        /// </summary>
        public ImportDeviceOptionPage():base()
        {
            // Combo and grid are filled in OnLoad, not here, so the device service is only read
            // once the page is shown.
            InitializeComponent();
        }

        /// <summary>
        /// Initialize the DeviceComboBox and the GridView
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            //clear datasource
            comboBoxImportDevice.DataSource = null;
            // Stays disabled with no items when no import service is available; the grid then
            // stays unbound too.
            comboBoxImportDevice.Enabled = false;
          
            // Create ImportDeviceList
            List<KeyValuePair<string, string>> gridData = new List<KeyValuePair<string, string>>();

            if (_ImportService != null)
            {
                // Fill ImportDeviceList
                foreach (ImportDevice dev in _ImportService.ImportDevices)
                {
                    // Combo key is DeviceShort and the display text is DeviceName. The grid and
                    // the stored allowed list use DeviceName instead.
                    gridData.Add(new KeyValuePair<string, string>(dev.DeviceShort, dev.DeviceName));
                }
                
                // Add Entry for no device
                gridData.Insert(0, new KeyValuePair<string, string>(String.Empty, SR.ImportDeviceOptionPage_DeviceNotDefined));

                // Set the DataSource for the Combobox
                comboBoxImportDevice.DataSource = gridData;
                // Binding fires SelectedValueChanged while the grid is still unbound, so the
                // handler's tick loop finds no rows. The preselection below does not tick a grid
                // row either.
                comboBoxImportDevice.DisplayMember = "Value";
                comboBoxImportDevice.ValueMember = "Key";
                comboBoxImportDevice.Enabled = true;

                if (gridData.Count > 0)
                {
                    // Get the current import device from the property service and select it in the
                    // combobox.
                    ImportDevice currentDevice = PatientManagementOptions.WorkstationImportDevice;
                    // Without a stored device, index 0 selects the "not defined" entry with the
                    // empty key.
                    if (currentDevice != null)
                        comboBoxImportDevice.SelectedValue = currentDevice.DeviceShort;
                    else
                        comboBoxImportDevice.SelectedIndex = 0;
                }

                // Create a datatable for bind the data
                DataTable fillTable = new DataTable("devices");
                // Holds the ImportDevice object itself for getMarkedEntries. The column is hidden
                // in GridInitializeLayout.
                fillTable.Columns.Add("container", typeof(ImportDevice));
                fillTable.Columns.Add("name", typeof(string));
                fillTable.Columns.Add("selected", typeof(bool));

                // Get the currently allowed devices
                List<string> allowedDevices = PatientManagementOptions.WorkstationAllowedImportDevices;
                
                // Fill the datatable from the ImportDeviceList
                foreach (ImportDevice dev in _ImportService.ImportDevices)
                {
                    DataRow row = fillTable.NewRow();
                    row["container"] = dev;
                    row["name"] = dev.DeviceName;
                    // Allowed devices are matched by exact, case-sensitive DeviceName.
                    row["selected"] = allowedDevices.Contains(dev.DeviceName);
                    fillTable.Rows.Add(row);
                }

                // set datatable as grid datasource
                ugData.DataSource = fillTable;
            }
        }

        /// <summary>
        /// Initialize the layout of the UltraGrid specified with the sender parameter.
        /// </summary>
        /// <param name="sender">The sending grid to be initialized</param>
        /// <param name="e">EventArgs</param>
        void GridInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Any exception is only traced, and the layout settings after the failing line are not
            // applied.
            try
            {
                // Allow the user to display summaries for all rows in the band.
                e.Layout.Override.AllowRowSummaries = AllowRowSummaries.True;
                // Only show the expansion indicators once a row has been expanded and has children.
                e.Layout.Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
                // Set the action to perform when a column header is clicked (see properties)
                e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
                // Merge cells only when the column is sorted.
                e.Layout.Override.MergedCellStyle = MergedCellStyle.OnlyWhenSorted;
                // Position the content of merged cells in the visible area.
                e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;
                // Specify the appearance of alternate rows.
                e.Layout.Override.RowAlternateAppearance.BackColor = System.Drawing.Color.FromArgb(222, 231, 245);
                e.Layout.Override.SelectTypeCell = SelectType.Single;
                e.Layout.Override.SelectTypeRow = SelectType.Single;


                // Set properties for the rows
                e.Layout.Bands[0].Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;

                // Hide the container column which carries the necessary ImportDevice objects
                e.Layout.Bands[0].Columns["container"].Hidden = true;

                e.Layout.Bands[0].SortedColumns.Clear();
                // false means ascending, so rows show by name A to Z.
                e.Layout.Bands[0].SortedColumns.Add("name", false);

                // Set the captions for the name and selection columns
                e.Layout.Bands[0].Columns["name"].Header.Caption = "Bezeichnung";
                // The checkbox column has no header text; the right-aligned check marks it.
                e.Layout.Bands[0].Columns["selected"].Header.Caption = String.Empty;

                // Perform autosize on the columns to check that the headers aren't squeezed
                // and disable the columns' cells
                foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
                {
                    // Fit the column width to the visible rows
                    col.PerformAutoResize(PerformAutoSizeType.VisibleRows);
                    // Every cell is disabled first, and the selection column is re-enabled below.
                    // Swapping the order would lock the checkboxes.
                    col.CellActivation = Activation.Disabled;
                }

                // Make the selection column editable and align its checkbox to the right
                e.Layout.Bands[0].Columns["selected"].CellClickAction = CellClickAction.Edit;
                e.Layout.Bands[0].Columns["selected"].CellActivation = Activation.AllowEdit;
                Infragistics.Win.CheckEditor chkEditor = e.Layout.Bands[0].Columns["selected"].Editor as Infragistics.Win.CheckEditor;
                chkEditor.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;

                // Do not fit the columns automatically to the grid width
                e.Layout.AutoFitStyle = AutoFitStyle.None;
              
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Acquire the import devices from all currently checked ImportDevice grid rows.
        /// </summary>
        /// <returns></returns>
        internal List<ImportDevice> getMarkedEntries()
        {
            List<ImportDevice> result = new List<ImportDevice>();
            foreach (UltraGridRow row in ugData.Rows)
            {
                // Reads the displayed text, e.g. "True", rather than the cell value.
                if (Convert.ToBoolean(row.Cells["selected"].Text))
                {
                    result.Add((ImportDevice)row.Cells["container"].Value);
                }
            }
            return result;
        }
        
        /// <summary>
        /// True as soon as one row is checked; the loop stops at the first hit.
        /// </summary>
        internal bool hasMarked
        {
            get
            {
                bool retval = false;
                foreach (UltraGridRow row in ugData.Rows)
                {
                    if (Convert.ToBoolean(row.Cells["selected"].Text))
                    {
                        retval = true;
                        break;
                    }
                }
                return retval;
            }
        }

        /// <summary>
        /// Initialize all controls on page with properties
        /// </summary>
        protected override void InitializePage()
        {
            base.InitializePage();
        }

        /// <summary>
        /// Implementation for applying the changes of this option page
        /// </summary>
        protected override void ApplyChanges()
        {
            base.ApplyChanges();

            // Save the selected import device in the property service
            ImportDevice currentDevice = null;
            // The empty key of the "not defined" entry, or no selection, stores a null device.
            if (comboBoxImportDevice.SelectedValue != null && ((string)comboBoxImportDevice.SelectedValue).Length > 0)
                currentDevice = _ImportService.GetDeviceByName((string)comboBoxImportDevice.SelectedValue);
            PatientManagementOptions.WorkstationImportDevice = currentDevice;

            // Collect the devices the user has marked as allowed
            List<string> allowedDevices = new List<string>();
            foreach (UltraGridRow row in ugData.Rows)
            {
                if ((bool)row.Cells["selected"].Value)
                {
                    // Rows with the same name are stored once.
                    if (!allowedDevices.Contains(row.Cells["name"].Text))
                        allowedDevices.Add(row.Cells["name"].Text);
                }
            }
            // Replaces the whole stored list in grid row order, which is sorted by name.
            PatientManagementOptions.WorkstationAllowedImportDevices = allowedDevices;

            //notify the service
            if (_ImportService != null)
                _ImportService.RefreshSurveillance();
        }

        /// <summary>
        /// On right click select the current ugdata row 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ugData_MouseDown(object sender, MouseEventArgs e)
        {
            // Right-click moves selection and the active row to the row under the pointer. A click
            // outside any row changes nothing.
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
        /// Mark the selected import device as allowed in the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxImportDevice_SelectedValueChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected.
            if (comboBoxImportDevice.SelectedIndex > -1)
            {
                foreach (UltraGridRow r in ugData.Rows)
                {
                    // Compares the row device's DeviceShort with the combo key (DeviceShort). A row
                    // is ticked only where these strings are equal, and rows are never unticked
                    // here.
                    if (((ImportDevice)r.Cells["container"].Value).DeviceShort.Equals((string)comboBoxImportDevice.SelectedValue))
                        if (!(bool)r.Cells["selected"].Value)
                            r.Cells["selected"].Value = true;
                    }

            }
        }
    }
}
