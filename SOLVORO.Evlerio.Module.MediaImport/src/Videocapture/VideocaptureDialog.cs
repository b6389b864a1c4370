/*
 * Shows a live preview from a video imaging service and saves still frames as PNG files into the
 * record of an open patient chosen in the dialog. On Load it fills the entry texts and the image
 * entry types from the device configuration, binds the open patients, initialises the service with
 * the scaled preview panel, and then starts any serial foot switches configured for the
 * workstation. The toolbar button, Ctrl+Alt+R and foot-switch presses all call SaveCurrentImage.
 * That method shares a save lock with a timer that clears it again. Closing shuts the service down
 * and detaches the foot switches, and ImportedFiles reports what was saved.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Module.General;
using Dorrezo.Evlerio.Module.General.SerialSwitch;
using Dorrezo.Evlerio.Beo.MediaImport;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ExternalDevices;
using Dorrezo.Evlerio.Module.Patient;
using System.Diagnostics;
using System.Timers;
using System.Drawing.Imaging;
using Dorrezo.Evlerio.Client.Services;

namespace SOLVORO.Evlerio.Module.MediaImport.Videocapture
{
    public class VideocaptureDialog : Form
    {
        #region Class Properties

        #region Private variables

        /// <summary>
        /// Set only by the patient combo handler or cleared by FillPatientCombo. While it is null,
        /// every save stops with "Kein Patient ausgewählt".
        /// </summary>
        private PatientDocument _selectedPatient;
        /// <summary>
        /// Width-to-height factor that ScalePreview multiplies the preview height by.
        /// </summary>
        private double AspectRatio = 1.3;
        /// <summary>
        /// Comes from the constructor argument, the DeviceConfig setter or Load, whichever runs
        /// first.
        /// </summary>
        private VideoImagingService videoCap;
        /// <summary>
        /// Created on the first successful save, so it stays null until then.
        /// </summary>
        private List<EntryFile> _importedFiles;
        private ImportDeviceVideoCapture _deviceconfig;
        /// <summary>
        /// Read only in the constructor, so changing it later does not change the timer interval.
        /// </summary>
        private double _delayIntervall = 2000;
        /// <summary>
        /// Set by SaveCurrentImage and cleared only by _delayTimer_Elapsed.
        /// </summary>
        private bool saveLock;
        /// <summary>
        /// Stays null when no foot-switch configuration exists, and is set back to null on close.
        /// </summary>
        private List<SerialSwitcher> _fusschalter;
        /// <summary>
        /// Created in the constructor but not started until the first accepted save enables it.
        /// </summary>
        private System.Timers.Timer _delayTimer;
        #endregion

        /// <summary>
        /// Runs on a thread-pool thread, since the timer has no SynchronizingObject. Disabling it
        /// makes the 2000 ms delay one-shot, so each save re-arms it.
        /// </summary>
        private void _delayTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            saveLock = false;
            _delayTimer.Enabled = false;
        }

        #region public
        public EntryFile[] ImportedFiles
        {
            get
            {
                if (_importedFiles != null)
                {
                    // Returns a copy, and an empty array when nothing was saved, never null.
                    return _importedFiles.ToArray();
                }
                return new EntryFile[0];
            }
        }

        /// <summary>
        /// Is null when no patient is chosen or when the preselected patient is missing from the
        /// open list.
        /// </summary>
        public PatientDocument SelectedPatient
        {
            get
            {
                return _selectedPatient;
            }
        }

        /// <summary>
        /// Setting this before the dialog is shown initialises the service without a preview
        /// control. Load then assigns the preview panel and calls Initialize again.
        /// </summary>
        public ImportDeviceVideoCapture DeviceConfig
        {
            get
            {
                return _deviceconfig;
            }
            set
            {
                _deviceconfig = value;
                // Every assignment reinitialises the service, reusing an existing instance.
                if (videoCap == null)
                    videoCap = new VideoImagingService(value);
                else
                    videoCap.ServiceConfiguration = value;

                videoCap.Initialize();
            }
        }

        #endregion

        #endregion

        #region Constructor

        /// <summary>
        /// Hooks Elapsed once, here, so re-enabling the timer never adds a second handler.
        /// </summary>
        public VideocaptureDialog()
        {
            InitializeComponent();
            _delayTimer = new System.Timers.Timer(_delayIntervall);
            _delayTimer.Elapsed += new ElapsedEventHandler(_delayTimer_Elapsed);
        }

        /// <summary>
        /// imagingService must not be null, because its ServiceConfiguration is read right away.
        /// </summary>
        public VideocaptureDialog(VideoImagingService imagingService)
            : this()
        {
            videoCap = imagingService;
            // Taking the config from the service lets FillConfigData prefill texts and entry type
            // on Load.
            _deviceconfig = videoCap.ServiceConfiguration;
        }

        #endregion

        /// <summary>
        /// Keeps the scaled preview proportional whenever the surrounding panel changes size.
        /// </summary>
        private void pnlPreview_Resize(object sender, EventArgs e)
        {
            ScalePreview();
        }

        private void rbAR4_3_CheckedChanged(object sender, EventArgs e)
        {
            // Only this button is wired. It also fires when it becomes unchecked because 16:10 was
            // chosen, so one handler covers both. 1.3 stands for 4:3 and 1.6 for 16:10.
            if (rbAR4_3.Checked)
                AspectRatio = 1.3;
            else
                AspectRatio = 1.6;
            ScalePreview();
        }

        /// <summary>
        /// The lists are filled before the service starts, so they are ready even when the device
        /// fails. Without a configuration from the constructor or DeviceConfig, FillConfigData does
        /// nothing. The entry-type combo then stays empty and every save stops at "Kein Eintragstyp
        /// ausgewählt".
        /// </summary>
        private void VideocaptureDialog_Load(object sender, EventArgs e)
        {
            FillConfigData();
            FillPatientCombo();
            try
            {
                if (videoCap == null)
                {
                    if (_deviceconfig != null)
                        videoCap = new VideoImagingService(_deviceconfig);
                    else
                        videoCap = new VideoImagingService();
                }
                // The preview control must be assigned before Initialize so the preview renders
                // into the scaled panel.
                videoCap.PreviewControl = pnlPreviewScaled;
                videoCap.Initialize();
                // ConfigurationString is read only after Initialize, so the label shows the
                // configuration actually in use.
                lblDeviceConfig.Text = "Gerätekonfiguration: " + videoCap.ConfigurationString;
            }
            catch (Exception ex)
            {
                // A device error leaves the dialog open with the message shown. Foot switches are
                // still loaded.
                lblDeviceConfig.Text = "Gerätekonfiguration: Fehler (" + ex.Message + ")";
            }

            // Runs outside the try, so an error from the external-device lookup is not caught
            // here.
            LoadFootswitches();
        }

        private void LoadFootswitches()
        {
            // find fußschalter configurations and add handler
            List<ExternalDeviceConfigurationBase> fsConfigs = new ExternalDevicesClientService().GetAllConfigurationsForWorkstation(ExternalDeviceType.SerialSwitcher);

            // With no configurations the list is never created, and the later null checks skip all
            // foot-switch handling.
            if (fsConfigs.Count > 0)
            {
                _fusschalter = new List<SerialSwitcher>();
                foreach (ExternalDeviceConfigurationBase ec in fsConfigs)
                {
                    // Configurations of other types are skipped. The list may stay empty, which
                    // InitFusschalter tolerates.
                    SerialSwitcherConfiguration sc = ec as SerialSwitcherConfiguration;
                    if (sc != null)
                    {
                        SerialSwitcher s = new SerialSwitcher(sc);
                        _fusschalter.Add(s);
                    }
                }
                InitFusschalter();
            }
        }

        /// <summary>
        /// Must run once per list, because each call adds schalter_ButtonsChanged to every switch
        /// again.
        /// </summary>
        private void InitFusschalter()
        {
            if ((_fusschalter != null) && (_fusschalter.Count > 0))
            {
                Trace.Write(DateTime.Now.ToLongTimeString());
                Trace.Write(": ");
                Trace.WriteLine("VCD: Initialising footswitch(es)");
                foreach (SerialSwitcher s in _fusschalter)
                {
                    Trace.Write(DateTime.Now.ToLongTimeString());
                    Trace.Write(": ");
                    Trace.WriteLine("VCD: Init footswitch: " + s.ToString());
                    s.ButtonsChanged += new SerialSwitcherButtonChangedEventHandler(schalter_ButtonsChanged);
                    s.StartListening();
                }
            }
        }

        private void schalter_ButtonsChanged(object sender, SerialSwitcherButtonChangedEventArgs e)
        {
            // Only presses with at least one switch down trigger a save. A release reports zero
            // and is ignored.
            if (e.SwitchesDown != 0)
            {
                Trace.Write(DateTime.Now.ToLongTimeString());
                Trace.Write(": ");
                Trace.WriteLine("VCD: ButtonsChanged => SavingImage");
                SaveCurrentImage();
            }
        }

        private void cboPatient_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection keeps the previously chosen patient.
            if (cboPatient.SelectedItem != null)
            {
                // The cast holds because FillPatientCombo binds a List of PatientDocument.
                _selectedPatient = (PatientDocument)cboPatient.SelectedItem;
            }
        }

        /// <summary>
        /// Handling the shortcut here catches it before the focused control does, whichever control
        /// has focus.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Matches only exactly Ctrl+Alt+R. The key is still passed on to the base handling.
            if ((keyData) == (Keys.R | Keys.Control | Keys.Alt))
            {
                SaveCurrentImage();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnSaveImage_Click(object sender, EventArgs e)
        {
            SaveCurrentImage();
        }

        /// <summary>
        /// Shutdown is called on every close that reaches this handler, whichever way the service
        /// was obtained.
        /// </summary>
        private void VideocaptureDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (videoCap != null)
            {
                videoCap.Shutdown();
            }
            if ((_fusschalter != null) && (_fusschalter.Count > 0))
            {
                Trace.Write(DateTime.Now.ToLongTimeString());
                Trace.Write(": ");
                Trace.WriteLine("VCD: freeing Footswitch-ressources");
                foreach (SerialSwitcher s in _fusschalter)
                {
                    // Stops listening and unhooks the handler so no switch event reaches the
                    // closing form. Nulling the list makes a repeated close skip this.
                    if (s.IsListening)
                        s.StopListening();
                    s.ButtonsChanged -= schalter_ButtonsChanged;
                }
                _fusschalter = null;
            }
        }

        #region Form methods

        /// <summary>
        /// Example for 16:10 with a preview 835 wide and 700 high: height 652, width (int)(652 ×
        /// 1.6) = 1043, left (835 − 1043) / 2 = −104. The scaled panel is then wider than the
        /// preview and overhangs it on both sides.
        /// </summary>
        private void ScalePreview()
        {
            // At 20 px or less, as when minimised, the last layout is kept.
            if (pnlPreview.Height > 20)
            {
                // Example: preview 440 high, tool strip 38 → height 392, top 43, width (int)(392 ×
                // 1.3) = 509, left (835 − 509) / 2 = 163.
                pnlPreviewScaled.Height = pnlPreview.Height - tsRecord.Height - 10;
                pnlPreviewScaled.Top = tsRecord.Height + 5;
                pnlPreviewScaled.Width = (int)(pnlPreviewScaled.Height * AspectRatio);
                pnlPreviewScaled.Left = (pnlPreview.Width - pnlPreviewScaled.Width) / 2;
            }
        }

        /// <summary>
        /// Does nothing without a configuration, which leaves both texts and the entry-type combo
        /// empty.
        /// </summary>
        private void FillConfigData()
        {
            if (_deviceconfig != null)
            {
                txtEntryText.Text = _deviceconfig.EntryText;
                txtFileDescription.Text = _deviceconfig.FileDescription;

                // Only entry types whose SystemEntryType is Image are offered, and they keep the
                // dictionary's value order. Every other system type falls through the switch
                // without a case.
                Dictionary<long, EntryType> entrytypes = ServiceManager.GetService<IPatientRecordService>().GetAllEntryTypes();
                List<Dorrezo.Evlerio.Beo.Forms.ComboBoxItem> entryTypeComboList = new List<Dorrezo.Evlerio.Beo.Forms.ComboBoxItem>();
                int selectedIndex = 0;
                foreach (EntryType et in entrytypes.Values)
                {
                    switch (et.SystemEntryType)
                    {
                        case SystemEntryType.Image:
                            entryTypeComboList.Add(new Dorrezo.Evlerio.Beo.Forms.ComboBoxItem(et.TypeLong, et));
                            // Preselects the image type whose short name equals the configured
                            // one. Without a match the first image type stays selected.
                            if (et.TypeShort.CompareTo(_deviceconfig.EntryType) == 0)
                            {
                                selectedIndex = entryTypeComboList.Count - 1;
                            }
                            break;
                    }
                }
                // Text is shown, and Tag carries the EntryType that SaveCurrentImage later reads
                // back as DataValue.
                cboEntryType.DataSource = entryTypeComboList;
                cboEntryType.DisplayMember = "Text";
                cboEntryType.ValueMember = "Tag";
                // Colours can be set only after DataSource has filled Items. Each DataValue is the
                // EntryType passed as the item tag.
                foreach (Infragistics.Win.ValueListItem it in cboEntryType.Items)
                {
                    it.Appearance.BackColor = ((EntryType)it.DataValue).EntryColor;
                }
                // Example: with three image types and the configured short name on the second,
                // selectedIndex is 1.
                cboEntryType.SelectedIndex = selectedIndex;
                // A single choice is shown but cannot be changed.
                cboEntryType.Enabled = entryTypeComboList.Count > 1;
            }
        }

        /// <summary>
        /// Binds every open patient and preselects the one the import service reports as selected,
        /// or the first in the list.
        /// </summary>
        private void FillPatientCombo()
        {
            // Clearing first lets the new list rebind even if the same instance is returned.
            cboPatient.DataSource = null;
            Dorrezo.Evlerio.Module.Patient.PatientDocument selPatient = ImportService.GetSelectedPatientDocument();
            List<Dorrezo.Evlerio.Module.Patient.PatientDocument> pList = ImportService.GetAllopenPatients();
            cboPatient.DataSource = pList;
            cboPatient.DisplayMember = "SelectedPatient";
            // Example: the selected patient at position 2 of 3 gives SelectedIndex 2. The change
            // handler then stores that patient in _selectedPatient.
            if ((selPatient != null) && (pList.Count > 0))
            {
                // IndexOf gives −1 for a patient not in the list, which clears the selection.
                int index = pList.IndexOf(selPatient);
                // IndexOf never returns a value equal to or above the count, so both a found index
                // and −1 are assigned here.
                if (index < cboPatient.Items.Count)
                    cboPatient.SelectedIndex = index;
                // The change handler ignores a null item, so without this the patient picked
                // during binding would remain selected.
                if (index < 0)
                    _selectedPatient = null;
            }
            else if (cboPatient.Items.Count > 0)
            {
                cboPatient.SelectedIndex = 0;
            }
            // With a single patient the combo is shown but locked.
            cboPatient.Enabled = (cboPatient.Items.Count > 1);
        }

        /// <summary>
        /// Returns false when a save was attempted and failed, after writing the reason in red to
        /// the status label.
        /// </summary>
        private bool SaveCurrentImage()
        {
            // Debounces button, shortcut and foot switch: triggers within 2000 ms of an accepted
            // trigger are ignored.
            if (!saveLock)
            {
                // The lock and timer are set before patient, entry type and snapshot are checked,
                // so a failed attempt also blocks further captures for 2 seconds. While locked,
                // the method returns true without saving.
                saveLock = true;
                _delayTimer.Enabled = true;
                if (_selectedPatient != null)
                {
                    // The entry type is checked before the snapshot is taken, so no frame is
                    // grabbed without a type to file it under.
                    if (cboEntryType.SelectedItem == null)
                    {
                        lblSaveStatus.Text = "Kein Eintragstyp ausgewählt";
                        lblSaveStatus.ForeColor = System.Drawing.Color.Red;
                        return false;
                    }
                    string description;
                    // Asks the service for a PNG-encoded frame. The description is returned
                    // through the out parameter.
                    byte[] snapshot = videoCap.TakeSnapshot(ImageFormat.Png, out description);
                    // Both image bytes and a non-empty description are required. The description
                    // becomes the first EntryFile argument.
                    if ((snapshot != null) && (!string.IsNullOrEmpty(description)))
                    {
                        // The second argument is the file description currently typed in the
                        // dialog, read at save time.
                        EntryFile ef = new EntryFile(description, txtFileDescription.Text, snapshot);
                        // The cast relies on FillConfigData having bound EntryType objects as the
                        // item tags.
                        EntryType type = (EntryType)cboEntryType.SelectedItem.DataValue;
                        EntryFile[] filesToImport = new EntryFile[] { ef };
                        // Each capture is imported at once as its own single-file entry using the
                        // current entry text, type and time.
                        _selectedPatient.ImportEntryFiles(type, filesToImport, txtEntryText.Text, this, DateTime.Now);
                        // The list is created only here, so ImportedFiles stays empty until a
                        // capture succeeds.
                        if (_importedFiles == null)
                        {
                            _importedFiles = new List<EntryFile>();
                        }
                        // ImportedFiles collects every successful capture over the dialog's
                        // lifetime.
                        _importedFiles.Add(ef);
                        // The time in the status text tells the user which trigger produced the
                        // latest saved frame.
                        lblSaveStatus.Text = string.Format("Speichern erfolgreich ({0})", DateTime.Now.ToLongTimeString());
                        lblSaveStatus.ForeColor = System.Drawing.Color.ForestGreen;
                        // The beep is played only after the import and the bookkeeping are done.
                        TryPlayingBeep();
                    }
                    else
                    {
                        lblSaveStatus.Text = "Speichern fehlgeschlagen";
                        lblSaveStatus.ForeColor = System.Drawing.Color.Red;
                        return false;
                    }
                }
                else
                {
                    lblSaveStatus.Text = "Kein Patient ausgewählt";
                    lblSaveStatus.ForeColor = System.Drawing.Color.Red;
                    return false;
                }
            }
            // True also when the call was swallowed by the save lock, not only after a save.
            return true;
        }

        /// <summary>
        /// Plays the embedded blip resource without waiting for it to finish.
        /// </summary>
        private void TryPlayingBeep()
        {
            try
            {
                // Failure to play the sound is ignored so it cannot undo a completed save.
                System.Media.SoundPlayer sp = new System.Media.SoundPlayer(SR.blip);
                sp.Play();
            }
            catch
            {
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Stays null unless designer components are added, in which case Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Panel pnlPreview;
        private System.Windows.Forms.Panel pnlPreviewScaled;
        private System.Windows.Forms.RadioButton rbAR16_10;
        private System.Windows.Forms.RadioButton rbAR4_3;
        private System.Windows.Forms.Label lblEntryName;
        private System.Windows.Forms.Label lblEntryType;
        private System.Windows.Forms.TextBox txtEntryText;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboEntryType;
        private System.Windows.Forms.TextBox txtFileDescription;
        private System.Windows.Forms.Label lbFileDescription;
        private System.Windows.Forms.ComboBox cboPatient;
        private System.Windows.Forms.Label lblPatient;
        private System.Windows.Forms.Label lblDeviceConfig;
        private System.Windows.Forms.ToolStrip tsRecord;
        private System.Windows.Forms.ToolStripButton btnSaveImage;
        private System.Windows.Forms.ToolStripLabel lblSaveStatus;

        /// <summary>
        /// Only designer components are released here. The capture service and the foot switches
        /// are released in FormClosing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the close button is the form's CancelButton with DialogResult Cancel,
        /// so Esc closes the dialog. The form opens maximised and has no minimise box. Only the 4:3
        /// radio button has a CheckedChanged handler, and 4:3 is checked at start, so AspectRatio
        /// begins at 1.3.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideocaptureDialog));
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblDeviceConfig = new System.Windows.Forms.Label();
            this.lblPatient = new System.Windows.Forms.Label();
            this.cboPatient = new System.Windows.Forms.ComboBox();
            this.txtFileDescription = new System.Windows.Forms.TextBox();
            this.lbFileDescription = new System.Windows.Forms.Label();
            this.lblEntryName = new System.Windows.Forms.Label();
            this.lblEntryType = new System.Windows.Forms.Label();
            this.txtEntryText = new System.Windows.Forms.TextBox();
            this.cboEntryType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.rbAR16_10 = new System.Windows.Forms.RadioButton();
            this.rbAR4_3 = new System.Windows.Forms.RadioButton();
            this.pnlPreview = new System.Windows.Forms.Panel();
            this.tsRecord = new System.Windows.Forms.ToolStrip();
            this.btnSaveImage = new System.Windows.Forms.ToolStripButton();
            this.lblSaveStatus = new System.Windows.Forms.ToolStripLabel();
            this.pnlPreviewScaled = new System.Windows.Forms.Panel();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboEntryType)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.pnlPreview.SuspendLayout();
            this.tsRecord.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(691, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(119, 28);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "&Schließen";
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblDeviceConfig);
            this.pnlTop.Controls.Add(this.lblPatient);
            this.pnlTop.Controls.Add(this.cboPatient);
            this.pnlTop.Controls.Add(this.txtFileDescription);
            this.pnlTop.Controls.Add(this.lbFileDescription);
            this.pnlTop.Controls.Add(this.lblEntryName);
            this.pnlTop.Controls.Add(this.lblEntryType);
            this.pnlTop.Controls.Add(this.txtEntryText);
            this.pnlTop.Controls.Add(this.cboEntryType);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(835, 115);
            this.pnlTop.TabIndex = 1;
            // 
            // lblDeviceConfig
            // 
            this.lblDeviceConfig.AutoSize = true;
            this.lblDeviceConfig.Location = new System.Drawing.Point(6, 90);
            this.lblDeviceConfig.Name = "lblDeviceConfig";
            this.lblDeviceConfig.Size = new System.Drawing.Size(103, 13);
            this.lblDeviceConfig.TabIndex = 31;
            this.lblDeviceConfig.Text = "Gerätekonfiguration:";
            // 
            // lblPatient
            // 
            this.lblPatient.AutoSize = true;
            this.lblPatient.Location = new System.Drawing.Point(62, 15);
            this.lblPatient.Name = "lblPatient";
            this.lblPatient.Size = new System.Drawing.Size(43, 13);
            this.lblPatient.TabIndex = 30;
            this.lblPatient.Text = "Patient:";
            // 
            // cboPatient
            // 
            this.cboPatient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPatient.FormattingEnabled = true;
            this.cboPatient.Location = new System.Drawing.Point(111, 12);
            this.cboPatient.Name = "cboPatient";
            this.cboPatient.Size = new System.Drawing.Size(699, 21);
            this.cboPatient.TabIndex = 29;
            this.cboPatient.SelectedIndexChanged += new System.EventHandler(this.cboPatient_SelectedIndexChanged);
            // 
            // txtFileDescription
            // 
            this.txtFileDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFileDescription.Location = new System.Drawing.Point(111, 65);
            this.txtFileDescription.Name = "txtFileDescription";
            this.txtFileDescription.Size = new System.Drawing.Size(699, 20);
            this.txtFileDescription.TabIndex = 27;
            // 
            // lbFileDescription
            // 
            this.lbFileDescription.AutoSize = true;
            this.lbFileDescription.Location = new System.Drawing.Point(6, 68);
            this.lbFileDescription.Name = "lbFileDescription";
            this.lbFileDescription.Size = new System.Drawing.Size(99, 13);
            this.lbFileDescription.TabIndex = 28;
            this.lbFileDescription.Text = "Dateibeschreibung:";
            // 
            // lblEntryName
            // 
            this.lblEntryName.AutoSize = true;
            this.lblEntryName.Location = new System.Drawing.Point(40, 42);
            this.lblEntryName.Name = "lblEntryName";
            this.lblEntryName.Size = new System.Drawing.Size(65, 13);
            this.lblEntryName.TabIndex = 19;
            this.lblEntryName.Text = "Eintragstext:";
            // 
            // lblEntryType
            // 
            this.lblEntryType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEntryType.AutoSize = true;
            this.lblEntryType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblEntryType.Location = new System.Drawing.Point(604, 42);
            this.lblEntryType.Name = "lblEntryType";
            this.lblEntryType.Size = new System.Drawing.Size(62, 13);
            this.lblEntryType.TabIndex = 20;
            this.lblEntryType.Text = "Eintragstyp:";
            // 
            // txtEntryText
            // 
            this.txtEntryText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEntryText.Location = new System.Drawing.Point(111, 39);
            this.txtEntryText.Name = "txtEntryText";
            this.txtEntryText.Size = new System.Drawing.Size(466, 20);
            this.txtEntryText.TabIndex = 17;
            // 
            // cboEntryType
            // 
            this.cboEntryType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboEntryType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cboEntryType.Location = new System.Drawing.Point(684, 38);
            this.cboEntryType.Name = "cboEntryType";
            this.cboEntryType.Size = new System.Drawing.Size(126, 21);
            this.cboEntryType.TabIndex = 18;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.Transparent;
            this.pnlBottom.Controls.Add(this.rbAR16_10);
            this.pnlBottom.Controls.Add(this.rbAR4_3);
            this.pnlBottom.Controls.Add(this.btnClose);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 555);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(835, 43);
            this.pnlBottom.TabIndex = 2;
            // 
            // rbAR16_10
            // 
            this.rbAR16_10.AutoSize = true;
            this.rbAR16_10.Location = new System.Drawing.Point(106, 14);
            this.rbAR16_10.Name = "rbAR16_10";
            this.rbAR16_10.Size = new System.Drawing.Size(100, 17);
            this.rbAR16_10.TabIndex = 2;
            this.rbAR16_10.Text = "Vorschau 16:10";
            this.rbAR16_10.UseVisualStyleBackColor = true;
            // 
            // rbAR4_3
            // 
            this.rbAR4_3.AutoSize = true;
            this.rbAR4_3.Checked = true;
            this.rbAR4_3.Location = new System.Drawing.Point(12, 14);
            this.rbAR4_3.Name = "rbAR4_3";
            this.rbAR4_3.Size = new System.Drawing.Size(88, 17);
            this.rbAR4_3.TabIndex = 1;
            this.rbAR4_3.TabStop = true;
            this.rbAR4_3.Text = "Vorschau 4:3";
            this.rbAR4_3.UseVisualStyleBackColor = true;
            this.rbAR4_3.CheckedChanged += new System.EventHandler(this.rbAR4_3_CheckedChanged);
            // 
            // pnlPreview
            // 
            this.pnlPreview.Controls.Add(this.tsRecord);
            this.pnlPreview.Controls.Add(this.pnlPreviewScaled);
            this.pnlPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPreview.Location = new System.Drawing.Point(0, 115);
            this.pnlPreview.Name = "pnlPreview";
            this.pnlPreview.Size = new System.Drawing.Size(835, 440);
            this.pnlPreview.TabIndex = 3;
            this.pnlPreview.Resize += new System.EventHandler(this.pnlPreview_Resize);
            // 
            // tsRecord
            // 
            this.tsRecord.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSaveImage,
            this.lblSaveStatus});
            this.tsRecord.Location = new System.Drawing.Point(0, 0);
            this.tsRecord.Name = "tsRecord";
            this.tsRecord.Size = new System.Drawing.Size(835, 38);
            this.tsRecord.TabIndex = 1;
            this.tsRecord.Text = "toolStrip1";
            // 
            // btnSaveImage
            // 
            this.btnSaveImage.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveImage.Image")));
            this.btnSaveImage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSaveImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSaveImage.Name = "btnSaveImage";
            this.btnSaveImage.Size = new System.Drawing.Size(85, 35);
            this.btnSaveImage.Text = "Bild speichern";
            this.btnSaveImage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSaveImage.ToolTipText = "Bild speichern (Strg + Alt + R)";
            this.btnSaveImage.Click += new System.EventHandler(this.btnSaveImage_Click);
            // 
            // lblSaveStatus
            // 
            this.lblSaveStatus.AutoSize = false;
            this.lblSaveStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.lblSaveStatus.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.lblSaveStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSaveStatus.Name = "lblSaveStatus";
            this.lblSaveStatus.Size = new System.Drawing.Size(500, 35);
            // 
            // pnlPreviewScaled
            // 
            this.pnlPreviewScaled.Location = new System.Drawing.Point(32, 43);
            this.pnlPreviewScaled.Name = "pnlPreviewScaled";
            this.pnlPreviewScaled.Size = new System.Drawing.Size(634, 362);
            this.pnlPreviewScaled.TabIndex = 0;
            // 
            // VideocaptureDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(835, 598);
            this.Controls.Add(this.pnlPreview);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(320, 240);
            this.Name = "VideocaptureDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Bildaufnahme von externer Videoquelle";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VideocaptureDialog_FormClosing);
            this.Load += new System.EventHandler(this.VideocaptureDialog_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboEntryType)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.pnlPreview.ResumeLayout(false);
            this.pnlPreview.PerformLayout();
            this.tsRecord.ResumeLayout(false);
            this.tsRecord.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
