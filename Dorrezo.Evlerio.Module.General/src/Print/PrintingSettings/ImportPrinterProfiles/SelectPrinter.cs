/*
 * Shows one grid row per installed printer and offers that printer's paper bins in a combo column.
 * Each row's Tag holds a PrinterProfile for the printer. Whenever the grid selection changes, the
 * control raises AllowForward. When ControlInformation is read, it builds a ProfileData from the
 * selected row's profile, the chosen bin's name and number, and the client name. The import
 * presenter enables Forward only while this result is non-null, and copies it into the next step.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Common.Diagnostics;

#endregion

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.ImportPrinterProfiles
{
    ///<summary>
    ///The UserControl to select a printer and its paper bin
    ///</summary>
    [ToolboxItem(false)]
    public partial class SelectPrinter : UserControl, IPrinterProfileImportControl
    {
        ///<summary>
        ///The profile information
        ///</summary>
        private ProfileData _ProfileData;
        /// <summary>
        /// Set through the write-only ClientName property. It is copied into the profile only when
        /// a paper bin value is chosen.
        /// </summary>
        private string _ClientName;

        ///<summary>
        ///The standard constructor
        ///</summary>
        public SelectPrinter()
        {
            InitializeComponent();
            // This must run after InitializeComponent, because rows are built from the columns
            // created there. The rows are built only once, here.
            FillTable();
        }

        private void FillTable()
        {
            // A Win32Exception raised anywhere in this block is logged. Rows added before the
            // exception stay in the grid.
            try
            {
                List<string> installedPrinters = new List<string>();
                installedPrinters = NativeMethods.GetInstalledPrinters();
                DataGridViewRow row = null;
                
                foreach (string value in installedPrinters)
                {
                    row = new DataGridViewRow();
                    // The same PrinterProfile object is later handed out by ControlInformation, so
                    // the Tag is what carries the printer name and bin.
                    row.Tag = new PrinterProfile();
                    SetDataGridViewRow(row, value);
                    dataGridView1.Rows.Add(row);
                }
            }
            catch (Win32Exception w32Ex)
            {
                Log.Error(SR.LoadInstalledPrinterError, w32Ex);
            }
        }

        /// <summary>
        /// This is the DataGridView Set Extension for GridColumns with Label or TextBox Types.
        /// </summary>
        private void SetDataGridViewRow(DataGridViewRow Item, string printerName)
        {
            if (Item == null)
            {
                return;
            }
            // Cells are added in column order, so after clearing, each cell's index matches its
            // column.
            Item.Cells.Clear();

            foreach (DataGridViewColumn column in dataGridView1.Columns)
            {
                DataGridViewCell cell = null;
                ((PrinterProfile)Item.Tag).PrinterName = printerName;
                
                // Columns other than these two get no cell.
                switch (column.Name)
                {
                    case ("PrinterName"):
                    {
                        cell = new DataGridViewTextBoxCell();
                        cell.Value = printerName;
                        Item.Cells.Add(cell);
                        break;
                    }
                    case ("PaperBins"):
                    {
                        cell = new DataGridViewComboBoxCell();
                        // The cell is filled before it is added so that the ReadOnly test below
                        // sees its items.
                        FillComboBox((DataGridViewComboBoxCell)cell, printerName);
                        Item.Cells.Add(cell);
                        // Sets the flag ReadOnly when there are no items. Therefor no changes are possible.
                        ((DataGridViewComboBoxCell) cell).ReadOnly = ((DataGridViewComboBoxCell) cell).Items.Count == 0;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the combo box cell with the paper bins of the printer.
        /// </summary>
        private void FillComboBox(DataGridViewComboBoxCell cell, string printerName)
        {
            // Delete the Items, otherwise we have duplicate values
            if (cell.Items != null)
            {
                cell.Items.Clear();
            }

            if (!string.IsNullOrEmpty(printerName))
            {
                PrinterSettings settings = new PrinterSettings();
                // Setting PrinterName makes PaperSources query that printer rather than the
                // default printer.
                settings.PrinterName = printerName;
                List<PaperBin> paperBins = new List<PaperBin>();
                foreach (PaperSource paperSource in settings.PaperSources)
                {
                    PaperBin paperBin = new PaperBin();
                    paperBin.PaperBinName = paperSource.SourceName;
                    // RawKind is an int and is narrowed to short to fit PaperBinNumber.
                    paperBin.PaperBinNumber = (short) paperSource.RawKind;
                    paperBins.Add(paperBin);
                }

                // With no sources the cell stays empty, which makes SetDataGridViewRow mark it
                // read-only.
                if (paperBins.Count > 0)
                {
                    cell.Items.AddRange(paperBins.ToArray());
                }
            }
        }

        /// <summary>
        /// Having a DataError handler, even an empty one, stops the grid from showing its default
        /// error dialog, for example when a cell value is not among its combo items.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // notify that the selection changed, so the forward button can be updated.
            EventHandler handler = _AllowForward;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Hook for AllowForward
        /// </summary>
        private event EventHandler _AllowForward;

        /// <summary>
        /// Interface Implementation of AllowForward
        /// </summary>
        public event EventHandler AllowForward
        {
            // Adds go to the private event that the SelectionChanged handler raises.
            add { _AllowForward += value; }
            remove { _AllowForward -= value; }
        }

        /// <summary>
        /// Interface Implemenation for ClientName.
        /// </summary>
        public string ClientName
        {
            set { _ClientName = value; } 
        }

        /// <summary>
        /// The ViewContextResult
        /// </summary>
        public ProfileData ControlInformation
        {
            get
            {
                // Returns null when no row is selected. The presenter reads null as "Forward
                // disabled".
                if (dataGridView1.SelectedRows == null || dataGridView1.SelectedRows.Count <= 0)
                {
                    return null;
                }

                PrinterProfile selected =
                    ((PrinterProfile)dataGridView1.SelectedRows[0].Tag);

                if (_ProfileData == null)
                {
                    _ProfileData = new ProfileData();
                }
                // Each read replaces the one-element array but reuses the same ProfileData, so
                // references returned earlier see later changes.
                _ProfileData.PrinterProfiles = new PrinterProfile[1];
                _ProfileData.PrinterProfiles[0] = selected;
                // The combo value is matched against each item's ToString. Without a value, the
                // profile keeps its printer name but gets no bin and no client name.
                if (dataGridView1.SelectedRows[0].Cells["PaperBins"].Value != null)
                {
                    PaperBin tempBin = null;
                    foreach (PaperBin paperBin in
                        ((DataGridViewComboBoxCell) dataGridView1.SelectedRows[0].Cells["PaperBins"]).Items)
                    {
                        if (paperBin.ToString().Equals((string) dataGridView1.SelectedRows[0].Cells["PaperBins"].Value))
                        {
                            tempBin = paperBin;
                            break;
                        }
                    }
                    _ProfileData.PrinterProfiles[0].PaperBin = tempBin.PaperBinName;
                    _ProfileData.PrinterProfiles[0].PaperBinNumber = tempBin.PaperBinNumber;
                    _ProfileData.PrinterProfiles[0].ClientName = _ClientName;
                }
                return _ProfileData;
            }

            // Any assigned value is ignored. It only drops the cached ProfileData, so the next
            // read creates a new one.
            set { this._ProfileData = null; }
        }

        /// <summary>
        /// Amout of Steps for this Control
        /// </summary>
        public int ControlCount { get; set; }

        /// <summary>
        /// Interface Implementation of Visible
        /// </summary>
        bool IPrinterProfileImportControl.Visible
        {
            // Maps the interface member onto the control's own Visible.
            get { return this.Visible; }
            set { this.Visible = value; }
        }

        /// <summary>
        /// Interface Implementation of Enabled
        /// </summary>
        bool IPrinterProfileImportControl.Enabled
        {
            // Maps the interface member onto the control's own Enabled.
            get { return this.Enabled; }
            set { this.Enabled = value; }
        }

        /// <summary>
        /// The dispose method
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // References are cleared first, so a read after disposal starts from a fresh
            // ProfileData with no client name.
            _ProfileData = null;
            _ClientName = null;

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
