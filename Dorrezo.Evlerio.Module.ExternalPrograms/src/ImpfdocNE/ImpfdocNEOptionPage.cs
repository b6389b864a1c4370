/*
 * A WinForms options page that lets a workstation switch ImpfdocNE on or off and set the client's
 * IP address, port and startup script. InitializePage first has the presenter load the stored
 * values into the page's properties, and then reads the registry to suggest a script path if none
 * is stored. ApplyChanges has the presenter read the same properties back and save them. The
 * connection test asks the presenter for a status using the IP and port currently typed in,
 * without saving them first. The property setters color labels or text to flag empty fields and
 * missing script files.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.DocumentView;
using Microsoft.Win32;
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;

namespace Dorrezo.Evlerio.Module.ExternalPrograms.ImpfdocNE
{
    /// <summary>
    /// Optionsdialog
    /// </summary>
    [ToolboxItem(false)]
    public class ImpfdocNEOptionPage : OptionPage
    {
        #region Member

        /// <summary>
        /// Referenz auf den Presenter
        /// </summary>
        private ImpfdocNEOptionPresenter _Presenter;

        /// <summary>
        /// hält den Pfad aus der Registry ImpfdocNE Client
        /// </summary>
        private string startUpPathHint;

        #endregion

        #region Properties

        /// <summary>
        /// Gibt den aktuell ausgewählten Scriptpfad zurück.
        /// </summary>
        /// <value>Der Scriptpfad auf dem Clientrechner.</value>
        public string StartupScriptFilename
        {
            get
            {
                return tbStartupScriptFilename.Text;
            }
            set
            {
                tbStartupScriptFilename.Text = value;
                // An empty path turns the label red. A non-empty path that is not on disk turns
                // the text box red instead. So the two colors tell "no value" apart from "file not
                // found".
                if (string.IsNullOrWhiteSpace(tbStartupScriptFilename.Text))
                {
                    lblStartupScriptPath.ForeColor = Color.Red;
                }
                else
                {
                    // File.Exists also returns false for malformed paths or paths the process
                    // cannot access, so those show red as well.
                    if (!File.Exists(value))
                    {
                        tbStartupScriptFilename.ForeColor = Color.Red;
                        lblStartupScriptPath.ForeColor = SystemColors.ControlText;
                    }
                    else
                    {
                        tbStartupScriptFilename.ForeColor = SystemColors.ControlText;
                        lblStartupScriptPath.ForeColor = SystemColors.ControlText;
                    }
                }
            }
        }

        /// <summary>
        /// Gibt die aktuell ausgewählte IP-Adresse für ImpfdocNE zurück
        /// </summary>
        /// <value>Die IP-Adresse für ImpfdocNE</value>
        public string ImpfdocNE_IPAddress
        {
            get
            {
                return tbIPAddress.Text;
            }
            set
            {
                tbIPAddress.Text = value;
                // Only emptiness is checked; the text is passed on to the presenter and proxy
                // unchanged.
                if (string.IsNullOrWhiteSpace(tbIPAddress.Text))
                {
                    lblIPAddress.ForeColor = Color.Red;
                }
                else
                {                    
                    lblIPAddress.ForeColor = SystemColors.ControlText;
                }
            }
        }

        /// <summary>
        /// Gibt den aktuell ausgewählten Port für ImpfdocNE zurück.
        /// </summary>
        /// <value>Der Port für den ImpfdocNE-Client</value>
        public string ImpfdocNE_Port
        {
            get
            {
                return tbPort.Text;
            }
            set
            {
                tbPort.Text = value;
                // Same pattern as the IP field: the setter only checks for an empty value, and the
                // text is kept as a string.
                if (string.IsNullOrWhiteSpace(tbPort.Text))
                {
                    lblPort.ForeColor = Color.Red;
                }
                else
                {                    
                    lblPort.ForeColor = SystemColors.ControlText;
                }
            }
        }

        /// <summary>
        /// Hält fest, ob die ImpfdocNE-Funkiontalität an diesem Arbeitsplatz genutzt wird.
        /// </summary>
        /// <value><c>true</c> wenn ImpfdocNE verwendet wird; andernfalls <c>false</c>.</value>
        public bool IsImpfdocNE_Enabled
        {
            get
            {
                return cbEnableImpfdocNE.Checked;
            }
            set
            {
                // Changing Checked raises CheckedChanged, which enables or disables the settings
                // group and the test button. So loading a stored value also sets those controls.
                cbEnableImpfdocNE.Checked = value;
            }
        }

        #endregion

        #region Konstruktor

        /// <summary>
        /// Initializes a new instance of the <see cref="ImpfdocNEOptionPage"/> class.
        /// </summary>
        public ImpfdocNEOptionPage()
        {
            // The controls must exist before the presenter is created, because the presenter's
            // Initialize writes through this page's properties into the text boxes.
            InitializeComponent();
            _Presenter = new ImpfdocNEOptionPresenter(this);
        }

        #endregion

        #region Method
        
        /// <summary>
        /// Gets the values from registry.
        /// </summary>
        private void GetValuesFromRegistry()
        {
            try
            {
                // Registry.GetValue returns null when the key is missing, and the default
                // string.Empty when the key exists but has no Path value. In the second case the
                // suggested script becomes just "impfdoc.bat".
                var clientPath = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\GZIM\Impfdoc-Client", "Path", string.Empty);
                if (clientPath != null)
                {
                    // A non-string value such as a DWORD makes this cast throw, which the catch
                    // below handles.
                    startUpPathHint = (string) clientPath;
                    // The hint only fills an empty field, so a script path stored through the
                    // presenter always wins. Example: a stored path is kept; with no stored path
                    // and Path = C:\Impfdoc, the field becomes C:\Impfdoc\impfdoc.bat.
                    if (string.IsNullOrWhiteSpace(tbStartupScriptFilename.Text))
                    {
                        // This writes Text directly rather than going through
                        // StartupScriptFilename, so the file-existence coloring is not applied to
                        // the suggested path.
                        tbStartupScriptFilename.Text = Path.Combine(startUpPathHint, "impfdoc.bat");
                        lblStartupScriptPath.ForeColor = SystemColors.ControlText;
                    }
                }
            }
            catch (Exception ex)
            {
                // Registry errors are only traced; the page stays usable without a hint, and the
                // file dialog then opens in its default folder.
                System.Diagnostics.Trace.TraceError($"Kein ZUgriff auf den HKLM-Schlüssel SOFTWARE\\GZIM\\Impfdoc-Client\\Path. Fehler: {ex.Message}");
            }
        }

        /// <summary>
        /// Handles the Click event of the buttonOpenFileDialog control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ButtonOpenFileDialog_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dial = new OpenFileDialog())
            {
                dial.Multiselect = false;
                dial.Filter = "Batchdateien (*.bat)|*.bat|Alle Dateien (*.*)|*.*";
                // startUpPathHint is set only after a successful registry read. It stays null when
                // the key is missing or the read failed.
                if (!string.IsNullOrWhiteSpace(startUpPathHint))
                {
                    dial.InitialDirectory = startUpPathHint;
                }
                if (dial.ShowDialog(this) == DialogResult.OK)
                {
                    // Goes through the property setter, so the chosen file gets the same
                    // red/normal coloring as a loaded value.
                    StartupScriptFilename = dial.FileName;
                }
            }
        }

        /// <summary>
        /// Bei TextBox Entf oder Rückschritt, Feldinhalt komplett löschen
        /// </summary>
        /// <param name="sender">servendes Objekt</param>
        /// <param name="e">KeyEvent</param>
        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete or Backspace clears the whole field, not one character. For the read-only
            // script box this is the only way to empty it by keyboard. Text is set directly, so
            // the label colors are not updated.
            if (sender is TextBox)
            {
                if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
                {
                    ((TextBox)sender).Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        protected override void InitializePage()
        {
            base.InitializePage();
            // The order matters: stored values are loaded first, so the registry step can see
            // whether a script path already exists.
            _Presenter.Initialize();
            GetValuesFromRegistry();
        }

        /// <summary>
        /// Applies the changes.
        /// </summary>
        protected override void ApplyChanges()
        {
            base.ApplyChanges();
            // The presenter copies the enabled flag, IP, port and script path into the service and
            // saves them.
            _Presenter.ApplyChanges();
        }

        /// <summary>
        /// Klick auf Stadardbutton
        /// </summary>
        /// <param name="sender">servendes Objekt</param>
        /// <param name="e">Verwendet für EventArgs</param>
        private void btnResetToDefault_Click(object sender, EventArgs e)
        {
            // These are the same defaults the designer and the presenter use. Text is set
            // directly, so label colors stay as they were.
            tbIPAddress.Text = "127.0.0.1";
            tbPort.Text = "12661";
        }

        /// <summary>
        /// Überprüft ob die CheckBox für die Aktivierung angewählt ist
        /// </summary>
        /// <param name="sender">Überschreibt Standardwert Sender</param>
        /// <param name="e">Eventargs</param>
        private void cbEnableImpfdocNE_CheckedChanged(object sender, EventArgs e)
        {
            // Both controls start disabled in the designer and follow the checkbox from here on.
            gbImpfodcNESettings.Enabled = cbEnableImpfdocNE.Checked;
            btnTestConnection.Enabled = cbEnableImpfdocNE.Checked;
        }

        /// <summary>
        /// Baut mit den Anmeldedaten eine Verbindung zum Impfdoc-Client auf.
        /// Falls dies passiert, wird in der Label die Versionsnummer des Clienten ausgegben.
        /// Falls dies nicht passieren sollte, wird der Grund mit ausgegeben.
        /// </summary>
        /// <param name="sender">Überschreibt Standardsender</param>
        /// <param name="e">EventArgs</param>
        private void btnTestConnection_Click(object sender, EventArgs e)
        {
            // A null response means no usable answer. That covers the proxy returning null for an
            // unreachable endpoint as well as any exception caught below.
            ImpfdocResponse response = null;
            try
            {
                response = _Presenter.GetImpfdocStatus();
            }
            catch (Exception)
            {
                response = null;
            }
            StringBuilder bld = new StringBuilder();
            if (response != null)
            {
                // Any response, successful or not, resets the color. Only a missing response shows
                // red.
                lblTestResponse.ForeColor = SystemColors.ControlText;
                // Success == 1 shows the interface version. Any other value shows the response
                // status code, followed by the error message if one is present.
                if (response.Success == 1)
                {
                    bld.AppendLine("Verbindung erfolgreich.");
                    bld.Append("ImpfdocNE-Interface-Version: ");
                    bld.AppendLine(response.InterfaceVersion);
                }
                else
                {
                    bld.AppendLine("Verbindung zu ImpfdocNE gestört. Grund: ");
                    bld.Append(response.ResponseStatusCode);
                    if (!string.IsNullOrEmpty(response.ErrorMsg))
                    {
                        bld.AppendLine(response.ErrorMsg);
                    }
                }
            }
            else
            {
                bld.AppendLine("Verbindung fehlgeschlagen.");
                lblTestResponse.ForeColor = Color.Red;
            }
            // The label text is replaced on each test, so only the latest result is shown.
            lblTestResponse.Text = bld.ToString();
        }
        #endregion

        #region Designer

        private IContainer components;
        private GroupBox gbImpfdocNE;
        private Label lblStartupScriptPath;
        private TextBox tbStartupScriptFilename;
        private Button buttonOpenFileDialog;
        private ToolTip toolTip1;
        private CheckBox cbEnableImpfdocNE;
        private Label lblIPAddress;
        private Label lblPort;
        private TextBox tbIPAddress;
        private TextBox tbPort;
        private Button btnResetToDefault;
        /// <summary>
        /// The inner group holding IP, port and script settings; the enable checkbox switches it on
        /// and off.
        /// </summary>
        private GroupBox gbImpfodcNESettings;
        private Button btnTestConnection;
        private Label lblTestResponse;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the tooltip, so disposing it releases that component together with
            // the page.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImpfdocNEOptionPage));
            this.gbImpfdocNE = new System.Windows.Forms.GroupBox();
            this.lblTestResponse = new System.Windows.Forms.Label();
            this.btnTestConnection = new System.Windows.Forms.Button();
            this.gbImpfodcNESettings = new System.Windows.Forms.GroupBox();
            this.btnResetToDefault = new System.Windows.Forms.Button();
            this.tbPort = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.tbIPAddress = new System.Windows.Forms.TextBox();
            this.lblIPAddress = new System.Windows.Forms.Label();
            this.buttonOpenFileDialog = new System.Windows.Forms.Button();
            this.tbStartupScriptFilename = new System.Windows.Forms.TextBox();
            this.lblStartupScriptPath = new System.Windows.Forms.Label();
            this.cbEnableImpfdocNE = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbImpfdocNE.SuspendLayout();
            this.gbImpfodcNESettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbImpfdocNE
            // 
            this.gbImpfdocNE.Controls.Add(this.lblTestResponse);
            this.gbImpfdocNE.Controls.Add(this.btnTestConnection);
            this.gbImpfdocNE.Controls.Add(this.gbImpfodcNESettings);
            this.gbImpfdocNE.Controls.Add(this.cbEnableImpfdocNE);
            this.gbImpfdocNE.Location = new System.Drawing.Point(0, 0);
            this.gbImpfdocNE.Name = "gbImpfdocNE";
            this.gbImpfdocNE.Size = new System.Drawing.Size(423, 226);
            this.gbImpfdocNE.TabIndex = 0;
            this.gbImpfdocNE.TabStop = false;
            this.gbImpfdocNE.Text = "ImpfdocNE";
            // 
            // lblTestResponse
            // 
            this.lblTestResponse.Location = new System.Drawing.Point(161, 158);
            this.lblTestResponse.Name = "lblTestResponse";
            this.lblTestResponse.Size = new System.Drawing.Size(247, 30);
            this.lblTestResponse.TabIndex = 11;
            // 
            // btnTestConnection
            // 
            this.btnTestConnection.Enabled = false;
            this.btnTestConnection.Location = new System.Drawing.Point(13, 160);
            this.btnTestConnection.Name = "btnTestConnection";
            this.btnTestConnection.Size = new System.Drawing.Size(119, 26);
            this.btnTestConnection.TabIndex = 10;
            this.btnTestConnection.Text = "Verbindung testen";
            this.toolTip1.SetToolTip(this.btnTestConnection, "Verbindung zu ImpfdocNE testen");
            this.btnTestConnection.UseVisualStyleBackColor = true;
            this.btnTestConnection.Click += new System.EventHandler(this.btnTestConnection_Click);
            // 
            // gbImpfodcNESettings
            // 
            this.gbImpfodcNESettings.Controls.Add(this.btnResetToDefault);
            this.gbImpfodcNESettings.Controls.Add(this.tbPort);
            this.gbImpfodcNESettings.Controls.Add(this.lblPort);
            this.gbImpfodcNESettings.Controls.Add(this.tbIPAddress);
            this.gbImpfodcNESettings.Controls.Add(this.lblIPAddress);
            this.gbImpfodcNESettings.Controls.Add(this.buttonOpenFileDialog);
            this.gbImpfodcNESettings.Controls.Add(this.tbStartupScriptFilename);
            this.gbImpfodcNESettings.Controls.Add(this.lblStartupScriptPath);
            this.gbImpfodcNESettings.Enabled = false;
            this.gbImpfodcNESettings.Location = new System.Drawing.Point(4, 50);
            this.gbImpfodcNESettings.Name = "gbImpfodcNESettings";
            this.gbImpfodcNESettings.Size = new System.Drawing.Size(414, 104);
            this.gbImpfodcNESettings.TabIndex = 9;
            this.gbImpfodcNESettings.TabStop = false;
            this.gbImpfodcNESettings.Text = "Einstellungen";
            // 
            // btnResetToDefault
            // 
            this.btnResetToDefault.Location = new System.Drawing.Point(270, 41);
            this.btnResetToDefault.Name = "btnResetToDefault";
            this.btnResetToDefault.Size = new System.Drawing.Size(134, 21);
            this.btnResetToDefault.TabIndex = 8;
            this.btnResetToDefault.Text = "Standardwerte (Port && IP)";
            this.btnResetToDefault.UseVisualStyleBackColor = true;
            this.btnResetToDefault.Click += new System.EventHandler(this.btnResetToDefault_Click);
            // 
            // tbPort
            // 
            this.tbPort.Location = new System.Drawing.Point(213, 41);
            this.tbPort.MaxLength = 6;
            this.tbPort.Name = "tbPort";
            this.tbPort.Size = new System.Drawing.Size(51, 20);
            this.tbPort.TabIndex = 7;
            this.tbPort.Text = "12661";
            this.tbPort.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(6, 41);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(204, 13);
            this.lblPort.TabIndex = 6;
            this.lblPort.Text = "Port für die Kommunikation mit dem Client:";
            // 
            // tbIPAddress
            // 
            this.tbIPAddress.Location = new System.Drawing.Point(213, 13);
            this.tbIPAddress.Name = "tbIPAddress";
            this.tbIPAddress.Size = new System.Drawing.Size(105, 20);
            this.tbIPAddress.TabIndex = 5;
            this.tbIPAddress.Text = "127.0.0.1";
            this.tbIPAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            // 
            // lblIPAddress
            // 
            this.lblIPAddress.AutoSize = true;
            this.lblIPAddress.Location = new System.Drawing.Point(6, 16);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.Size = new System.Drawing.Size(171, 13);
            this.lblIPAddress.TabIndex = 4;
            this.lblIPAddress.Text = "IP-Adresse des ImpfdocNE-Clients:";
            // 
            // buttonOpenFileDialog
            // 
            this.buttonOpenFileDialog.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonOpenFileDialog.BackgroundImage")));
            this.buttonOpenFileDialog.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonOpenFileDialog.Location = new System.Drawing.Point(379, 66);
            this.buttonOpenFileDialog.Name = "buttonOpenFileDialog";
            this.buttonOpenFileDialog.Size = new System.Drawing.Size(25, 23);
            this.buttonOpenFileDialog.TabIndex = 2;
            this.toolTip1.SetToolTip(this.buttonOpenFileDialog, "Dateiauswahl");
            this.buttonOpenFileDialog.UseVisualStyleBackColor = true;
            this.buttonOpenFileDialog.Click += new System.EventHandler(this.ButtonOpenFileDialog_Click);
            // 
            // tbStartupScriptFilename
            // 
            this.tbStartupScriptFilename.BackColor = System.Drawing.SystemColors.Window;
            this.tbStartupScriptFilename.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbStartupScriptFilename.Location = new System.Drawing.Point(123, 68);
            this.tbStartupScriptFilename.Name = "tbStartupScriptFilename";
            this.tbStartupScriptFilename.ReadOnly = true;
            this.tbStartupScriptFilename.Size = new System.Drawing.Size(245, 20);
            this.tbStartupScriptFilename.TabIndex = 1;
            this.tbStartupScriptFilename.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            // 
            // lblStartupScriptPath
            // 
            this.lblStartupScriptPath.AutoSize = true;
            this.lblStartupScriptPath.Location = new System.Drawing.Point(6, 71);
            this.lblStartupScriptPath.Name = "lblStartupScriptPath";
            this.lblStartupScriptPath.Size = new System.Drawing.Size(113, 13);
            this.lblStartupScriptPath.TabIndex = 0;
            this.lblStartupScriptPath.Text = "ImpfdocNE-Startscript:";
            // 
            // cbEnableImpfdocNE
            // 
            this.cbEnableImpfdocNE.AutoSize = true;
            this.cbEnableImpfdocNE.Location = new System.Drawing.Point(9, 24);
            this.cbEnableImpfdocNE.Name = "cbEnableImpfdocNE";
            this.cbEnableImpfdocNE.Size = new System.Drawing.Size(243, 17);
            this.cbEnableImpfdocNE.TabIndex = 3;
            this.cbEnableImpfdocNE.Text = "ImpfdocNE an diesem Arbeitsplatz verwenden";
            this.cbEnableImpfdocNE.UseVisualStyleBackColor = true;
            this.cbEnableImpfdocNE.CheckedChanged += new System.EventHandler(this.cbEnableImpfdocNE_CheckedChanged);
            // 
            // ImpfdocNEOptionPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbImpfdocNE);
            this.Name = "ImpfdocNEOptionPage";
            this.gbImpfdocNE.ResumeLayout(false);
            this.gbImpfdocNE.PerformLayout();
            this.gbImpfodcNESettings.ResumeLayout(false);
            this.gbImpfodcNESettings.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
