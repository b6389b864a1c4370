/*
 * Edits a serial foot-switch profile: the machine's COM ports and the profile's baud rate, data
 * bits, parity, stop bits, enabled lines, inversion flag and name are shown in the controls, and
 * every edit is copied back into the same configuration object. The constructor fills the port
 * list and defaults, Load copies the stored values into the controls and starts a preview
 * switcher, OK persists the profile through the client service, and FormClosing stops the preview.
 * While a line of the preview is down, its check box shows the green image. The _initialising flag
 * stops the shared change handler from running while code, not the user, sets the controls.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Beo.ExternalDevices;
using Dorrezo.Evlerio.Module.General.SerialSwitch;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Client.Dialogs;

namespace Dorrezo.Evlerio.Module.General
{
    public partial class SerialSwitcherConfigDialog : Dorrezo.Evlerio.Client.Dialogs.DialogBase
    {
        /// <summary>
        /// Configuration being edited: ApplyControlSettingsToConfig writes into it, RefreshPreview
        /// builds the preview switcher from it and SaveAll persists it.
        /// </summary>
        private SerialSwitcherConfiguration _serialSwConfig;
        /// <summary>
        /// Preview switcher; the one built in the constructor is neither started nor subscribed,
        /// and RefreshPreview replaces it on Load and after every edit.
        /// </summary>
        private SerialSwitcher internalSerialSwitcher;
        /// <summary>
        /// True while code fills controls, so ConfigDetailChanged and RefreshPreview ignore the
        /// change events this raises.
        /// </summary>
        private bool _initialising = false;

        /// <summary>
        /// Starts from a fresh configuration, so SaveAll later treats it as new when its ID is zero
        /// or less.
        /// </summary>
        public SerialSwitcherConfigDialog() : this(new SerialSwitcherConfiguration())
        { }

        /// <summary>
        /// InitializeComponent must run first because InitSettings uses the controls it creates;
        /// the stored values are only put into the controls at Load.
        /// </summary>
        public SerialSwitcherConfigDialog(SerialSwitcherConfiguration config2Use)
        {
            InitializeComponent();
            _serialSwConfig = config2Use;
            internalSerialSwitcher = new SerialSwitcher(_serialSwConfig);
            InitSettings();
        }

        /// <summary>
        /// Setting this replaces the edited object but updates neither the controls nor the preview
        /// switcher.
        /// </summary>
        public SerialSwitcherConfiguration SchalterConfiguration
        {
            get { return _serialSwConfig; }
            set { _serialSwConfig = value; }               
        } 
       
        
        /// <summary>
        /// Fills the port combo and sets default indices. Example: GetPortNames returns COM1 and
        /// COM3, giving two items, COM1 selected and the combo enabled; with only COM1 the combo is
        /// disabled; with no names starting with "com" the placeholder path is taken.
        /// </summary>
        private void InitSettings()
        {
            _initialising = true;
            //Im combo die vorhandenen seriellen Ports eintragen und den
            //ersten Port vorauswählen...

            //evtl. Combo leeren
            cboPorts.Items.Clear();  

            //Seriellen Port auf dem Rechner auslesen
            string[] sertemp = SerialPort.GetPortNames();
            // Holds the raw count first and is recounted after filtering, so a machine whose ports
            // all fail the prefix test ends up in the else branch.
            int portCount = sertemp.Length;

            if (portCount > 0)
            {
                foreach (string s in sertemp)
                {
                    // The ToLower call makes the prefix test case-insensitive, so "COM4" and
                    // "com4" both pass.
                    if (s.ToLower().StartsWith("com"))
                    {
                        cboPorts.Items.Add(s);
                    }   
                }

                //nur die tatsächlich eingetragenen Ports zählen
                portCount = cboPorts.Items.Count;

            }

            if (portCount > 0)
            {
                // Index 0 is the first detected port; ApplySettingsToControls may change this
                // later from the stored port name.
                cboPorts.SelectedIndex = 0;

                //nur Combo freigeben, wenn mehr als ein Port vorhanden
                cboPorts.Enabled = (portCount > 1);

                //Weiter verf. Settings setzen zuerst die Standardwerte
                cboBR.SelectedIndex = 0;          //9600
                // The indices must follow the item order of the designer lists, where index 3 is
                // "8" and, in the stop-bit list, index 1 is "1".
                cboDB.SelectedIndex = 3;          //8
                cboParity.SelectedIndex = 0;      //None
                cboSB.SelectedIndex = 1;          //1
                // The enabled state of the test box doubles as the marker that real ports exist;
                // ApplyControlSettingsToConfig reads it before copying the port name.
                gbTest.Enabled = true;            //Test Feld aktivieren
            }
            else
            {
                // The placeholder text is a combo item so SelectedIndex 0 stays valid even with no
                // ports; the profile name and the invert box remain editable.
                cboPorts.Items.Add("Keine Anschlüsse vorhanden");
                cboPorts.SelectedIndex = 0;

                cboPorts.Enabled = false;
                cboBR.Enabled = false;
                cboDB.Enabled = false;
                cboParity.Enabled = false;
                cboSB.Enabled = false;
                gbTest.Enabled = false;
            }
            _initialising = false;
        }

        /// <summary>
        /// Maps stored values to combo indices through the item enums. Any value not listed falls
        /// to the default branch, e.g. a stored baud rate of 4800 shows as 9600 and is written back
        /// as 9600 on the next edit, because every edit copies all controls into the configuration.
        /// </summary>
        private void ApplySettingsToControls()
        {
            _initialising = true;
            //Load default settings and check if they are available
            
            tbProfileName.Text = _serialSwConfig.Name;

            //########################### COMBO - 'Baudrate'
            switch (_serialSwConfig.Baudrate)
            {
                case 14400:
                    // The enum value is used as the combo index, so the enum members must stay in
                    // the same order as the items in the designer list.
                    cboBR.SelectedIndex = (int)SerialSwitchCboBaudrateItem.Item_14400;
                    break;
                case 19200:
                    cboBR.SelectedIndex = (int)SerialSwitchCboBaudrateItem.Item_19200;
                    break;
                case 38400:
                    cboBR.SelectedIndex = (int)SerialSwitchCboBaudrateItem.Item_38400;
                    break;
                case 57600:
                    cboBR.SelectedIndex = (int)SerialSwitchCboBaudrateItem.Item_57600;
                    break;
                case 115200:
                    cboBR.SelectedIndex = (int)SerialSwitchCboBaudrateItem.Item_115200;
                    break;
                default:
                    cboBR.SelectedIndex = (int) SerialSwitchCboBaudrateItem.Item_9600;
                    break;
            }

            //########################### COMBO - 'Serieller Port'
            //Prüfen ob der gespeicherte Port vorhanden ist, sonst wie gehabt den 1. Port anzeigen...
            string comportname = _serialSwConfig.ComPortName;
            // Contains compares strings exactly, so a stored "com1" would not match a listed
            // "COM1"; a missing port, or the placeholder list, leads to index 0.
            if (cboPorts.Items.Contains(comportname) == true)
            {
                cboPorts.SelectedIndex = cboPorts.Items.IndexOf(comportname);
            }
            else
            {
                cboPorts.SelectedIndex = 0;
            }

            //########################### COMBO - 'Datenbits'
            switch (_serialSwConfig.DataBits)
            {
                case 5:
                    cboDB.SelectedIndex = (int)SerialSwitchCboDatabitsItem.Item_5;
                    break;
                case 6:
                    cboDB.SelectedIndex = (int)SerialSwitchCboDatabitsItem.Item_6;
                    break;
                case 7:
                    cboDB.SelectedIndex = (int)SerialSwitchCboDatabitsItem.Item_7;
                    break;
                default:
                    cboDB.SelectedIndex = (int)SerialSwitchCboDatabitsItem.Item_8;
                    break;
            }

            //########################### COMBO - 'Parity'
            switch (_serialSwConfig.ParityValue)
            {
                case Parity.Even:
                    cboParity.SelectedIndex = (int)SerialSwitchCboParityItem.Even;
                    break;
                case Parity.Mark:
                    cboParity.SelectedIndex = (int)SerialSwitchCboParityItem.Mark;
                    break;
                case Parity.Odd:
                    cboParity.SelectedIndex = (int)SerialSwitchCboParityItem.Odd;
                    break;
                case Parity.Space:
                    cboParity.SelectedIndex = (int)SerialSwitchCboParityItem.Space;
                    break;
                default:
                    //included for 'Parity.None'
                    cboParity.SelectedIndex = (int)SerialSwitchCboParityItem.None;
                    break;
            }

            //########################### COMBO 'StopBits'
            switch (_serialSwConfig.StopBitsValue)
            {
                case StopBits.None:
                    cboSB.SelectedIndex = (int)SerialSwitchCboStopbitsItem.None;
                    break;
                case StopBits.OnePointFive:
                    cboSB.SelectedIndex = (int)SerialSwitchCboStopbitsItem.OnePointFive;
                    break;
                case StopBits.Two:
                    cboSB.SelectedIndex = (int)SerialSwitchCboStopbitsItem.Two;
                    break;
                default:
                    //included for 'StopBits.One'
                    cboSB.SelectedIndex = (int)SerialSwitchCboStopbitsItem.One;
                    break;
            }
            //########################### Checkbox 'Button 1 (CD)'
            if ((_serialSwConfig.ActivatedSwitches & Switches.CarrierDetect) == Switches.CarrierDetect)
            {
                chkButton1.Checked = true;
            }

            //########################### Checkbox 'Button 2 (CTS)'
            if ((_serialSwConfig.ActivatedSwitches & Switches.ClearToSend) == Switches.ClearToSend)
            {
                chkButton2.Checked = true;
            }

            //########################### Checkbox 'Button 3 (DSR)'
            if ((_serialSwConfig.ActivatedSwitches & Switches.DataSetReady) == Switches.DataSetReady)
            {
                chkButton3.Checked = true;
            }

            //########################### Checkbox 'Button 4 (RI)'
            if ((_serialSwConfig.ActivatedSwitches & Switches.RingingIndicator) == Switches.RingingIndicator)
            {
                chkButton4.Checked = true;
            }

            // Set last so the flag is still true here and no preview restart happens during
            // loading.
            chkInvert.Checked = _serialSwConfig.SwitchesInverted;
            _initialising = false;
        }

        /// <summary>
        /// Rebuilds the preview from the current configuration, skipping while _initialising is
        /// true. The old instance is stopped and unsubscribed first so it no longer reports into
        /// the dialog once it is replaced.
        /// </summary>
        private void RefreshPreview()
        {
            if (_initialising == false)
            {
                //Vorigen instanzierten internen FuSchalter abschalten und verwerfen, falls schon vorhanden...
                if (internalSerialSwitcher != null)
                {
                    if (internalSerialSwitcher.IsListening == true)
                        internalSerialSwitcher.StopListening();

                    internalSerialSwitcher.ButtonsChanged -= internalSerialSwitcher_ButtonsChanged;
                    internalSerialSwitcher = null;
                }

                //neuen internen Schalter erzeugen und starten
                internalSerialSwitcher = new SerialSwitcher(_serialSwConfig);
                // The preview listens on all four lines whatever the check boxes say; the boxes
                // only decide which lines are saved in the configuration.
                internalSerialSwitcher.ActivatedSwitches = Switches.CarrierDetect | Switches.ClearToSend | Switches.DataSetReady | Switches.RingingIndicator;
                internalSerialSwitcher.ButtonsChanged += internalSerialSwitcher_ButtonsChanged;
                internalSerialSwitcher.StartListening();
            }
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            //Speichern...
            SaveAll();
        }

        /// <summary>
        /// Handles pressed lines first, then released ones; a line present in both sets ends up
        /// gray.
        /// </summary>
        private void internalSerialSwitcher_ButtonsChanged(object sender, SerialSwitcherButtonChangedEventArgs e)
        {
            serialSw_ButtonDown(e.SwitchesDown);
            serialSw_ButtonUp(e.SwitchesUp);
        }
        /// <summary>
        /// The image index of each released line's check box is set to gray; the Gray and Green
        /// values must match the image list order, where index 0 is "Button_Gray" and index 1 is
        /// "Button_Green".
        /// </summary>
        private void serialSw_ButtonUp(Switches upSwitches)
        {
            //Knopf losgelassen -> Image wechseln
            if ((upSwitches & Switches.CarrierDetect) == Switches.CarrierDetect)
            {
                this.chkButton1.ImageIndex = (int)SerialSwitcherDialogImages.Gray;
            }
            if ((upSwitches & Switches.ClearToSend) == Switches.ClearToSend)
            {
                this.chkButton2.ImageIndex = (int)SerialSwitcherDialogImages.Gray;
            }
            if ((upSwitches & Switches.DataSetReady) == Switches.DataSetReady)
            {
                this.chkButton3.ImageIndex = (int)SerialSwitcherDialogImages.Gray;
            }
            if ((upSwitches & Switches.RingingIndicator) == Switches.RingingIndicator)
            {
                this.chkButton4.ImageIndex = (int)SerialSwitcherDialogImages.Gray;
            }
        }
        /// <summary>
        /// Mirror of serialSw_ButtonUp: each line present in the down set turns its check box
        /// green; lines not present keep their image.
        /// </summary>
        private void serialSw_ButtonDown(Switches downSwitches)
        {
            if ((downSwitches & Switches.CarrierDetect) == Switches.CarrierDetect)
            {
                this.chkButton1.ImageIndex = (int)SerialSwitcherDialogImages.Green;
            }
            if ((downSwitches & Switches.ClearToSend) == Switches.ClearToSend)
            {
                this.chkButton2.ImageIndex = (int)SerialSwitcherDialogImages.Green;
            }
            if ((downSwitches & Switches.DataSetReady) == Switches.DataSetReady)
            {
                this.chkButton3.ImageIndex = (int)SerialSwitcherDialogImages.Green;
            }
            if ((downSwitches & Switches.RingingIndicator) == Switches.RingingIndicator)
            {
                this.chkButton4.ImageIndex = (int)SerialSwitcherDialogImages.Green;
            }
        }

        /// <summary>
        /// Shared by every editable control in the designer, so each change, including each
        /// keystroke in the profile name, copies all controls into the configuration and restarts
        /// the preview switcher.
        /// </summary>
        private void ConfigDetailChanged(object sender, EventArgs e)
        {
            if (_initialising == false)
            {
                //Wird die Konfiguration auf anderen Clients verwendet, wird sie als neue Konfiguration gespeichert...
                if (_serialSwConfig.InUseOnOtherClients == true)
                {
                    // A negative ID makes SaveAll's ID <= 0 test treat the profile as new, so it
                    // goes through the new-profile path, including the activation check.
                    _serialSwConfig.ID = -1;
                }

                ApplyControlSettingsToConfig();
                RefreshPreview();
            }
        }

        /// <summary>
        /// Same teardown as in RefreshPreview, so the preview stops listening when the dialog
        /// closes, whether through OK or cancel.
        /// </summary>
        private void SerialSwitcherConfigDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            //internen Schalter beenden...
            if (internalSerialSwitcher != null)
            {
                if (internalSerialSwitcher.IsListening == true)
                    internalSerialSwitcher.StopListening();

                internalSerialSwitcher.ButtonsChanged -= internalSerialSwitcher_ButtonsChanged;
                internalSerialSwitcher = null;
            }
        }

        /// <summary>
        /// Controls are filled under _initialising, so their change events do nothing, and then a
        /// single RefreshPreview starts listening with the loaded settings.
        /// </summary>
        private void SerialSwitcherConfigDialog_Load(object sender, EventArgs e)
        {
            ApplySettingsToControls();
            RefreshPreview();
        }

        /// <summary>
        /// Reads every control back into the configuration. Each default branch also covers an
        /// index of -1 (no selection), e.g. cboBR with no selection yields 9600.
        /// </summary>
        private void ApplyControlSettingsToConfig()
        {
            //####################### COMBO 'Serieller Port'
            // Without serial ports only the placeholder is listed, so the stored port is kept.
            if (gbTest.Enabled)
                _serialSwConfig.ComPortName = this.cboPorts.SelectedItem.ToString();

            #region BaudRate
            int Baudrate = 9600;

            switch (this.cboBR.SelectedIndex)
            {
                case (int)SerialSwitchCboBaudrateItem.Item_14400:
                    Baudrate = 14400;
                    break;
                case (int)SerialSwitchCboBaudrateItem.Item_19200:
                    Baudrate = 19200;
                    break;
                case (int)SerialSwitchCboBaudrateItem.Item_38400:
                    Baudrate = 38400;
                    break;
                case (int)SerialSwitchCboBaudrateItem.Item_57600:
                    Baudrate = 57600;
                    break;
                case (int)SerialSwitchCboBaudrateItem.Item_115200:
                    Baudrate = 115200;
                    break;
                default:
                    //included for 'Item_9600'
                    Baudrate = 9600;
                    break;
            }
            _serialSwConfig.Baudrate = Baudrate;
        #endregion

            #region DataBits
            int Databits = 8;
            switch (this.cboDB.SelectedIndex)
            {
                case (int)SerialSwitchCboDatabitsItem.Item_5:
                    Databits = 5;
                    break;
                case (int)SerialSwitchCboDatabitsItem.Item_6:
                    Databits = 6;
                    break;
                case (int)SerialSwitchCboDatabitsItem.Item_7:
                    Databits = 7;
                    break;

                default:
                    //included for 'Item_8':
                    Databits = 8;
                    break;
            }
            _serialSwConfig.DataBits = Databits;

            #endregion

            #region Parity
            Parity comParity = Parity.None;
            switch (this.cboParity.SelectedIndex)
            {
                case (int)SerialSwitchCboParityItem.Odd:
                    comParity = Parity.Odd;
                    break;
                case (int)SerialSwitchCboParityItem.Even:
                    comParity = Parity.Even;
                    break;
                case (int)SerialSwitchCboParityItem.Mark:
                    comParity = Parity.Mark;
                    break;
                case (int)SerialSwitchCboParityItem.Space:
                    comParity = Parity.Space;
                    break;
                default:
                    //included for 'SerialSwitchCboParityItem.None'
                    comParity = Parity.None;
                    break;
            }
            _serialSwConfig.ParityValue = comParity;
            #endregion

            #region Stopbits
            StopBits comStopbits = StopBits.One;
            switch (this.cboSB.SelectedIndex)
            {
                case (int)SerialSwitchCboStopbitsItem.None:
                    comStopbits = StopBits.None;
                    break;
                case (int)SerialSwitchCboStopbitsItem.OnePointFive:
                    comStopbits = StopBits.OnePointFive;
                    break;
                case (int)SerialSwitchCboStopbitsItem.Two:
                    comStopbits = StopBits.Two;
                    break;
                default:
                    //included for 'SerialSwitchCboStopbitsItem.One'
                    comStopbits = StopBits.One;
                    break;
            }
            _serialSwConfig.StopBitsValue = comStopbits;
            #endregion

            #region Invertieren
            _serialSwConfig.SwitchesInverted = this.chkInvert.Checked;
            #endregion

            #region Activated Switches
            // The literal 0 converts to any enum; with no box checked the profile is saved with no
            // enabled line.
            Switches comActSw = 0;

            //Enum Flag zusammenbauen
            if (this.chkButton1.Checked)
            {
                comActSw = comActSw | Switches.CarrierDetect;
            }
            if (this.chkButton2.Checked)
            {
                comActSw = comActSw | Switches.ClearToSend;
            }
            if (this.chkButton3.Checked)
            {
                comActSw = comActSw | Switches.DataSetReady;
            }
            if (this.chkButton4.Checked)
            {
                comActSw = comActSw | Switches.RingingIndicator;
            }
            _serialSwConfig.ActivatedSwitches = comActSw;
            #endregion

            #region Name

            // The name is copied as typed; an empty text gives an empty profile name.
            _serialSwConfig.Name = tbProfileName.Text;
            #endregion
        }

        /// <summary>
        /// Saves through a new client service instance. Whether the profile counts as new must be
        /// decided before the save, because the save overwrites the ID.
        /// </summary>
        private void SaveAll()
        {
            ExternalDevicesClientService client = new ExternalDevicesClientService();

            //Feststellen ob NEU erzeugt wird
            bool SaveAsNew = (_serialSwConfig.ID <= 0);

            //Daten speichern
            long tService_id = client.SaveDeviceConfiguration(_serialSwConfig);
            // The returned ID is kept, so a later save in the same dialog sees ID > 0 and skips
            // the activation step.
            _serialSwConfig.ID = tService_id;

            if (SaveAsNew == true)
            {
                //nur aktivieren, wenn kein anderes Profil den gleichen Port nutzt
                string warningMessage;
                // The new profile is activated only when the service reports no other profile on
                // the same port; otherwise it is saved but left inactive.
                bool existsSamePortProfiles = client.CheckForSamePortProfiles(_serialSwConfig, out warningMessage);
                if (existsSamePortProfiles == false)
                {
                    client.SetConfigActivity(_serialSwConfig, true);
                }
            }
        }
    }
}
