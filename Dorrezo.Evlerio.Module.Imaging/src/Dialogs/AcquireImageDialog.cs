/*
 * Fills a combo box with the imaging service's devices and preselects the one whose display text
 * or ID matches the stored ScanLastDevice setting, falling back to the first device. Selecting a
 * device reads brightness, contrast, size, grayscale and extra-page options from that device's
 * property path into _Settings, which is later passed to AcquireImage. The adjust button runs the
 * acquisition; on success it keeps the returned filename, saves the device's display text under a
 * per-workstation path and closes with OK. Any failure shows an error message and leaves the
 * dialog open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Module.Imaging.Model;
using Dorrezo.Evlerio.Services.PropertyService.Common;

namespace Dorrezo.Evlerio.Module.Imaging.Dialogs
{
    /// <summary>
    /// This dialog is used to preform acquisitions 
    /// </summary>
    internal class AcquireImageDialog : DialogBase
    {
        #region Declarations

        /// The imaging service
        private TwainImagingService _ImagingService;

        /// Image format to scan in
        private AcquiredImageFormat _ImageFormat;

        /// Name of the acquired image
        private string _ImageFilename = string.Empty;

        // Imaging Options
        private AcquireSettings _Settings;

        // Temporary folder, where the temporary separated files are stored
        private string _TempFolder;
        #endregion
        #region Constructors
        /// <summary>
        /// Initialializes a new instance of the <see cref="AcquireImageDialog"/> class.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="imagingService">The imaging service.</param>
        /// <param name="imageFormat">The image format.</param>
        /// <param name="settings">Acquire Settings.</param>
        /// <param name="tempFolder">The temporary folder.</param>
        public AcquireImageDialog(IWin32Window owner, IImagingService imagingService, AcquiredImageFormat imageFormat, string tempFolder, AcquireSettings settings)
            : base(owner)
        {
            // Controls must exist before the combo box is filled, and this call wires
            // SelectedIndexChanged, so the selection made below already triggers option loading.
            InitializeComponent();

            if (imagingService == null)
            {
                throw new ArgumentNullException("imagingService");
            }

            // Enum.IsDefined rejects integers cast to AcquiredImageFormat that match no declared
            // member.
            if (!Enum.IsDefined(typeof(AcquiredImageFormat), imageFormat))
            {
                throw new InvalidEnumArgumentException("imageFormat", (int)imageFormat, typeof(AcquiredImageFormat));
            }

            // Any IImagingService that is not a TwainImagingService makes this cast throw
            // InvalidCastException.
            _ImagingService = (TwainImagingService)imagingService;
            _ImageFormat = imageFormat;
            _TempFolder = tempFolder;
            // Must be assigned before SelectedIndex is set below, because the SelectedIndexChanged
            // handler writes the loaded options into _Settings.
            _Settings = settings;

            CancelButtonVisible = false;
            // Pre-load the devices in the combo box
            var list = imagingService.Devices;
            // Devices is keyed by device ID; each item pairs the entry's value with its ID, in the
            // order the keys enumerate.
            foreach (string deviceID in list.Keys)
            {
                cbDevices.Items.Add(new DeviceComboBoxItem(list[deviceID], deviceID));
            }

            // Default the selection if there are devices
            if (cbDevices.Items.Count > 0)
            {
                // Stays 0 when nothing is stored or nothing matches, e.g. a stored device that is
                // no longer attached selects the first entry.
                int selectedIndex = 0;
                // Select last used device.
                if (!string.IsNullOrEmpty(_Settings.ScanLastDevice))
                {
                    for (int i = 0; i < cbDevices.Items.Count; i++)
                    {
                        DeviceComboBoxItem item = (DeviceComboBoxItem)cbDevices.Items[i];
                        // Both forms are accepted because SaveLastDevice stores the item's display
                        // text, while a stored value may also be a raw device ID.
                        if (item.ToString() == _Settings.ScanLastDevice || item.DeviceID == _Settings.ScanLastDevice)
                        {
                            selectedIndex = i;
                            break;
                        }
                    }
                }
                // Changing the index from -1 raises SelectedIndexChanged, which loads that
                // device's options; with no devices this never runs, so _Settings keeps whatever
                // the caller passed.
                cbDevices.SelectedIndex = selectedIndex;
            }
            // Needed for the empty-list case, where no SelectedIndexChanged event has run
            // UpdateUI.
            UpdateUI();
        }
        #endregion
        #region Propertys
        /// <summary>
        /// Gets the file name of the acquired image.
        /// </summary>
        /// <value>The file name of the acquired image.</value>
        public string ImageFilename
        {
            get
            {
                return _ImageFilename;
            }
        }

        #endregion
        #region UpdateUI

        /// <summary>
        /// Update UI
        /// </summary>
        private void UpdateUI()
        {
            // The scan button is left disabled; acquisition goes through btnScanAdjust, which is
            // enabled only while a device is selected.
            btnScan.Enabled = false;
            btnScanAdjust.Enabled = cbDevices.SelectedIndex >= 0;
        }

        /// <summary>
        /// Saves the last device used, to later be used as a default value
        /// </summary>
        /// <param name="lastDevice">The last device used</param>
        private void SaveLastDevice(string lastDevice)
        {
            // Uses the workstation's container, not the per-scanner one, so the last device is
            // remembered per machine.
            IPropertyContainer propertyContainer = GetPropertyContainer();
            propertyContainer.SetProperty("ScanLastDevice", lastDevice);
            // SetProperty alone only changes the container in memory; SaveProperties persists it
            // for the next dialog.
            AppRuntime.PropertyService.SaveProperties(propertyContainer);
        }

        /// <summary>
        /// Builds the PropertyContainer
        /// </summary>
        /// <returns>A PropertyContainer</returns>
        private IPropertyContainer GetPropertyContainer()
        {
            long nObjectId = 0;
            string propertyPath = UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath("/System/Imaging/" + AppRuntime.GetWorkStationName() + "/"));
            bool bReadOnly = false;
            return AppRuntime.PropertyService.GetPropertyContainer(nObjectId, propertyPath, bReadOnly);
        }
        #endregion
        #region Event handlers
        /// <summary>
        /// Handles the click on the scan button.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void btnScan_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Open the scan settings, permits the user to change settings of the scanner, and configure options scan before to whos
        /// scan a document
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void btnScanAdjust_Click(object sender, EventArgs e)
        {
            //Check selected device
            if (cbDevices.SelectedIndex < 0)
            {
                return;
            }

            // Selected device
            DeviceComboBoxItem deviceComboBoxItem = cbDevices.SelectedItem as DeviceComboBoxItem;

            try
            {
                // Disabling the form blocks further clicks while AcquireImage runs with this
                // dialog as owner.
                this.Enabled = false;
                try
                {
                    _ImageFilename = _ImagingService.AcquireImage(this, deviceComboBoxItem.DeviceID, _ImageFormat, _Settings );
                }
                finally
                {
                    // The finally restores the form even when AcquireImage throws, so the error
                    // message below appears over a usable dialog.
                    this.Enabled = true;
                }

                // Reached only when AcquireImage returned; stores display text, which the
                // constructor matches through ToString.
                SaveLastDevice(cbDevices.SelectedItem.ToString());

                // The caller reads ImageFilename after the dialog returns OK.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception)
            {
                // Catches failures from both AcquireImage and SaveLastDevice; in the latter case
                // _ImageFilename is already set though the dialog does not close with OK.
                MessageDialog.Show(this, SR.ErrorTransferingImage);
            }
        }

        /// <summary>
        /// Selected Device
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Options load before UpdateUI so the settings match the newly selected device.
            LoadScanImgOptions();
            UpdateUI();
        }

        private void LoadScanImgOptions()
        {
            // Options are read for the device selected in the combo box and written into
            // the same _Settings instance later passed to AcquireImage.
            IPropertyContainer propertyContainer = GetPropertyContainerScanConfig(cbDevices.SelectedItem == null ? null : cbDevices.SelectedItem.ToString());
            // The exception propagates out of the event handler, and out of the constructor when
            // raised by the initial selection.
            if (propertyContainer == null)
                throw new ArgumentNullException("Property Container");

            // A fresh ImageManipulationOptions supplies the fallback value for each key the
            // container lacks.
            ImageManipulationOptions defaultOpt = new ImageManipulationOptions();

            // Each value overwrites the matching _Settings field, so options from a previously
            // selected device do not survive a change of selection.
            _Settings.ScanImgBrightness = propertyContainer.GetInt32(UncPathHelper.ExtractKey("Brightness"), defaultOpt.Brightness);
            _Settings.ScanImgConstrast = propertyContainer.GetDouble(UncPathHelper.ExtractKey("Contrast"), defaultOpt.Contrast);
            _Settings.ScanImgSize = propertyContainer.GetInt32(UncPathHelper.ExtractKey("Size"), defaultOpt.Size);
            _Settings.ScanImgGrayscale = propertyContainer.GetBoolean(UncPathHelper.ExtractKey("Grayscale"), defaultOpt.Grayscale);
            _Settings.AskMorePages = propertyContainer.GetBoolean(UncPathHelper.ExtractKey("AskMorePages"), defaultOpt.AskMorePages);
        }

        /// <summary>
        /// Gat The container of properties of his scanner.
        /// </summary>
        /// <param name="scanner"></param>
        /// <returns></returns>
        private IPropertyContainer GetPropertyContainerScanConfig(string scanner)
        {
            if (string.IsNullOrEmpty(scanner))
            {
                // With no selection the options come from "/System/Imaging/Default/".
                scanner = "Default";
            }
            long nObjectId = 0;
            string propertyPath = UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath("/System/Imaging/" + scanner + "/"));
            bool bReadOnly = false; 
            // The object ID is 0 and the container is opened writable, the same as in
            // GetPropertyContainer.
            return AppRuntime.PropertyService.GetPropertyContainer(nObjectId, propertyPath, bReadOnly);
        }
        #endregion
        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the ImageList created in InitializeComponent, so disposing it
            // releases the thumbnails.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Designer stuff

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AcquireImageDialog));
            this.cbDevices = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.rbQualityHigh = new System.Windows.Forms.RadioButton();
            this.rbQualityMedium = new System.Windows.Forms.RadioButton();
            this.rbQualityLow = new System.Windows.Forms.RadioButton();
            this.btnScan = new System.Windows.Forms.Button();
            this.ilThumbnails = new System.Windows.Forms.ImageList(this.components);
            this.btnScanAdjust = new System.Windows.Forms.Button();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            this.ContentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.btnScanAdjust);
            this.ContentPanel.Controls.Add(this.btnScan);
            this.ContentPanel.Controls.Add(this.rbQualityLow);
            this.ContentPanel.Controls.Add(this.rbQualityMedium);
            this.ContentPanel.Controls.Add(this.rbQualityHigh);
            this.ContentPanel.Controls.Add(this.label2);
            this.ContentPanel.Controls.Add(this.cbDevices);
            this.ContentPanel.Controls.Add(label1);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // BtnPanel
            // 
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // cbDevices
            // 
            this.cbDevices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDevices.FormattingEnabled = true;
            resources.ApplyResources(this.cbDevices, "cbDevices");
            this.cbDevices.Name = "cbDevices";
            this.cbDevices.SelectedIndexChanged += new System.EventHandler(this.cbDevices_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // rbQualityHigh
            // 
            resources.ApplyResources(this.rbQualityHigh, "rbQualityHigh");
            this.rbQualityHigh.Name = "rbQualityHigh";
            this.rbQualityHigh.UseVisualStyleBackColor = true;
            // 
            // rbQualityMedium
            // 
            resources.ApplyResources(this.rbQualityMedium, "rbQualityMedium");
            this.rbQualityMedium.Checked = true;
            this.rbQualityMedium.Name = "rbQualityMedium";
            this.rbQualityMedium.TabStop = true;
            this.rbQualityMedium.UseVisualStyleBackColor = true;
            // 
            // rbQualityLow
            // 
            resources.ApplyResources(this.rbQualityLow, "rbQualityLow");
            this.rbQualityLow.Name = "rbQualityLow";
            this.rbQualityLow.UseVisualStyleBackColor = true;
            // 
            // btnScan
            // 
            resources.ApplyResources(this.btnScan, "btnScan");
            this.btnScan.Name = "btnScan";
            this.btnScan.UseVisualStyleBackColor = true;
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // ilThumbnails
            // 
            this.ilThumbnails.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.ilThumbnails, "ilThumbnails");
            this.ilThumbnails.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnScanAdjust
            // 
            resources.ApplyResources(this.btnScanAdjust, "btnScanAdjust");
            this.btnScanAdjust.Name = "btnScanAdjust";
            this.btnScanAdjust.UseVisualStyleBackColor = true;
            this.btnScanAdjust.Click += new System.EventHandler(this.btnScanAdjust_Click);
            // 
            // AcquireImageDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "AcquireImageDialog";
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region DesignerControls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox cbDevices;
        private System.Windows.Forms.RadioButton rbQualityHigh;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rbQualityLow;
        private System.Windows.Forms.RadioButton rbQualityMedium;
        private System.Windows.Forms.Button btnScan;
        private System.Windows.Forms.ImageList ilThumbnails;
        private System.Windows.Forms.Button btnScanAdjust;
        #endregion
    }
}
