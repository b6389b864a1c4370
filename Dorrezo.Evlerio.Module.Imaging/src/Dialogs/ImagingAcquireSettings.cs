/*
 * Lets the user pick how images are acquired: from a TWAIN scanner or by importing files from a
 * folder. The constructor reads stored properties into _Settings, shows the matching panel, fills
 * the device list and then loads that device's image options into _ScanOptions and the read-only
 * fields. Image options live in a second property container keyed by the selected device text, so
 * changing the device reloads them. OK checks the folder choices, copies the controls back into
 * _Settings and writes both containers. The preview dialog can also change and save the image
 * options on its own.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Patient;
using Dorrezo.Evlerio.Services.PropertyService.Common;

namespace Dorrezo.Evlerio.Module.Imaging.Dialogs
{
    /// <summary>
    ///     Dialog to select the scan settings (scanner or folder)
    /// </summary>
    public class ImagingAcquireSettings : Form
    {
        #region Fields


        /// <summary>
        /// Twain Scan content Manipulation Options
        /// </summary>
        private Model.ImageManipulationOptions _ScanOptions =
            new Model.ImageManipulationOptions();
        /// <summary>
        ///     The settings
        /// </summary>
        private Model.AcquireSettings _Settings;

        /// <summary>
        ///     The twain service
        /// </summary>
        private TwainImagingService _TwainService;
        #endregion

        /// <summary>
        ///     Gets the twain service.
        /// </summary>
        /// <value>
        ///     The twain service.
        /// </value>
        private TwainImagingService TwainService
        {
            // Creates the service on first use and reuses it after that; Dispose clears the field,
            // so a later access would create a new one.
            get
            {
                if (_TwainService == null)
                {
                    _TwainService = new TwainImagingService();
                }
                return _TwainService;
            }
        }

        /// <summary>
        ///     Initializes a new instance of the
        ///     <see cref="ImagingAcquireSettings"> ImagingAcquireSettings </see>
        ///     class.
        /// </summary>
        public ImagingAcquireSettings()
        {
            // Order matters: the controls must exist before InitDialog writes to them, and
            // LoadSettings must fill _Settings first because InitDialog reads Service and
            // LoadScanDevices reads ScanLastDevice.
            InitializeComponent();
            LoadSettings();
            InitDialog();

            // When at least one device exists, setting SelectedIndex inside this call raises
            // cbDevices_SelectedIndexChanged, which already runs InitScanOptions for the selected
            // device.
            LoadScanDevices();

            // Covers an empty device list, where no selection event fires and the options come
            // from the "Default" container.
            InitScanOptions();
        }

        /// <summary>
        ///     Initializes the dialog depend on the acquire service
        /// </summary>
        private void InitDialog()
        {
            // Only the Folder branch copies the folder values into the text boxes and radio
            // buttons; the Scanner branch leaves those controls as they are.
            if (_Settings.Service == Model.AcquireService.Scanner)
            {
                optionSet.CheckedIndex = 0;

                gbSettings.Text = SR.ScanSettings_ServiceName_Scanner;
                lbInfo.Text = SR.ScanSettings_ServiceScanner_Info;

                pnlSettingsPath.Visible = false;
                pnlSettingsScanner.Visible = true;
            }
            else if (_Settings.Service == Model.AcquireService.Folder)
            {
                optionSet.CheckedIndex = 1;

                gbSettings.Text = SR.ScanSettings_ServiceName_Folder;
                lbInfo.Text = SR.ScanSettings_ServiceFolder_Info;

                pnlSettingsPath.Visible = true;
                pnlSettingsScanner.Visible = false;

                tbFolderPath.Text = _Settings.FolderPath;
     
                tbFolderFilter.Text = _Settings.FolderFilter;

                // Exactly one radio button ends up checked for a known enum value; a stored
                // integer outside the three options leaves all of them unchecked.
                rbDelAll.Checked = _Settings.FolderDelete == DeleteAfterImportOption.DeleteAllFiles;
                rbDelNone.Checked = _Settings.FolderDelete == DeleteAfterImportOption.DeleteNone;
                rbDelSelected.Checked = _Settings.FolderDelete == DeleteAfterImportOption.DeleteSelected;

                tbFolderEntryName.Text = _Settings.FolderEntryName;
                tbFolderFileDescription.Text = _Settings.FolderFileDescription;
            }
        }

        /// <summary>
        ///     Loads the scan devices.
        /// </summary>
        private void LoadScanDevices()
        {
            // Keys are device ids and values are display names; each combo item shows the name and
            // carries the id that AcquirePreviewImage needs.
            NameValueCollection devices = TwainService.Devices;
            foreach (string id in devices.Keys)
            {
                cbDevices.Items.Add(
                    new Model.DeviceComboBoxItem(
                        devices[id],
                        id
                        )
                    );
            }

            // With no devices nothing can be selected, so preview is disabled because it needs a
            // selected item.
            if (cbDevices.Items.Count > 0)
            {
                // Falls back to the first device when the stored text matches nothing, for example
                // when ScanLastDevice is empty on a first run.
                int selIdx = 0;
                // The stored last device is compared with each combo item's text, the same text
                // that cbDevices_SelectedIndexChanged stores, and the matching item is selected.
                for (int i = 0; i < cbDevices.Items.Count; i++)
                {
                    if (cbDevices.Items[i].ToString() == _Settings.ScanLastDevice)
                    {
                        selIdx = i;
                        break;
                    }
                }
                // Raises cbDevices_SelectedIndexChanged, which overwrites ScanLastDevice with this
                // item's text and reloads image options for it.
                cbDevices.SelectedIndex = selIdx;

                btPreview.Enabled = true;
            }
            else
            {
                btPreview.Enabled = false;
            }
        }

        /// <summary>
        /// Determines whether the specified path is special folder.
        /// </summary>
        /// <param name="Path">The path.</param>
        /// <returns></returns>
        private Boolean IsSpecialFolder(string Path)
        {
            // A blank or whitespace-only path is not treated as special here; pbOk_Click rejects
            // blank paths before calling this method.
            if (string.IsNullOrEmpty(Path.Trim())) return false;

			// blacklist: drive root, system root and all special folders
			string sp1 = Path.Trim().TrimEnd('\\');
			// Trailing backslashes are stripped before comparing, so "c:\" becomes "c:" and
			// matches, and "C:\Windows\" matches a SystemRoot of "C:\Windows"; the comparison
			// ignores case.
			if (sp1.Equals("C:", StringComparison.InvariantCultureIgnoreCase) || sp1.Equals(Environment.GetEnvironmentVariable("SystemRoot").TrimEnd('\\'), StringComparison.InvariantCultureIgnoreCase)) return true;
			// Each Environment.SpecialFolder value is checked. The match must be exact, so a
			// special folder itself is refused but a subfolder inside it is allowed.
			foreach (Environment.SpecialFolder folder in Enum.GetValues(typeof (Environment.SpecialFolder)))
			{
				try
				{
					// GetFullPath and TrimEnd bring both sides to the same form before comparing;
					// an entry whose lookup throws is skipped by the catch and the loop goes on.
					string sp = System.IO.Path.GetFullPath(Environment.GetFolderPath(folder)).TrimEnd('\\');
					if (sp1.Equals(sp, StringComparison.InvariantCultureIgnoreCase)) return true;
				}
				catch
				{
					// getfolderpath throws exception on internal root folder like SystemDirectory
				}
			}
            // default
		    return false;
        }

        /// <summary>
        /// Sets the combobox option and his sub options from settings.
        /// </summary>
        private void InitScanOptions()
        {
            // Reads the stored values again from the container of the current ScanLastDevice, so
            // any unsaved in-memory changes to the image options are dropped here.
            LoadScanImgOptions();
            _ScanOptions.Brightness = _Settings.ScanImgBrightness;
            _ScanOptions.Contrast = _Settings.ScanImgConstrast;
            _ScanOptions.Size = _Settings.ScanImgSize;
            _ScanOptions.Grayscale = _Settings.ScanImgGrayscale;

            _ScanOptions.AskMorePages = _Settings.AskMorePages;

            // Displays the values from _Settings, not _ScanOptions; right after the copy above
            // both hold the same numbers.
            RenderScanOptions();
        }

        /// <summary>
        /// Display the scan optins saved in _Settings.
        /// </summary>
        private void RenderScanOptions()
        {
            // Formatting uses the current culture, so a contrast of 1.5 may show as "1,5". Size
            // gets a percent sign, e.g. 100 shows as "100%". These boxes are disabled and never
            // read back.
            tbBrightness.Text = _Settings.ScanImgBrightness.ToString();
            tbContrast.Text = _Settings.ScanImgConstrast.ToString();
            tbSize.Text =
                _Settings.ScanImgSize.ToString() +
                "%";
            chkGrayscale.Checked = _Settings.ScanImgGrayscale;

            chkAskMorePages.Checked = _Settings.AskMorePages;
        }

        /// <summary>
        ///     Loads the settings.
        /// </summary>
        private void LoadSettings()
        {
            // Every lookup below needs this container, so a missing container aborts construction
            // and no dialog is created.
            IPropertyContainer container = GetPropertyContainer();
            if (container == null)
            {
                throw new ArgumentNullException("Property Container");
            }

            // pbOk_Click casts optionSet.CheckedIndex straight to this enum, so the stored integer
            // is the option index; a missing key defaults to Scanner.
            _Settings.Service =
                (Model.AcquireService)
                container.GetInt32(UncPathHelper.ExtractKey("Service"), (int)Model.AcquireService.Scanner);

            // Missing keys fall back to the user's Personal folder, a "*.pdf" filter and
            // DeleteNone, so a first run starts without deletion.
            _Settings.FolderPath =
                container.GetString(
                    UncPathHelper.ExtractKey("FolderPath"),
                    Environment.GetFolderPath(Environment.SpecialFolder.Personal)
                );
            _Settings.FolderFilter =
                container.GetString(
                    UncPathHelper.ExtractKey("FolderFilter"),
                    "*.pdf"
                );
            _Settings.FolderDelete =
                (DeleteAfterImportOption)
                container.GetInt32(UncPathHelper.ExtractKey("FolderDelete"), (int)DeleteAfterImportOption.DeleteNone);
            _Settings.FolderEntryName =
                container.GetString(
                    UncPathHelper.ExtractKey("FolderEntryName"),
                    string.Empty
                );
            _Settings.FolderFileDescription =
                container.GetString(
                    UncPathHelper.ExtractKey("FolderFileDescription"),
                    string.Empty
                );
            // Holds the combo item's display text, not the device id, and it also selects which
            // image-option container is read and written.
            _Settings.ScanLastDevice =
                container.GetString(UncPathHelper.ExtractKey("ScanLastDevice"), string.Empty);

            // Must come after ScanLastDevice is set, because that value picks the container the
            // image options are read from.
            LoadScanImgOptions();
        }

        /// <summary>
        /// Loads the scan-specific options from settings
        /// </summary>
        private void LoadScanImgOptions()
        {
            // An empty ScanLastDevice falls back to the "Default" container inside
            // GetPropertyContainerScanConfig.
            IPropertyContainer container = GetPropertyContainerScanConfig(_Settings.ScanLastDevice);
            if (container == null)
            {
                throw new ArgumentNullException("Property Container");
            }

            // A fresh options object supplies the default for each key that has not been stored
            // yet.
            Model.ImageManipulationOptions def = new Model.ImageManipulationOptions();

            _Settings.ScanImgBrightness =
                container.GetInt32(UncPathHelper.ExtractKey("Brightness"), def.Brightness);
            // Contrast is a double; SaveSettingsScanner writes it with the invariant culture so it
            // reads back the same on any locale.
            _Settings.ScanImgConstrast =
                container.GetDouble(UncPathHelper.ExtractKey("Contrast"), def.Contrast);
            _Settings.ScanImgSize =
                container.GetInt32(UncPathHelper.ExtractKey("Size"), def.Size);
            _Settings.ScanImgGrayscale =
                container.GetBoolean(UncPathHelper.ExtractKey("Grayscale"), def.Grayscale);
            _Settings.AskMorePages =
                container.GetBoolean(UncPathHelper.ExtractKey("AskMorePages"), def.AskMorePages);
        }

        /// <summary>
        ///     Saves the settings.
        /// </summary>
        private void SaveSettings()
        {
            IPropertyContainer container = GetPropertyContainer();

            // Enums are stored as integer strings, matching the GetInt32 reads in LoadSettings.
            container.SetProperty("Service", Convert.ToString((int) _Settings.Service));
            container.SetProperty("FolderPath", _Settings.FolderPath);
            container.SetProperty("FolderFilter", _Settings.FolderFilter);
            container.SetProperty("FolderDelete", Convert.ToString((int) _Settings.FolderDelete));
            container.SetProperty("FolderEntryName", _Settings.FolderEntryName);
            container.SetProperty("FolderFileDescription", _Settings.FolderFileDescription);
            container.SetProperty("ScanLastDevice", _Settings.ScanLastDevice);

            // Saves the workstation container first, then the image options for the current
            // device.
            AppRuntime.PropertyService.SaveProperties(container);

            // settings for scanner properties
            SaveSettingsScanner();
        }

        /// <summary>
        ///     Saves the scanner settings.
        /// </summary>
        private void SaveSettingsScanner()
        {
            // Same container selection as LoadScanImgOptions, so the values go under the currently
            // selected device text, or "Default" if none.
            IPropertyContainer container = GetPropertyContainerScanConfig(_Settings.ScanLastDevice);

            container.SetProperty("Brightness", Convert.ToString(_Settings.ScanImgBrightness));
            // The invariant culture keeps '.' as the decimal separator. The integers have no
            // separator, and booleans are written as "True" or "False".
            container.SetProperty("Contrast", Convert.ToString(_Settings.ScanImgConstrast, CultureInfo.InvariantCulture));
            container.SetProperty("Size", Convert.ToString(_Settings.ScanImgSize));
            container.SetProperty("Grayscale", Convert.ToString(_Settings.ScanImgGrayscale));
            container.SetProperty("AskMorePages", Convert.ToString(_Settings.AskMorePages));

            AppRuntime.PropertyService.SaveProperties(container);
        }

        /// <summary>
        ///     Gets the property container.
        /// </summary>
        /// <returns></returns>
        private IPropertyContainer GetPropertyContainer()
        {
            // The workstation name is part of the path, so service, folder options and last device
            // are kept separately for each workstation.
            return AppRuntime.PropertyService.GetPropertyContainer(
                0,
                UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath("/System/Imaging/" + AppRuntime.GetWorkStationName() + "/")),
                false);
        }

        /// <summary>
        ///     Gets the property container scanner configuration
        /// </summary>
        /// <param name="scanner">device Id or null</param>
        /// <returns></returns>
        private IPropertyContainer GetPropertyContainerScanConfig(String scanner)
        {
            // A null or empty device text maps to "Default". The device text becomes a path
            // segment, so image options are shared by all workstations using the same device name.
            if (String.IsNullOrEmpty(scanner)) scanner = "Default";
            return AppRuntime.PropertyService.GetPropertyContainer(
                0,
                UncPathHelper.BuildDbsUncPath(
                    UncPathHelper.ExtractPath(
                        "/System/Imaging/" + scanner + "/"
                        )
                    ),
                false);
        }

        /// <summary>
        ///     Handles the Click event of the button OK
        /// </summary>
        private void pbOk_Click(object sender, EventArgs e)
        {
            // Validation runs only for the folder option (index 1); choosing the scanner saves
            // without checks.
            if (optionSet.CheckedIndex == 1)
            {
                if (String.IsNullOrEmpty(tbFolderPath.Text.Trim()))
                {
                    MessageBox.Show(
                        this,
                        SR.ScanSettings_ServiceFolder_ErrorEmptyPath,
                        SR.ScanSettings_Service_ErrorMessageTitle,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return;
                }
                // The special-folder check applies only when some deletion is chosen; with
                // DeleteNone any folder is accepted.
                if (!rbDelNone.Checked && IsSpecialFolder(tbFolderPath.Text))
                {
                    MessageBox.Show(
                        this,
                        string.Format(SR.ScanSettings_ServiceFolder_PathNotAllowed, tbFolderPath.Text),
                        SR.ScanSettings_Service_ErrorMessageTitle,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                        );
                    return;
                }
                // The default button is No (Button2), so pressing Enter declines; returning keeps
                // the dialog open with nothing saved.
                if (!rbDelNone.Checked &&
                    MessageBox.Show(
                        this,
                        string.Format(SR.ScanSettings_ServiceFolder_DeleteWariningMessage, tbFolderPath.Text),
                        SR.ScanSettings_Service_WarningMessageTitle,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button2
                        ) == DialogResult.No)
                {
                    return;
                }
            }

            // Index 0 or 1 maps straight to the enum, matching how InitDialog maps the enum back
            // to CheckedIndex.
            _Settings.Service=(Model.AcquireService) optionSet.CheckedIndex;

            // Folder fields are copied even when the scanner is chosen, so they persist across
            // mode switches.
            _Settings.FolderPath = tbFolderPath.Text.Trim();
            // All spaces are removed, e.g. "*.pdf, *.jpg" becomes "*.pdf,*.jpg", matching the
            // comma-separated form shown in the hint label.
            _Settings.FolderFilter = tbFolderFilter.Text.Replace(" ", string.Empty);

            // If no radio button is checked, FolderDelete keeps the value loaded from storage.
            if(rbDelAll.Checked)
            {
                _Settings.FolderDelete = DeleteAfterImportOption.DeleteAllFiles;
            }
            else if(rbDelNone.Checked)
            {
                _Settings.FolderDelete = DeleteAfterImportOption.DeleteNone;
            }
            else if (rbDelSelected.Checked)
            {
                _Settings.FolderDelete = DeleteAfterImportOption.DeleteSelected;
            }

            _Settings.FolderEntryName = tbFolderEntryName.Text.Trim();
            _Settings.FolderFileDescription = tbFolderFileDescription.Text.Trim();

            // This also writes the scanner options, including changes made in a preview that was
            // cancelled, since the change event already put them into _Settings.
            SaveSettings();

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        ///     Handles the Click event of the button Cancel
        /// </summary>
        private void pbCancel_Click(object sender, EventArgs e)
        {
            // pbCancel is also the form's CancelButton, so Escape reaches this handler; nothing is
            // saved.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        ///     Handles the ValueChanged event of the optionSet control to
        ///     refersh the dialog after changing the option
        /// </summary>
        private void optionSet_ValueChanged(object sender, EventArgs e)
        {
            // Any other index, such as -1, leaves Service unchanged but still refreshes the
            // panels.
            if (optionSet.CheckedIndex == 0)
            {
                _Settings.Service = Model.AcquireService.Scanner;
            }
            else if (optionSet.CheckedIndex == 1)
            {
                _Settings.Service = Model.AcquireService.Folder;
            }
            // Switching to folder mode refills the folder controls from _Settings, which changes
            // only on OK, so unsaved edits in those boxes are replaced.
            InitDialog();
        }

        /// <summary>
        ///     Handles the Click event of the btFolderSelection control.
        /// </summary>
        private void btFolderSelection_Click(object sender, EventArgs e)
        {
            // The using block disposes the browser after it closes; the path box changes only when
            // the user confirms.
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.Description = SR.ScanSettings_ServiceFolder_FolderLannetorTitle;
                fbd.ShowNewFolderButton = true;
                fbd.SelectedPath = tbFolderPath.Text;

                if (fbd.ShowDialog(this) == DialogResult.OK)
                {
                    tbFolderPath.Text = fbd.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Pereview (but first actual scan)
        /// </summary>
        private void btPreview_Click(object sender, EventArgs e)
        {
            String lastScanFile = string.Empty;
            // Nothing is selected when the list is empty, so the preview cannot start.
            if (cbDevices.SelectedIndex < 0) return;

            MessageBox.Show(this, "Bitte führen Sie einen Beispielscan durch. Anhand dieses können die Einstellungen angepasst werden.", "Hinweis", MessageBoxButtons.OK);

            // LoadScanDevices adds only DeviceComboBoxItem objects, so this cast yields the
            // selected device.
            Model.DeviceComboBoxItem cbDevice = cbDevices.SelectedItem as Model.DeviceComboBoxItem;
            try
            {
                // The form is disabled during the scan to block input. The inner finally enables
                // it again even if acquiring throws, before the outer catch shows the error.
                this.Enabled = false;
                try
                {
                    lastScanFile =
                        TwainService.AcquirePreviewImage(
                            this,
                            cbDevice.DeviceID,
                            Dorrezo.Evlerio.Client.Services.AcquiredImageFormat.Jpeg
                            );
                }
                finally
                {
                    this.Enabled = true;
                }
            }
            catch (Exception)
            {
                MessageDialog.Show(this, SR.ErrorTransferingImage);
            }
            // A preview opens only when a file path came back.
            if (!string.IsNullOrEmpty(lastScanFile))
            {
                ScanSettingsPreview prev = new ScanSettingsPreview();
                // Each change in the preview is written into _Settings and the read-only fields
                // through this handler.
                prev.ImageManipulationOptions_Changed += this.prev_ImageManipulationOptions_Changed;
                prev.LoadImage(lastScanFile);
                prev.SetOptions(_ScanOptions);
                // Accepting saves only the scanner container for the current device. Cancelling
                // saves nothing, but _Settings keeps the changed values until they are reloaded or
                // OK saves them.
                if (prev.ShowDialog(this) == DialogResult.OK)
                {
                    // Save Settings when preview is accepted
                    SaveSettingsScanner();
                }
                // The handler is removed before disposal so the dialog holds no reference to this
                // form.
                prev.ImageManipulationOptions_Changed -= this.prev_ImageManipulationOptions_Changed;
                prev.Dispose();
            }
        }

        /// <summary>
        ///     Handles the SelectedIndexChanged event of the cbDevices control.
        ///     Change last device selected
        /// </summary>
        private void cbDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the item text, not the id, then reloads that device's stored options and
            // drops any unsaved ones.
            this._Settings.ScanLastDevice = cbDevices.SelectedItem.ToString();
            InitScanOptions();
        }

        /// <summary>
        /// handle event from preview
        /// </summary>
        private void prev_ImageManipulationOptions_Changed(object sender, EventArgs e)
        {
            // The preview is expected to raise this event with ImageManipulationOptionsEventArgs.
            Dorrezo.Evlerio.Module.Imaging.Model.ImageManipulationOptions Options =
                (e as Dorrezo.Evlerio.Module.Imaging.Model.ImageManipulationOptionsEventArgs).Options;

            // Only these four values come from the preview; AskMorePages is set only by its
            // checkbox.
            _Settings.ScanImgBrightness = Options.Brightness;
            _Settings.ScanImgConstrast = Options.Contrast;
            _Settings.ScanImgSize = Options.Size;
            _Settings.ScanImgGrayscale = Options.Grayscale;

            RenderScanOptions();
        }

        /// <summary>
        /// Keeps _Settings in step with the checkbox; RenderScanOptions setting Checked raises this
        /// again and writes the same value back.
        /// </summary>
        private void chkAskMorePages_CheckedChanged(object sender, EventArgs e)
        {
            _Settings.AskMorePages = chkAskMorePages.Checked;
        }

        /// <summary>
        ///     Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing">
        ///     true to release both managed and
        ///     unmanaged resources; false to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Only the reference is dropped; the TwainService getter would create a new instance
            // if used after this.
            _TwainService = null;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.Label lbDevices;
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.optionSet = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.lblInfo = new Infragistics.Win.Misc.UltraLabel();
            this.pbOk = new Infragistics.Win.Misc.UltraButton();
            this.pbCancel = new Infragistics.Win.Misc.UltraButton();
            this.gbSettings = new System.Windows.Forms.GroupBox();
            this.pnlSettingsScanner = new System.Windows.Forms.Panel();
            this.chkGrayscale = new System.Windows.Forms.CheckBox();
            this.tbSize = new System.Windows.Forms.TextBox();
            this.lbSize = new System.Windows.Forms.Label();
            this.tbContrast = new System.Windows.Forms.TextBox();
            this.lbContrast = new System.Windows.Forms.Label();
            this.tbBrightness = new System.Windows.Forms.TextBox();
            this.lbBrightness = new System.Windows.Forms.Label();
            this.btPreview = new System.Windows.Forms.Button();
            this.cbDevices = new System.Windows.Forms.ComboBox();
            this.pnlSettingsPath = new System.Windows.Forms.Panel();
            this.tbFolderFileDescription = new System.Windows.Forms.TextBox();
            this.lbFileDescription = new System.Windows.Forms.Label();
            this.tbFolderEntryName = new System.Windows.Forms.TextBox();
            this.lbEntryName = new System.Windows.Forms.Label();
            this.rbDelAll = new System.Windows.Forms.RadioButton();
            this.btFolderSelection = new System.Windows.Forms.Button();
            this.lbPath = new System.Windows.Forms.Label();
            this.rbDelSelected = new System.Windows.Forms.RadioButton();
            this.tbFolderPath = new System.Windows.Forms.TextBox();
            this.rbDelNone = new System.Windows.Forms.RadioButton();
            this.tbFolderFilter = new System.Windows.Forms.TextBox();
            this.lbDelete = new System.Windows.Forms.Label();
            this.lbFilter = new System.Windows.Forms.Label();
            this.lbFilterInfo = new System.Windows.Forms.Label();
            this.lbInfo = new Infragistics.Win.Misc.UltraLabel();
            this.gpScanImageManipulation = new System.Windows.Forms.GroupBox();
            this.chkAskMorePages = new System.Windows.Forms.CheckBox();
            lbDevices = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.optionSet)).BeginInit();
            this.gbSettings.SuspendLayout();
            this.pnlSettingsScanner.SuspendLayout();
            this.pnlSettingsPath.SuspendLayout();
            this.gpScanImageManipulation.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbDevices
            // 
            lbDevices.AutoSize = true;
            lbDevices.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lbDevices.Location = new System.Drawing.Point(4, 6);
            lbDevices.Name = "lbDevices";
            lbDevices.Size = new System.Drawing.Size(36, 13);
            lbDevices.TabIndex = 12;
            lbDevices.Text = "&Gerät:";
            // 
            // optionSet
            // 
            this.optionSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "Scanner";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Dateien aus einem Verzeichnis einlesen";
            this.optionSet.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.optionSet.ItemSpacingVertical = 3;
            this.optionSet.Location = new System.Drawing.Point(12, 43);
            this.optionSet.Name = "optionSet";
            this.optionSet.Size = new System.Drawing.Size(390, 41);
            this.optionSet.TabIndex = 0;
            this.optionSet.ValueChanged += new System.EventHandler(this.optionSet_ValueChanged);
            // 
            // lblInfo
            // 
            this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInfo.Location = new System.Drawing.Point(12, 12);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(390, 25);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.Text = "Bitte wählen Sie die Scanfunktion aus die Sie verwenden möchten:";
            // 
            // pbOk
            // 
            this.pbOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbOk.Location = new System.Drawing.Point(246, 361);
            this.pbOk.Name = "pbOk";
            this.pbOk.Size = new System.Drawing.Size(75, 23);
            this.pbOk.TabIndex = 2;
            this.pbOk.Text = "&OK";
            this.pbOk.Click += new System.EventHandler(this.pbOk_Click);
            // 
            // pbCancel
            // 
            this.pbCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.pbCancel.Location = new System.Drawing.Point(327, 361);
            this.pbCancel.Name = "pbCancel";
            this.pbCancel.Size = new System.Drawing.Size(75, 23);
            this.pbCancel.TabIndex = 3;
            this.pbCancel.Text = "&Abbrechen";
            this.pbCancel.Click += new System.EventHandler(this.pbCancel_Click);
            // 
            // gbSettings
            // 
            this.gbSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSettings.Controls.Add(this.pnlSettingsScanner);
            this.gbSettings.Controls.Add(this.pnlSettingsPath);
            this.gbSettings.Controls.Add(this.lbInfo);
            this.gbSettings.Location = new System.Drawing.Point(12, 90);
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.Size = new System.Drawing.Size(390, 258);
            this.gbSettings.TabIndex = 4;
            this.gbSettings.TabStop = false;
            this.gbSettings.Text = "Settings";
            // 
            // pnlSettingsScanner
            // 
            this.pnlSettingsScanner.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSettingsScanner.Controls.Add(this.chkAskMorePages);
            this.pnlSettingsScanner.Controls.Add(this.gpScanImageManipulation);
            this.pnlSettingsScanner.Controls.Add(this.cbDevices);
            this.pnlSettingsScanner.Controls.Add(lbDevices);
            this.pnlSettingsScanner.Location = new System.Drawing.Point(6, 50);
            this.pnlSettingsScanner.Name = "pnlSettingsScanner";
            this.pnlSettingsScanner.Size = new System.Drawing.Size(378, 203);
            this.pnlSettingsScanner.TabIndex = 15;
            this.pnlSettingsScanner.Visible = false;
            // 
            // chkGrayscale
            // 
            this.chkGrayscale.AutoSize = true;
            this.chkGrayscale.Enabled = false;
            this.chkGrayscale.Location = new System.Drawing.Point(177, 104);
            this.chkGrayscale.Name = "chkGrayscale";
            this.chkGrayscale.Size = new System.Drawing.Size(78, 17);
            this.chkGrayscale.TabIndex = 21;
            this.chkGrayscale.Text = "Graustufen";
            this.chkGrayscale.UseVisualStyleBackColor = true;
            // 
            // tbSize
            // 
            this.tbSize.Enabled = false;
            this.tbSize.Location = new System.Drawing.Point(233, 78);
            this.tbSize.Name = "tbSize";
            this.tbSize.Size = new System.Drawing.Size(75, 20);
            this.tbSize.TabIndex = 20;
            // 
            // lbSize
            // 
            this.lbSize.AutoSize = true;
            this.lbSize.Location = new System.Drawing.Point(174, 81);
            this.lbSize.Name = "lbSize";
            this.lbSize.Size = new System.Drawing.Size(36, 13);
            this.lbSize.TabIndex = 19;
            this.lbSize.Text = "Größe";
            // 
            // tbContrast
            // 
            this.tbContrast.Enabled = false;
            this.tbContrast.Location = new System.Drawing.Point(233, 52);
            this.tbContrast.Name = "tbContrast";
            this.tbContrast.Size = new System.Drawing.Size(75, 20);
            this.tbContrast.TabIndex = 18;
            // 
            // lbContrast
            // 
            this.lbContrast.AutoSize = true;
            this.lbContrast.Location = new System.Drawing.Point(174, 55);
            this.lbContrast.Name = "lbContrast";
            this.lbContrast.Size = new System.Drawing.Size(51, 13);
            this.lbContrast.TabIndex = 17;
            this.lbContrast.Text = "Konstrast";
            // 
            // tbBrightness
            // 
            this.tbBrightness.Enabled = false;
            this.tbBrightness.Location = new System.Drawing.Point(233, 26);
            this.tbBrightness.Name = "tbBrightness";
            this.tbBrightness.Size = new System.Drawing.Size(75, 20);
            this.tbBrightness.TabIndex = 16;
            // 
            // lbBrightness
            // 
            this.lbBrightness.AutoSize = true;
            this.lbBrightness.Location = new System.Drawing.Point(174, 29);
            this.lbBrightness.Name = "lbBrightness";
            this.lbBrightness.Size = new System.Drawing.Size(50, 13);
            this.lbBrightness.TabIndex = 15;
            this.lbBrightness.Text = "Helligkeit";
            // 
            // btPreview
            // 
            this.btPreview.Location = new System.Drawing.Point(6, 19);
            this.btPreview.Name = "btPreview";
            this.btPreview.Size = new System.Drawing.Size(100, 23);
            this.btPreview.TabIndex = 14;
            this.btPreview.Text = "Bearbeiten";
            this.btPreview.UseVisualStyleBackColor = true;
            this.btPreview.Click += new System.EventHandler(this.btPreview_Click);
            // 
            // cbDevices
            // 
            this.cbDevices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDevices.FormattingEnabled = true;
            this.cbDevices.Location = new System.Drawing.Point(46, 3);
            this.cbDevices.MaxDropDownItems = 10;
            this.cbDevices.Name = "cbDevices";
            this.cbDevices.Size = new System.Drawing.Size(329, 21);
            this.cbDevices.TabIndex = 13;
            this.cbDevices.SelectedIndexChanged += new System.EventHandler(this.cbDevices_SelectedIndexChanged);
            // 
            // pnlSettingsPath
            // 
            this.pnlSettingsPath.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSettingsPath.Controls.Add(this.tbFolderFileDescription);
            this.pnlSettingsPath.Controls.Add(this.lbFileDescription);
            this.pnlSettingsPath.Controls.Add(this.tbFolderEntryName);
            this.pnlSettingsPath.Controls.Add(this.lbEntryName);
            this.pnlSettingsPath.Controls.Add(this.rbDelAll);
            this.pnlSettingsPath.Controls.Add(this.btFolderSelection);
            this.pnlSettingsPath.Controls.Add(this.lbPath);
            this.pnlSettingsPath.Controls.Add(this.rbDelSelected);
            this.pnlSettingsPath.Controls.Add(this.tbFolderPath);
            this.pnlSettingsPath.Controls.Add(this.rbDelNone);
            this.pnlSettingsPath.Controls.Add(this.tbFolderFilter);
            this.pnlSettingsPath.Controls.Add(this.lbDelete);
            this.pnlSettingsPath.Controls.Add(this.lbFilter);
            this.pnlSettingsPath.Controls.Add(this.lbFilterInfo);
            this.pnlSettingsPath.Location = new System.Drawing.Point(6, 50);
            this.pnlSettingsPath.Name = "pnlSettingsPath";
            this.pnlSettingsPath.Size = new System.Drawing.Size(378, 203);
            this.pnlSettingsPath.TabIndex = 14;
            this.pnlSettingsPath.Visible = false;
            // 
            // tbFolderFileDescription
            // 
            this.tbFolderFileDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFolderFileDescription.Location = new System.Drawing.Point(108, 171);
            this.tbFolderFileDescription.Name = "tbFolderFileDescription";
            this.tbFolderFileDescription.Size = new System.Drawing.Size(267, 20);
            this.tbFolderFileDescription.TabIndex = 20;
            // 
            // lbFileDescription
            // 
            this.lbFileDescription.AutoSize = true;
            this.lbFileDescription.Location = new System.Drawing.Point(3, 174);
            this.lbFileDescription.Name = "lbFileDescription";
            this.lbFileDescription.Size = new System.Drawing.Size(99, 13);
            this.lbFileDescription.TabIndex = 19;
            this.lbFileDescription.Text = "Dateibeschreibung:";
            // 
            // tbFolderEntryName
            // 
            this.tbFolderEntryName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFolderEntryName.Location = new System.Drawing.Point(73, 145);
            this.tbFolderEntryName.Name = "tbFolderEntryName";
            this.tbFolderEntryName.Size = new System.Drawing.Size(302, 20);
            this.tbFolderEntryName.TabIndex = 16;
            // 
            // lbEntryName
            // 
            this.lbEntryName.AutoSize = true;
            this.lbEntryName.Location = new System.Drawing.Point(3, 148);
            this.lbEntryName.Name = "lbEntryName";
            this.lbEntryName.Size = new System.Drawing.Size(65, 13);
            this.lbEntryName.TabIndex = 17;
            this.lbEntryName.Text = "Eintragstext:";
            // 
            // rbDelAll
            // 
            this.rbDelAll.AutoSize = true;
            this.rbDelAll.Location = new System.Drawing.Point(184, 122);
            this.rbDelAll.Name = "rbDelAll";
            this.rbDelAll.Size = new System.Drawing.Size(192, 17);
            this.rbDelAll.TabIndex = 15;
            this.rbDelAll.TabStop = true;
            this.rbDelAll.Text = "Alle Dateien im Verzeichnis löschen";
            this.rbDelAll.UseVisualStyleBackColor = true;
            // 
            // btFolderSelection
            // 
            this.btFolderSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btFolderSelection.Location = new System.Drawing.Point(307, 1);
            this.btFolderSelection.Name = "btFolderSelection";
            this.btFolderSelection.Size = new System.Drawing.Size(68, 23);
            this.btFolderSelection.TabIndex = 14;
            this.btFolderSelection.Text = "Auswählen";
            this.btFolderSelection.UseVisualStyleBackColor = true;
            this.btFolderSelection.Click += new System.EventHandler(this.btFolderSelection_Click);
            // 
            // lbPath
            // 
            this.lbPath.AutoSize = true;
            this.lbPath.Location = new System.Drawing.Point(3, 6);
            this.lbPath.Name = "lbPath";
            this.lbPath.Size = new System.Drawing.Size(64, 13);
            this.lbPath.TabIndex = 7;
            this.lbPath.Text = "Verzeichnis:";
            // 
            // rbDelSelected
            // 
            this.rbDelSelected.AutoSize = true;
            this.rbDelSelected.Location = new System.Drawing.Point(184, 99);
            this.rbDelSelected.Name = "rbDelSelected";
            this.rbDelSelected.Size = new System.Drawing.Size(173, 17);
            this.rbDelSelected.TabIndex = 13;
            this.rbDelSelected.TabStop = true;
            this.rbDelSelected.Text = "Nur importierte Dateien löschen";
            this.rbDelSelected.UseVisualStyleBackColor = true;
            // 
            // tbFolderPath
            // 
            this.tbFolderPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFolderPath.Location = new System.Drawing.Point(73, 3);
            this.tbFolderPath.Name = "tbFolderPath";
            this.tbFolderPath.Size = new System.Drawing.Size(228, 20);
            this.tbFolderPath.TabIndex = 6;
            // 
            // rbDelNone
            // 
            this.rbDelNone.AutoSize = true;
            this.rbDelNone.Location = new System.Drawing.Point(184, 76);
            this.rbDelNone.Name = "rbDelNone";
            this.rbDelNone.Size = new System.Drawing.Size(95, 17);
            this.rbDelNone.TabIndex = 12;
            this.rbDelNone.TabStop = true;
            this.rbDelNone.Text = "Nichts löschen";
            this.rbDelNone.UseVisualStyleBackColor = true;
            // 
            // tbFolderFilter
            // 
            this.tbFolderFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFolderFilter.Location = new System.Drawing.Point(73, 29);
            this.tbFolderFilter.Name = "tbFolderFilter";
            this.tbFolderFilter.Size = new System.Drawing.Size(302, 20);
            this.tbFolderFilter.TabIndex = 8;
            // 
            // lbDelete
            // 
            this.lbDelete.AutoSize = true;
            this.lbDelete.Location = new System.Drawing.Point(3, 78);
            this.lbDelete.Name = "lbDelete";
            this.lbDelete.Size = new System.Drawing.Size(175, 13);
            this.lbDelete.TabIndex = 11;
            this.lbDelete.Text = "Dateien nach dem Import löschen?:";
            // 
            // lbFilter
            // 
            this.lbFilter.AutoSize = true;
            this.lbFilter.Location = new System.Drawing.Point(3, 32);
            this.lbFilter.Name = "lbFilter";
            this.lbFilter.Size = new System.Drawing.Size(32, 13);
            this.lbFilter.TabIndex = 9;
            this.lbFilter.Text = "Filter:";
            // 
            // lbFilterInfo
            // 
            this.lbFilterInfo.AutoSize = true;
            this.lbFilterInfo.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbFilterInfo.Location = new System.Drawing.Point(70, 52);
            this.lbFilterInfo.Name = "lbFilterInfo";
            this.lbFilterInfo.Size = new System.Drawing.Size(274, 13);
            this.lbFilterInfo.TabIndex = 10;
            this.lbFilterInfo.Text = "Mehrere Filter durch ein Komma getrennt, z.B.: *.pdf,*.jpg";
            // 
            // lbInfo
            // 
            this.lbInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbInfo.Location = new System.Drawing.Point(6, 19);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(378, 25);
            this.lbInfo.TabIndex = 5;
            this.lbInfo.Text = "Info:";
            // 
            // gpScanImageManipulation
            // 
            this.gpScanImageManipulation.Controls.Add(this.lbBrightness);
            this.gpScanImageManipulation.Controls.Add(this.btPreview);
            this.gpScanImageManipulation.Controls.Add(this.chkGrayscale);
            this.gpScanImageManipulation.Controls.Add(this.tbBrightness);
            this.gpScanImageManipulation.Controls.Add(this.tbSize);
            this.gpScanImageManipulation.Controls.Add(this.lbContrast);
            this.gpScanImageManipulation.Controls.Add(this.lbSize);
            this.gpScanImageManipulation.Controls.Add(this.tbContrast);
            this.gpScanImageManipulation.Location = new System.Drawing.Point(7, 68);
            this.gpScanImageManipulation.Name = "gpScanImageManipulation";
            this.gpScanImageManipulation.Size = new System.Drawing.Size(368, 132);
            this.gpScanImageManipulation.TabIndex = 22;
            this.gpScanImageManipulation.TabStop = false;
            this.gpScanImageManipulation.Text = "Bildbearbeitung";
            // 
            // chkAskMorePages
            // 
            this.chkAskMorePages.AutoSize = true;
            this.chkAskMorePages.Location = new System.Drawing.Point(7, 37);
            this.chkAskMorePages.Name = "chkAskMorePages";
            this.chkAskMorePages.Size = new System.Drawing.Size(172, 17);
            this.chkAskMorePages.TabIndex = 23;
            this.chkAskMorePages.Text = "MultiPage Abfrage nach jedem Seitenscan";
            this.chkAskMorePages.UseVisualStyleBackColor = true;
            this.chkAskMorePages.CheckedChanged += new System.EventHandler(this.chkAskMorePages_CheckedChanged);
            // 
            // ImagingAcquireSettings
            // 
            this.AcceptButton = this.pbOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.pbCancel;
            this.ClientSize = new System.Drawing.Size(414, 387);
            this.Controls.Add(this.gbSettings);
            this.Controls.Add(this.pbCancel);
            this.Controls.Add(this.pbOk);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.optionSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ImagingAcquireSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Auswahl";
            ((System.ComponentModel.ISupportInitialize)(this.optionSet)).EndInit();
            this.gbSettings.ResumeLayout(false);
            this.pnlSettingsScanner.ResumeLayout(false);
            this.pnlSettingsScanner.PerformLayout();
            this.pnlSettingsPath.ResumeLayout(false);
            this.pnlSettingsPath.PerformLayout();
            this.gpScanImageManipulation.ResumeLayout(false);
            this.gpScanImageManipulation.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Components

        private IContainer components;

        /// <summary>
        /// Item 0 is the scanner and item 1 the folder; CheckedIndex is the only source of
        /// _Settings.Service.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optionSet;
        /// <summary>
        /// Static prompt at the top; lbInfo inside the group box is the label InitDialog rewrites.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel lblInfo;
        private Infragistics.Win.Misc.UltraButton pbOk;
        private Infragistics.Win.Misc.UltraButton pbCancel;
        private GroupBox gbSettings;
        private Infragistics.Win.Misc.UltraLabel lbInfo;
        private Label lbFilterInfo;
        private Label lbFilter;
        private TextBox tbFolderFilter;
        private Label lbPath;
        private TextBox tbFolderPath;
        /// <summary>
        /// Shares the scanner panel's location and size, so InitDialog shows exactly one of them at
        /// a time.
        /// </summary>
        private Panel pnlSettingsPath;
        /// <summary>
        /// The three deletion radio buttons share pnlSettingsPath as parent, so checking one clears
        /// the others.
        /// </summary>
        private RadioButton rbDelSelected;
        private RadioButton rbDelNone;
        private Label lbDelete;
        private Button btFolderSelection;
        private RadioButton rbDelAll;
        private Label lbFileDescription;
        private TextBox tbFolderEntryName;
        private Label lbEntryName;
        private Panel pnlSettingsScanner;
        /// <summary>
        /// Items are DeviceComboBoxItem objects added by LoadScanDevices; the DropDownList style
        /// prevents typed entries.
        /// </summary>
        private ComboBox cbDevices;
        private TextBox tbFolderFileDescription;
        private Button btPreview;
        private CheckBox chkGrayscale;
        /// <summary>
        /// The size, contrast and brightness boxes and chkGrayscale are disabled and only show what
        /// RenderScanOptions writes.
        /// </summary>
        private TextBox tbSize;
        private Label lbSize;
        private TextBox tbContrast;
        private Label lbContrast;
        private TextBox tbBrightness;
        private Label lbBrightness;
        private CheckBox chkAskMorePages;
        private GroupBox gpScanImageManipulation;

        #endregion
    }
}
