/*
 * Dialog form that edits one card reader profile and returns it through Profil or ConnectorProfile
 * after OK. The profile is either a locally attached reader driven through a CT-API DLL or a
 * reader reached through a connector. On the local tab, ApplyProfile copies a CardTerminalConfig
 * into the text fields and BuildCardTerminalConfigurationFromInputs turns the fields back into
 * one. The stored CTAPI string carries optional function names behind '@' separators, and paths
 * inside the application folder are written with a |APPDIRECTORY| token. The connector tab loads
 * configurations and contexts through IPatientManagementService, queries the attached terminals on
 * a background task and fills the terminal and slot combos on the UI thread. The shared
 * initialising flag mutes the combo change handlers while code fills or selects items, and both
 * tabs validate by coloring labels red and returning false.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.Evlerio.Client.HealthCardReader;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Telematik;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Common.Services;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event;
using System.Threading.Tasks;
using System.Threading;
using System.Globalization;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
    using TIConnectorClientService = Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Helpers.TIConnectorClientService;
    /// <summary>
    /// Dieser Dialog hält die Profilemanagerfunktionen und die Profildetails der mobilen Lesegeräte
    /// </summary>
    public class HCReaderProfileDialog : Form
    {
		#region Designer

		private CheckBox _BeepCheckBox;
		private ComboBox _ConfigurationsComboBox;
		private TextBox _TerminalDllTextBox;
		private Label _TerminalDllLabel;
		private Button _CustomButton;
		private TextBox _ComPortTextBox;
		private Label _ComPortLabel;
		private Infragistics.Win.Misc.UltraExpandableGroupBox gbAdvanced;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
		private TextBox _TerminalCloseTextBox;
		private TextBox _TerminalDataTextBox;
		private TextBox _TerminalInitTextBox;
		private TextBox _TerminalNumberTextBox;
		private Label _TerminalCloseLabel;
		private Label _TerminalDataLabel;
		private Label _TerminalInitLabel;
		private Label _TerminalNumberLabel;
		private Label lblPresets;
		private TextBox txtProfilename;
		private Label lblProfilename;
		private RadioButton rbCOM;
		private RadioButton rbUSB;
		private Button btnOK;
		private Button btnCancel;
		private Button btnTestConfig;
		private Panel panel1;
		/// <summary>
		/// Local profile being edited. Selecting a preset replaces it with that list entry, testing
		/// or OK replaces it with a freshly built object, and OK on the connector tab sets it to
		/// null.
		/// </summary>
		private Dorrezo.Evlerio.Client.HealthCardReader.CardTerminalConfig _currentProfile = null;
		/// <summary>
		/// Profiles already stored, read only by ProfileNameExists; when null or empty, no name
		/// counts as taken.
		/// </summary>
		private List<CardTerminalConfig> _existingProfiles = null;
		/// <summary>
		/// True only for the constructor that takes just the list. It enables the blocking
		/// duplicate name check in btnOK_Click and the red name marking in
		/// VerifyInputsLocalReaders.
		/// </summary>
		private bool _isNewConfig = false;
		private TabControl HCReaderTabControl;
		private TabPage tabLocalreaders;
		private TabPage tabConnectorReaders;
		private Label lblContext;
		private ComboBox cboContext;
		/// <summary>
		/// Source of connector configurations and contexts, fetched in the parameterless
		/// constructor that every other constructor chains to.
		/// </summary>
		private IPatientManagementService pmService = null;

		private Label lblConnectorConfigProfileName;
		private TextBox tbConnectorConfigProfileName;
		/// <summary>
		/// First configuration returned by the service. While null, the terminal groups stay
		/// disabled and VerifyConnectorreaderInputs fails.
		/// </summary>
		private Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorConfiguration currentConnectorConfig = null;
		private Label lblPrimaryTerminal;
		private ComboBox cboPrimaryTerminal;
		private ComboBox cboPrimarySlot;
		private Label lblPrimarySlot;
		private CheckBox chkReadOnlineReceiptIfPossible;
		private GroupBox gbPrimaryCardTerminal;
		/// <summary>
		/// Connector profile being edited. When set, terminal lists that arrive later are matched
		/// against its stored IDs by SetTerminals; when null, the query continuation picks
		/// terminals by workplace instead.
		/// </summary>
		private Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorConfigProfile _currentConnectorProfile = null;
		private Label lblNoContextsWarning;
		/// <summary>
		/// Stored key of the edited connector profile; -1 marks a new profile, so
		/// buildConnectorConfigProfileFromInputs leaves ProfileID unset.
		/// </summary>
		private long _currentProfileID = -1;
		private GroupBox gbVSDUpdateStrategy;
		private RadioButton rdbNever;
		private RadioButton rdbAlways;
		private RadioButton rdbAuto;
		private GroupBox gbSecondaryCardTerminal;
		private ComboBox cboSecondarySlot;
		private Label lblSecondarySlot;
		private ComboBox cboSecondaryTerminal;
		private Label lblSecondaryTerminal;
		/// <summary>
		/// While true, the context and terminal combo handlers return at once, so items filled or
		/// selected from code do not start queries or slot rebuilds.
		/// </summary>
		private bool initialising = false;
		/// <summary>
		/// Cancels the pending terminal query when a newer one starts.
		/// </summary>
		private CancellationTokenSource _terminalQueryCancellation = null;


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion

		//Konstruktor 1 siehe uc Lesegeräteverwaltung Button neu 
		public HCReaderProfileDialog()
		{
			InitializeComponent();

			// Fills the preset combo before any profile is applied, so the chained constructors
			// can then overwrite the fields.
			InitCombolisteLocalReader();

			pmService = ServiceManager.GetService<IPatientManagementService>();

			// Connector fields are revalidated whenever they lose focus, so labels recolor before
			// OK is pressed.
			tbConnectorConfigProfileName.Validating += connectorFieldsValidating;
			cboPrimaryTerminal.Validating += connectorFieldsValidating;
			cboPrimarySlot.Validating += connectorFieldsValidating;
			cboContext.Validating += connectorFieldsValidating;
		}


		//Konstruktor 2 siehe uc Lesegeräteverwaltung Button bearbeiten, dort wird die _currentProfile übergeben
		public HCReaderProfileDialog(CardTerminalConfig HealthCardReaderConfig, List<CardTerminalConfig> _xistingProfiles)
			: this()
		{
			// With an existing profile, the fields are filled from it and the connector tab is
			// detached, leaving OK only the local path; a null profile keeps both tabs.
			if (HealthCardReaderConfig != null)
			{
				_currentProfile = HealthCardReaderConfig;
				ApplyProfile();
				HCReaderTabControl.TabPages[1].Parent = null;
			}

			// Assigned after ApplyProfile, so the validation run inside it still sees no stored
			// profiles and cannot mark the loaded name as a duplicate.
			_existingProfiles = _xistingProfiles;
			_ConfigurationsComboBox.SelectedIndexChanged += _ConfigurationsComboBox_SelectedIndexChanged;
		}


		//Konstruktor 3 siehe uc Lesegeräteverwaltung Button neu 
		public HCReaderProfileDialog(List<CardTerminalConfig> _xistingProfiles)
			: this(null, _xistingProfiles)
		{
			// Set after both chained constructors have finished; only this construction path turns
			// on duplicate name checks.
			_isNewConfig = true;
		}


		//Konstruktor 4 siehe uc Lesegeräteverwaltung mit TabPage 2 Kartenleser am Konnektor
		public HCReaderProfileDialog(ConnectorConfigProfile ConnectorProfile)
			: this()
		{
			// Switching to the connector tab raises SelectedIndexChanged, whose handler loads
			// contexts and validates before any profile is known.
			HCReaderTabControl.SelectedTab = tabConnectorReaders;

			if (ConnectorProfile != null)
			{
				this._currentConnectorProfile = ConnectorProfile;
				this._currentProfileID = ConnectorProfile.ProfileID;

				// SelectedTab already points at index 1, so this assignment raises no second
				// change event.
				HCReaderTabControl.SelectedIndex = 1;
				// The tab is initialised again now that _currentConnectorProfile is set, so a
				// single context no longer triggers workplace-based auto-selection.
				// LoadConnectorProfile then restores name, context, options and terminals.
				InitializeConnectorTab();
				LoadConnectorProfile();

				// Detaching the local tab leaves OK with only the connector path.
				HCReaderTabControl.TabPages[0].Parent = null;
			}

		}



		/// <summary>
		/// Result of the local tab; null after OK was pressed on the connector tab.
		/// </summary>
		public CardTerminalConfig Profil
		{
			get { return _currentProfile; }
		}

		/// <summary>
		/// Result of the connector tab; null after OK was pressed on the local tab.
		/// </summary>
		public ConnectorConfigProfile ConnectorProfile
		{
			get { return _currentConnectorProfile; }
		}

		/// <summary>
		/// The selected list entry itself becomes the current profile. ApplyProfile clears all
		/// fields first, so no value from an earlier selection survives.
		/// </summary>
		private void _ConfigurationsComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_ConfigurationsComboBox.SelectedItem != null)
			{
				_currentProfile = _ConfigurationsComboBox.SelectedItem as CardTerminalConfig;
				if (_currentProfile != null)
				{
					ApplyProfile();
				}
			}
		}

		/// <summary>
		/// Eigene Konfig
		/// </summary>
		private void _CustomButton_Click(object sender, EventArgs e)
		{
			// Only the path text is set; its TextChanged handler then clears a red label.
			using (OpenFileDialog lannetor = new OpenFileDialog())
			{
				lannetor.AddExtension = true;
				lannetor.Filter = "*.dll|*.dll";
				lannetor.Multiselect = false;
				lannetor.Title = "CT-API-dll bestimmen...";

				if (lannetor.ShowDialog() == DialogResult.OK)
				{
					_TerminalDllTextBox.Text = lannetor.FileName;
				}
			}
		}



		private void txtProfilename_TextChanged(object sender, EventArgs e)
		{
			// Only clears the red marking once text exists; marking the label red is left to
			// VerifyInputsLocalReaders.
			if (!string.IsNullOrEmpty(txtProfilename.Text))
			{
				if (lblProfilename.ForeColor == Color.Red)
				{
					lblProfilename.ForeColor = SystemColors.ControlText;
				}
			}
		}

		/// <summary>
		/// Pfadbezeichnung für CT-API-DLL aktivieren
		/// </summary>
		private void _TerminalDllTextBox_TextChanged(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(_TerminalDllTextBox.Text))
			{
				if (_TerminalDllLabel.ForeColor == Color.Red)
				{
					_TerminalDllLabel.ForeColor = SystemColors.ControlText;
				}
			}
		}

		private void _ComPortTextBox_TextChanged(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(_ComPortTextBox.Text))
			{
				// The range check runs only while the label is already red, that is after a failed
				// verification, so normal typing is not colored. Example: "70000" parses but
				// exceeds 65535 and stays red, "abc" fails to parse and stays red, and "4" clears
				// both colors.
				if (_ComPortLabel.ForeColor == Color.Red)
				{
					int port = 0;
					if (int.TryParse(_ComPortTextBox.Text, out port))
					{
						if (port < 0 || port > 65535)
						{
							_ComPortTextBox.ForeColor = Color.Red;
							_ComPortLabel.ForeColor = Color.Red;
						}
						else
						{
							_ComPortTextBox.ForeColor = SystemColors.ControlText; ;
							_ComPortLabel.ForeColor = SystemColors.ControlText;
						}
					}
					else
					{
						_ComPortTextBox.ForeColor = Color.Red;
						_ComPortLabel.ForeColor = Color.Red;
					}
				}
			}
		}

		/// <summary>
		/// Pfadbezeichnung für CT-API-DLL aktivieren
		/// Kartenterminal testen
		/// </summary>
		private void btnTestConfig_Click(object sender, EventArgs e)
		{
			//Profile ceaten und öffnen und Testmethode aufrufen
			BuildCardTerminalConfigurationFromInputs();
			// BuildCardTerminalConfigurationFromInputs has just replaced _currentProfile with the
			// typed values even though the dialog stays open. The test therefore uses exactly what
			// is typed, including any '@' suffix in CTAPI.
			try
			{
				HealthCardReader healthCardReader = new HealthCardReader(
					_currentProfile.Port, _currentProfile.CTAPI, _currentProfile.Beep, _currentProfile.CTN);

				CardTerminalInfo terminalInfo = healthCardReader.TestCardTerminal();
				// The collected details appear only in the message for the OK status.
				StringBuilder terminalInfos = new StringBuilder("Folgende Informationen konnten ausgelesen werden:\r");
				if (!string.IsNullOrEmpty(terminalInfo.ManufacturerString))
				{
					terminalInfos.Append("Herstellerkürzel: ");
					terminalInfos.AppendLine(terminalInfo.ManufacturerString);
				}

				if (!string.IsNullOrEmpty(terminalInfo.TerminalType))
				{
					terminalInfos.Append("Modell: ");
					terminalInfos.AppendLine(terminalInfo.TerminalType);
				}

				if (!string.IsNullOrEmpty(terminalInfo.FirmwareVersion))
				{
					terminalInfos.Append("Firmwareversion: ");
					terminalInfos.AppendLine(terminalInfo.FirmwareVersion);
				}

				terminalInfos.Append("Mobiler Kartenleser: ");
				terminalInfos.AppendLine(terminalInfo.IsMobileTerminal ? "Ja" : "Nein");

				//Display messages
				switch (terminalInfo.Status)
				{
					// An error shows the diagnostic text reported by the reader.
					case Terminalstatus.Error:
					{
						MessageBox.Show(string.Format("Fehler beim Testen. Bitte überprüfen Sie Ihre Angaben.\r Diagnosemeldung:\r {0}", terminalInfo.LastErrorMsg), 
							"Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);

						break;
					}

					case Terminalstatus.OK:
					{
						MessageBox.Show(string.Format("Test des Kartenlesers erfolgreich.\r{0}", terminalInfos.ToString()), 
							"Test erfolgreich", MessageBoxButtons.OK, MessageBoxIcon.Information);
						break;
					}

					// The same status leads to two messages: for mobile readers the missing
					// command is described as normal, for stationary readers as a possible
					// malfunction. Any status not listed shows no message.
					case Terminalstatus.Warning_GetStatus_NotSupported:
					{
						if (terminalInfo.IsMobileTerminal)
						{
								MessageBox.Show("Der Kartenleser ließ sich initialisieren, unterstützt jedoch den Befehl 'GetStatus' nicht. Dies ist bei manchen mobilen "
									+ "Lesegeräten, die nur das Einlesen von eGKs unterstützten, normal.\n\n Dies ist kein Hinweis auf eine Fehlfunktion, es sollten "
									+ "aber u.U. keine KVKs mit diesem Leser gelesen werden.", "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
						else
						{
								MessageBox.Show("Der Kartenleser ließ sich initialisieren, unterstützt jedoch den Befehl 'GetStatus' nicht. "
									+ "Dies darf bei stationären Lesern nicht sein und KANN ein Hinweis auf eine Fehlfunktion oder eine veraltete Firmware sein.",
									"Warnung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
						break;
					}
				}
				// The designer gives this button DialogResult Cancel. Resetting it to None keeps
				// the dialog open after the test, both here and in the catch block.
				DialogResult = DialogResult.None;
			}

			catch (Exception ex)
			{
				DialogResult = DialogResult.None;
				MessageBox.Show (string.Format ("Fehler beim Testen des Kartenlesers:\r {0}", ex.Message), "Fehler", MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Pfadbezeichnung für CT-API-DLL aktivieren
		/// </summary>
		private void rbUSB_CheckedChanged(object sender, EventArgs e)
		{
			// Only a DLL path ending in the serial variant's file name is switched to the USB
			// variant, and the whole path is lowercased in the process; other DLL paths are left
			// as they are.
			if (rbUSB.Checked)
			{
				//Wenn USB-Button gedrückt CT-API-Adresse per Konvention anpassen, also von "Base_API" zu "USB_API"
				if (_TerminalDllTextBox.Text.ToLower(CultureInfo.InvariantCulture).EndsWith("celectronic\\ct_api_com.dll"))
				{
					_TerminalDllTextBox.Text = _TerminalDllTextBox.Text.ToLower(CultureInfo.InvariantCulture).Replace("celectronic\\ct_api_com.dll", "celectronic\\ct_api_usb.dll");
				}
			}
		}

		/// <summary>
		/// Pfadbezeichnung für CT-API-DLL aktivieren
		/// </summary>
		private void rbCOM_CheckedChanged(object sender, EventArgs e)
		{
			// Mirror image of rbUSB_CheckedChanged: it switches the USB variant's file name back
			// to the serial one.
			if (rbCOM.Checked)
			{
				//Wenn serieller Button gedrückt CT-API-Adresse per Konvention anpassen, also von "USB_API" zu "Base_API"
				if (_TerminalDllTextBox.Text.ToLower(CultureInfo.InvariantCulture).EndsWith("celectronic\\ct_api_usb.dll"))
				{
					_TerminalDllTextBox.Text = _TerminalDllTextBox.Text.ToLower(CultureInfo.InvariantCulture).Replace("celectronic\\ct_api_usb.dll", "celectronic\\ct_api_com.dll");
				}
			}
		}

		/// <summary>
		/// Register to the state one of the AdvancedPanel where the advanced settings are in an expandable group.
		/// </summary>
		private void gbAdvanced_ExpandedStateChanged(object sender, EventArgs e)
		{
			// Expanding jumps to MaximumSize and collapsing jumps to MinimumSize, both set in the
			// designer, so a taller group box also needs new limits there.
			if (gbAdvanced.Expanded)
			{
				//try to resize the dialog (form), so we can read our expanded group box
				//But respect the max size of the dialog
				Size = new Size(MaximumSize.Width, MaximumSize.Height);
			}
			else
			{
				Size = new Size(MinimumSize.Width, MinimumSize.Height);
			}
		}

		/// <summary>
		/// Aktualisiert das Profilobjekt und schließt das Profilfenster. Vor dem Schließen wird bei "Local HealthCardReader" 
		/// geprüft ob alle benötigten Angaben verfügbar sind und ggf. wird nachgefragt.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			// The selected tab decides which profile is produced. The other result is set to null,
			// so after OK the caller finds exactly one of Profil and ConnectorProfile set.
			if (HCReaderTabControl.SelectedTab == tabLocalreaders)
			{
				_currentConnectorProfile = null;

				//neuen Profilnamen prüfen
				if (_isNewConfig)
				{
					// A duplicate name blocks OK outright, whereas other invalid input can still
					// be saved after the user confirms.
					if (ProfileNameExists())
					{
						MessageBox.Show(
							"Der für das Profil vergebene Name ist schon vorhanden. Um Probleme zu vermeiden, darf jeder Profilname " +
							"pro Rechner nur einmal vorhanden sein. Bitte ändern Sie den Namen!",
							"Doppelter Name",
							MessageBoxButtons.OK,
							MessageBoxIcon.Warning);

						// None keeps the dialog open so the name can be corrected.
						DialogResult = DialogResult.None;
						return;
					}
				}

				//Angaben prüfen
				//CT-API-DLL-Pfad fehlt/ungültig
				//Port-Nr fehlt/ungültig
				//CTN fehlt/ungültig
				//Init/Data/Close-Namen passen
				//keine Bestätigung durch USer: warnen, Abbruch, Speichern trotzdem
				if (! VerifyInputsLocalReaders())
				{
					//den Benutzer warnen und die Bestätigung abwarten
					if (MessageBox.Show(
								"Die Angaben sind ungültig oder unvollständig. Ein derart konfigurierter Kartenleser wird mit hoher Wahrscheinlichkeit nicht funktionieren. Möchten sie die Werte wirklich in dieser Form übernehmen?",
							"Falsche Angaben", 
							MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// The user chose to keep the invalid values, so they are built into the
						// profile unchanged.
						BuildCardTerminalConfigurationFromInputs();
					}
					else
					{
						//Fenster nicht schließen
						DialogResult = DialogResult.None;
						return;
					}
				}
				else
				{
					BuildCardTerminalConfigurationFromInputs();
				}

			}	// end of if (HCReaderTabControl.SelectedTab == tabLocalreaders)

			else
			{
				// The local result is cleared before validation, so it stays null even if the user
				// then declines to save.
				_currentProfile = null;

				//Alle Angaben prüfen und ggf. das Formular offen lassen
				if (!VerifyConnectorreaderInputs())
				{
					//den Benutzer warnen und die Bestätigung abwarten
					if (MessageBox.Show(
							"Die Angaben sind ungültig oder unvollständig. Ein derart konfigurierter Kartenleser wird mit hoher Wahrscheinlichkeit nicht funktionieren. Möchten sie die Werte wirklich in dieser Form übernehmen?",
							"Falsche Angaben", 
							MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// Confirmed despite invalid input; missing selections simply stay unset in
						// the built profile.
						_currentConnectorProfile = buildConnectorConfigProfileFromInputs();
					}
					else
					{
						//Fenster nicht schließen
						DialogResult = DialogResult.None;
						return;
					}
				}
				else
				{
					_currentConnectorProfile = buildConnectorConfigProfileFromInputs();
				}

			}	// end of HCReaderTabControl.SelectedTab == tabConnectorReaders

			// Reached only after a profile was built; the caller then reads Profil or
			// ConnectorProfile.
			DialogResult = DialogResult.OK;
		}



		/// <summary>
		/// Beim Wechsel der TabPages bestimmte aktuelle PropertyValues aktualisieren.
		/// </summary>
		private void HCReaderTabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Each switch to the connector tab reloads configuration and contexts from the
			// service, then recolors the labels.
			if (HCReaderTabControl.SelectedTab == tabConnectorReaders)
			{
				InitializeConnectorTab(); 
				VerifyConnectorreaderInputs();
			}
		}

		#region lokale Kartenleser

		/// <summary>
		/// Formularfelder bereinigen
		/// </summary>
		private void ClearFields()
		{
			// Re-enables the controls that ApplyProfile may have disabled for the previous
			// profile. The port box is left out here because ApplyProfile always sets its Enabled
			// state.
			_TerminalDllTextBox.Enabled = true;
			rbUSB.Enabled = true;
			rbCOM.Enabled = true;
			_BeepCheckBox.Enabled = true;

			txtProfilename.Text = string.Empty;
			_TerminalDllTextBox.Text = string.Empty;
			_ComPortTextBox.Text = string.Empty;

			rbUSB.Checked = false;
			rbCOM.Checked = false;
			_BeepCheckBox.Checked = false;
			_TerminalNumberTextBox.Text = string.Empty;
			_TerminalInitTextBox.Text = string.Empty;
			_TerminalDataTextBox.Text = string.Empty;
			_TerminalCloseTextBox.Text = string.Empty;
		}



		/// <summary>
		/// Profilangaben aus dem Profilobjekt in Inputfelder schreiben
		/// </summary>
		private void ApplyProfile()
		{
			ClearFields();

			if (_currentProfile != null)
			{
				txtProfilename.Text = _currentProfile.Name;

				// CTAPI holds "path@init@data@close", with the last three parts optional. Example:
				// "x.dll@MyInit@MyData@MyClose" splits into four parts and fills all three
				// advanced fields, while a bare "x.dll" leaves them empty.
				if (!string.IsNullOrEmpty(_currentProfile.CTAPI))
				{
					//die optionalen Namen für Init/Data/Close sind mit dem Trennzeichen "@" an _currentprofile.CTAPI angehängt
					string[] values = _currentProfile.CTAPI.Split('@');

					if (values.Length > 0)
					{
						// The stored token form is expanded to an absolute path for display, and
						// BuildCardTerminalConfigurationFromInputs converts it back.
						string tmpCtApiPfad = AddOrRemoveAppdir(values[0]);
						_TerminalDllTextBox.Text = tmpCtApiPfad;

						// A USB DLL name checks the USB option. Any other path, the serial variant
						// included, disables both connection options.
						if (tmpCtApiPfad.ToLower(CultureInfo.InvariantCulture).EndsWith("ct_api_usb.dll"))
						{
							rbUSB.Checked = true;
						}
						else
						{
							rbUSB.Enabled = false;
							rbCOM.Enabled = false;
						}

						//additional init string
						if (values.Length >= 2)
						{
							_TerminalInitTextBox.Text = values[1];
						}

						//additional data string
						if (values.Length >= 3)
						{
							_TerminalDataTextBox.Text = values[2];
						}

						//additional close string
						if (values.Length >= 4)
						{
							_TerminalCloseTextBox.Text = values[3];
						}
					}
				}

				//Port
				_ComPortTextBox.Text = _currentProfile.Port.ToString();
				//bei Port 1704 wird das Feld deaktiviert, um Falscheingaben zu verhindern
				if (_currentProfile.Port == 1704)
				{
					// The port box is locked only for the value 1704, which one preset entry
					// carries; every other value leaves the box editable.
					_ComPortTextBox.Enabled = false;
				}
				else
				{
					_ComPortTextBox.Enabled = true;
				}

				//Beep
				_BeepCheckBox.Checked = _currentProfile.Beep;
				//Cardterminalnumber
				_TerminalNumberTextBox.Text = _currentProfile.CTN.ToString();

				//ggf. Felder mit Fehlern hervorheben
				VerifyInputsLocalReaders();
			}
		}

		/// <summary>.
		/// Wandelt den CT-API-Pfad zwischen der Schreibweise mit dem Kürzel |APPDIRECTORY| und dem
		/// absoluten Pfad relativ zum Verzeichnis der Anwendung um.
		/// </summary>
		/// <value>The Pfad</value>
		private string AddOrRemoveAppdir(string ctApiPfad)
		{ 
			// The application folder is the folder of the loaded assembly, lowercased for the
			// comparisons below.
			string tmpApplicationDir = Path.GetDirectoryName(GetType().Assembly.Location).ToLower(CultureInfo.InvariantCulture);

			//das Kürzel |APPDIRECTORY| durch das Applicationdir ersetzen
			if (ctApiPfad.ToUpper(CultureInfo.InvariantCulture).StartsWith ("|APPDIRECTORY|"))
			{
				// The token test ignores case, so the presets' "|AppDirectory|" also expands.
				// Example with folder "c:\app": "|AppDirectory|\CTAPI\x.dll" leaves
				// "\CTAPI\x.dll", and Path.Combine yields "c:\app\CTAPI\x.dll".
				int rootLength = "|APPDIRECTORY|".Length;
				string tmpAppdir = ctApiPfad.Substring(rootLength);

				//prüfen ob es einen versehentlich einfachen Slash am Anfang hat und filtern
				if (tmpAppdir.StartsWith(@"\"))
				{
					// The leading backslash must go because Path.Combine returns a rooted second
					// argument unchanged and would drop the application folder.
					ctApiPfad = Path.Combine(tmpApplicationDir, tmpAppdir.Substring(1));
				}
				else
				{
					ctApiPfad = Path.Combine(tmpApplicationDir, tmpAppdir);
				}
			}
			else if (ctApiPfad.ToLower(CultureInfo.InvariantCulture).StartsWith(tmpApplicationDir.TrimEnd('\\') + @"\"))
			{
				//das Applicationdir aus dem property CTAPI rausschneiden und dafür den Kürzel |APPDIRECTORY| vorne anfügen
				int rootLength = tmpApplicationDir.Length;
				// Reverse direction for absolute paths inside the application folder. The prefix
				// test adds a trailing backslash, so "c:\app2\x.dll" does not count as inside
				// "c:\app". Example: "C:\App\CTAPI\x.dll" loses its first six characters, keeps
				// "\CTAPI\x.dll" in its original case and becomes "|APPDIRECTORY|\CTAPI\x.dll".
				string tmpAppdir = ctApiPfad.Substring(rootLength);

				//prüfen ob es einen versehentlich einfachen Slash am Anfang hat und filtern
				if (tmpAppdir.StartsWith(@"\"))
				{
					ctApiPfad = "|APPDIRECTORY|" + tmpAppdir;
				}
				else
				{
					ctApiPfad = "|APPDIRECTORY|" + @"\" + tmpAppdir;
				}
			}

			// A path matching neither form, such as a DLL elsewhere on disk, comes back unchanged.
			return ctApiPfad;
		}

		/// <summary>
		/// Das Combo mit den vordefinierten Konfigurationen der Kartenleser füllen
		/// </summary>
		private void InitCombolisteLocalReader()
		{
			//Liste für die Profile
			List<CardTerminalConfig> hcConfList = new List<CardTerminalConfig>();
			// The first entry is an empty starting point with a beep and an empty DLL path, and
			// the second is a completely blank config. The rest are presets whose paths use the
			// token, which ApplyProfile expands when one is chosen.
			CardTerminalConfig tmpCardTerminalConfig = new CardTerminalConfig();

			//leeres Config einfügen
			tmpCardTerminalConfig.Name = "Eigene Konfiguration";
			tmpCardTerminalConfig.Beep = true;
			tmpCardTerminalConfig.CTAPI = string.Empty;
			hcConfList.Add(tmpCardTerminalConfig);

			//blanker Eintrag
			tmpCardTerminalConfig = new CardTerminalConfig();
			hcConfList.Add(tmpCardTerminalConfig);

			tmpCardTerminalConfig = new CardTerminalConfig();
			tmpCardTerminalConfig.Name = "Celectronic CardStar medic/memo";
			tmpCardTerminalConfig.CTAPI = @"|AppDirectory|\CTAPI\Celectronic\ct_api_usb.dll";
			tmpCardTerminalConfig.Beep = true;
			hcConfList.Add(tmpCardTerminalConfig);

			tmpCardTerminalConfig = new CardTerminalConfig();
			tmpCardTerminalConfig.Name = "Cherry MKT+ Terminal G80-1502";
			tmpCardTerminalConfig.CTAPI = @"|AppDirectory|\CTAPI\Cherry\CT_Api.dll";
			tmpCardTerminalConfig.Beep = true;
			hcConfList.Add(tmpCardTerminalConfig);

			tmpCardTerminalConfig = new CardTerminalConfig();
			tmpCardTerminalConfig.Name = "Cherry Tastatur G87-1504/Terminal ST-1503";
			tmpCardTerminalConfig.CTAPI = @"|AppDirectory|\CTAPI\Cherry\ctcym.dll";
			tmpCardTerminalConfig.Beep = true;
			hcConfList.Add(tmpCardTerminalConfig);

			tmpCardTerminalConfig = new CardTerminalConfig();
			tmpCardTerminalConfig.Name = "Cherry MKT+ Terminal ST-2052";
			tmpCardTerminalConfig.CTAPI = @"|AppDirectory|\CTAPI\Cherry\CTPCSC32KV.dll";
			tmpCardTerminalConfig.Beep = true;
			hcConfList.Add(tmpCardTerminalConfig);

			tmpCardTerminalConfig = new CardTerminalConfig();
			tmpCardTerminalConfig.Name = "Cherry SmartTerminal ST-2000U";
			tmpCardTerminalConfig.CTAPI = @"|AppDirectory|\CTAPI\Cherry\ChyCTApiSp.dll";
			tmpCardTerminalConfig.Beep = true;
			hcConfList.Add(tmpCardTerminalConfig);

			tmpCardTerminalConfig = new CardTerminalConfig();
			tmpCardTerminalConfig.Name = "Cherry eHealth-BCS Terminal ST-1530";
			tmpCardTerminalConfig.Beep = true;
			hcConfList.Add(tmpCardTerminalConfig);

			tmpCardTerminalConfig = new CardTerminalConfig();
			tmpCardTerminalConfig.Name = "Cherry KVK-Tastatur (classic)";
			// This entry carries no DLL path, only the port value that ApplyProfile locks in the
			// port box.
			tmpCardTerminalConfig.Port = 1704;
			tmpCardTerminalConfig.Beep = true;
			hcConfList.Add(tmpCardTerminalConfig);

			tmpCardTerminalConfig = new CardTerminalConfig();
			tmpCardTerminalConfig.Name = "Gemalto GCR 5500 D";
			tmpCardTerminalConfig.CTAPI = @"|AppDirectory|\CTAPI\Gemalto\CT_GEM.dll";
			tmpCardTerminalConfig.Beep = true;
			hcConfList.Add(tmpCardTerminalConfig);

			tmpCardTerminalConfig = new CardTerminalConfig();
			tmpCardTerminalConfig.Name = "German Telematics GT900/GT90";
			tmpCardTerminalConfig.CTAPI = @"|AppDirectory|\CTAPI\GT\ctgt900.dll";
			tmpCardTerminalConfig.Beep = true;
			hcConfList.Add(tmpCardTerminalConfig);

			tmpCardTerminalConfig = new CardTerminalConfig();
			tmpCardTerminalConfig.Name = "Hypercom medCompact/medHybrid/medMobile";
			tmpCardTerminalConfig.CTAPI = @"|AppDirectory|\CTAPI\Hypercom\cthyc32.dll";
			tmpCardTerminalConfig.Port = 0;
			tmpCardTerminalConfig.Beep = true;
			hcConfList.Add(tmpCardTerminalConfig);

			tmpCardTerminalConfig = new CardTerminalConfig();
			tmpCardTerminalConfig.Name = "Omnikey 8571";
			tmpCardTerminalConfig.CTAPI = @"|AppDirectory|\CTAPI\Omnikey\ct8751com.dll";
			tmpCardTerminalConfig.Beep = true;
			hcConfList.Add(tmpCardTerminalConfig);

			tmpCardTerminalConfig = new CardTerminalConfig();
			tmpCardTerminalConfig.Name = "Omnikey Smartcardleser";
			tmpCardTerminalConfig.CTAPI = @"|AppDirectory|\CTAPI\Omnikey\ctdeutin.dll";
			tmpCardTerminalConfig.Beep = true;
			hcConfList.Add(tmpCardTerminalConfig);

			tmpCardTerminalConfig = new CardTerminalConfig();
			tmpCardTerminalConfig.Name = "Orga/Sagem-Monetel";
			tmpCardTerminalConfig.CTAPI = @"|AppDirectory|\CTAPI\Default\CTORG32.dll";
			tmpCardTerminalConfig.Beep = true;
			hcConfList.Add(tmpCardTerminalConfig);

			tmpCardTerminalConfig = new CardTerminalConfig();
			tmpCardTerminalConfig.Name = "SCM eHealth 500";
			tmpCardTerminalConfig.CTAPI = @"|AppDirectory|\CTAPI\SCM\CTSCM500.dll";
			tmpCardTerminalConfig.Beep = true;
			hcConfList.Add(tmpCardTerminalConfig);

			tmpCardTerminalConfig = new CardTerminalConfig();
			tmpCardTerminalConfig.Name = "SCM eHealth 200";
			tmpCardTerminalConfig.CTAPI = @"|AppDirectory|\CTAPI\SCM\CT_eHealth.dll";
			tmpCardTerminalConfig.Beep = true;
			hcConfList.Add(tmpCardTerminalConfig);

			tmpCardTerminalConfig = new CardTerminalConfig();
			tmpCardTerminalConfig.Name = "ZEMO VML-GK1/-GK2";
			tmpCardTerminalConfig.CTAPI = @"|AppDirectory|\CTAPI\Zemo\ctVML32.dll";
			tmpCardTerminalConfig.Beep = true;
			hcConfList.Add(tmpCardTerminalConfig);

			// The list objects themselves become the combo items, so choosing one hands that very
			// object to _currentProfile.
			_ConfigurationsComboBox.DataSource = hcConfList;
			// Nothing is preselected, so the fields stay empty until the user picks a preset or a
			// constructor applies a profile.
			_ConfigurationsComboBox.SelectedIndex = -1;
		}

		/// <summary>
		/// Prüft ob der Profilname in txtPRofilname schon vorhanden ist
		/// </summary>
		/// <returns></returns>
		private bool ProfileNameExists()
		{
			if (_existingProfiles != null && _existingProfiles.Count > 0)
			{
				// Compares the trimmed box text with stored names exactly and case-sensitively;
				// stored names are not trimmed. Example: "Reader 1 " matches "Reader 1", but
				// "reader 1" does not.
				CardTerminalConfig config = _existingProfiles.Find(item => item.Name == txtProfilename.Text.Trim());

				if (config != null)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Prüft ob der angegebene Profilname, der Pfad, der Port und die CTN gültig angegeben wurde. 
		/// Bei Problemen werden die betroffen Inputfelder eingefärbt und false zurückgegeben, wenn alles schick ist dann true
		/// </summary>
		/// <returns>gültig?</returns>
		private bool VerifyInputsLocalReaders()
		{
			//Standardmässig sind alle Werte gültig 
			bool valueFalseAndUnchecked = true;

			//Profilname wurde nicht angegeben
			if (string.IsNullOrEmpty(txtProfilename.Text.Trim()))
			{
				// Each check colors its own fields and clears the flag without returning early, so
				// every faulty field is marked in one pass.
				lblProfilename.ForeColor = Color.Red;
				valueFalseAndUnchecked = false;
			}
			else
			{
				////rot einfärben, wenn der Profilname schon vorhanden ist und es sich um eine neue Konfiguration handelt
				if (ProfileNameExists() && _isNewConfig)
				{
					// A duplicate only colors the name here and leaves the result true;
					// btnOK_Click rejects it separately.
					txtProfilename.ForeColor = Color.Red;
					lblProfilename.ForeColor = Color.Red;
				}
				else
				{
					txtProfilename.ForeColor = SystemColors.ControlText;
					lblProfilename.ForeColor = SystemColors.ControlText;
				}
			}

			//Pfad zur ctAPIDLL wurde nicht angegeben
			if (string.IsNullOrEmpty(_TerminalDllTextBox.Text.Trim()))
			{
				_TerminalDllLabel.ForeColor = Color.Red;
				valueFalseAndUnchecked = false;
			}
			else
			{
				//Pfad prüfen, ungültig rot einfärben
				if (!File.Exists(_TerminalDllTextBox.Text.Trim()))
				{
					// The box holds the expanded absolute path, which is what File.Exists checks
					// here.
					_TerminalDllTextBox.ForeColor = Color.Red;
					_TerminalDllLabel.ForeColor = Color.Red;
					valueFalseAndUnchecked = false;
				}
				else
				{
					_TerminalDllTextBox.ForeColor = SystemColors.ControlText;
					_TerminalDllLabel.ForeColor = SystemColors.ControlText;
				}
			}

			//Der ComPort darf nicht leer oder ungültig sein
			if (string.IsNullOrEmpty(_ComPortTextBox.Text.Trim()))
			{
				_ComPortLabel.ForeColor = Color.Red;
				valueFalseAndUnchecked = false;
			}
			else
			{
				int portNummer = 0;
				if (int.TryParse(_ComPortTextBox.Text.Trim(), out portNummer))
				{
					// Same 0 to 65535 range as the live check in _ComPortTextBox_TextChanged.
					if (portNummer < 0 || portNummer > 65535)
					{
						_ComPortTextBox.ForeColor = Color.Red;
						_ComPortLabel.ForeColor = Color.Red;
						valueFalseAndUnchecked = false;
					}
					else
					{
						_ComPortTextBox.ForeColor = SystemColors.ControlText; ;
						_ComPortLabel.ForeColor = SystemColors.ControlText;
					}
				}
				else
				{
					_ComPortTextBox.ForeColor = Color.Red;
					_ComPortLabel.ForeColor = Color.Red;
					valueFalseAndUnchecked = false;
				}
			}

			//Die CardterminalNummer komte nicht ermittelt werden
			if (string.IsNullOrEmpty(_TerminalNumberTextBox.Text.Trim()))
			{
				_TerminalNumberLabel.ForeColor = Color.Red;
				valueFalseAndUnchecked = false;
			}
			else
			{
				int ctnWert = 0;
				if (int.TryParse(_TerminalNumberTextBox.Text.Trim(), out ctnWert))
				{
					if (ctnWert < 0 || ctnWert > 65535)
					{
						//ETwas openen, damit die Warnung auch sichtbar wird
						_TerminalNumberTextBox.ForeColor = Color.Red;
						_TerminalNumberLabel.ForeColor = Color.Red;
						// Expanding the advanced group also resizes the form through
						// gbAdvanced_ExpandedStateChanged, so the otherwise hidden CTN field
						// becomes visible.
						gbAdvanced.Expanded = true;
						valueFalseAndUnchecked = false;
					}
					else
					{
						_TerminalNumberTextBox.ForeColor = SystemColors.ControlText; 
						_TerminalNumberLabel.ForeColor = SystemColors.ControlText;
					}
				}
				else
				{
					//ETwas openen, damit die Warnung auch sichtbar wird
					_TerminalNumberTextBox.ForeColor = Color.Red;
					_TerminalNumberLabel.ForeColor = Color.Red;
					gbAdvanced.Expanded = true;
					valueFalseAndUnchecked = false;
				}
			}

			//Init/Data/Close prüfen: wenn einer gefüllt ist, müssen alle mindestens zwei Zeichen lang sein
			if ((!string.IsNullOrEmpty(_TerminalInitTextBox.Text.Trim()) || 
				!string.IsNullOrEmpty(_TerminalDataTextBox.Text.Trim()) || 
				!string.IsNullOrEmpty(_TerminalCloseTextBox.Text.Trim())) &&
				(_TerminalInitTextBox.Text.Trim().Length < 2 ||
				_TerminalDataTextBox.Text.Trim().Length < 2 ||
				_TerminalCloseTextBox.Text.Trim().Length < 2))
			{
				// Reached when at least one name is given and any of the three is shorter than two
				// characters. Example: "MyInit" with the data and close boxes empty fails, while
				// three empty boxes pass.
				_TerminalInitLabel.ForeColor = Color.Red;
				_TerminalDataLabel.ForeColor = Color.Red;
				_TerminalCloseLabel.ForeColor = Color.Red;

				gbAdvanced.Expanded = true;
				valueFalseAndUnchecked = false;
			}
			else
			{
				_TerminalInitLabel.ForeColor = SystemColors.ControlText;
				_TerminalDataLabel.ForeColor = SystemColors.ControlText;
				_TerminalCloseLabel.ForeColor = SystemColors.ControlText;
			}

			return valueFalseAndUnchecked;
		}

		/// <summary>
		/// Das _currentProfile Objekt aus den Eingangsdaten generieren
		/// </summary>        
		private void BuildCardTerminalConfigurationFromInputs()
		{
			// A new object replaces _currentProfile rather than editing the preset or passed-in
			// profile, so the caller's original object is not modified.
			CardTerminalConfig hcConf = new CardTerminalConfig();

			hcConf.Name = txtProfilename.Text.Trim();
			hcConf.Beep = _BeepCheckBox.Checked;

			// The path is stored in token form when it lies inside the application folder.
			string ctApiPfad = AddOrRemoveAppdir (_TerminalDllTextBox.Text.Trim ());
			hcConf.CTAPI = ctApiPfad;

			// The names are appended only when all three have at least two characters, otherwise
			// they are dropped, matching the rule in VerifyInputsLocalReaders. Example: "x.dll"
			// with "MyInit", "MyData" and "MyClose" becomes "x.dll@MyInit@MyData@MyClose", which
			// ApplyProfile splits again.
			if ((_TerminalInitTextBox.Text.Trim().Length >= 2) && (_TerminalDataTextBox.Text.Trim().Length >= 2) && (_TerminalCloseTextBox.Text.Trim().Length >= 2))
			{
				//die optionalen Namen werden mit dem Trennzeichen "@" angehängt
				hcConf.CTAPI += "@" + _TerminalInitTextBox.Text.Trim() + "@" + 
					_TerminalDataTextBox.Text.Trim() + "@" + _TerminalCloseTextBox.Text.Trim();
			}

			// CTN or port text that does not parse leaves the value a new CardTerminalConfig
			// starts with.
			if (!string.IsNullOrEmpty(_TerminalNumberTextBox.Text.Trim()))
			{
				int ctn;
				if (int.TryParse(_TerminalNumberTextBox.Text.Trim(), out ctn))
				{
					hcConf.CTN = ctn;
				}
			}

			//Angabe optional, sonst bleibt der Default des Profils
			if (!string.IsNullOrEmpty(_ComPortTextBox.Text.Trim()))
			{
				int port;
				if (int.TryParse(_ComPortTextBox.Text.Trim(), out port))
				{
					hcConf.Port = port;
				}
			}

			_currentProfile = hcConf;
		}

		#endregion

		#region Kartenleser am Konnektor

		private void cboPrimaryTerminal_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Skipped while code fills or selects items, so slots are not rebuilt in the middle of
			// a fill.
			if (initialising) return;

			SetupPrimarySlotsCombo();
			VerifyConnectorreaderInputs();
		}



		private void cboSecondaryTerminal_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Same guard as for the primary combo.
			if (initialising) return;

			SetupSecondarySlotsCombo();
			VerifyConnectorreaderInputs();
		}



		private void connectorFieldsValidating(object sender, CancelEventArgs e)
		{
			VerifyConnectorreaderInputs();
		}



		private void cboContext_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (initialising) return;

			// Passing true skips SetTerminals in the continuation, so a context change does not
			// restore the stored profile's terminals.
			SetupTerminalCombos(true);
		}



		private void InitializeConnectorTab()
		{
			// Set first so that the DataSource and SelectedIndex changes below do not start
			// queries through cboContext_SelectedIndexChanged.
			initialising = true;
			//ConnectorConfig aus der DB laden
			ConnectorConfiguration[] configs = pmService.GetAllConnectorConfigurations();
			if (configs != null && configs.Length > 0)
			{
				// Only the first configuration is used; any further ones are ignored.
				currentConnectorConfig = configs[0];
			}

			//Keine(n) Konnektor-ConnectorConfig vorhanden? -> Message!
			if (currentConnectorConfig == null)
			{
				lblNoContextsWarning.Text = "Keine Konnektor-Verbindung vorhanden! Bitte legen Sie zuerst eine Verbindung an!";
				lblNoContextsWarning.Visible = true;
				// Both terminal groups are disabled, and VerifyConnectorreaderInputs also fails
				// because no configuration is set.
				gbPrimaryCardTerminal.Enabled = false;
				gbSecondaryCardTerminal.Enabled = false;
				initialising = false;
			}
			else //ConnectorContexts sind für die Dropdown-Liste aus der Datenbank zu laden.
			{
				ConnectorContext[] contexts = pmService.GetAllConnectorContexts();

				//Liste vorhanden? Select ausführen!
				if (contexts == null || contexts.Length == 0)
				{
					lblNoContextsWarning.Text = "Keine Konnektor-Kontexte vorhanden! Bitte legen Sie zuerst mindestens einen Konnektor-Kontext an!";
					lblNoContextsWarning.Visible = true;
					gbPrimaryCardTerminal.Enabled = false;
					gbSecondaryCardTerminal.Enabled = false;
					initialising = false;
				}
				else	//Kontexte gefunden, 
				{
					cboContext.DataSource = contexts;
					lblNoContextsWarning.Visible = false;
					// Only the primary group is enabled here; the secondary group's state depends
					// on the terminal count found in SetupTerminalCombos.
					gbPrimaryCardTerminal.Enabled = true;

					//Nur 1 Konnektor-Kontext in der DB vorhanden? Dann diesen automatisch aussuchen und disablen.
					if (contexts.Length == 1)
					{
						// With one context there is nothing to choose, so it is selected and
						// locked and the terminal query starts immediately.
						cboContext.SelectedIndex = 0;
						cboContext.Enabled = false;
						SetupTerminalCombos();

						if (_currentConnectorProfile == null)
						{
							// SetupTerminalCombos returns before its background query finishes, so
							// these calls see the terminal lists as they were before. For a new
							// profile, the continuation runs the same three steps again once
							// results arrive.
							AutoSelectPrimaryAndSecondaryTerminals();
							SetupPrimarySlotsCombo();
							SetupSecondarySlotsCombo();
						}
					}
					else
					{
						// With several contexts no query starts until the user picks one, because
						// cboContext_SelectedIndexChanged is what calls SetupTerminalCombos.
						cboContext.SelectedIndex = -1;
						cboContext.Enabled = true;
					}
					initialising = false;
				}
			}
		}



		private ConnectorConfigProfile buildConnectorConfigProfileFromInputs()
		{
			// Reads only connector tab controls. SetupTerminalCombos also calls it to obtain a
			// profile carrying the current configuration and context for the terminal query.
			ConnectorConfigProfile ccwp = new ConnectorConfigProfile();

			//Falls die ProfileId vorhanden ist, muss sie mit überschrieben werden,
			//sonst wird nach der Persistierung eine NEUE Profile-Konfiguration angelegt.
			if (_currentProfileID > 0) ccwp.ProfileID = this._currentProfileID;

			ccwp.ConnectorConfig = currentConnectorConfig;

			if (cboContext.SelectedItem != null)
			{
				ccwp.Context = (ConnectorContext) cboContext.SelectedItem;
			}
			ccwp.ReadOnlineReceiptIfPossible = chkReadOnlineReceiptIfPossible.Checked;
			ccwp.ProfileName = tbConnectorConfigProfileName.Text;

			//Primäres Kartenterminal
			if ((cboPrimaryTerminal.SelectedIndex >= 0) && cboPrimaryTerminal.Tag != null)
			{
				// The combo index maps straight into the list kept in Tag, because the items were
				// added in list order.
				List<CardTerminalInfoType> terminals = (List<CardTerminalInfoType>)cboPrimaryTerminal.Tag;
				CardTerminalInfoType terminal = terminals[cboPrimaryTerminal.SelectedIndex];

				ccwp.CardTerminalID = terminal.CtId;
				ccwp.PrimaryTerminalName = terminal.Name;
			}

			//Primärer Slot
			if (cboPrimarySlot.SelectedIndex <= 0)
			{
				// Slot index 0 is the automatic entry and maps to null, and index n stands for
				// slot n. Example: choosing "3" at index 3 stores "3"; no selection (-1) also
				// gives null.
				ccwp.SlotID = null;
			}
			else
			{
				ccwp.SlotID = cboPrimarySlot.SelectedIndex.ToString();
			}

			//Sekundäres Kartenterminal
			if (gbSecondaryCardTerminal.Enabled)
			{
				// Secondary values are taken only while the group is enabled, that is when more
				// than one terminal was found; otherwise they keep the new object's defaults.
				if ((cboSecondaryTerminal.SelectedIndex >= 0) && cboSecondaryTerminal.Tag != null)
				{
					List<CardTerminalInfoType> terminals = (List<CardTerminalInfoType>)cboSecondaryTerminal.Tag;
					CardTerminalInfoType terminal = terminals[cboSecondaryTerminal.SelectedIndex];
					ccwp.SecondaryCardTerminalID = terminal.CtId;
					ccwp.SecondaryTerminalName = terminal.Name;
				}

				//Sekundärer Slot
				if (cboSecondarySlot.SelectedIndex <= 0)
				{
					ccwp.SecondaryCTSlotID = null;
				}
				else
				{
					ccwp.SecondaryCTSlotID = cboSecondarySlot.SelectedIndex.ToString();
				}
			}

			//VSD-Strategie
			if (rdbNever.Checked)
			{
				ccwp.VSDUpdateStrategy = VSDUpdateStrategy.never;
			}
			else if (rdbAlways.Checked)
			{
				ccwp.VSDUpdateStrategy = VSDUpdateStrategy.always;
			}
			else
			{
				// Auto is the fallback whenever neither never nor always is checked, including
				// when no option is checked.
				ccwp.VSDUpdateStrategy = VSDUpdateStrategy.auto;
			}
			

			return ccwp;
		}



		private bool VerifyConnectorreaderInputs()
		{
			bool valueFalseAndUnchecked = true;
			// This only shows the warning; disabling the groups is left to InitializeConnectorTab.
			if (currentConnectorConfig == null)
			{
				lblNoContextsWarning.Text = "Keine Konnektor-Verbindung vorhanden! Bitte legen Sie zuerst eine Verbindung an!";
				lblNoContextsWarning.Visible = true;
				valueFalseAndUnchecked = false;
			}

			if (cboContext.SelectedItem == null)
			{
				lblContext.ForeColor = Color.Red;
				valueFalseAndUnchecked = false;
			}
			else
			{
				lblContext.ForeColor = SystemColors.ControlText;
			}

			if (string.IsNullOrWhiteSpace(tbConnectorConfigProfileName.Text))
			{
				lblConnectorConfigProfileName.ForeColor = Color.Red;
				valueFalseAndUnchecked = false;
			}
			else
			{
				lblConnectorConfigProfileName.ForeColor = SystemColors.ControlText;
			}
			if (cboPrimaryTerminal.SelectedItem == null)
			{
				lblPrimaryTerminal.ForeColor = Color.Red;
				valueFalseAndUnchecked = false;
			}
			else
			{
				lblPrimaryTerminal.ForeColor = SystemColors.ControlText;

				if (cboSecondaryTerminal.SelectedItem != null)
				{
					// Both combos list the same terminals in the same order, so equal indexes mean
					// the same terminal. Example: both at index 1 marks the secondary label red.
					if (cboPrimaryTerminal.SelectedIndex == cboSecondaryTerminal.SelectedIndex)
					{
						lblSecondaryTerminal.ForeColor = Color.Red;
						valueFalseAndUnchecked = false;
					}
					else
					{
						lblSecondaryTerminal.ForeColor = SystemColors.ControlText;
					}

					// A secondary slot is required only once a secondary terminal is chosen.
					if (cboSecondarySlot.SelectedItem == null)
					{
						lblSecondarySlot.ForeColor = Color.Red;
						valueFalseAndUnchecked = false;
					}
					else
					{
						lblSecondarySlot.ForeColor = SystemColors.ControlText;
					}
				}
			}

			// The primary slot is always required. Because SetupPrimarySlotsCombo selects the
			// automatic entry at index 0, this fails only when no slot list was built or the
			// fields were cleared.
			if (cboPrimarySlot.SelectedItem == null)
			{
				lblPrimarySlot.ForeColor = Color.Red;
				valueFalseAndUnchecked = false;
			}
			else
			{
				lblPrimarySlot.ForeColor = SystemColors.ControlText;
			}

			// A loaded profile always checks one option in LoadConnectorProfile, so this fails
			// mainly for new profiles until the user picks one.
			if (!rdbAuto.Checked && !rdbAlways.Checked && !rdbNever.Checked)
			{
				rdbAuto.ForeColor = Color.Red;
				rdbAlways.ForeColor = Color.Red;
				rdbNever.ForeColor = Color.Red;
				valueFalseAndUnchecked = false;
			}
			else
			{
				rdbAuto.ForeColor = SystemColors.ControlText;
				rdbAlways.ForeColor = SystemColors.ControlText;
				rdbNever.ForeColor = SystemColors.ControlText;
			}

			return valueFalseAndUnchecked;
		}



		private void SetupTerminalCombos(bool? DoNotResetSelectedTerminal = null)
		{
			// The current inputs are captured on the UI thread because the background task must
			// not read WinForms controls.
			ConnectorConfigProfile tmpProfile = buildConnectorConfigProfileFromInputs();
			CancellationTokenSource cancelGettingCardTerminalsTask = new CancellationTokenSource();
			CancellationToken ct = cancelGettingCardTerminalsTask.Token;
			// Cancelling the previous source marks any older query as superseded, so only the
			// newest result reaches the combos.
			if (_terminalQueryCancellation != null) _terminalQueryCancellation.Cancel();
			_terminalQueryCancellation = cancelGettingCardTerminalsTask;

			// The token is passed here as the state argument, so the background query itself runs
			// to completion and cancellation affects only the continuation.
			Task<List<CardTerminalInfoType>> task = Task.Factory.StartNew(func =>
			{
				TIConnectorClientService service = new TIConnectorClientService(tmpProfile);

				//Abfrage dauert ein paar Sekunden, deshalb im Hintergrund
				List<CardTerminalInfoType> terminalInfoTypeList = service.GetConnectedCardTerminals();

				return terminalInfoTypeList;

			}, ct, TaskCreationOptions.LongRunning);


			// Runs on the UI thread through the captured synchronization context, so it may touch
			// controls. It is skipped, or returns at once, when a newer query has replaced this
			// one.
			task.ContinueWith(antecedent =>
			{
				if (ct.IsCancellationRequested) return;

				List<CardTerminalInfoType> tmpTerminalList = null;
				if (antecedent.IsFaulted)
				{
					// A failed query is reported and then treated like an empty result: both lists
					// are cleared and stay empty.
					MessageBox.Show(string.Format("Fehler beim Abrufen der Kartenterminals:\r {0}", antecedent.Exception.GetBaseException().Message),
						"Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					tmpTerminalList = antecedent.Result;
				}

				// Tag holds the full terminal list so that other methods can turn a combo index
				// back into terminal ID, name and slot count.
				cboPrimaryTerminal.Items.Clear();
				cboPrimaryTerminal.Tag = null;

				cboSecondaryTerminal.Items.Clear();
				cboSecondaryTerminal.Tag = null;


				gbSecondaryCardTerminal.Enabled = false;
				if (tmpTerminalList != null)
				{
					cboPrimaryTerminal.Tag = tmpTerminalList;
					// Set while filling so that the selections made below do not run the terminal
					// handlers.
					initialising = true;

					for (int i = 0; i < tmpTerminalList.Count; i++)
					{
						CardTerminalInfoType terminalInfoType = tmpTerminalList[i];
						int nr = cboPrimaryTerminal.Items.Add(string.Format("{0} ({1})", terminalInfoType.Name, terminalInfoType.CtId));
					}

					// A single terminal is selected automatically and its slot list is built at
					// once.
					if (tmpTerminalList.Count == 1)
					{
						cboPrimaryTerminal.SelectedIndex = 0;
						SetupPrimarySlotsCombo();
					}

					// Example: with one terminal the primary combo is disabled with that terminal
					// selected, and the secondary group is disabled; with three terminals both
					// combos are enabled and list the same three entries.
					gbSecondaryCardTerminal.Enabled = tmpTerminalList.Count > 1;
					cboPrimaryTerminal.Enabled = tmpTerminalList.Count > 1;


					if (tmpTerminalList.Count > 1)
					{
						cboSecondaryTerminal.Tag = tmpTerminalList;

						for (int i = 0; i < tmpTerminalList.Count; i++)
						{
							CardTerminalInfoType terminalInfoType = tmpTerminalList[i];
							int nr = cboSecondaryTerminal.Items.Add(string.Format("{0} ({1})", terminalInfoType.Name, terminalInfoType.CtId));
						}
					}
				}

				//Bereits gewählte Terminals setzen
				if (_currentConnectorProfile != null && (DoNotResetSelectedTerminal == null || ! DoNotResetSelectedTerminal.Value))
				{
					// Stored terminals are restored unless the caller passed true, as
					// cboContext_SelectedIndexChanged does.
					SetTerminals();
				}

				if (_currentConnectorProfile == null)
				{
					// New profiles get their terminals chosen by workplace assignment instead.
					AutoSelectPrimaryAndSecondaryTerminals();
					SetupPrimarySlotsCombo();
					SetupSecondarySlotsCombo();
				}

				// Cleared before the final check so that later user selections run the handlers
				// again.
				initialising = false;
				VerifyConnectorreaderInputs();

			}, ct, TaskContinuationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());
		}



		private void SetupPrimarySlotsCombo()
		{
			// Without a selected terminal or a terminal list, the slot list stays as it is and
			// only validation runs.
			if (cboPrimaryTerminal.SelectedIndex >= 0 && cboPrimaryTerminal.Tag != null)
			{
				List<CardTerminalInfoType> terminals = (List<CardTerminalInfoType>)cboPrimaryTerminal.Tag;
				CardTerminalInfoType terminal = terminals[cboPrimaryTerminal.SelectedIndex];
				cboPrimarySlot.Items.Clear();

				initialising = true;

				int slots = 0;
				// Index 0 is always the automatic entry, so slot numbers equal indexes, which
				// buildConnectorConfigProfileFromInputs and SetTerminals rely on.
				cboPrimarySlot.Items.Add ("Automatisch auswählen (Standard)");

				// Example: Slots "4" gives five items, automatic plus 1 to 4. A non-numeric, zero
				// or negative value gives only the automatic entry, and the combo is then
				// disabled.
				if (int.TryParse(terminal.Slots, out slots) && (slots > 0) )
				{
					for (int i = 1; i <= slots; i++)
					{
						cboPrimarySlot.Items.Add(i.ToString());
					}
				}

				cboPrimarySlot.SelectedIndex = 0;

				if (cboPrimarySlot.Items.Count <= 1)
				{
					cboPrimarySlot.Enabled = false;
				}
				else
				{
					cboPrimarySlot.Enabled = true;
				}

				// The flag is cleared on exit regardless of its earlier value, even when a caller
				// such as the query continuation had set it.
				initialising = false;
			}
			VerifyConnectorreaderInputs();
		}



		private void SetupSecondarySlotsCombo()
		{
			// Returns without validating when the group is disabled, that is when fewer than two
			// terminals are known.
			if (!gbSecondaryCardTerminal.Enabled) return;
			
			if (cboSecondaryTerminal.SelectedIndex >= 0 && cboSecondaryTerminal.Tag != null)
			{
				List<CardTerminalInfoType> terminals = (List<CardTerminalInfoType>)cboSecondaryTerminal.Tag;
				CardTerminalInfoType terminal = terminals[cboSecondaryTerminal.SelectedIndex];
				cboSecondarySlot.Items.Clear();

				initialising = true;

				int slots = 0;
				cboSecondarySlot.Items.Add ("Automatisch auswählen (Standard)");

				// Same slot numbering as in SetupPrimarySlotsCombo: index 0 is automatic, and
				// index n is slot n.
				if (int.TryParse(terminal.Slots, out slots) && (slots > 0) )
				{
					for (int i = 1; i <= slots; i++)
					{
						cboSecondarySlot.Items.Add(i.ToString());
					}
				}

				cboSecondarySlot.SelectedIndex = 0;

				if (cboSecondarySlot.Items.Count <= 1)
				{
					cboSecondarySlot.Enabled = false;
				}
				else
				{
					cboSecondarySlot.Enabled = true;
				}

				initialising = false;
			}
			VerifyConnectorreaderInputs();
		}


		
		private void LoadConnectorProfile()
		{
			// Held true while the fields are cleared and the context is selected, so neither
			// change starts a query through cboContext_SelectedIndexChanged; the query is started
			// explicitly below.
			initialising = true;

			//bereinigen
			ClearConnectorFields();

			if (_currentConnectorProfile != null)
			{
				tbConnectorConfigProfileName.Text = _currentConnectorProfile.ProfileName;

				// FindContextIndex returns -1 when the stored context is not among the loaded
				// ones, leaving no context selected.
				cboContext.SelectedIndex = FindContextIndex();
				//Nach der Kontextauswahl holt sich SetupTerminalCombos die aktuell gesteckten Kartenterminals und dann...
				SetupTerminalCombos();

				//...werden sie in SetTerminals() im nachhinein vom Profil gesetzt.

				chkReadOnlineReceiptIfPossible.Checked = _currentConnectorProfile.ReadOnlineReceiptIfPossible ?? false;

				// VSD-Strategie
				switch (_currentConnectorProfile.VSDUpdateStrategy)
				{
					case VSDUpdateStrategy.always:
						rdbAlways.Checked = true;
						break;
					case VSDUpdateStrategy.never:
						rdbNever.Checked = true;
						break;
					// Any strategy other than always or never is shown as auto.
					default:
						rdbAuto.Checked = true;
						break;

				}
			}

			initialising = false;
			// Runs before the background query has delivered terminals, so terminal and slot
			// labels may show red until the continuation validates again.
			VerifyConnectorreaderInputs();
		}



		private void SetTerminals()
		{
			if (_currentConnectorProfile != null)
			{
				string cardTerminalID = _currentConnectorProfile.CardTerminalID;
				string slotID = _currentConnectorProfile.SlotID;
				string secondaryCTID = _currentConnectorProfile.SecondaryCardTerminalID;
                string secondaryCTSlotID = _currentConnectorProfile.SecondaryCTSlotID;
                
                if (!string.IsNullOrEmpty(cardTerminalID))
				{
					// FindTerminalIndex returns -1 for a terminal that is no longer listed, which
					// clears the selection.
					cboPrimaryTerminal.SelectedIndex = FindTerminalIndex(cardTerminalID);
					// The slot list is rebuilt for the chosen terminal before the stored slot is
					// applied, because rebuilding resets the selection to the automatic entry.
					SetupPrimarySlotsCombo();

					int idx = 0;
					if (!string.IsNullOrEmpty(slotID))
					{
						// A stored slot "2" selects index 2, slot 2; a null, empty or unparsable
						// value keeps index 0, the automatic entry.
						int.TryParse(slotID, out idx);
					}

					// A stored slot beyond the current list is ignored. Example: a stored "4" on a
					// terminal reporting two slots (three items) keeps the automatic entry.
					if (cboPrimarySlot.Items.Count > 0 && cboPrimarySlot.Items.Count > idx) cboPrimarySlot.SelectedIndex = idx;
				}

				if (!string.IsNullOrEmpty(secondaryCTID) && gbSecondaryCardTerminal.Enabled)
				{
					// The secondary ID is looked up in the primary combo's Tag, which holds the
					// same list as the secondary combo whenever this group is enabled.
					cboSecondaryTerminal.SelectedIndex = FindTerminalIndex(secondaryCTID);
					SetupSecondarySlotsCombo();

					int idx = 0;
					if (!string.IsNullOrEmpty(secondaryCTSlotID))
					{
						int.TryParse(secondaryCTSlotID, out idx);
					}

					if (cboSecondarySlot.Items.Count > 0 && cboSecondarySlot.Items.Count > idx) cboSecondarySlot.SelectedIndex = idx;
				}
			}
		}



		private void AutoSelectPrimaryAndSecondaryTerminals()
		{
			// Needs a selected context, a workplace ID and at least two terminals; otherwise it
			// returns without changing any selection.
			if (cboContext.Items.Count <= 0 || cboContext.SelectedIndex < 0) return;

			ConnectorContext selectedContext = (ConnectorContext)cboContext.Items[cboContext.SelectedIndex];
			string workplaceID = selectedContext.WorkplaceID;

			if (string.IsNullOrEmpty(workplaceID)) return;

			List<CardTerminalInfoType> tmpTerminalList = cboPrimaryTerminal.Tag as List<CardTerminalInfoType>;
			if (tmpTerminalList == null || tmpTerminalList.Count <= 1) return;
			
			int primaryTerminalIndex = -1;
			int secondaryTerminalIndex = -1;

			for (int i = 0; i < tmpTerminalList.Count; i++)
			{
				CardTerminalInfoType terminalInfoType = tmpTerminalList[i];
				// Each terminal's workplace IDs are copied into a list so Contains can test
				// membership.
				List<string> zugeordneteWorkplaces = new List<string>(terminalInfoType.WorkplaceIds);

				if (zugeordneteWorkplaces.Contains(workplaceID))
				{
					primaryTerminalIndex = i;
				}
				else
				{
					secondaryTerminalIndex = i;
				}
			}

			// The last terminal assigned to the workplace becomes primary, and the last unassigned
			// one becomes secondary. Example: A and C assigned, B not, gives primary index 2 and
			// secondary index 1; if every terminal is assigned, the secondary stays at -1, meaning
			// no selection.
			cboPrimaryTerminal.SelectedIndex = primaryTerminalIndex;
			cboSecondaryTerminal.SelectedIndex = secondaryTerminalIndex;
		}



		private int FindContextIndex()
		{
			// Matches on ContextID and expects _currentConnectorProfile and its Context to be
			// non-null.
			for (int i = 0; i < cboContext.Items.Count; i++)
			{
				ConnectorContext context = (ConnectorContext)cboContext.Items[i];
				
				if (context.ContextID == _currentConnectorProfile.Context.ContextID)
				{
					return i;
				}
			}
			return -1;
		}

		

		private int FindTerminalIndex(string cardTerminalID)
		{
			List<CardTerminalInfoType> tmpTerminalList = cboPrimaryTerminal.Tag as List<CardTerminalInfoType>;

			if (tmpTerminalList != null)
			{
				// Compares terminal IDs ignoring case, and gives -1 when the list is missing or no
				// ID matches.
				return tmpTerminalList.FindIndex(pre => string.Compare(pre.CtId, cardTerminalID, StringComparison.InvariantCultureIgnoreCase) == 0);
			}
			else return -1;
		}



		private void ClearConnectorFields()
		{
			tbConnectorConfigProfileName.Text = string.Empty;
			// Clears selections only; the item lists and their Tags stay until the next query
			// replaces them.
			cboContext.SelectedIndex = -1;
			cboPrimaryTerminal.SelectedIndex = -1;
			cboPrimarySlot.SelectedIndex = -1;
			cboSecondaryTerminal.SelectedIndex = -1;
			cboSecondarySlot.SelectedIndex = -1;

			chkReadOnlineReceiptIfPossible.Checked = false;

			rdbAlways.Checked = false;
			rdbAuto.Checked = false;
			rdbNever.Checked = false;
		}

		#endregion



		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components holds designer-created components and is disposed only on an explicit
			// Dispose, not from the finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HCReaderProfileDialog));
			this._BeepCheckBox = new System.Windows.Forms.CheckBox();
			this._ConfigurationsComboBox = new System.Windows.Forms.ComboBox();
			this._TerminalDllTextBox = new System.Windows.Forms.TextBox();
			this._TerminalDllLabel = new System.Windows.Forms.Label();
			this._CustomButton = new System.Windows.Forms.Button();
			this._ComPortTextBox = new System.Windows.Forms.TextBox();
			this._ComPortLabel = new System.Windows.Forms.Label();
			this.gbAdvanced = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this._TerminalNumberLabel = new System.Windows.Forms.Label();
			this._TerminalNumberTextBox = new System.Windows.Forms.TextBox();
			this._TerminalInitTextBox = new System.Windows.Forms.TextBox();
			this._TerminalInitLabel = new System.Windows.Forms.Label();
			this._TerminalDataLabel = new System.Windows.Forms.Label();
			this._TerminalDataTextBox = new System.Windows.Forms.TextBox();
			this._TerminalCloseTextBox = new System.Windows.Forms.TextBox();
			this._TerminalCloseLabel = new System.Windows.Forms.Label();
			this.lblPresets = new System.Windows.Forms.Label();
			this.lblProfilename = new System.Windows.Forms.Label();
			this.txtProfilename = new System.Windows.Forms.TextBox();
			this.rbUSB = new System.Windows.Forms.RadioButton();
			this.rbCOM = new System.Windows.Forms.RadioButton();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnTestConfig = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.HCReaderTabControl = new System.Windows.Forms.TabControl();
			this.tabLocalreaders = new System.Windows.Forms.TabPage();
			this.tabConnectorReaders = new System.Windows.Forms.TabPage();
			this.gbSecondaryCardTerminal = new System.Windows.Forms.GroupBox();
			this.cboSecondarySlot = new System.Windows.Forms.ComboBox();
			this.lblSecondarySlot = new System.Windows.Forms.Label();
			this.cboSecondaryTerminal = new System.Windows.Forms.ComboBox();
			this.lblSecondaryTerminal = new System.Windows.Forms.Label();
			this.gbVSDUpdateStrategy = new System.Windows.Forms.GroupBox();
			this.rdbNever = new System.Windows.Forms.RadioButton();
			this.rdbAlways = new System.Windows.Forms.RadioButton();
			this.rdbAuto = new System.Windows.Forms.RadioButton();
			this.lblNoContextsWarning = new System.Windows.Forms.Label();
			this.gbPrimaryCardTerminal = new System.Windows.Forms.GroupBox();
			this.cboPrimarySlot = new System.Windows.Forms.ComboBox();
			this.lblPrimarySlot = new System.Windows.Forms.Label();
			this.cboPrimaryTerminal = new System.Windows.Forms.ComboBox();
			this.lblPrimaryTerminal = new System.Windows.Forms.Label();
			this.chkReadOnlineReceiptIfPossible = new System.Windows.Forms.CheckBox();
			this.lblConnectorConfigProfileName = new System.Windows.Forms.Label();
			this.tbConnectorConfigProfileName = new System.Windows.Forms.TextBox();
			this.cboContext = new System.Windows.Forms.ComboBox();
			this.lblContext = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.gbAdvanced)).BeginInit();
			this.gbAdvanced.SuspendLayout();
			this.ultraExpandableGroupBoxPanel1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.HCReaderTabControl.SuspendLayout();
			this.tabLocalreaders.SuspendLayout();
			this.tabConnectorReaders.SuspendLayout();
			this.gbSecondaryCardTerminal.SuspendLayout();
			this.gbVSDUpdateStrategy.SuspendLayout();
			this.gbPrimaryCardTerminal.SuspendLayout();
			this.SuspendLayout();
			// 
			// _BeepCheckBox
			// 
			this._BeepCheckBox.AutoSize = true;
			this._BeepCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._BeepCheckBox.Location = new System.Drawing.Point(19, 131);
			this._BeepCheckBox.Name = "_BeepCheckBox";
			this._BeepCheckBox.Size = new System.Drawing.Size(211, 17);
			this._BeepCheckBox.TabIndex = 40;
			this._BeepCheckBox.Text = "Akustisches &Signal beim Kartenauswurf";
			this._BeepCheckBox.UseVisualStyleBackColor = true;
			// 
			// _ConfigurationsComboBox
			// 
			this._ConfigurationsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._ConfigurationsComboBox.FormattingEnabled = true;
			this._ConfigurationsComboBox.Location = new System.Drawing.Point(166, 11);
			this._ConfigurationsComboBox.Name = "_ConfigurationsComboBox";
			this._ConfigurationsComboBox.Size = new System.Drawing.Size(225, 21);
			this._ConfigurationsComboBox.TabIndex = 39;
			this._ConfigurationsComboBox.SelectedIndexChanged += new System.EventHandler(this._ConfigurationsComboBox_SelectedIndexChanged);
			// 
			// _TerminalDllTextBox
			// 
			this._TerminalDllTextBox.Location = new System.Drawing.Point(89, 67);
			this._TerminalDllTextBox.Name = "_TerminalDllTextBox";
			this._TerminalDllTextBox.Size = new System.Drawing.Size(272, 20);
			this._TerminalDllTextBox.TabIndex = 36;
			this._TerminalDllTextBox.TextChanged += new System.EventHandler(this._TerminalDllTextBox_TextChanged);
			// 
			// _TerminalDllLabel
			// 
			this._TerminalDllLabel.AutoSize = true;
			this._TerminalDllLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._TerminalDllLabel.Location = new System.Drawing.Point(16, 70);
			this._TerminalDllLabel.Name = "_TerminalDllLabel";
			this._TerminalDllLabel.Size = new System.Drawing.Size(67, 13);
			this._TerminalDllLabel.TabIndex = 35;
			this._TerminalDllLabel.Text = "CT-&API-DLL:";
			// 
			// _CustomButton
			// 
			this._CustomButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._CustomButton.Location = new System.Drawing.Point(367, 67);
			this._CustomButton.Name = "_CustomButton";
			this._CustomButton.Size = new System.Drawing.Size(24, 20);
			this._CustomButton.TabIndex = 26;
			this._CustomButton.Text = "...";
			this._CustomButton.UseVisualStyleBackColor = true;
			this._CustomButton.Click += new System.EventHandler(this._CustomButton_Click);
			// 
			// _ComPortTextBox
			// 
			this._ComPortTextBox.Location = new System.Drawing.Point(149, 100);
			this._ComPortTextBox.MaxLength = 5;
			this._ComPortTextBox.Name = "_ComPortTextBox";
			this._ComPortTextBox.Size = new System.Drawing.Size(58, 20);
			this._ComPortTextBox.TabIndex = 25;
			this._ComPortTextBox.TextChanged += new System.EventHandler(this._ComPortTextBox_TextChanged);
			// 
			// _ComPortLabel
			// 
			this._ComPortLabel.AutoSize = true;
			this._ComPortLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._ComPortLabel.Location = new System.Drawing.Point(16, 103);
			this._ComPortLabel.Name = "_ComPortLabel";
			this._ComPortLabel.Size = new System.Drawing.Size(127, 13);
			this._ComPortLabel.TabIndex = 24;
			this._ComPortLabel.Text = "&Port-Nr. des Kartenlesers:";
			// 
			// gbAdvanced
			// 
			this.gbAdvanced.Controls.Add(this.ultraExpandableGroupBoxPanel1);
			this.gbAdvanced.ExpandedSize = new System.Drawing.Size(372, 144);
			this.gbAdvanced.Location = new System.Drawing.Point(19, 161);
			this.gbAdvanced.Name = "gbAdvanced";
			this.gbAdvanced.Size = new System.Drawing.Size(372, 144);
			this.gbAdvanced.TabIndex = 41;
			this.gbAdvanced.Text = "Erweitert (Optionale Angaben)";
			this.gbAdvanced.ExpandedStateChanged += new System.EventHandler(this.gbAdvanced_ExpandedStateChanged);
			// 
			// ultraExpandableGroupBoxPanel1
			// 
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this._TerminalNumberLabel);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this._TerminalNumberTextBox);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this._TerminalInitTextBox);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this._TerminalInitLabel);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this._TerminalDataLabel);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this._TerminalDataTextBox);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this._TerminalCloseTextBox);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this._TerminalCloseLabel);
			this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(3, 19);
			this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
			this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(366, 122);
			this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
			// 
			// _TerminalNumberLabel
			// 
			this._TerminalNumberLabel.AutoSize = true;
			this._TerminalNumberLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._TerminalNumberLabel.Location = new System.Drawing.Point(6, 12);
			this._TerminalNumberLabel.Name = "_TerminalNumberLabel";
			this._TerminalNumberLabel.Size = new System.Drawing.Size(148, 13);
			this._TerminalNumberLabel.TabIndex = 35;
			this._TerminalNumberLabel.Text = "Card-Terminal-Nummer (&CTN):";
			// 
			// _TerminalNumberTextBox
			// 
			this._TerminalNumberTextBox.Location = new System.Drawing.Point(164, 9);
			this._TerminalNumberTextBox.MaxLength = 5;
			this._TerminalNumberTextBox.Name = "_TerminalNumberTextBox";
			this._TerminalNumberTextBox.Size = new System.Drawing.Size(56, 20);
			this._TerminalNumberTextBox.TabIndex = 39;
			// 
			// _TerminalInitTextBox
			// 
			this._TerminalInitTextBox.Location = new System.Drawing.Point(164, 36);
			this._TerminalInitTextBox.Name = "_TerminalInitTextBox";
			this._TerminalInitTextBox.Size = new System.Drawing.Size(188, 20);
			this._TerminalInitTextBox.TabIndex = 40;
			// 
			// _TerminalInitLabel
			// 
			this._TerminalInitLabel.AutoSize = true;
			this._TerminalInitLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._TerminalInitLabel.Location = new System.Drawing.Point(6, 39);
			this._TerminalInitLabel.Name = "_TerminalInitLabel";
			this._TerminalInitLabel.Size = new System.Drawing.Size(129, 13);
			this._TerminalInitLabel.TabIndex = 36;
			this._TerminalInitLabel.Text = "Eigener Name für CT_In&it:";
			// 
			// _TerminalDataLabel
			// 
			this._TerminalDataLabel.AutoSize = true;
			this._TerminalDataLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._TerminalDataLabel.Location = new System.Drawing.Point(6, 65);
			this._TerminalDataLabel.Name = "_TerminalDataLabel";
			this._TerminalDataLabel.Size = new System.Drawing.Size(138, 13);
			this._TerminalDataLabel.TabIndex = 37;
			this._TerminalDataLabel.Text = "Eigener Name für CT_&Data:";
			// 
			// _TerminalDataTextBox
			// 
			this._TerminalDataTextBox.Location = new System.Drawing.Point(164, 62);
			this._TerminalDataTextBox.Name = "_TerminalDataTextBox";
			this._TerminalDataTextBox.Size = new System.Drawing.Size(188, 20);
			this._TerminalDataTextBox.TabIndex = 41;
			// 
			// _TerminalCloseTextBox
			// 
			this._TerminalCloseTextBox.Location = new System.Drawing.Point(164, 90);
			this._TerminalCloseTextBox.Name = "_TerminalCloseTextBox";
			this._TerminalCloseTextBox.Size = new System.Drawing.Size(188, 20);
			this._TerminalCloseTextBox.TabIndex = 42;
			// 
			// _TerminalCloseLabel
			// 
			this._TerminalCloseLabel.AutoSize = true;
			this._TerminalCloseLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._TerminalCloseLabel.Location = new System.Drawing.Point(6, 93);
			this._TerminalCloseLabel.Name = "_TerminalCloseLabel";
			this._TerminalCloseLabel.Size = new System.Drawing.Size(141, 13);
			this._TerminalCloseLabel.TabIndex = 38;
			this._TerminalCloseLabel.Text = "Eigener Name für CT_Clos&e:";
			// 
			// lblPresets
			// 
			this.lblPresets.AutoSize = true;
			this.lblPresets.Location = new System.Drawing.Point(16, 14);
			this.lblPresets.Name = "lblPresets";
			this.lblPresets.Size = new System.Drawing.Size(146, 13);
			this.lblPresets.TabIndex = 42;
			this.lblPresets.Text = "&Vordefinierte Konfigurationen:";
			// 
			// lblProfilename
			// 
			this.lblProfilename.AutoSize = true;
			this.lblProfilename.Location = new System.Drawing.Point(16, 42);
			this.lblProfilename.Name = "lblProfilename";
			this.lblProfilename.Size = new System.Drawing.Size(59, 13);
			this.lblProfilename.TabIndex = 43;
			this.lblProfilename.Text = "Profil&name:";
			// 
			// txtProfilename
			// 
			this.txtProfilename.Location = new System.Drawing.Point(89, 39);
			this.txtProfilename.Name = "txtProfilename";
			this.txtProfilename.Size = new System.Drawing.Size(302, 20);
			this.txtProfilename.TabIndex = 44;
			this.txtProfilename.TextChanged += new System.EventHandler(this.txtProfilename_TextChanged);
			// 
			// rbUSB
			// 
			this.rbUSB.AutoSize = true;
			this.rbUSB.Location = new System.Drawing.Point(213, 101);
			this.rbUSB.Name = "rbUSB";
			this.rbUSB.Size = new System.Drawing.Size(47, 17);
			this.rbUSB.TabIndex = 45;
			this.rbUSB.TabStop = true;
			this.rbUSB.Text = "&USB";
			this.rbUSB.UseVisualStyleBackColor = true;
			this.rbUSB.CheckedChanged += new System.EventHandler(this.rbUSB_CheckedChanged);
			// 
			// rbCOM
			// 
			this.rbCOM.AutoSize = true;
			this.rbCOM.Location = new System.Drawing.Point(266, 101);
			this.rbCOM.Name = "rbCOM";
			this.rbCOM.Size = new System.Drawing.Size(51, 17);
			this.rbCOM.TabIndex = 46;
			this.rbCOM.TabStop = true;
			this.rbCOM.Text = "se&riell";
			this.rbCOM.UseVisualStyleBackColor = true;
			this.rbCOM.CheckedChanged += new System.EventHandler(this.rbCOM_CheckedChanged);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(245, 6);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(77, 24);
			this.btnOK.TabIndex = 47;
			this.btnOK.Text = "&OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(325, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(77, 24);
			this.btnCancel.TabIndex = 48;
			this.btnCancel.Text = "A&bbruch";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnTestConfig
			// 
			this.btnTestConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnTestConfig.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnTestConfig.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnTestConfig.Location = new System.Drawing.Point(267, 124);
			this.btnTestConfig.Name = "btnTestConfig";
			this.btnTestConfig.Size = new System.Drawing.Size(124, 24);
			this.btnTestConfig.TabIndex = 49;
			this.btnTestConfig.Text = "&Konfiguration testen";
			this.btnTestConfig.UseVisualStyleBackColor = true;
			this.btnTestConfig.Click += new System.EventHandler(this.btnTestConfig_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 430);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(414, 41);
			this.panel1.TabIndex = 50;
			// 
			// HCReaderTabControl
			// 
			this.HCReaderTabControl.Controls.Add(this.tabLocalreaders);
			this.HCReaderTabControl.Controls.Add(this.tabConnectorReaders);
			this.HCReaderTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.HCReaderTabControl.Location = new System.Drawing.Point(0, 0);
			this.HCReaderTabControl.Name = "HCReaderTabControl";
			this.HCReaderTabControl.SelectedIndex = 0;
			this.HCReaderTabControl.Size = new System.Drawing.Size(414, 430);
			this.HCReaderTabControl.TabIndex = 52;
			this.HCReaderTabControl.SelectedIndexChanged += new System.EventHandler(this.HCReaderTabControl_SelectedIndexChanged);
			// 
			// tabLocalreaders
			// 
			this.tabLocalreaders.Controls.Add(this.btnTestConfig);
			this.tabLocalreaders.Controls.Add(this.lblPresets);
			this.tabLocalreaders.Controls.Add(this.rbUSB);
			this.tabLocalreaders.Controls.Add(this._BeepCheckBox);
			this.tabLocalreaders.Controls.Add(this.rbCOM);
			this.tabLocalreaders.Controls.Add(this._ConfigurationsComboBox);
			this.tabLocalreaders.Controls.Add(this.lblProfilename);
			this.tabLocalreaders.Controls.Add(this._TerminalDllTextBox);
			this.tabLocalreaders.Controls.Add(this.txtProfilename);
			this.tabLocalreaders.Controls.Add(this._TerminalDllLabel);
			this.tabLocalreaders.Controls.Add(this.gbAdvanced);
			this.tabLocalreaders.Controls.Add(this._CustomButton);
			this.tabLocalreaders.Controls.Add(this._ComPortLabel);
			this.tabLocalreaders.Controls.Add(this._ComPortTextBox);
			this.tabLocalreaders.Location = new System.Drawing.Point(4, 22);
			this.tabLocalreaders.Name = "tabLocalreaders";
			this.tabLocalreaders.Padding = new System.Windows.Forms.Padding(3);
			this.tabLocalreaders.Size = new System.Drawing.Size(406, 404);
			this.tabLocalreaders.TabIndex = 0;
			this.tabLocalreaders.Text = "Lokale Kartenleser (stationär und mobil)";
			this.tabLocalreaders.UseVisualStyleBackColor = true;
			// 
			// tabConnectorReaders
			// 
			this.tabConnectorReaders.Controls.Add(this.gbSecondaryCardTerminal);
			this.tabConnectorReaders.Controls.Add(this.gbVSDUpdateStrategy);
			this.tabConnectorReaders.Controls.Add(this.lblNoContextsWarning);
			this.tabConnectorReaders.Controls.Add(this.gbPrimaryCardTerminal);
			this.tabConnectorReaders.Controls.Add(this.chkReadOnlineReceiptIfPossible);
			this.tabConnectorReaders.Controls.Add(this.lblConnectorConfigProfileName);
			this.tabConnectorReaders.Controls.Add(this.tbConnectorConfigProfileName);
			this.tabConnectorReaders.Controls.Add(this.cboContext);
			this.tabConnectorReaders.Controls.Add(this.lblContext);
			this.tabConnectorReaders.Location = new System.Drawing.Point(4, 22);
			this.tabConnectorReaders.Name = "tabConnectorReaders";
			this.tabConnectorReaders.Padding = new System.Windows.Forms.Padding(3);
			this.tabConnectorReaders.Size = new System.Drawing.Size(406, 404);
			this.tabConnectorReaders.TabIndex = 1;
			this.tabConnectorReaders.Text = "Kartenleser am Konnektor";
			this.tabConnectorReaders.UseVisualStyleBackColor = true;
			// 
			// gbSecondaryCardTerminal
			// 
			this.gbSecondaryCardTerminal.Controls.Add(this.cboSecondarySlot);
			this.gbSecondaryCardTerminal.Controls.Add(this.lblSecondarySlot);
			this.gbSecondaryCardTerminal.Controls.Add(this.cboSecondaryTerminal);
			this.gbSecondaryCardTerminal.Controls.Add(this.lblSecondaryTerminal);
			this.gbSecondaryCardTerminal.Location = new System.Drawing.Point(6, 205);
			this.gbSecondaryCardTerminal.Name = "gbSecondaryCardTerminal";
			this.gbSecondaryCardTerminal.Size = new System.Drawing.Size(395, 110);
			this.gbSecondaryCardTerminal.TabIndex = 57;
			this.gbSecondaryCardTerminal.TabStop = false;
			this.gbSecondaryCardTerminal.Text = "Sekundäres Kartenterminal (falls Praxiskarte/SMC-B nicht im primären Terminal ein" +
				"gesteckt ist)";
			// 
			// cboSecondarySlot
			// 
			this.cboSecondarySlot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSecondarySlot.FormattingEnabled = true;
			this.cboSecondarySlot.Location = new System.Drawing.Point(161, 72);
			this.cboSecondarySlot.Name = "cboSecondarySlot";
			this.cboSecondarySlot.Size = new System.Drawing.Size(222, 21);
			this.cboSecondarySlot.TabIndex = 54;
			// 
			// lblSecondarySlot
			// 
			this.lblSecondarySlot.AutoSize = true;
			this.lblSecondarySlot.Location = new System.Drawing.Point(9, 75);
			this.lblSecondarySlot.Name = "lblSecondarySlot";
			this.lblSecondarySlot.Size = new System.Drawing.Size(132, 13);
			this.lblSecondarySlot.TabIndex = 53;
			this.lblSecondarySlot.Text = "ggf. gewählter Karten-Slot:";
			// 
			// cboSecondaryTerminal
			// 
			this.cboSecondaryTerminal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSecondaryTerminal.FormattingEnabled = true;
			this.cboSecondaryTerminal.Location = new System.Drawing.Point(161, 41);
			this.cboSecondaryTerminal.Name = "cboSecondaryTerminal";
			this.cboSecondaryTerminal.Size = new System.Drawing.Size(222, 21);
			this.cboSecondaryTerminal.TabIndex = 52;
			this.cboSecondaryTerminal.SelectedIndexChanged += new System.EventHandler(this.cboSecondaryTerminal_SelectedIndexChanged);
			// 
			// lblSecondaryTerminal
			// 
			this.lblSecondaryTerminal.AutoSize = true;
			this.lblSecondaryTerminal.Location = new System.Drawing.Point(9, 44);
			this.lblSecondaryTerminal.Name = "lblSecondaryTerminal";
			this.lblSecondaryTerminal.Size = new System.Drawing.Size(130, 13);
			this.lblSecondaryTerminal.TabIndex = 51;
			this.lblSecondaryTerminal.Text = "Gewähltes Kartenterminal:";
			// 
			// gbVSDUpdateStrategy
			// 
			this.gbVSDUpdateStrategy.Controls.Add(this.rdbNever);
			this.gbVSDUpdateStrategy.Controls.Add(this.rdbAlways);
			this.gbVSDUpdateStrategy.Controls.Add(this.rdbAuto);
			this.gbVSDUpdateStrategy.Location = new System.Drawing.Point(6, 348);
			this.gbVSDUpdateStrategy.Name = "gbVSDUpdateStrategy";
			this.gbVSDUpdateStrategy.Size = new System.Drawing.Size(394, 51);
			this.gbVSDUpdateStrategy.TabIndex = 56;
			this.gbVSDUpdateStrategy.TabStop = false;
			this.gbVSDUpdateStrategy.Text = "Online-Aktualisierung der Versicherten-Stammdaten (VSD) durchführen:";
			// 
			// rdbNever
			// 
			this.rdbNever.AutoSize = true;
			this.rdbNever.Location = new System.Drawing.Point(258, 21);
			this.rdbNever.Name = "rdbNever";
			this.rdbNever.Size = new System.Drawing.Size(125, 17);
			this.rdbNever.TabIndex = 2;
			this.rdbNever.TabStop = true;
			this.rdbNever.Text = "Nie (nicht empfohlen)";
			this.rdbNever.UseVisualStyleBackColor = true;
			// 
			// rdbAlways
			// 
			this.rdbAlways.AutoSize = true;
			this.rdbAlways.Location = new System.Drawing.Point(120, 21);
			this.rdbAlways.Name = "rdbAlways";
			this.rdbAlways.Size = new System.Drawing.Size(111, 17);
			this.rdbAlways.TabIndex = 1;
			this.rdbAlways.TabStop = true;
			this.rdbAlways.Text = "Bei jedem Kontakt";
			this.rdbAlways.UseVisualStyleBackColor = true;
			// 
			// rdbAuto
			// 
			this.rdbAuto.Location = new System.Drawing.Point(13, 13);
			this.rdbAuto.Name = "rdbAuto";
			this.rdbAuto.Size = new System.Drawing.Size(86, 32);
			this.rdbAuto.TabIndex = 0;
			this.rdbAuto.TabStop = true;
			this.rdbAuto.Text = "Automatisch (empfohlen)";
			this.rdbAuto.UseVisualStyleBackColor = true;
			// 
			// lblNoContextsWarning
			// 
			this.lblNoContextsWarning.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblNoContextsWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNoContextsWarning.ForeColor = System.Drawing.Color.Red;
			this.lblNoContextsWarning.Location = new System.Drawing.Point(19, 67);
			this.lblNoContextsWarning.Name = "lblNoContextsWarning";
			this.lblNoContextsWarning.Size = new System.Drawing.Size(371, 32);
			this.lblNoContextsWarning.TabIndex = 49;
			this.lblNoContextsWarning.Text = "Keine Konnektor-Kontexte vorhanden! Bitte legen Sie zuerst mindestens einen Konne" +
				"ktor-Kontext an!";
			this.lblNoContextsWarning.Visible = false;
			// 
			// gbPrimaryCardTerminal
			// 
			this.gbPrimaryCardTerminal.Controls.Add(this.cboPrimarySlot);
			this.gbPrimaryCardTerminal.Controls.Add(this.lblPrimarySlot);
			this.gbPrimaryCardTerminal.Controls.Add(this.cboPrimaryTerminal);
			this.gbPrimaryCardTerminal.Controls.Add(this.lblPrimaryTerminal);
			this.gbPrimaryCardTerminal.Location = new System.Drawing.Point(6, 108);
			this.gbPrimaryCardTerminal.Name = "gbPrimaryCardTerminal";
			this.gbPrimaryCardTerminal.Size = new System.Drawing.Size(395, 89);
			this.gbPrimaryCardTerminal.TabIndex = 50;
			this.gbPrimaryCardTerminal.TabStop = false;
			this.gbPrimaryCardTerminal.Text = "Primäres Kartenterminal (Versichertenkarte und ggf. Praxiskarte/SMC-B)";
			// 
			// cboPrimarySlot
			// 
			this.cboPrimarySlot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPrimarySlot.FormattingEnabled = true;
			this.cboPrimarySlot.Location = new System.Drawing.Point(161, 57);
			this.cboPrimarySlot.Name = "cboPrimarySlot";
			this.cboPrimarySlot.Size = new System.Drawing.Size(222, 21);
			this.cboPrimarySlot.TabIndex = 54;
			// 
			// lblPrimarySlot
			// 
			this.lblPrimarySlot.AutoSize = true;
			this.lblPrimarySlot.Location = new System.Drawing.Point(9, 60);
			this.lblPrimarySlot.Name = "lblPrimarySlot";
			this.lblPrimarySlot.Size = new System.Drawing.Size(132, 13);
			this.lblPrimarySlot.TabIndex = 53;
			this.lblPrimarySlot.Text = "ggf. gewählter Karten-Slot:";
			// 
			// cboPrimaryTerminal
			// 
			this.cboPrimaryTerminal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPrimaryTerminal.FormattingEnabled = true;
			this.cboPrimaryTerminal.Location = new System.Drawing.Point(161, 26);
			this.cboPrimaryTerminal.Name = "cboPrimaryTerminal";
			this.cboPrimaryTerminal.Size = new System.Drawing.Size(222, 21);
			this.cboPrimaryTerminal.TabIndex = 52;
			this.cboPrimaryTerminal.SelectedIndexChanged += new System.EventHandler(this.cboPrimaryTerminal_SelectedIndexChanged);
			// 
			// lblPrimaryTerminal
			// 
			this.lblPrimaryTerminal.AutoSize = true;
			this.lblPrimaryTerminal.Location = new System.Drawing.Point(9, 29);
			this.lblPrimaryTerminal.Name = "lblPrimaryTerminal";
			this.lblPrimaryTerminal.Size = new System.Drawing.Size(130, 13);
			this.lblPrimaryTerminal.TabIndex = 51;
			this.lblPrimaryTerminal.Text = "Gewähltes Kartenterminal:";
			// 
			// chkReadOnlineReceiptIfPossible
			// 
			this.chkReadOnlineReceiptIfPossible.AutoSize = true;
			this.chkReadOnlineReceiptIfPossible.Location = new System.Drawing.Point(19, 321);
			this.chkReadOnlineReceiptIfPossible.Name = "chkReadOnlineReceiptIfPossible";
			this.chkReadOnlineReceiptIfPossible.Size = new System.Drawing.Size(304, 17);
			this.chkReadOnlineReceiptIfPossible.TabIndex = 55;
			this.chkReadOnlineReceiptIfPossible.Text = "Online-Prüfungsnachweis von der Karte lesen, falls möglich";
			this.chkReadOnlineReceiptIfPossible.UseVisualStyleBackColor = true;
			// 
			// lblConnectorConfigProfileName
			// 
			this.lblConnectorConfigProfileName.AutoSize = true;
			this.lblConnectorConfigProfileName.Location = new System.Drawing.Point(16, 14);
			this.lblConnectorConfigProfileName.Name = "lblConnectorConfigProfileName";
			this.lblConnectorConfigProfileName.Size = new System.Drawing.Size(59, 13);
			this.lblConnectorConfigProfileName.TabIndex = 45;
			this.lblConnectorConfigProfileName.Text = "Profil&name:";
			// 
			// tbConnectorConfigProfileName
			// 
			this.tbConnectorConfigProfileName.Location = new System.Drawing.Point(120, 11);
			this.tbConnectorConfigProfileName.Name = "tbConnectorConfigProfileName";
			this.tbConnectorConfigProfileName.Size = new System.Drawing.Size(270, 20);
			this.tbConnectorConfigProfileName.TabIndex = 46;
			// 
			// cboContext
			// 
			this.cboContext.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboContext.FormattingEnabled = true;
			this.cboContext.Location = new System.Drawing.Point(120, 40);
			this.cboContext.Name = "cboContext";
			this.cboContext.Size = new System.Drawing.Size(270, 21);
			this.cboContext.TabIndex = 48;
			this.cboContext.SelectedIndexChanged += new System.EventHandler(this.cboContext_SelectedIndexChanged);
			// 
			// lblContext
			// 
			this.lblContext.AutoSize = true;
			this.lblContext.Location = new System.Drawing.Point(16, 43);
			this.lblContext.Name = "lblContext";
			this.lblContext.Size = new System.Drawing.Size(98, 13);
			this.lblContext.TabIndex = 47;
			this.lblContext.Text = "Konnektor-Kontext:";
			// 
			// HCReaderProfileDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(414, 471);
			this.Controls.Add(this.HCReaderTabControl);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(430, 510);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(430, 510);
			this.Name = "HCReaderProfileDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Profileinstellungen";
			((System.ComponentModel.ISupportInitialize)(this.gbAdvanced)).EndInit();
			this.gbAdvanced.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.HCReaderTabControl.ResumeLayout(false);
			this.tabLocalreaders.ResumeLayout(false);
			this.tabLocalreaders.PerformLayout();
			this.tabConnectorReaders.ResumeLayout(false);
			this.tabConnectorReaders.PerformLayout();
			this.gbSecondaryCardTerminal.ResumeLayout(false);
			this.gbSecondaryCardTerminal.PerformLayout();
			this.gbVSDUpdateStrategy.ResumeLayout(false);
			this.gbVSDUpdateStrategy.PerformLayout();
			this.gbPrimaryCardTerminal.ResumeLayout(false);
			this.gbPrimaryCardTerminal.PerformLayout();
			this.ResumeLayout(false);

        }

		#endregion

	}
}
