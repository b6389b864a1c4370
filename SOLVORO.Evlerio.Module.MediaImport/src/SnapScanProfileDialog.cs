/*
 * Edits the settings of one ImportDeviceSnapScan in a modal form. The default constructor fills
 * the icon list and the document entry types, and the editing constructor chains to it and then
 * copies a device's values into the controls. Pressing OK validates the name, short name and path,
 * copies the controls back into the device and saves it through IPhrService. The form closes only
 * after a successful save. The device object and DefaultEntryType are shared state between the
 * constructors and saveAll, so the default constructor's setup must run before any device values
 * are matched.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.MediaImport;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Patient;
using Dorrezo.Evlerio.Services.Legacy.Contract.Phr;

namespace SOLVORO.Evlerio.Module.MediaImport
{
    /// <summary>
    /// The Device property exposes the edited object, which after a successful OK holds the form
    /// values and the id returned by the save.
    /// </summary>
    public class SnapScanProfileDialog : Form
    {
        #region Membervariables

        /// <summary>
        /// Both constructors set this object and saveAll writes every edited field into it, so it
        /// is the single carrier of the profile between loading and saving.
        /// </summary>
        private ImportDeviceSnapScan _Device;
        /// <summary>
        /// Holds the last non-custom document entry type in dictionary enumeration order, or null
        /// when there is none; only the editing constructor reads it, for devices without an entry
        /// type.
        /// </summary>
        private EntryType DefaultEntryType;



        #endregion
        #region Membervariables

        /// <summary>
        /// Container created in InitializeComponent that owns the image list and is disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupBox fmeProg2Start;
        /// <summary>
        /// Holds comma-separated patterns as the hint label shows, e.g. "*.pdf,*.jpg"; saveAll
        /// stores an empty or blank filter as "*.*".
        /// </summary>
        private TextBox txtFileFilter;
        private Label label15;
        private Button cmdSearchFilePath;
        /// <summary>
        /// The one path field CheckRequiredValues demands; the "..." button fills it from a folder
        /// browser.
        /// </summary>
        private TextBox txtFilePath;
        private Label lblProg2Start;
        private Panel panel1;
        private Button btnCancel;
        private Button btnOK;
        private GroupBox gbDevicename;
        private TextBox txtDeviceName;
        private Label label2;
        /// <summary>
        /// Limited to 10 characters by the designer settings and required before saving.
        /// </summary>
        private TextBox txtShort;
        private Label label3;
        private ImageList ilGDTIcons;
        /// <summary>
        /// Each item shows only a 16x16 bitmap from the import-device service and keeps the icon
        /// key in its Tag, which saveAll stores as IconName.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceIcons;

        #endregion

        /// <summary>
        /// The device that is edited in this form.
        /// </summary>
        public ImportDeviceSnapScan Device
        {
            get
            {
                return _Device;
            }
            // Setting the device after construction does not reload the controls; only the editing
            // constructor copies device values into them.
            set
            {
                _Device = value;
            }
        }
        private Label lblFltEntryType;
        /// <summary>
        /// Bound to ComboBoxItem objects with Text shown and Tag, the EntryType, as each item's
        /// DataValue.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbEntryType;
        private CheckBox chbSubdirectories;
        private Label lblSubdirectories;
        private GroupBox gbDelete;
        private TextBox txtFileDescription;
        private Label lbFileDescription;
        private RadioButton rbDelAll;
        private RadioButton rbDelSelected;
        private RadioButton rbDelNone;
        private Label lbDelete;
        private Label lbFilterInfo;
        private TextBox txtEntryText;
        private Label lblEntryText;
        private GroupBox gbFSW;
        private Label lblFSWInfo;
        /// <summary>
        /// Checked means monitoring is off, the inverse of the device's IsPolling flag.
        /// </summary>
        private CheckBox chkCancelFSW;

        /// <summary>
        /// Neues Geraet erstellen
        /// </summary>
        public SnapScanProfileDialog()
        {
            // Must run first, because every list filled below goes into a control it creates.
            InitializeComponent();
            // New profiles start from a fresh device so saveAll always has an object to fill; the
            // editing constructor replaces it.
            this._Device = new ImportDeviceSnapScan();

            //Hole die Icons, sowie die Eintragsarten
            foreach (KeyValuePair<string, Bitmap> entry in ServiceManager.GetService<IImportDeviceService>().Icons16x16)
            {
                // The display text is empty so the drop-down shows only the picture.
                Infragistics.Win.ValueListItem vl = new Infragistics.Win.ValueListItem();
                vl.Appearance.Image = entry.Value;
                vl.DisplayText = string.Empty;
                vl.Tag = entry.Key;
                uceIcons.Items.Add(vl);
            }
            // saveAll reads the Tag of the selected icon, so an icon must be selected before
            // saving.
            uceIcons.SelectedIndex = 0;

            IPatientRecordService service = ServiceManager.GetService<IPatientRecordService>();
            // Enumeration order of this dictionary decides both the order of the combo items and
            // which standard type ends up as DefaultEntryType.
            Dictionary<long, EntryType> entryTypes = service.GetAllEntryTypes();

            List<ComboBoxItem> comboBoxItemCollection = new List<ComboBoxItem>();

            foreach (EntryType entryType in entryTypes.Values)
            {
                // Only document entry types are offered.
                if (entryType.SystemEntryType == SystemEntryType.Document)
                {
                    comboBoxItemCollection.Add(new ComboBoxItem(entryType.TypeLong, entryType));

                    //Setze einen Default-Wert, falls ein Standard-Eintragstyp existiert.
                    if (entryType.SystemEntryType.Equals(SystemEntryType.Document) && !entryType.IsCustomType)
                        DefaultEntryType = entryType;
                }
            }

            this.cmbEntryType.DataSource = comboBoxItemCollection;
            this.cmbEntryType.DisplayMember = "Text";
            this.cmbEntryType.ValueMember = "Tag";

            // The items exist only after the DataSource binding above, and with ValueMember "Tag"
            // each DataValue is the EntryType, which the cast relies on.
            foreach (Infragistics.Win.ValueListItem _ValueListItem in this.cmbEntryType.Items)
            {
                _ValueListItem.Appearance.BackColor = (_ValueListItem.DataValue as EntryType).EntryColor;
            }

            // New profiles start with the first document type; the editing constructor may move
            // the selection.
            cmbEntryType.SelectedIndex = 0;
            // With one document type or none, the first item stays fixed and the user cannot
            // change it.
            cmbEntryType.Enabled = this.cmbEntryType.Items.Count > 1;
        }

        /// <summary>
        /// Terminal Geraet im Dialog bearbeiten
        /// </summary>
        /// <param name="device">Terminal Geraet</param>
        public SnapScanProfileDialog(ImportDeviceSnapScan device)
            : this()
        {
            // The chained constructor has already filled the icon and entry-type lists, so the
            // device values below can be matched against them. Saving writes into this
            // caller-supplied object.
            this._Device = device;

            // These controls take the stored values as they are, so a null text simply leaves an
            // empty box.
            this.txtDeviceName.Text = this._Device.DeviceName;
            this.txtShort.Text = this._Device.DeviceShort;
            txtFileDescription.Text = _Device.FileDescription;

            this.txtFilePath.Text = this._Device.FilePath;
            this.txtFileFilter.Text = this._Device.FileFilter;
            this.txtEntryText.Text = this._Device.EntryText;
            this.chbSubdirectories.Checked = this._Device.IncludeSubdirectories;

            foreach (Infragistics.Win.ValueListItem item in uceIcons.Items)
            {
                // If no icon name matches, the first icon selected by the default constructor
                // stays selected.
                if (item.Tag.Equals(_Device.IconName))
                {
                    uceIcons.SelectedItem = item;
                    break;
                }
            }

            foreach (Infragistics.Win.ValueListItem item in this.cmbEntryType.Items)
            {
                // A device without an entry type gets the default type. Otherwise the type is
                // matched by TypeShort, and with no match the first item stays selected.
                if (DefaultEntryType != null && String.IsNullOrEmpty(_Device.EntryType))
                {
                    // The default type is matched by IdEntryType, while stored types below are
                    // matched by TypeShort, the key saveAll writes.
                    if (((EntryType)(item.DataValue)).IdEntryType.Equals(this.DefaultEntryType.IdEntryType))
                    {
                        this.cmbEntryType.SelectedItem = item;
                        break;
                    }
                }
                if (((EntryType)(item.DataValue)) != null)
                {
                    // Example: a device stored with EntryType "X" selects the item whose TypeShort
                    // is "X", and the loop stops at the first such item.
                    if (((EntryType)(item.DataValue)).TypeShort.Equals(this._Device.EntryType))
                    {
                        this.cmbEntryType.SelectedItem = item;
                        break;
                    }
                }
            }

            // The checkbox means "turn monitoring off", so it is the inverse of IsPolling; saveAll
            // inverts it back.
            chkCancelFSW.Checked = !_Device.IsPolling;

            // Any stored value other than these three leaves every radio button unchecked, and
            // saving then writes None.
            DeleteAfterImportOption DeleteOption = (DeleteAfterImportOption)this._Device.DeleteOption;
            // The stored int is cast back to the enum here; saveAll writes it as an int.
            if (DeleteOption == DeleteAfterImportOption.None)
            {
                this.rbDelNone.Checked = true;
            }
            else if (DeleteOption == DeleteAfterImportOption.SelectedFiles)
            {
                this.rbDelSelected.Checked = true;
            }
            else if (DeleteOption == DeleteAfterImportOption.AllFiles)
            {
                this.rbDelAll.Checked = true;
            }
        }

        /// <summary>
        /// Prueft, ob alle kritischen Daten vorhanden sind, um das Geraet zu speichern
        /// </summary>
        /// <returns></returns>
        private bool CheckRequiredValues()
        {
            // Only emptiness is checked, so a name of spaces passes.
            if (txtDeviceName.Text.Length == 0)
            {
                MessageDialog.ShowWarning(SR.ImportDeviceProfileDialog_WarningDeviceName); //"Bitte geben Sie einen Namen für das Geraet ein. "
                // Checks stop at the first empty field in the order name, short name, path, so one
                // OK click shows at most one warning.
                return false;
            }

            if (txtShort.Text.Length == 0)
            {
                MessageDialog.ShowWarning(SR.ImportDeviceProfileDialog_WarningDeviceShort); //"Bitte geben Sie ein Kürzel fuer das Geraet ein. "
                return false;
            }

            if (txtFilePath.Text.Length == 0)
            {
                MessageDialog.ShowWarning(SR.ImportDeviceProfileDialog_WarningFilePath); // "Bitte geben Sie einen Speicherpfad an. "
                return false;
            }

            // Filter, entry type, icon and the other fields are not required; saveAll supplies
            // "*.*" for an empty filter.
            return true;
        }


        /// <summary>
        /// Windows-Dialog für den Zugriff auf Ordner
        /// </summary>
        /// <param name="startPath">Pfad der im FolderBrowser angezeigt werden soll</param>
        /// <returns></returns>
        private string GetFolderBrowserDialog(string startPath)
        {
            // Starts as the given path so that cancelling the browser returns it unchanged.
            string path = startPath;
            System.Windows.Forms.FolderBrowserDialog fbd = new System.Windows.Forms.FolderBrowserDialog();
            fbd.Description = "Bitte wählen Sie ein Verzeichnis aus";

            // An empty path field opens the browser at the process's current directory.
            if (startPath.Length > 0)
            {
                fbd.SelectedPath = startPath;
            }
            else
            {
                fbd.SelectedPath = System.IO.Directory.GetCurrentDirectory();
            }

            // Lets the user create the target folder from inside the browser.
            fbd.ShowNewFolderButton = true;

            // Passing this form as owner keeps the browser modal over the dialog.
            if (fbd.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                path = fbd.SelectedPath;
            }
            fbd.Dispose();

            // On cancel the start path comes back, so the path field keeps its old text.
            return path;
        }

        /// <summary>
        /// Speichert alle Daten eines Geraet in der Datenbank
        /// </summary>
        /// <returns>true wenn erfolgreich</returns>
        private bool saveAll()
        {
            // Stays false unless SaveImportDevice returns without throwing.
            bool success = false;

            // The using block disposes the service after the save attempt, whether it succeeded or
            // threw.
            using (IPhrService legacyService = Dorrezo.Common.Services.ServiceManager.GetService<IPhrService>())
            {
                try
                {
                    // The form values are copied into the device before the service call, so the
                    // object holds the edits even if saving fails.
                    this._Device.DeviceName = this.txtDeviceName.Text;
                    this._Device.DeviceShort = this.txtShort.Text;
                    this._Device.IconName = this.uceIcons.SelectedItem.Tag.ToString();
                    // With nothing selected, the device keeps its previous entry type.
                    if (cmbEntryType.SelectedItem != null && cmbEntryType.SelectedItem.DataValue != null)
                    {
                        // TypeShort is stored because the editing constructor matches stored types
                        // by that key.
                        this._Device.EntryType = ((EntryType)cmbEntryType.SelectedItem.DataValue).TypeShort;
                    }
                    // Entry text and file description are stored as typed, including empty
                    // strings.
                    _Device.EntryText = txtEntryText.Text;
                    _Device.FileDescription = txtFileDescription.Text;

                    // The path is not checked for existence here; CheckRequiredValues only
                    // requires it to be non-empty.
                    this._Device.FilePath = this.txtFilePath.Text;
                    // A blank or whitespace-only filter is stored as "*.*". Any other filter is
                    // stored untrimmed, e.g. " *.pdf" stays " *.pdf".
                    this._Device.FileFilter = txtFileFilter.Text.Trim().Length > 0 ? txtFileFilter.Text : "*.*";
                    // Stored directly from the checkbox, the same flag the editing constructor
                    // loads.
                    this._Device.IncludeSubdirectories = this.chbSubdirectories.Checked;
                    this._Device.IsPolling = !this.chkCancelFSW.Checked;
                    // The interval is always reset to 0, whatever the monitoring setting.
                    this._Device.Interval = 0;

                    // Starting at None means rbDelNone needs no test: anything other than
                    // SelectedFiles or AllFiles saves as None.
                    DeleteAfterImportOption DeleteOption = DeleteAfterImportOption.None;

                    if (this.rbDelSelected.Checked)
                    {
                        DeleteOption = DeleteAfterImportOption.SelectedFiles;
                    }
                    else if (rbDelAll.Checked)
                    {
                        DeleteOption = DeleteAfterImportOption.AllFiles;
                    }

                    // Stored as an int, the form the editing constructor casts back to
                    // DeleteAfterImportOption.
                    this._Device.DeleteOption = (int)DeleteOption; ;

                    // The returned id is written back, so the caller sees the id of the stored
                    // profile.
                    this._Device.IdImportDevice = legacyService.SaveImportDevice(this._Device);
                    // Reached only when the service call returned, so the written-back id and
                    // success belong together.
                    success = true;
                }
                catch (System.Exception)
                {
                    // Any exception gives the same message, and the dialog stays open because
                    // false is returned.
                    MessageDialog.ShowError(SR.ImportDeviceProfileDialog_ErrorWhileSaving); //"Fehler beim Speichern des Import-Geräts."
                }
            }//using
            // False keeps the dialog open in btnOK_Click so the user can retry or cancel.
            return success;
        }


        /// <summary>
        /// Abbrechen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancelling never calls saveAll, so for an edited device the object keeps its loaded
            // values and none of the form edits.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// OK-Button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The dialog closes with OK only after validation and a successful save; otherwise it
            // stays open for correction.
            if (this.CheckRequiredValues())
            {
                // Runs only after validation passed, so the service never receives a profile
                // without name, short name or path.
                if (this.saveAll())
                {
                    // OK is set only here, after a save that returned, so an OK result means the
                    // device holds the saved values and id.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Das Buttonevent springt in den Folderdialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdSearchFilePath_Click(object sender, EventArgs e)
        {
            // On cancel the browser returns the current text, so the field is rewritten with the
            // same value.
            this.txtFilePath.Text = this.GetFolderBrowserDialog(txtFilePath.Text);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container and what it owns when called from Dispose() rather
            // than a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SnapScanProfileDialog));
            this.fmeProg2Start = new System.Windows.Forms.GroupBox();
            this.lblSubdirectories = new System.Windows.Forms.Label();
            this.chbSubdirectories = new System.Windows.Forms.CheckBox();
            this.txtFileFilter = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.lbFilterInfo = new System.Windows.Forms.Label();
            this.cmdSearchFilePath = new System.Windows.Forms.Button();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.lblProg2Start = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.gbDevicename = new System.Windows.Forms.GroupBox();
            this.txtEntryText = new System.Windows.Forms.TextBox();
            this.lblEntryText = new System.Windows.Forms.Label();
            this.txtFileDescription = new System.Windows.Forms.TextBox();
            this.lblFltEntryType = new System.Windows.Forms.Label();
            this.lbFileDescription = new System.Windows.Forms.Label();
            this.cmbEntryType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uceIcons = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txtShort = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDeviceName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ilGDTIcons = new System.Windows.Forms.ImageList(this.components);
            this.gbDelete = new System.Windows.Forms.GroupBox();
            this.rbDelAll = new System.Windows.Forms.RadioButton();
            this.rbDelSelected = new System.Windows.Forms.RadioButton();
            this.rbDelNone = new System.Windows.Forms.RadioButton();
            this.lbDelete = new System.Windows.Forms.Label();
            this.gbFSW = new System.Windows.Forms.GroupBox();
            this.chkCancelFSW = new System.Windows.Forms.CheckBox();
            this.lblFSWInfo = new System.Windows.Forms.Label();
            this.fmeProg2Start.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbDevicename.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEntryType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIcons)).BeginInit();
            this.gbDelete.SuspendLayout();
            this.gbFSW.SuspendLayout();
            this.SuspendLayout();
            // 
            // fmeProg2Start
            // 
            this.fmeProg2Start.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fmeProg2Start.Controls.Add(this.lblSubdirectories);
            this.fmeProg2Start.Controls.Add(this.chbSubdirectories);
            this.fmeProg2Start.Controls.Add(this.txtFileFilter);
            this.fmeProg2Start.Controls.Add(this.label15);
            this.fmeProg2Start.Controls.Add(this.lbFilterInfo);
            this.fmeProg2Start.Controls.Add(this.cmdSearchFilePath);
            this.fmeProg2Start.Controls.Add(this.txtFilePath);
            this.fmeProg2Start.Controls.Add(this.lblProg2Start);
            this.fmeProg2Start.Location = new System.Drawing.Point(12, 176);
            this.fmeProg2Start.Name = "fmeProg2Start";
            this.fmeProg2Start.Size = new System.Drawing.Size(440, 126);
            this.fmeProg2Start.TabIndex = 1;
            this.fmeProg2Start.TabStop = false;
            this.fmeProg2Start.Text = "Dateien";
            // 
            // lblSubdirectories
            // 
            this.lblSubdirectories.AutoSize = true;
            this.lblSubdirectories.Location = new System.Drawing.Point(8, 100);
            this.lblSubdirectories.Name = "lblSubdirectories";
            this.lblSubdirectories.Size = new System.Drawing.Size(66, 13);
            this.lblSubdirectories.TabIndex = 27;
            this.lblSubdirectories.Text = "Unterordner:";
            // 
            // chbSubdirectories
            // 
            this.chbSubdirectories.AutoSize = true;
            this.chbSubdirectories.Location = new System.Drawing.Point(98, 99);
            this.chbSubdirectories.Name = "chbSubdirectories";
            this.chbSubdirectories.Size = new System.Drawing.Size(142, 17);
            this.chbSubdirectories.TabIndex = 2;
            this.chbSubdirectories.Text = "Unterordner einbeziehen";
            this.chbSubdirectories.UseVisualStyleBackColor = true;
            // 
            // txtFileFilter
            // 
            this.txtFileFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFileFilter.Location = new System.Drawing.Point(99, 47);
            this.txtFileFilter.MaxLength = 255;
            this.txtFileFilter.Name = "txtFileFilter";
            this.txtFileFilter.Size = new System.Drawing.Size(290, 20);
            this.txtFileFilter.TabIndex = 1;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 50);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(83, 13);
            this.label15.TabIndex = 3;
            this.label15.Text = "Dateiendungen:";
            // 
            // lbFilterInfo
            // 
            this.lbFilterInfo.AutoSize = true;
            this.lbFilterInfo.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbFilterInfo.Location = new System.Drawing.Point(96, 70);
            this.lbFilterInfo.Name = "lbFilterInfo";
            this.lbFilterInfo.Size = new System.Drawing.Size(274, 13);
            this.lbFilterInfo.TabIndex = 21;
            this.lbFilterInfo.Text = "Mehrere Filter durch ein Komma getrennt, z.B.: *.pdf,*.jpg";
            // 
            // cmdSearchFilePath
            // 
            this.cmdSearchFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSearchFilePath.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdSearchFilePath.Location = new System.Drawing.Point(395, 21);
            this.cmdSearchFilePath.Name = "cmdSearchFilePath";
            this.cmdSearchFilePath.Size = new System.Drawing.Size(39, 19);
            this.cmdSearchFilePath.TabIndex = 24;
            this.cmdSearchFilePath.Text = "...";
            this.cmdSearchFilePath.UseVisualStyleBackColor = true;
            this.cmdSearchFilePath.Click += new System.EventHandler(this.cmdSearchFilePath_Click);
            // 
            // txtFilePath
            // 
            this.txtFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFilePath.Location = new System.Drawing.Point(99, 21);
            this.txtFilePath.MaxLength = 255;
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(290, 20);
            this.txtFilePath.TabIndex = 0;
            // 
            // lblProg2Start
            // 
            this.lblProg2Start.AutoSize = true;
            this.lblProg2Start.Location = new System.Drawing.Point(8, 24);
            this.lblProg2Start.Name = "lblProg2Start";
            this.lblProg2Start.Size = new System.Drawing.Size(32, 13);
            this.lblProg2Start.TabIndex = 0;
            this.lblProg2Start.Text = "Pfad:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 495);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(464, 47);
            this.panel1.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(378, 11);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(77, 24);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "A&bbruch";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOK.Location = new System.Drawing.Point(299, 11);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(77, 24);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // gbDevicename
            // 
            this.gbDevicename.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbDevicename.Controls.Add(this.txtEntryText);
            this.gbDevicename.Controls.Add(this.lblEntryText);
            this.gbDevicename.Controls.Add(this.txtFileDescription);
            this.gbDevicename.Controls.Add(this.lblFltEntryType);
            this.gbDevicename.Controls.Add(this.lbFileDescription);
            this.gbDevicename.Controls.Add(this.cmbEntryType);
            this.gbDevicename.Controls.Add(this.uceIcons);
            this.gbDevicename.Controls.Add(this.txtShort);
            this.gbDevicename.Controls.Add(this.label3);
            this.gbDevicename.Controls.Add(this.txtDeviceName);
            this.gbDevicename.Controls.Add(this.label2);
            this.gbDevicename.Location = new System.Drawing.Point(12, 12);
            this.gbDevicename.Name = "gbDevicename";
            this.gbDevicename.Size = new System.Drawing.Size(439, 160);
            this.gbDevicename.TabIndex = 0;
            this.gbDevicename.TabStop = false;
            this.gbDevicename.Text = "Gerätename";
            // 
            // txtEntryText
            // 
            this.txtEntryText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEntryText.Location = new System.Drawing.Point(113, 100);
            this.txtEntryText.Name = "txtEntryText";
            this.txtEntryText.Size = new System.Drawing.Size(267, 20);
            this.txtEntryText.TabIndex = 4;
            // 
            // lblEntryText
            // 
            this.lblEntryText.AutoSize = true;
            this.lblEntryText.Location = new System.Drawing.Point(8, 103);
            this.lblEntryText.Name = "lblEntryText";
            this.lblEntryText.Size = new System.Drawing.Size(65, 13);
            this.lblEntryText.TabIndex = 28;
            this.lblEntryText.Text = "Eintragstext:";
            // 
            // txtFileDescription
            // 
            this.txtFileDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFileDescription.Location = new System.Drawing.Point(113, 126);
            this.txtFileDescription.Name = "txtFileDescription";
            this.txtFileDescription.Size = new System.Drawing.Size(267, 20);
            this.txtFileDescription.TabIndex = 5;
            // 
            // lblFltEntryType
            // 
            this.lblFltEntryType.AutoSize = true;
            this.lblFltEntryType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFltEntryType.Location = new System.Drawing.Point(8, 77);
            this.lblFltEntryType.Name = "lblFltEntryType";
            this.lblFltEntryType.Size = new System.Drawing.Size(62, 13);
            this.lblFltEntryType.TabIndex = 6;
            this.lblFltEntryType.Text = "Eintragstyp:";
            // 
            // lbFileDescription
            // 
            this.lbFileDescription.AutoSize = true;
            this.lbFileDescription.Location = new System.Drawing.Point(8, 129);
            this.lbFileDescription.Name = "lbFileDescription";
            this.lbFileDescription.Size = new System.Drawing.Size(99, 13);
            this.lbFileDescription.TabIndex = 26;
            this.lbFileDescription.Text = "Dateibeschreibung:";
            // 
            // cmbEntryType
            // 
            this.cmbEntryType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbEntryType.Location = new System.Drawing.Point(113, 73);
            this.cmbEntryType.Name = "cmbEntryType";
            this.cmbEntryType.Size = new System.Drawing.Size(161, 21);
            this.cmbEntryType.TabIndex = 3;
            // 
            // uceIcons
            // 
            this.uceIcons.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.uceIcons.Location = new System.Drawing.Point(235, 46);
            this.uceIcons.Name = "uceIcons";
            this.uceIcons.Size = new System.Drawing.Size(38, 21);
            this.uceIcons.TabIndex = 2;
            // 
            // txtShort
            // 
            this.txtShort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtShort.Location = new System.Drawing.Point(113, 47);
            this.txtShort.MaxLength = 10;
            this.txtShort.Name = "txtShort";
            this.txtShort.Size = new System.Drawing.Size(104, 20);
            this.txtShort.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Kürzel:";
            // 
            // txtDeviceName
            // 
            this.txtDeviceName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDeviceName.Location = new System.Drawing.Point(113, 21);
            this.txtDeviceName.MaxLength = 100;
            this.txtDeviceName.Name = "txtDeviceName";
            this.txtDeviceName.Size = new System.Drawing.Size(320, 20);
            this.txtDeviceName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Name:";
            // 
            // ilGDTIcons
            // 
            this.ilGDTIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.ilGDTIcons.ImageSize = new System.Drawing.Size(16, 16);
            this.ilGDTIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // gbDelete
            // 
            this.gbDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbDelete.Controls.Add(this.rbDelAll);
            this.gbDelete.Controls.Add(this.rbDelSelected);
            this.gbDelete.Controls.Add(this.rbDelNone);
            this.gbDelete.Controls.Add(this.lbDelete);
            this.gbDelete.Location = new System.Drawing.Point(12, 393);
            this.gbDelete.Name = "gbDelete";
            this.gbDelete.Size = new System.Drawing.Size(439, 91);
            this.gbDelete.TabIndex = 3;
            this.gbDelete.TabStop = false;
            this.gbDelete.Text = "Löschoption nach dem Import";
            // 
            // rbDelAll
            // 
            this.rbDelAll.AutoSize = true;
            this.rbDelAll.Location = new System.Drawing.Point(187, 69);
            this.rbDelAll.Name = "rbDelAll";
            this.rbDelAll.Size = new System.Drawing.Size(201, 17);
            this.rbDelAll.TabIndex = 2;
            this.rbDelAll.TabStop = true;
            this.rbDelAll.Text = "ALLE Dateien im Verzeichnis löschen";
            this.rbDelAll.UseVisualStyleBackColor = true;
            // 
            // rbDelSelected
            // 
            this.rbDelSelected.AutoSize = true;
            this.rbDelSelected.Location = new System.Drawing.Point(187, 46);
            this.rbDelSelected.Name = "rbDelSelected";
            this.rbDelSelected.Size = new System.Drawing.Size(173, 17);
            this.rbDelSelected.TabIndex = 1;
            this.rbDelSelected.TabStop = true;
            this.rbDelSelected.Text = "Nur importierte Dateien löschen";
            this.rbDelSelected.UseVisualStyleBackColor = true;
            // 
            // rbDelNone
            // 
            this.rbDelNone.AutoSize = true;
            this.rbDelNone.Location = new System.Drawing.Point(187, 23);
            this.rbDelNone.Name = "rbDelNone";
            this.rbDelNone.Size = new System.Drawing.Size(95, 17);
            this.rbDelNone.TabIndex = 0;
            this.rbDelNone.TabStop = true;
            this.rbDelNone.Text = "Nichts löschen";
            this.rbDelNone.UseVisualStyleBackColor = true;
            // 
            // lbDelete
            // 
            this.lbDelete.AutoSize = true;
            this.lbDelete.Location = new System.Drawing.Point(6, 25);
            this.lbDelete.Name = "lbDelete";
            this.lbDelete.Size = new System.Drawing.Size(175, 13);
            this.lbDelete.TabIndex = 22;
            this.lbDelete.Text = "Dateien nach dem Import löschen?:";
            // 
            // gbFSW
            // 
            this.gbFSW.Controls.Add(this.lblFSWInfo);
            this.gbFSW.Controls.Add(this.chkCancelFSW);
            this.gbFSW.Location = new System.Drawing.Point(12, 303);
            this.gbFSW.Name = "gbFSW";
            this.gbFSW.Size = new System.Drawing.Size(439, 86);
            this.gbFSW.TabIndex = 5;
            this.gbFSW.TabStop = false;
            this.gbFSW.Text = "Ordnerüberwachung";
            // 
            // chkCancelFSW
            // 
            this.chkCancelFSW.AutoSize = true;
            this.chkCancelFSW.Location = new System.Drawing.Point(11, 19);
            this.chkCancelFSW.Name = "chkCancelFSW";
            this.chkCancelFSW.Size = new System.Drawing.Size(214, 17);
            this.chkCancelFSW.TabIndex = 0;
            this.chkCancelFSW.Text = "automatische Überwachung abschalten";
            this.chkCancelFSW.UseVisualStyleBackColor = true;
            // 
            // lblFSWInfo
            // 
            this.lblFSWInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFSWInfo.Location = new System.Drawing.Point(6, 39);
            this.lblFSWInfo.Name = "lblFSWInfo";
            this.lblFSWInfo.Size = new System.Drawing.Size(427, 40);
            this.lblFSWInfo.TabIndex = 1;
            this.lblFSWInfo.Text = resources.GetString("lblFSWInfo.Text");
            // 
            // SnapScanProfileDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(464, 542);
            this.Controls.Add(this.gbFSW);
            this.Controls.Add(this.gbDelete);
            this.Controls.Add(this.gbDevicename);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.fmeProg2Start);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SnapScanProfileDialog";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Geräte-Profil bearbeiten";
            this.fmeProg2Start.ResumeLayout(false);
            this.fmeProg2Start.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.gbDevicename.ResumeLayout(false);
            this.gbDevicename.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEntryType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIcons)).EndInit();
            this.gbDelete.ResumeLayout(false);
            this.gbDelete.PerformLayout();
            this.gbFSW.ResumeLayout(false);
            this.gbFSW.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
