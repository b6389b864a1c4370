/*
 * Provides a row control that shows one printer profile and lets the user edit it or, in delete
 * mode, only tick it for deletion. The constructor fills the printer, type, page size and
 * orientation lists before any profile exists. Assigning Profile or ControlInformation pushes the
 * profile into the controls through SetValues, and reading either property copies the controls
 * back into that same object through GetValues. Programmatic updates raise _SetByPrg so that the
 * combo and text events do not count them as user edits. A real user edit sets DataChanged and
 * raises PrinterProfile_DataChanged.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using PageSize = Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.PageSize;

#endregion

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Assistants
{
    [ToolboxItem(false)]
    public partial class DefineProfilePrinterControl : UserControl
    {
        /// <summary>
        /// Profile object edited in place: SetValues reads from it and GetValues writes the control
        /// values back into it.
        /// </summary>
        private PrinterProfile _PrinterProfile;
        /// <summary>
        /// Set by user edits to the fields other than the delete box, and cleared again after each
        /// full fill or SetValues pass.
        /// </summary>
        private bool _Changed;
        /// <summary>
        /// While true, LocalControl_Changed and cmbPrinter_SelectedIndexChanged ignore events, so
        /// filling lists or selecting stored values is not reported as a change.
        /// </summary>
        private bool _SetByPrg;
        /// <summary>
        /// Fixed at construction; in delete mode SetValues disables every field and shows the
        /// delete box instead.
        /// </summary>
        private bool _ForDelete;

        #region ContructorControl
        /// <summary>
        /// Initializes a new instance of the <see cref="DefineProfilePrinterControl"/> class.
        /// </summary>
        /// <param name="forDelete">if set to <c>true</c> [for delete].</param>
        public DefineProfilePrinterControl(bool forDelete)
        {
            InitializeComponent();
            // Runs before _ForDelete is assigned, which is harmless because the list fill does not
            // read that flag.
            FillBasicControls();
            _ForDelete = forDelete;
        }
        #endregion

        #region DataVerification
        /// <summary>
        /// Gets a value indicating whether this instance has valid data and will be deleted (will execute only for delete)
        /// </summary>
        /// <value><c>true</c> if this instance has valid data; otherwise, <c>false</c>.</value>
        public bool HasValidData
        {
            get
            {
                // Reading ControlInformation also runs GetValues, so this check copies the current
                // control values into the profile as a side effect; the result is true only when
                // the delete box is ticked.
                return (ControlInformation != null && cbDelete.Checked);
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the profile.
        /// </summary>
        /// <value>The profile.</value>
        public PrinterProfile ControlInformation
        {
            get
            {
                // Refreshes the held profile from the controls before returning it, so callers get
                // the current edits rather than the values assigned earlier.
                GetValues();
                return _PrinterProfile;
            }
            set
            {
                _PrinterProfile = value;
                SetValues();
            }
        }

        /// <summary>
        /// Gets a value indicating whether [for deletion].
        /// </summary>
        /// <value><c>true</c> if [for deletion]; otherwise, <c>false</c>.</value>
        public bool ForDeletion
        {
            get { return _ForDelete; }
        }

        /// <summary>
        /// Gets a value indicating whether [data changed].
        /// </summary>
        /// <value><c>true</c> if [data changed]; otherwise, <c>false</c>.</value>
        public bool DataChanged
        {
            get { return _Changed; }
        }

        /// <summary>
        /// Gets a value indicating whether [mark for deletion].
        /// </summary>
        /// <value><c>true</c> if [mark for deletion]; otherwise, <c>false</c>.</value>
        public bool MarkForDeletion
        {
            get { return cbDelete.Checked; }
        }

        /// <summary>
        /// Gets a value indicating whether [data valid].
        /// </summary>
        /// <value><c>true</c> if [data valid]; otherwise, <c>false</c>.</value>
        public bool DataValid
        {
            get { return ValidateValues(false); }
        }

        /// <summary>
        /// Gets or sets the profile.
        /// </summary>
        /// <value>The profile.</value>
        public PrinterProfile Profile
        {
            get
            {
                // Same read-back as ControlInformation; the two properties share the one backing
                // profile.
                GetValues();
                return _PrinterProfile;
            }
            set
            {
                _PrinterProfile = value;
                SetValues();
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Backing delegate for the public event, raised only from LocalControl_Changed.
        /// </summary>
        private event EventHandler _PrinterProfile_DataChanged;

        /// <summary>
        /// Occurs when [printer profile_ data changed].
        /// </summary>
        public event EventHandler PrinterProfile_DataChanged
        {
            add { _PrinterProfile_DataChanged += value; }
            remove { _PrinterProfile_DataChanged -= value; }
        }

        #endregion

        #region ControlHandling
        /// <summary>
        /// Fills the basic controls.
        /// </summary>
        private void FillBasicControls()
        {
            List<ComboBoxItem> list = new List<ComboBoxItem>();
            _SetByPrg = true;

            // The source is cleared before rebuilding, then set to the new list, after which
            // DisplayMember and ValueMember pick each item's Text and Tag.
            cmbPrinter.DataSource = null;
            foreach (string printerName in NativeMethods.GetInstalledPrinters())
            {
                list.Add(new ComboBoxItem(printerName, printerName));
            }

            cmbPrinter.DataSource = list;
            // A list with one entry leaves the combo disabled, since there is nothing to choose;
            // with several printers it starts with no selection.
            cmbPrinter.Enabled = list.Count > 1;
            cmbPrinter.DisplayMember = "Text";
            cmbPrinter.ValueMember = "Tag";

            if (list.Count == 1)
                cmbPrinter.SelectedItem = 0;
            else cmbPrinter.SelectedIndex = -1;

            cmbPrinterType.DataSource = null;
            list = new List<ComboBoxItem>();
            // One item per enum member, shown by its PrinterProfile text and carrying the enum
            // value as Tag, so GetValues can cast SelectedValue straight back to the enum.
            foreach (PrinterType printerType in Enum.GetValues(typeof(PrinterType)))
            {
                list.Add(new ComboBoxItem(PrinterProfile.PrinterTypeText(printerType), printerType));
            }

            cmbPrinterType.DataSource = list;
            cmbPrinterType.Enabled = list.Count > 1;
            cmbPrinterType.DisplayMember = "Text";
            cmbPrinterType.ValueMember = "Tag";


            if (list.Count == 1)
                cmbPrinterType.SelectedItem = 0;

            cmbPageSize.DataSource = null;
            list = new List<ComboBoxItem>();
            foreach (Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.PageSize pageSize in Enum.GetValues(typeof(PageSize)))
            {
                list.Add(new ComboBoxItem(PrinterProfile.PageSizeText(pageSize), pageSize));
            }

            cmbPageSize.DataSource = list;
            cmbPageSize.Enabled = list.Count > 1;
            cmbPageSize.DisplayMember = "Text";
            cmbPageSize.ValueMember = "Tag";

            if (list.Count == 1)
                cmbPageSize.SelectedItem = 0;

            cmbOrientation.DataSource = null;
            list = new List<ComboBoxItem>();
            foreach (Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.Orientation orientation in Enum.GetValues(typeof(Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.Orientation)))
            {
                list.Add(new ComboBoxItem(PrinterProfile.OrientationText(orientation), orientation));
            }

            cmbOrientation.DataSource = list;
            cmbOrientation.Enabled = list.Count > 1;
            cmbOrientation.DisplayMember = "Text";
            cmbOrientation.ValueMember = "Tag";

            if (list.Count == 1)
                cmbOrientation.SelectedItem = 0;

            // Turning the guard off and clearing _Changed last means none of the selection events
            // fired during the fill counts as an edit.
            _SetByPrg = false;
            _Changed = false;
        }

        /// <summary>
        /// Fills the paper bin.
        /// </summary>
        /// <param name="printerName">Name of the printer.</param>
        private void FillPaperBin(string printerName)
        {
            // The bin list always starts empty and disabled; it stays that way when the printer
            // name is null or empty or the printer reports no paper sources.
            cmbPaperBins.DataSource = null;
            cmbPaperBins.Enabled = false;
            if (!String.IsNullOrEmpty(printerName))
            {
                PrinterSettings settings = new PrinterSettings();
                settings.PrinterName = printerName;
                List<ComboBoxItem> list = new List<ComboBoxItem>();
                foreach (PaperSource ps in settings.PaperSources)
                {
                    PaperBin bin = new PaperBin();
                    bin.PaperBinName = ps.SourceName;
                    // Each entry stores the source's display name and its RawKind narrowed to
                    // short inside a PaperBin, which is the item's Tag.
                    bin.PaperBinNumber = (short)ps.RawKind;
                    list.Add(new ComboBoxItem(bin.PaperBinName, bin));
                }

                if (list.Count > 0)
                {
                    cmbPaperBins.DataSource = list;
                    cmbPaperBins.DisplayMember = "Text";
                    cmbPaperBins.ValueMember = "Tag";
                    // Example: a printer with one paper source gets that source selected and the
                    // combo stays disabled; with three sources nothing is preselected and the
                    // combo is enabled.
                    if (list.Count == 1)
                        cmbPaperBins.SelectedIndex = 0;
                    cmbPaperBins.Enabled = list.Count > 1;
                }
            }
        }
        #endregion

        #region Values
        /// <summary>
        /// Gets the values.
        /// </summary>
        private void GetValues()
        {
            // Writes the profile name unconditionally; each combo value is copied only when
            // something is selected, so unselected combos keep the profile's previous value.
            _PrinterProfile.PrinterProfileName = txtProfileName.Text;
            if (cmbPrinter.SelectedIndex > -1)
                _PrinterProfile.PrinterName = cmbPrinter.SelectedValue.ToString();
            if (cmbPaperBins.SelectedIndex > -1)
                _PrinterProfile.PaperBin = cmbPaperBins.SelectedValue.ToString();
            if (cmbPrinterType.SelectedIndex > -1)
                _PrinterProfile.PrinterType = (PrinterType)cmbPrinterType.SelectedValue;
            if (cmbPageSize.SelectedIndex > -1)
                _PrinterProfile.PageSize = (PageSize)cmbPageSize.SelectedValue;
            if (cmbOrientation.SelectedIndex > -1)
                _PrinterProfile.Orientation = (Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.Orientation)cmbOrientation.SelectedValue;
        }

        /// <summary>
        /// Sets the values.
        /// </summary>
        private void SetValues()
        {
            // The guard is raised before any control is touched so that the text and selection
            // changes below fire no DataChanged.
            _SetByPrg = true;
            if (_PrinterProfile == null)
                return;
            // Edit mode enables all fields and hides the delete box; delete mode does the reverse.
            txtProfileName.Enabled = !_ForDelete;
            cmbPrinter.Enabled = !_ForDelete;
            cmbPaperBins.Enabled = !_ForDelete;
            cmbPageSize.Enabled = !_ForDelete;
            cmbPrinterType.Enabled = !_ForDelete;
            cmbOrientation.Enabled = !_ForDelete;
            cbDelete.Visible = _ForDelete;
            cbDelete.Enabled = _ForDelete;
            txtProfileName.Text = _PrinterProfile.PrinterProfileName;
            if (!string.IsNullOrEmpty(_PrinterProfile.PrinterName))
            {
                cmbPrinter.SelectedValue = _PrinterProfile.PrinterName;
                // Rebuilding the bins resets that combo's Enabled state from the bin count,
                // overriding the value set just above.
                FillPaperBin(_PrinterProfile.PrinterName);
            }
            // Each field the profile already carries is selected and locked: a stored bin, any
            // printer type except none, any page size except notset, and any orientation except
            // Portrait.
            if (!string.IsNullOrEmpty(_PrinterProfile.PaperBin))
            {
                cmbPaperBins.SelectedValue = _PrinterProfile.PaperBin;
                cmbPaperBins.Enabled = false;
            }
            if (_PrinterProfile.PrinterType != Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.PrinterType.none)
            {
                cmbPrinterType.SelectedValue = _PrinterProfile.PrinterType;
                cmbPrinterType.Enabled = false;
            }
            if (_PrinterProfile.PageSize != Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.PageSize.notset)
            {
                cmbPageSize.SelectedValue = _PrinterProfile.PageSize;
                cmbPageSize.Enabled = false;
            }
            if (_PrinterProfile.Orientation != Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.Orientation.Portrait)
            {
                cmbOrientation.SelectedValue = _PrinterProfile.Orientation;
                cmbOrientation.Enabled = false;
            }

            // The group box caption is built from a fixed German prefix plus the text for the
            // profile's printer type.
            _gbPrinterProfile.Text = "Druckerprofil " + PrinterProfile.PrinterTypeText(_PrinterProfile.PrinterType);
            _Changed = false;
            _SetByPrg = false;
        }

        /// <summary>
        /// Validates the values.
        /// </summary>
        public bool ValidateValues(bool msg)
        {
            // Starting from _ForDelete means delete-mode rows always validate as true, while
            // edit-mode rows are valid only when no check below produces a message.
            bool ret = _ForDelete;
            string message = string.Empty;

            // Checks run in order and only the first failure is reported: name, then printer, then
            // bin and type, the last two only when their combos hold items.
            if (string.IsNullOrEmpty(txtProfileName.Text))
                message = "Bitte geben Sie einen Profilenamen an";
            else if (cmbPrinter.SelectedValue == null || cmbPrinter.SelectedIndex < 0)
                message = "Bitte wählen Sie einen Drucker aus";
            else if (cmbPaperBins.Items.Count > 0 && (cmbPaperBins.SelectedValue == null || cmbPaperBins.SelectedIndex < 0))
                message = "Bitte wählen Sie einen Druckerschacht aus";
            else if (cmbPrinterType.Items.Count > 0 && (cmbPrinterType.SelectedValue == null || cmbPrinterType.SelectedIndex < 0))
                message = "Bitte wählen Sie einen Druckertyp aus";
            if (!string.IsNullOrEmpty(message))
            {
                // With msg false, as DataValid passes, the check is silent and only returns the
                // result.
                if (msg)
                    MessageBox.Show(message);
            }
            else
                ret = true;
            return ret;
        }
        #endregion

        #region ControlEvents

        private void cmbPrinter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A user choice of printer reloads its paper bins and then is reported as a normal
            // edit.
            if (!_SetByPrg && cmbPrinter.SelectedIndex > -1)
            {
                FillPaperBin(cmbPrinter.SelectedValue.ToString());
                // Passing null as sender makes LocalControl_Changed treat this as a field edit,
                // and subscribers receive null event arguments on this path.
                LocalControl_Changed(null, null);
            }
        }

        private void LocalControl_Changed(object sender, EventArgs e)
        {
            if (!_SetByPrg)
            {
                // Ticking the delete box does not mark the data as changed, but it still raises
                // PrinterProfile_DataChanged below.
                if (!(sender is CheckBox) || !((CheckBox)sender).Name.Equals("cbDelete"))
                    _Changed = true;
                if (_PrinterProfile_DataChanged != null)
                    _PrinterProfile_DataChanged(this, e);
            }
        }
        #endregion
    }
}
