/*
 * Edits one GDT device profile and saves it. The parameterless constructor fills the encoding,
 * icon and entry-type lists. The constructor that takes a device then copies that device into the
 * controls. On OK, CheckRequiredValues validates the input, and saveAll writes the controls back
 * into the same _Device object and stores it through IPhrService. The caller can then read the
 * saved device through Device. The browse buttons only fill the path text boxes. The test button
 * starts the configured program with the current, unsaved values.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.Legacy.Contract.Phr;
using Dorrezo.Evlerio.Beo.Forms;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Diagnostics;
using Infragistics.Win;

namespace Dorrezo.Evlerio.Module.GDT
{
    /// <summary>
    /// Zusammenfassende Beschreibung für GDTProfileDialog.
    /// </summary>
    public class GDTProfileDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Container for non-control components created in InitializeComponent (the image list and
        /// the tooltip); it is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox fmeOutFile;
        private System.Windows.Forms.TextBox txtOwnEndungOut;
        private System.Windows.Forms.RadioButton optOwnEndungOut;
        private System.Windows.Forms.RadioButton optNumEndungOut;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.RadioButton optGDTEndungOut;
        private System.Windows.Forms.TextBox txtOutPutArcosName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button cmdSearchOutputArcos;
        private System.Windows.Forms.TextBox txtOutPutArcos;
        private System.Windows.Forms.Label lblOutPutArcos;
        private System.Windows.Forms.GroupBox fmeInFile;
        private System.Windows.Forms.TextBox txtOwnEndungIn;
        private System.Windows.Forms.RadioButton optOwnEndungIn;
        private System.Windows.Forms.RadioButton optNumEndungIn;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.RadioButton optGDTEndungIn;
        private System.Windows.Forms.TextBox txtInPutArcosName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button cmdSearchInputArcos;
        private System.Windows.Forms.TextBox txtInPutArcos;
        private System.Windows.Forms.Label lblInPutArcos;
        private System.Windows.Forms.GroupBox fmeProg2Start;
        private System.Windows.Forms.TextBox txtStartParams;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button cmdSearchProg2Start;
        private System.Windows.Forms.TextBox txtProg2Start;
        private System.Windows.Forms.Label lblProg2Start;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnTestConfig;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.PropertyGrid pgGDTVerfahren;
        private System.Windows.Forms.GroupBox gbDevicename;
        private System.Windows.Forms.TextBox txtDeviceName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtShort;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtExaminationTypes;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cmbEncoding;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button pbExaminationTypes;
        private System.Windows.Forms.ImageList ilGDTIcons;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceIcons;
        private System.Windows.Forms.Label lblFltEntryType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbEntryType;
        private System.Windows.Forms.GroupBox fmeOut;
        private System.Windows.Forms.RadioButton optOutOnActivate;
        private System.Windows.Forms.RadioButton optOutOnce;
        private System.Windows.Forms.RadioButton optOutOnCommand;
        private System.Windows.Forms.CheckBox cbStandardKonform;
        private System.Windows.Forms.CheckBox cbExportInsuranceData;
        private System.Windows.Forms.CheckBox cbDontExportMailAndPhone;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// The device being edited; it is shared by both constructors and saveAll. saveAll changes
        /// this object in place, so the caller's instance receives every change.
        /// </summary>
        private Dorrezo.Evlerio.Beo.Phr.GdtDevice _Device = null;
        /// <summary>
        /// Bindet das Gerät, welches per Dialog angezeigt und einstellt werden kann an den Dialog
        /// </summary>
        public Dorrezo.Evlerio.Beo.Phr.GdtDevice Device
        {
            get { return _Device; }
            // Replacing the device here does not reload the controls; only the device constructor
            // copies values into them, and saveAll later overwrites the new object's fields from
            // the controls.
            set { _Device = value; }
        }

        /// <summary>
        /// Diese Liste dient nur zum Demonstrationszweck !!!
        /// Es wird gezeigt, wie die Properties angezeigt werden können.
        /// </summary>
        private GDTVerfahrenSettings _dummyList = new GDTVerfahrenSettings();

        /// <summary>
        /// Set in the constructor to the last non-custom TreatmentOrder entry type in enumeration
        /// order, or left null if there is none; it preselects the entry type when the edited
        /// device has no EntryType.
        /// </summary>
        private Dorrezo.Evlerio.Beo.Phr.EntryType DefaultEntryType;

        /// <summary>
        /// InitializeComponent must run first, because InitGroupBoxes and the list setup below use
        /// the controls it creates.
        /// </summary>
        public GDTProfileDialog()
        {
            //
            // Erforderlich für die Unterstützung des Windows Form-Designers
            //
            InitializeComponent();

            //
            // Gruppenbox-Texte nach Anwendung anpassen
            //
            InitGroupBoxes();

            //
            // Neuen Geräteblock anlegen
            //
            _Device = new Beo.Phr.GdtDevice();

            // The encoding list has three entries, each shown as "EncodingName (BodyName)" with
            // the Encoding object as its value.
            List<ComboBoxItem> items = new List<ComboBoxItem>();

            Encoding encoding = Encoding.GetEncoding("ibm437");
            items.Add(new ComboBoxItem(encoding.EncodingName + " (" + encoding.BodyName + ")", encoding));

            encoding = Encoding.GetEncoding("us-ascii");
            items.Add(new ComboBoxItem(encoding.EncodingName + " (" + encoding.BodyName + ")", encoding));

            // Im Grunde Standard:
            encoding = Encoding.GetEncoding("iso-8859-1");
            items.Add(new ComboBoxItem(encoding.EncodingName + " (" + encoding.BodyName + ")", encoding));

            // DisplayMember and ValueMember name the ComboBoxItem properties, so SelectedValue
            // yields the Encoding object that saveAll reads.
            cmbEncoding.DataSource = items;
            cmbEncoding.DisplayMember = "Text";
            cmbEncoding.ValueMember = "Tag";
            // For a new device, index 0 (the first encoding added) is the default.
            cmbEncoding.SelectedIndex = 0;

            // Each icon item shows only its bitmap; the dictionary key is kept in Tag, and saveAll
            // stores it as IconName.
            foreach (KeyValuePair<string, Bitmap> icon in ServiceManager.GetService<IGDTService>().Icons16x16)
            {
                Infragistics.Win.ValueListItem item = new Infragistics.Win.ValueListItem();
                item.Appearance.Image = icon.Value;
                item.DisplayText = string.Empty;
                item.Tag = icon.Key;
                uceIcons.Items.Add(item);
            }
            // The first icon is the default until the device constructor selects the stored one.
            uceIcons.SelectedIndex = 0;

            var patientRecordService = ServiceManager.GetService<IPatientRecordService>();
            Dictionary<long, Beo.Phr.EntryType> EntryTypes = new Dictionary<long, Beo.Phr.EntryType>();
            EntryTypes = patientRecordService.GetAllEntryTypes();
            items = new List<ComboBoxItem>();

            // Only TreatmentOrder entry types are offered, so a device can only be linked to one
            // of these.
            foreach (Beo.Phr.EntryType entryType in EntryTypes.Values)
            {
                if (entryType.SystemEntryType == Beo.Phr.SystemEntryType.TreatmentOrder)
                {
                    items.Add(new ComboBoxItem(entryType.TypeLong, entryType));
                    // Every non-custom match overwrites DefaultEntryType, so with several matches
                    // the last one enumerated wins.
                    if (entryType.SystemEntryType.Equals(Beo.Phr.SystemEntryType.TreatmentOrder) && entryType.IsCustomType == false)
                        DefaultEntryType = entryType;
                }
            }
            cmbEntryType.DataSource = items;
            cmbEntryType.DisplayMember = "Text";
            cmbEntryType.ValueMember = "Tag";
            // Colours each row with its entry type's colour; the cast holds because the list was
            // filled only with EntryType values.
            foreach (ValueListItem item in cmbEntryType.Items)
                item.Appearance.BackColor = ((Beo.Phr.EntryType)item.DataValue).EntryColor;

            cmbEntryType.SelectedIndex = 0;
            // With a single entry type there is nothing to choose, so the combo is disabled but
            // still holds that selection.
            cmbEntryType.Enabled = cmbEntryType.Items.Count > 1;
        }

        /// <summary>
        /// this() runs first, so all lists are already filled when the stored values are selected
        /// below.
        /// </summary>
        public GDTProfileDialog(Dorrezo.Evlerio.Beo.Phr.GdtDevice device) : this()
        {
            // Dieser Konstruktor dient zur Anzeige eines Geräteblockes im Dialog
            // Evtl. benötigten Werte werden dann initialisert

            //
            // Geräteblockobjekt für interne Verwendung speichern
            //
            _Device = device;

            //
            // Alle Felder aus "Device" Objekt initialisieren
            //
            txtOutPutArcos.Text = _Device.Evlerio2Device;
            txtInPutArcos.Text = _Device.Device2Evlerio;
            txtDeviceName.Text = _Device.DeviceName;
            txtShort.Text = _Device.DeviceShort;
            txtExaminationTypes.Text = _Device.ExaminationType;

            // Any other OutputType leaves the designer default, "on command", checked. optOutOnce
            // is hidden in the layout, so OnlyOnceOnOpen checks a button the user cannot see.
            // saveAll maps that state back to OnlyOnceOnOpen.
            switch (_Device.OutputType)
            {
                case Dorrezo.Evlerio.Beo.Phr.GdtOutputType.OnlyOnceOnCommand:
                    optOutOnCommand.Checked = true;
                    break;
                case Dorrezo.Evlerio.Beo.Phr.GdtOutputType.OnlyOnceOnOpen:
                    optOutOnce.Checked = true;
                    break;
                case Dorrezo.Evlerio.Beo.Phr.GdtOutputType.OnEachActivate:
                    optOutOnActivate.Checked = true;
                    break;
            }


            // The match ignores case, so "GDT" written by saveAll selects the GDT option. "*"
            // selects the numbered option, and any other value, for example "dat", selects the
            // custom option and puts the text into the box.
            switch (_Device.ExtensionOut.ToLower())
            {
                case "gdt":
                    optGDTEndungOut.Checked = true;
                    break;
                case "*":
                    optNumEndungOut.Checked = true;
                    break;
                default:
                    optOwnEndungOut.Checked = true;
                    txtOwnEndungOut.Text = _Device.ExtensionOut;
                    break;
            }

            // Same mapping as for the output extension, applied to the return file.
            switch (_Device.ExtensionIn.ToLower())
            {
                case "gdt":
                    optGDTEndungIn.Checked = true;
                    break;
                case "*":
                    optNumEndungIn.Checked = true;
                    break;
                default:
                    optOwnEndungIn.Checked = true;
                    txtOwnEndungIn.Text = _Device.ExtensionIn;
                    break;
            }

            txtInPutArcosName.Text = _Device.FileNameIn;
            txtOutPutArcosName.Text = _Device.FileNameOut;
            txtProg2Start.Text = _Device.ProgramCall;
            txtStartParams.Text = _Device.StartParams;
            // Selection works only if the encoding built from the stored BodyName equals one of
            // the three encodings in the list. Otherwise nothing is selected, and saving keeps the
            // stored encoding.
            cmbEncoding.SelectedValue = _Device.GetEncoding;
            cbStandardKonform.Checked = _Device.ConformsToStandard;
            cbDontExportMailAndPhone.Checked = _Device.DoNotExportMailAndPhone;
            cbExportInsuranceData.Checked = _Device.ExportFullInsuranceData;

            // If no icon key equals IconName, the first icon stays selected as set by the
            // parameterless constructor.
            foreach (ValueListItem item in uceIcons.Items)
                if (item.Tag.Equals(_Device.IconName))
                {
                    uceIcons.SelectedItem = item;
                    break;
                }

            // If the device has no EntryType, the item whose id equals DefaultEntryType is chosen.
            // Otherwise the item whose TypeShort equals the stored value is chosen. If nothing
            // matches, the first item stays selected.
            foreach (ValueListItem item in cmbEntryType.Items)
            {
                if (DefaultEntryType != null && string.IsNullOrEmpty(_Device.EntryType))
                {
                    if (((Beo.Phr.EntryType)item.DataValue).IdEntryType.Equals(DefaultEntryType.IdEntryType))
                    {
                        cmbEntryType.SelectedItem = item;
                        break;
                    }
                }
                
                if(item.DataValue != null && ((Beo.Phr.EntryType)item.DataValue).TypeShort.Equals(_Device.EntryType))
                {
                    cmbEntryType.SelectedItem = item;
                    break;
                }
            }
        }

        /// <summary>
        /// Checks the fields in a fixed order and shows only the first failure. It returns true
        /// only when every check passes. The input file name, the input path, the output file name
        /// and the output path are all compulsory.
        /// </summary>
        private bool CheckRequiredValues()
        {
            bool retVal = false;
            if (txtDeviceName.Text.Length == 0)
            {
                MessageDialog.ShowWarning(SR.GDTProfileDialog_WarningDeviceName);
            }
            else if (txtShort.Text.Length == 0)
            {
                MessageDialog.ShowWarning(SR.GDTProfileDialog_WarningDeviceShort);
            }
            else if (txtInPutArcos.Text.Length == 0)
            {
                MessageDialog.ShowWarning(SR.GDTProfileDialog_WarningInputPath);
            }
            else if (txtInPutArcosName.Text.Length == 0)
            {
                MessageDialog.ShowWarning(SR.GDTProfileDialog_WarningFileNameIn);
            }
            else if (optOwnEndungIn.Checked && txtOwnEndungIn.Text.Length == 0)
            {
                MessageDialog.ShowWarning(SR.GDTProfileDialog_WarningExtensionIn);
            }
            else if (txtOutPutArcos.Text.Length == 0)
            {
                MessageDialog.ShowWarning(SR.GDTProfileDialog_WarningOutputPath);
            }
            else if (txtOutPutArcosName.Text.Length == 0)
            {
                MessageDialog.ShowWarning(SR.GDTProfileDialog_WarningFileNameOut);
            }
            else if (optOwnEndungOut.Checked && txtOwnEndungOut.Text.Length == 0)
            {
                MessageDialog.ShowWarning(SR.GDTProfileDialog_WarningExtensionOut);
            }
            else if (txtInPutArcosName.Text.Equals(txtOutPutArcosName.Text) && txtInPutArcos.Text.Equals(txtOutPutArcos.Text))
            {
                MessageDialog.ShowError(SR.GDTProfileDialog_ErrorSameFileName);
            }
            else
                retVal = true;

            return retVal;
        }

        private void EnableControls()
        {
        }

        /// <summary>
        /// Auswahl einer Datei über den Dateidialog
        /// </summary>
        private string GetFileBrowserDialog(string startPath)
        {
            // Splits the current value so the dialog opens on it. For example,
            // "C:\Tools\viewer.exe" opens in folder "C:\Tools" with "viewer.exe" preselected.
            string folder = startPath.Length > 0 ? Path.GetDirectoryName(startPath) : string.Empty;
            string fileName = startPath.Length > 0 ? Path.GetFileName(startPath) : string.Empty;
            // If the user cancels, the caller gets startPath back unchanged.
            string result = startPath;
            OpenFileDialog fileDialog = new OpenFileDialog();

            fileDialog.AddExtension = true;
            // Only existing files can be chosen. With AddExtension and DefaultExt set, a name
            // typed without an extension gets ".exe" added.
            fileDialog.CheckFileExists = true;
            fileDialog.CheckPathExists = true;
            fileDialog.DefaultExt = ".exe";
            fileDialog.DereferenceLinks = true;
            fileDialog.FileName = fileName;
            if (startPath.Length > 0)
            {
                fileDialog.InitialDirectory = folder;
            }
            else
            {
                // With no current value, the dialog starts in the process's current working
                // directory.
                fileDialog.InitialDirectory = Directory.GetCurrentDirectory();
            }
            fileDialog.Multiselect = false;
            fileDialog.Title = "Bitte wählen Sie ein Verzeichnis aus";

            if (fileDialog.ShowDialog(this) == DialogResult.OK)
            {
                result = fileDialog.FileName;
            }

            return result;
        }

        /// <summary>
        /// Auswahl eines Verzeichnisses über den Verzeichnisdialog
        /// </summary>
        private string GetFolderBrowserDialog(string startPath)
        {
            // Returns startPath unchanged when the user cancels, so the text box keeps its old
            // value.
            string folder = startPath;
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            folderDialog.Description = "Bitte wählen Sie ein Verzeichnis aus";
            if (startPath.Length > 0)
            {
                folderDialog.SelectedPath = startPath;
            }
            else
            {
                folderDialog.SelectedPath = Directory.GetCurrentDirectory();
            }

            folderDialog.ShowNewFolderButton = true;

            if (folderDialog.ShowDialog(this) == DialogResult.OK)
            {
                folder = folderDialog.SelectedPath;
            }
            folderDialog.Dispose();

            return folder;
        }

        /// <summary>
        /// Gruppenbox-Texte je nach Anwendung setzen
        /// </summary>
        private void InitGroupBoxes()
        {
            string appName;
            // Picks the application name for the group-box captions; any client type not listed
            // falls back to "PVS".
            switch (Dorrezo.Evlerio.Client.AppRuntime.FeatureProvider.ClientType)
            {
                case Dorrezo.Common.AppClientType.P4MPnp:
                    appName = "P4M PNP";
                    break;
                case Dorrezo.Common.AppClientType.PCD:
                    appName = "PCD";
                    break;
                case Dorrezo.Common.AppClientType.P4MHzv:
                    appName = "P4M HZV";
                    break;
                case Dorrezo.Common.AppClientType.P4M:
                    appName = "P4M";
                    break;
                default:
                    appName = "PVS";
                    break;
            }

            // These captions replace the ones set in InitializeComponent, so the designer text
            // only shows for the default case.
            fmeOutFile.Text = string.Format("Ausgabedatei (von {0} an externes Programm/Gerät)", appName);
            fmeInFile.Text = string.Format("Rückgabedatei (vom externen Programm/Gerät an {0})", appName);

            // The property grid is bound to a settings object holding one sample entry; the grid
            // is hidden in the layout, and nothing from it is saved to the device.
            _dummyList.ConfiguredGDTVerfahren.Add(new GDTVerfahren("Test", "N"));
            pgGDTVerfahren.SelectedObject = _dummyList;
            _dummyList.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(_dummyList_PropertyChanged);
        }

        /// <summary>
        /// Methode zum speichern des Gerätes
        /// </summary>
        private bool saveAll()
        {
            //Änderungen bzw Eingaben werden gespeichert
            bool retVal = false;
            // The service is disposed when the using block ends, whether or not saving succeeds.
            using (IPhrService service = Common.Services.ServiceManager.GetService<IPhrService>())
            {
                // Any exception shows an error and returns false. Fields set before the failure
                // keep their new values on _Device, because the object is changed in place.
                try
                {
                    _Device.Evlerio2Device = txtOutPutArcos.Text;
                    // The fixed values below (empty comment, file communication, program device
                    // type) are written on every save, whatever the device held before.
                    _Device.Comment = string.Empty;
                    _Device.CommunicationType = Dorrezo.Evlerio.Beo.Phr.GdtCommunicationType.File;
                    _Device.Device2Evlerio = txtInPutArcos.Text;
                    _Device.DeviceName = txtDeviceName.Text;
                    _Device.DeviceShort = txtShort.Text;
                    _Device.DeviceType = Dorrezo.Evlerio.Beo.Phr.GdtDeviceType.Computerprogram;
                    // Empty or null text is stored as string.Empty.
                    if (string.IsNullOrEmpty(txtExaminationTypes.Text) == false)
                        _Device.ExaminationType = txtExaminationTypes.Text;
                    else
                        _Device.ExaminationType = string.Empty;

                    // If the custom option is checked but its text is empty, ExtensionOut keeps
                    // its previous value. btnOK never reaches this case, because
                    // CheckRequiredValues rejects it first.
                    if (optGDTEndungOut.Checked)
                        _Device.ExtensionOut = "GDT";
                    else if (optNumEndungOut.Checked)
                        _Device.ExtensionOut = "*";
                    else if (txtOwnEndungOut.Text.Length > 0)
                        _Device.ExtensionOut = txtOwnEndungOut.Text;

                    if (optGDTEndungIn.Checked)
                        _Device.ExtensionIn = "GDT";
                    else if (optNumEndungIn.Checked)
                        _Device.ExtensionIn = "*";
                    else if (txtOwnEndungIn.Text.Length > 0)
                        _Device.ExtensionIn = txtOwnEndungIn.Text;

                    _Device.FileNameIn = txtInPutArcosName.Text;
                    _Device.FileNameOut = txtOutPutArcosName.Text;
                    _Device.FilePath = string.Empty;
                    _Device.ConformsToStandard = cbStandardKonform.Checked;

                    // The checkbox chooses between two GdtId spellings: "02.10" when conforming to
                    // the standard, "2.10" otherwise.
                    if (cbStandardKonform.Checked)
                        _Device.GdtId = "02.10";
                    else
                        _Device.GdtId = "2.10";
                    _Device.DoNotExportMailAndPhone = cbDontExportMailAndPhone.Checked;
                    _Device.ExportFullInsuranceData = cbExportInsuranceData.Checked;

                    _Device.IsPatientContext = true;
                    _Device.IsReturning = false;
                    _Device.ProgramCall = txtProg2Start.Text;
                    _Device.StartParams = txtStartParams.Text;
                    _Device.Stylesheet = string.Empty;
                    _Device.WorkingDirectory = string.Empty;
                    // Stores the encoding's BodyName. If nothing is selected, for example when the
                    // stored encoding was not in the list, the stored name is kept.
                    _Device.Encoding = cmbEncoding.SelectedValue is Encoding encoding ? encoding.BodyName : _Device.Encoding;
                    _Device.IconName = uceIcons.SelectedItem.Tag.ToString();

                    // Neither visible option checked maps to OnlyOnceOnOpen, which matches the
                    // hidden optOutOnce button.
                    if (optOutOnActivate.Checked)
                        _Device.OutputType = Dorrezo.Evlerio.Beo.Phr.GdtOutputType.OnEachActivate;
                    else if (optOutOnCommand.Checked)
                        _Device.OutputType = Dorrezo.Evlerio.Beo.Phr.GdtOutputType.OnlyOnceOnCommand;
                    else
                        _Device.OutputType = Dorrezo.Evlerio.Beo.Phr.GdtOutputType.OnlyOnceOnOpen;

                    // The entry type is only overwritten when an item with a value is selected;
                    // otherwise the stored one is kept.
                    if (cmbEntryType.SelectedItem != null && cmbEntryType.SelectedItem.DataValue != null)
                        _Device.EntryType = ((Dorrezo.Evlerio.Beo.Phr.EntryType)cmbEntryType.SelectedItem.DataValue).TypeShort;

                    // The id returned by the service is written back to the device, so the caller
                    // sees it through Device.
                    _Device.IdGdtDevice = service.SaveGdtDevice(_Device);
                    retVal = true;
                }
                catch (Exception)
                {
                    MessageDialog.ShowError(SR.GDTProfileDialog_ErrorWhileSaving);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Abbruch der Eingaben determinieren
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Bestätigung der Eingabe wurde bestätigt
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // The && means saveAll only runs after validation passes. On any failure the dialog
            // stays open with the user's input.
            if (CheckRequiredValues() && saveAll())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Verzeichnis des Ausgabearcos wird über Verzeichnisdialog gewählt
        /// </summary>
        private void cmdSearchOutputArcos_Click(object sender, System.EventArgs e)
        {
            // Browsing and then cancelling leaves the path text as it was.
            txtOutPutArcos.Text = GetFolderBrowserDialog(txtOutPutArcos.Text);
        }

        /// <summary>
        /// Verzeichnis des Eingabearcos wird über Verzeichnisdialog gewählt
        /// </summary>
        private void cmdSearchInputArcos_Click(object sender, System.EventArgs e)
        {
            txtInPutArcos.Text = GetFolderBrowserDialog(txtInPutArcos.Text);
        }

        /// <summary>
        /// Das zu startende Programm wird über Dateidialog gewählt
        /// </summary>
        private void cmdSearchProg2Start_Click(object sender, System.EventArgs e)
        {
            // A file, not a folder, is chosen here, because this field holds the program to
            // launch.
            txtProg2Start.Text = GetFileBrowserDialog(txtProg2Start.Text);
        }

        /// <summary>
        /// Test der Gerätekonfiguration
        /// </summary>
        private void btnTestConfig_Click(object sender, System.EventArgs e)
        {
            // Uses the current text box values and saves nothing. An empty program path does
            // nothing, and arguments are passed as one string exactly as typed.
            if (!string.IsNullOrEmpty(txtProg2Start.Text))
            {
                ProcessStartInfo startInfo = null;
                if (!string.IsNullOrEmpty(txtStartParams.Text))
                {
                    startInfo = new ProcessStartInfo(txtProg2Start.Text, txtStartParams.Text);
                }
                else
                {
                    startInfo = new ProcessStartInfo(txtProg2Start.Text);
                }

                if (startInfo != null)
                {
                    try
                    {
                        // If starting the program throws, the exception is caught and no message
                        // is shown.
                        Process.Start(startInfo);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Demonstration der dynamischen Propertyliste
        /// </summary>
        private void _dummyList_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Redraws the hidden grid and expands all entries whenever the settings object reports
            // a change.
            pgGDTVerfahren.Refresh();
            pgGDTVerfahren.ExpandAllGridItems();
        }

        /// <summary>
        /// Demonstration der dynamischen Propertyliste
        /// </summary>
        private void pgGDTVerfahren_SelectedObjectsChanged(object sender, System.EventArgs e)
        {
            pgGDTVerfahren.Refresh();
            pgGDTVerfahren.ExpandAllGridItems();
        }

        /// <summary>
        /// Untersuchungstypen werden über einen eigenen Dialog festgelegt
        /// </summary>
        private void pbExaminationTypes_Click(object sender, System.EventArgs e)
        {
            // The text is split on ";" with empty parts dropped, so "EKG;;Lufu;" becomes ["EKG",
            // "Lufu"]. The text box is only replaced when the sub-dialog ends with OK.
            List<string> examinationTypes = new List<string>();
            if (txtExaminationTypes.Text.Length > 0)
                examinationTypes = new List<string>(txtExaminationTypes.Text.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries));

            Dialogs.ExaminationTypeDefineDialog dialog = new Dialogs.ExaminationTypeDefineDialog(examinationTypes);
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                txtExaminationTypes.Text = dialog.ExaminationTypeString;
            }
            dialog.Dispose();
        }

        /// <summary>
        /// Bereinigt alle verwendeten Ressourcen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the controls themselves are handled
            // by base.Dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GDTProfileDialog));
            this.fmeOutFile = new System.Windows.Forms.GroupBox();
            this.pbExaminationTypes = new System.Windows.Forms.Button();
            this.txtExaminationTypes = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtOwnEndungOut = new System.Windows.Forms.TextBox();
            this.optOwnEndungOut = new System.Windows.Forms.RadioButton();
            this.optNumEndungOut = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.optGDTEndungOut = new System.Windows.Forms.RadioButton();
            this.txtOutPutArcosName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmdSearchOutputArcos = new System.Windows.Forms.Button();
            this.txtOutPutArcos = new System.Windows.Forms.TextBox();
            this.lblOutPutArcos = new System.Windows.Forms.Label();
            this.fmeInFile = new System.Windows.Forms.GroupBox();
            this.pgGDTVerfahren = new System.Windows.Forms.PropertyGrid();
            this.txtOwnEndungIn = new System.Windows.Forms.TextBox();
            this.optOwnEndungIn = new System.Windows.Forms.RadioButton();
            this.optNumEndungIn = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.optGDTEndungIn = new System.Windows.Forms.RadioButton();
            this.txtInPutArcosName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmdSearchInputArcos = new System.Windows.Forms.Button();
            this.txtInPutArcos = new System.Windows.Forms.TextBox();
            this.lblInPutArcos = new System.Windows.Forms.Label();
            this.fmeProg2Start = new System.Windows.Forms.GroupBox();
            this.txtStartParams = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cmdSearchProg2Start = new System.Windows.Forms.Button();
            this.txtProg2Start = new System.Windows.Forms.TextBox();
            this.lblProg2Start = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnTestConfig = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.gbDevicename = new System.Windows.Forms.GroupBox();
            this.lblFltEntryType = new System.Windows.Forms.Label();
            this.cmbEntryType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uceIcons = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txtShort = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDeviceName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ilGDTIcons = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbExportInsuranceData = new System.Windows.Forms.CheckBox();
            this.cbDontExportMailAndPhone = new System.Windows.Forms.CheckBox();
            this.cbStandardKonform = new System.Windows.Forms.CheckBox();
            this.cmbEncoding = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.fmeOut = new System.Windows.Forms.GroupBox();
            this.optOutOnActivate = new System.Windows.Forms.RadioButton();
            this.optOutOnce = new System.Windows.Forms.RadioButton();
            this.optOutOnCommand = new System.Windows.Forms.RadioButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.fmeOutFile.SuspendLayout();
            this.fmeInFile.SuspendLayout();
            this.fmeProg2Start.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbDevicename.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEntryType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIcons)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.fmeOut.SuspendLayout();
            this.SuspendLayout();
            // 
            // fmeOutFile
            // 
            this.fmeOutFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fmeOutFile.Controls.Add(this.pbExaminationTypes);
            this.fmeOutFile.Controls.Add(this.txtExaminationTypes);
            this.fmeOutFile.Controls.Add(this.label1);
            this.fmeOutFile.Controls.Add(this.txtOwnEndungOut);
            this.fmeOutFile.Controls.Add(this.optOwnEndungOut);
            this.fmeOutFile.Controls.Add(this.optNumEndungOut);
            this.fmeOutFile.Controls.Add(this.label11);
            this.fmeOutFile.Controls.Add(this.optGDTEndungOut);
            this.fmeOutFile.Controls.Add(this.txtOutPutArcosName);
            this.fmeOutFile.Controls.Add(this.label4);
            this.fmeOutFile.Controls.Add(this.cmdSearchOutputArcos);
            this.fmeOutFile.Controls.Add(this.txtOutPutArcos);
            this.fmeOutFile.Controls.Add(this.lblOutPutArcos);
            this.fmeOutFile.Location = new System.Drawing.Point(13, 119);
            this.fmeOutFile.Name = "fmeOutFile";
            this.fmeOutFile.Size = new System.Drawing.Size(453, 145);
            this.fmeOutFile.TabIndex = 3;
            this.fmeOutFile.TabStop = false;
            this.fmeOutFile.Text = "Ausgabedatei (vom PVS an externes Programm/Gerät)";
            // 
            // pbExaminationTypes
            // 
            this.pbExaminationTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbExaminationTypes.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.pbExaminationTypes.Location = new System.Drawing.Point(408, 122);
            this.pbExaminationTypes.Name = "pbExaminationTypes";
            this.pbExaminationTypes.Size = new System.Drawing.Size(39, 19);
            this.pbExaminationTypes.TabIndex = 12;
            this.pbExaminationTypes.Text = "...";
            this.pbExaminationTypes.UseVisualStyleBackColor = true;
            this.pbExaminationTypes.Click += new System.EventHandler(this.pbExaminationTypes_Click);
            // 
            // txtExaminationTypes
            // 
            this.txtExaminationTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExaminationTypes.Location = new System.Drawing.Point(11, 122);
            this.txtExaminationTypes.MaxLength = 0;
            this.txtExaminationTypes.Name = "txtExaminationTypes";
            this.txtExaminationTypes.ReadOnly = true;
            this.txtExaminationTypes.Size = new System.Drawing.Size(391, 20);
            this.txtExaminationTypes.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 105);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(238, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Untersuchungstypen (durch Semikolon getrennt):";
            // 
            // txtOwnEndungOut
            // 
            this.txtOwnEndungOut.Location = new System.Drawing.Point(382, 78);
            this.txtOwnEndungOut.MaxLength = 4;
            this.txtOwnEndungOut.Name = "txtOwnEndungOut";
            this.txtOwnEndungOut.Size = new System.Drawing.Size(63, 20);
            this.txtOwnEndungOut.TabIndex = 9;
            // 
            // optOwnEndungOut
            // 
            this.optOwnEndungOut.AutoSize = true;
            this.optOwnEndungOut.Location = new System.Drawing.Point(292, 79);
            this.optOwnEndungOut.Name = "optOwnEndungOut";
            this.optOwnEndungOut.Size = new System.Drawing.Size(91, 17);
            this.optOwnEndungOut.TabIndex = 8;
            this.optOwnEndungOut.Text = "Selbstdefiniert";
            this.optOwnEndungOut.UseVisualStyleBackColor = true;
            // 
            // optNumEndungOut
            // 
            this.optNumEndungOut.AutoSize = true;
            this.optNumEndungOut.Location = new System.Drawing.Point(148, 79);
            this.optNumEndungOut.Name = "optNumEndungOut";
            this.optNumEndungOut.Size = new System.Drawing.Size(126, 17);
            this.optNumEndungOut.TabIndex = 7;
            this.optNumEndungOut.Text = "fortlaufend numerisch";
            this.optNumEndungOut.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 81);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(71, 13);
            this.label11.TabIndex = 5;
            this.label11.Text = "Dateiendung:";
            // 
            // optGDTEndungOut
            // 
            this.optGDTEndungOut.AutoSize = true;
            this.optGDTEndungOut.Checked = true;
            this.optGDTEndungOut.Location = new System.Drawing.Point(85, 79);
            this.optGDTEndungOut.Name = "optGDTEndungOut";
            this.optGDTEndungOut.Size = new System.Drawing.Size(48, 17);
            this.optGDTEndungOut.TabIndex = 6;
            this.optGDTEndungOut.TabStop = true;
            this.optGDTEndungOut.Text = "GDT";
            this.optGDTEndungOut.UseVisualStyleBackColor = true;
            // 
            // txtOutPutArcosName
            // 
            this.txtOutPutArcosName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOutPutArcosName.Location = new System.Drawing.Point(85, 47);
            this.txtOutPutArcosName.MaxLength = 20;
            this.txtOutPutArcosName.Name = "txtOutPutArcosName";
            this.txtOutPutArcosName.Size = new System.Drawing.Size(317, 20);
            this.txtOutPutArcosName.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Name:";
            // 
            // cmdSearchOutputArcos
            // 
            this.cmdSearchOutputArcos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSearchOutputArcos.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdSearchOutputArcos.Location = new System.Drawing.Point(408, 21);
            this.cmdSearchOutputArcos.Name = "cmdSearchOutputArcos";
            this.cmdSearchOutputArcos.Size = new System.Drawing.Size(39, 19);
            this.cmdSearchOutputArcos.TabIndex = 2;
            this.cmdSearchOutputArcos.Text = "...";
            this.cmdSearchOutputArcos.UseVisualStyleBackColor = true;
            this.cmdSearchOutputArcos.Click += new System.EventHandler(this.cmdSearchOutputArcos_Click);
            // 
            // txtOutPutArcos
            // 
            this.txtOutPutArcos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOutPutArcos.Location = new System.Drawing.Point(85, 21);
            this.txtOutPutArcos.MaxLength = 255;
            this.txtOutPutArcos.Name = "txtOutPutArcos";
            this.txtOutPutArcos.Size = new System.Drawing.Size(317, 20);
            this.txtOutPutArcos.TabIndex = 1;
            // 
            // lblOutPutArcos
            // 
            this.lblOutPutArcos.AutoSize = true;
            this.lblOutPutArcos.Location = new System.Drawing.Point(8, 24);
            this.lblOutPutArcos.Name = "lblOutPutArcos";
            this.lblOutPutArcos.Size = new System.Drawing.Size(32, 13);
            this.lblOutPutArcos.TabIndex = 0;
            this.lblOutPutArcos.Text = "Pfad:";
            // 
            // fmeInFile
            // 
            this.fmeInFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fmeInFile.Controls.Add(this.pgGDTVerfahren);
            this.fmeInFile.Controls.Add(this.txtOwnEndungIn);
            this.fmeInFile.Controls.Add(this.optOwnEndungIn);
            this.fmeInFile.Controls.Add(this.optNumEndungIn);
            this.fmeInFile.Controls.Add(this.label13);
            this.fmeInFile.Controls.Add(this.optGDTEndungIn);
            this.fmeInFile.Controls.Add(this.txtInPutArcosName);
            this.fmeInFile.Controls.Add(this.label5);
            this.fmeInFile.Controls.Add(this.cmdSearchInputArcos);
            this.fmeInFile.Controls.Add(this.txtInPutArcos);
            this.fmeInFile.Controls.Add(this.lblInPutArcos);
            this.fmeInFile.Location = new System.Drawing.Point(13, 310);
            this.fmeInFile.Name = "fmeInFile";
            this.fmeInFile.Size = new System.Drawing.Size(453, 103);
            this.fmeInFile.TabIndex = 8;
            this.fmeInFile.TabStop = false;
            this.fmeInFile.Text = "Rückgabedatei (vom externen Programm/Gerät zum PVS)";
            // 
            // pgGDTVerfahren
            // 
            this.pgGDTVerfahren.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pgGDTVerfahren.CategoryForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.pgGDTVerfahren.HelpVisible = false;
            this.pgGDTVerfahren.Location = new System.Drawing.Point(11, 101);
            this.pgGDTVerfahren.Name = "pgGDTVerfahren";
            this.pgGDTVerfahren.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
            this.pgGDTVerfahren.Size = new System.Drawing.Size(436, 78);
            this.pgGDTVerfahren.TabIndex = 21;
            this.pgGDTVerfahren.ToolbarVisible = false;
            this.pgGDTVerfahren.Visible = false;
            // 
            // txtOwnEndungIn
            // 
            this.txtOwnEndungIn.Location = new System.Drawing.Point(382, 78);
            this.txtOwnEndungIn.MaxLength = 4;
            this.txtOwnEndungIn.Name = "txtOwnEndungIn";
            this.txtOwnEndungIn.Size = new System.Drawing.Size(63, 20);
            this.txtOwnEndungIn.TabIndex = 20;
            // 
            // optOwnEndungIn
            // 
            this.optOwnEndungIn.AutoSize = true;
            this.optOwnEndungIn.Location = new System.Drawing.Point(292, 78);
            this.optOwnEndungIn.Name = "optOwnEndungIn";
            this.optOwnEndungIn.Size = new System.Drawing.Size(91, 17);
            this.optOwnEndungIn.TabIndex = 19;
            this.optOwnEndungIn.Text = "Selbstdefiniert";
            this.optOwnEndungIn.UseVisualStyleBackColor = true;
            // 
            // optNumEndungIn
            // 
            this.optNumEndungIn.AutoSize = true;
            this.optNumEndungIn.Location = new System.Drawing.Point(148, 78);
            this.optNumEndungIn.Name = "optNumEndungIn";
            this.optNumEndungIn.Size = new System.Drawing.Size(126, 17);
            this.optNumEndungIn.TabIndex = 18;
            this.optNumEndungIn.Text = "fortlaufend numerisch";
            this.optNumEndungIn.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 80);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(71, 13);
            this.label13.TabIndex = 13;
            this.label13.Text = "Dateiendung:";
            // 
            // optGDTEndungIn
            // 
            this.optGDTEndungIn.AutoSize = true;
            this.optGDTEndungIn.Checked = true;
            this.optGDTEndungIn.Location = new System.Drawing.Point(85, 78);
            this.optGDTEndungIn.Name = "optGDTEndungIn";
            this.optGDTEndungIn.Size = new System.Drawing.Size(48, 17);
            this.optGDTEndungIn.TabIndex = 17;
            this.optGDTEndungIn.TabStop = true;
            this.optGDTEndungIn.Text = "GDT";
            this.optGDTEndungIn.UseVisualStyleBackColor = true;
            // 
            // txtInPutArcosName
            // 
            this.txtInPutArcosName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInPutArcosName.Location = new System.Drawing.Point(85, 47);
            this.txtInPutArcosName.MaxLength = 20;
            this.txtInPutArcosName.Name = "txtInPutArcosName";
            this.txtInPutArcosName.Size = new System.Drawing.Size(317, 20);
            this.txtInPutArcosName.TabIndex = 15;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Name:";
            // 
            // cmdSearchInputArcos
            // 
            this.cmdSearchInputArcos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSearchInputArcos.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdSearchInputArcos.Location = new System.Drawing.Point(408, 21);
            this.cmdSearchInputArcos.Name = "cmdSearchInputArcos";
            this.cmdSearchInputArcos.Size = new System.Drawing.Size(39, 19);
            this.cmdSearchInputArcos.TabIndex = 14;
            this.cmdSearchInputArcos.Text = "...";
            this.cmdSearchInputArcos.UseVisualStyleBackColor = true;
            this.cmdSearchInputArcos.Click += new System.EventHandler(this.cmdSearchInputArcos_Click);
            // 
            // txtInPutArcos
            // 
            this.txtInPutArcos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInPutArcos.Location = new System.Drawing.Point(85, 21);
            this.txtInPutArcos.MaxLength = 255;
            this.txtInPutArcos.Name = "txtInPutArcos";
            this.txtInPutArcos.Size = new System.Drawing.Size(317, 20);
            this.txtInPutArcos.TabIndex = 13;
            // 
            // lblInPutArcos
            // 
            this.lblInPutArcos.AutoSize = true;
            this.lblInPutArcos.Location = new System.Drawing.Point(8, 24);
            this.lblInPutArcos.Name = "lblInPutArcos";
            this.lblInPutArcos.Size = new System.Drawing.Size(32, 13);
            this.lblInPutArcos.TabIndex = 0;
            this.lblInPutArcos.Text = "Pfad:";
            // 
            // fmeProg2Start
            // 
            this.fmeProg2Start.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fmeProg2Start.Controls.Add(this.txtStartParams);
            this.fmeProg2Start.Controls.Add(this.label15);
            this.fmeProg2Start.Controls.Add(this.cmdSearchProg2Start);
            this.fmeProg2Start.Controls.Add(this.txtProg2Start);
            this.fmeProg2Start.Controls.Add(this.lblProg2Start);
            this.fmeProg2Start.Location = new System.Drawing.Point(13, 418);
            this.fmeProg2Start.Name = "fmeProg2Start";
            this.fmeProg2Start.Size = new System.Drawing.Size(453, 84);
            this.fmeProg2Start.TabIndex = 22;
            this.fmeProg2Start.TabStop = false;
            this.fmeProg2Start.Text = "zu startendes Programm";
            // 
            // txtStartParams
            // 
            this.txtStartParams.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStartParams.Location = new System.Drawing.Point(99, 47);
            this.txtStartParams.MaxLength = 0;
            this.txtStartParams.Name = "txtStartParams";
            this.txtStartParams.Size = new System.Drawing.Size(303, 20);
            this.txtStartParams.TabIndex = 25;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 50);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(85, 13);
            this.label15.TabIndex = 3;
            this.label15.Text = "Aufrufparameter:";
            // 
            // cmdSearchProg2Start
            // 
            this.cmdSearchProg2Start.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSearchProg2Start.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdSearchProg2Start.Location = new System.Drawing.Point(408, 21);
            this.cmdSearchProg2Start.Name = "cmdSearchProg2Start";
            this.cmdSearchProg2Start.Size = new System.Drawing.Size(39, 19);
            this.cmdSearchProg2Start.TabIndex = 24;
            this.cmdSearchProg2Start.Text = "...";
            this.cmdSearchProg2Start.UseVisualStyleBackColor = true;
            this.cmdSearchProg2Start.Click += new System.EventHandler(this.cmdSearchProg2Start_Click);
            // 
            // txtProg2Start
            // 
            this.txtProg2Start.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProg2Start.Location = new System.Drawing.Point(99, 21);
            this.txtProg2Start.MaxLength = 255;
            this.txtProg2Start.Name = "txtProg2Start";
            this.txtProg2Start.Size = new System.Drawing.Size(303, 20);
            this.txtProg2Start.TabIndex = 23;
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
            this.panel1.Controls.Add(this.btnTestConfig);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 626);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(473, 47);
            this.panel1.TabIndex = 51;
            // 
            // btnTestConfig
            // 
            this.btnTestConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnTestConfig.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnTestConfig.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnTestConfig.Location = new System.Drawing.Point(12, 11);
            this.btnTestConfig.Name = "btnTestConfig";
            this.btnTestConfig.Size = new System.Drawing.Size(114, 24);
            this.btnTestConfig.TabIndex = 26;
            this.btnTestConfig.Text = "&Übergabe testen";
            this.btnTestConfig.UseVisualStyleBackColor = true;
            this.btnTestConfig.Click += new System.EventHandler(this.btnTestConfig_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(387, 11);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(77, 24);
            this.btnCancel.TabIndex = 28;
            this.btnCancel.Text = "A&bbruch";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOK.Location = new System.Drawing.Point(308, 11);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(77, 24);
            this.btnOK.TabIndex = 27;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // gbDevicename
            // 
            this.gbDevicename.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbDevicename.Controls.Add(this.lblFltEntryType);
            this.gbDevicename.Controls.Add(this.cmbEntryType);
            this.gbDevicename.Controls.Add(this.uceIcons);
            this.gbDevicename.Controls.Add(this.txtShort);
            this.gbDevicename.Controls.Add(this.label3);
            this.gbDevicename.Controls.Add(this.txtDeviceName);
            this.gbDevicename.Controls.Add(this.label2);
            this.gbDevicename.Location = new System.Drawing.Point(13, 13);
            this.gbDevicename.Name = "gbDevicename";
            this.gbDevicename.Size = new System.Drawing.Size(453, 103);
            this.gbDevicename.TabIndex = 0;
            this.gbDevicename.TabStop = false;
            this.gbDevicename.Text = "Schnittstellenname";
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
            // cmbEntryType
            // 
            this.cmbEntryType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbEntryType.Location = new System.Drawing.Point(85, 73);
            this.cmbEntryType.Name = "cmbEntryType";
            this.cmbEntryType.Size = new System.Drawing.Size(165, 21);
            this.cmbEntryType.TabIndex = 7;
            // 
            // uceIcons
            // 
            this.uceIcons.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.uceIcons.Location = new System.Drawing.Point(207, 46);
            this.uceIcons.Name = "uceIcons";
            this.uceIcons.Size = new System.Drawing.Size(43, 21);
            this.uceIcons.TabIndex = 5;
            // 
            // txtShort
            // 
            this.txtShort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtShort.Location = new System.Drawing.Point(85, 47);
            this.txtShort.MaxLength = 10;
            this.txtShort.Name = "txtShort";
            this.txtShort.Size = new System.Drawing.Size(118, 20);
            this.txtShort.TabIndex = 4;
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
            this.txtDeviceName.Location = new System.Drawing.Point(85, 21);
            this.txtDeviceName.MaxLength = 100;
            this.txtDeviceName.Name = "txtDeviceName";
            this.txtDeviceName.Size = new System.Drawing.Size(362, 20);
            this.txtDeviceName.TabIndex = 2;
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
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.cbExportInsuranceData);
            this.groupBox1.Controls.Add(this.cbDontExportMailAndPhone);
            this.groupBox1.Controls.Add(this.cbStandardKonform);
            this.groupBox1.Controls.Add(this.cmbEncoding);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Location = new System.Drawing.Point(13, 508);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(453, 114);
            this.groupBox1.TabIndex = 52;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Weitere Einstellungen";
            // 
            // cbExportInsuranceData
            // 
            this.cbExportInsuranceData.AutoSize = true;
            this.cbExportInsuranceData.Location = new System.Drawing.Point(11, 86);
            this.cbExportInsuranceData.Name = "cbExportInsuranceData";
            this.cbExportInsuranceData.Size = new System.Drawing.Size(414, 17);
            this.cbExportInsuranceData.TabIndex = 4;
            this.cbExportInsuranceData.Text = "komplette Versichertendaten ausgeben (u.a. auch Versichertenstatus \'Privat\' als 0" +
                ")";
            this.toolTip1.SetToolTip(this.cbExportInsuranceData, resources.GetString("cbExportInsuranceData.ToolTip"));
            this.cbExportInsuranceData.UseVisualStyleBackColor = true;
            // 
            // cbDontExportMailAndPhone
            // 
            this.cbDontExportMailAndPhone.AutoSize = true;
            this.cbDontExportMailAndPhone.Location = new System.Drawing.Point(10, 64);
            this.cbDontExportMailAndPhone.Name = "cbDontExportMailAndPhone";
            this.cbDontExportMailAndPhone.Size = new System.Drawing.Size(265, 17);
            this.cbDontExportMailAndPhone.TabIndex = 3;
            this.cbDontExportMailAndPhone.Text = "eMail und Telephonnummern NICHT mit ausgeben";
            this.cbDontExportMailAndPhone.UseVisualStyleBackColor = true;
            // 
            // cbStandardKonform
            // 
            this.cbStandardKonform.AutoSize = true;
            this.cbStandardKonform.Location = new System.Drawing.Point(11, 43);
            this.cbStandardKonform.Name = "cbStandardKonform";
            this.cbStandardKonform.Size = new System.Drawing.Size(362, 17);
            this.cbStandardKonform.TabIndex = 2;
            this.cbStandardKonform.Text = "System-ID und GDT-Version konform zum GDT-Standard 2.1 ausgeben";
            this.cbStandardKonform.UseVisualStyleBackColor = true;
            // 
            // cmbEncoding
            // 
            this.cmbEncoding.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEncoding.FormattingEnabled = true;
            this.cmbEncoding.Location = new System.Drawing.Point(99, 20);
            this.cmbEncoding.Name = "cmbEncoding";
            this.cmbEncoding.Size = new System.Drawing.Size(303, 21);
            this.cmbEncoding.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Kodierung:";
            // 
            // fmeOut
            // 
            this.fmeOut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fmeOut.Controls.Add(this.optOutOnActivate);
            this.fmeOut.Controls.Add(this.optOutOnce);
            this.fmeOut.Controls.Add(this.optOutOnCommand);
            this.fmeOut.Location = new System.Drawing.Point(13, 268);
            this.fmeOut.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.fmeOut.Name = "fmeOut";
            this.fmeOut.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.fmeOut.Size = new System.Drawing.Size(453, 40);
            this.fmeOut.TabIndex = 53;
            this.fmeOut.TabStop = false;
            this.fmeOut.Text = "Ausgabezeitpunkt (Schreiben der Ausgabedatei)";
            // 
            // optOutOnActivate
            // 
            this.optOutOnActivate.AutoSize = true;
            this.optOutOnActivate.Location = new System.Drawing.Point(267, 18);
            this.optOutOnActivate.Name = "optOutOnActivate";
            this.optOutOnActivate.Size = new System.Drawing.Size(158, 17);
            this.optOutOnActivate.TabIndex = 20;
            this.optOutOnActivate.Text = "Bei jedem Patientenwechsel";
            this.optOutOnActivate.UseVisualStyleBackColor = true;
            // 
            // optOutOnce
            // 
            this.optOutOnce.AutoSize = true;
            this.optOutOnce.Location = new System.Drawing.Point(186, 18);
            this.optOutOnce.Name = "optOutOnce";
            this.optOutOnce.Size = new System.Drawing.Size(64, 17);
            this.optOutOnce.TabIndex = 19;
            this.optOutOnce.Text = "Einmalig";
            this.optOutOnce.UseVisualStyleBackColor = true;
            this.optOutOnce.Visible = false;
            // 
            // optOutOnCommand
            // 
            this.optOutOnCommand.AutoSize = true;
            this.optOutOnCommand.Checked = true;
            this.optOutOnCommand.Location = new System.Drawing.Point(5, 18);
            this.optOutOnCommand.Name = "optOutOnCommand";
            this.optOutOnCommand.Size = new System.Drawing.Size(176, 17);
            this.optOutOnCommand.TabIndex = 18;
            this.optOutOnCommand.TabStop = true;
            this.optOutOnCommand.Text = "Auf Befehl (Standardeinstellung)";
            this.optOutOnCommand.UseVisualStyleBackColor = true;
            // 
            // GDTProfileDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(473, 673);
            this.Controls.Add(this.fmeOut);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbDevicename);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.fmeProg2Start);
            this.Controls.Add(this.fmeInFile);
            this.Controls.Add(this.fmeOutFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GDTProfileDialog";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GDT-Profil bearbeiten";
            this.fmeOutFile.ResumeLayout(false);
            this.fmeOutFile.PerformLayout();
            this.fmeInFile.ResumeLayout(false);
            this.fmeInFile.PerformLayout();
            this.fmeProg2Start.ResumeLayout(false);
            this.fmeProg2Start.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.gbDevicename.ResumeLayout(false);
            this.gbDevicename.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEntryType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIcons)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.fmeOut.ResumeLayout(false);
            this.fmeOut.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
