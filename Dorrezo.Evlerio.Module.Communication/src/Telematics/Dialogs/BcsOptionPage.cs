/*
 * Option page for the BCS card terminal settings. When the page is initialized, a combo box is
 * filled with one entry built from the stored settings and five fixed presets. Choosing an entry
 * copies its six values into the text boxes through the selection handler and RefreshState.
 * ApplyChanges then writes the checkbox and all six text boxes back to BcsOptions.CurrentActive,
 * the same shared object the first entry was read from. Nothing is saved until ApplyChanges runs,
 * so the user can switch between presets and edit the fields freely before that.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.Communication.Telematics.Dialogs
{
    /// <summary> 
    /// BCS Einstellungen 
    /// </summary>
    [ToolboxItem(false)]
    internal partial class BcsOptionPage : OptionPage
    {
        public BcsOptionPage()
        {
            InitializeComponent();
        }

        protected override void InitializePage()
        {
            base.InitializePage();

            // The list is built after the base initialization, so each initialization of the page
            // rebuilds it from the stored values of that moment.
            InitComboBox();
        }

        private void InitComboBox()
        {
            // Without clearing the binding first, a repeated call would not rebind a fresh list.
            cboConfig.DataSource = null; //refresh

            var currentConfig = new BcsOptionConfig(); //current
            // This is a snapshot. Later changes to CurrentActive show up only after InitComboBox
            // runs again.
            currentConfig.FillDataFromCurrentConfig();

            var configs = new List<BcsOptionConfig>();
            // The stored settings are added first, so index 0 is always the current configuration
            // and the presets follow it.
            currentConfig.ConfigName = "Aktuelle Konfiguration";
            configs.Add(currentConfig);
            // All five presets share CT 1, port 1, speed 9600 and transport type mktplus. They
            // differ only in reader type and name, and Cherry is the only one with interface type
            // usb.
            configs.Add(new BcsOptionConfig()
            {
                InterfaceCt = "1",
                InterfacePort = "1",
                InterfaceSpeed = "9600",
                InterfaceType = "com",
                ReaderType = "celectronic",
                TransportServerType = "mktplus",
                ConfigName = "Celectronic CardStar Medic 2"
            });
            configs.Add(new BcsOptionConfig()
            {
                InterfaceCt = "1",
                InterfacePort = "1",
                InterfaceSpeed = "9600",
                InterfaceType = "com",
                ReaderType = "orga",
                TransportServerType = "mktplus",
                ConfigName = "Sagem-Monetel Orga 60xx"
            });
            configs.Add(new BcsOptionConfig()
            {
                InterfaceCt = "1",
                InterfacePort = "1",
                InterfaceSpeed = "9600",
                InterfaceType = "com",
                ReaderType = "orgamobile",
                TransportServerType = "mktplus",
                ConfigName = "Sagem-Monetel Orga 920 M (Mobilbetrieb)"
            });
            configs.Add(new BcsOptionConfig()
            {
                InterfaceCt = "1",
                InterfacePort = "1",
                InterfaceSpeed = "9600",
                InterfaceType = "usb",
                ReaderType = "cherry",
                TransportServerType = "mktplus",
                ConfigName = "Cherry ST-2000"
            });
            configs.Add(new BcsOptionConfig()
            {
                InterfaceCt = "1",
                InterfacePort = "1",
                InterfaceSpeed = "9600",
                InterfaceType = "com",
                ReaderType = "scmmobile",
                TransportServerType = "mktplus",
                ConfigName = "SCM eHealth500 (Mobilbetrieb)"
            });
            // No ValueMember is set, so SelectedValue returns the item itself, which lets the
            // handler cast it back to BcsOptionConfig.
            cboConfig.DataSource = configs;

            cboConfig.DisplayMember = "ConfigName";
            // Selecting the first entry puts the stored settings in view instead of a preset.
            cboConfig.SelectedIndex = 0;
        }
        
        private void RefreshState(BcsOptionConfig configToUse)
        {
            // The checkbox is always reset from the stored value and never from the selected
            // entry, so choosing an entry discards an unsaved change to the checkbox.
            _cbBcsUse.Checked = BcsOptions.CurrentActive.BcsUse;
            // Felder mit werten von aktuell ausgewählter konfiguration füllen
            _tbTransportservertype.Text = configToUse.TransportServerType;
            _tbReadertype.Text = configToUse.ReaderType;
            _tbInterfaceType.Text = configToUse.InterfaceType;
            _tbInterfaceCt.Text = configToUse.InterfaceCt;
            _tbInterfacePort.Text = configToUse.InterfacePort;
            _tbInterfaceSpeed.Text = configToUse.InterfaceSpeed;
        }

        protected override void ApplyChanges()
        {
            base.ApplyChanges();

            // Verwendung des Terminals geändert?
            if (BcsOptions.CurrentActive.BcsUse != _cbBcsUse.Checked)
                BcsOptions.CurrentActive.BcsUse = _cbBcsUse.Checked;

            // Felder auslesen und in entsprechende Konfigfelder schreiben
            BcsOptions.CurrentActive.TransportServerType = _tbTransportservertype.Text;
            // All six fields are written exactly as typed, without checks. An empty text box
            // stores an empty string.
            BcsOptions.CurrentActive.ReaderType = _tbReadertype.Text;
            BcsOptions.CurrentActive.InterfaceType = _tbInterfaceType.Text;
            BcsOptions.CurrentActive.InterfaceCt = _tbInterfaceCt.Text;
            BcsOptions.CurrentActive.InterfacePort = _tbInterfacePort.Text;
            BcsOptions.CurrentActive.InterfaceSpeed = _tbInterfaceSpeed.Text;
        }

        #region Config-Settings
        /// <summary>
        /// A plain holder for one set of the six terminal settings plus the name shown in the list.
        /// It is used only to fill the text boxes and is never saved itself.
        /// </summary>
        private class BcsOptionConfig
        {
            internal string TransportServerType { get; set; }
            internal string ReaderType { get; set; }
            internal string InterfaceType { get; set; }
            internal string InterfaceCt { get; set; }
            internal string InterfacePort { get; set; }
            internal string InterfaceSpeed { get; set; }
            internal string ConfigName { get; set; }

            /// <summary>
            /// ConfigName is not set here, so the caller names the entry after this call.
            /// </summary>
            internal void FillDataFromCurrentConfig()
            {
                InterfaceCt = BcsOptions.CurrentActive.InterfaceCt;
                InterfacePort =BcsOptions.CurrentActive.InterfacePort;
                InterfaceSpeed = BcsOptions.CurrentActive.InterfaceSpeed;
                InterfaceType = BcsOptions.CurrentActive.InterfaceType;
                ReaderType = BcsOptions.CurrentActive.ReaderType;
                TransportServerType = BcsOptions.CurrentActive.TransportServerType;             
            }

            /// <summary>
            /// Returning the name makes any text display of the item, such as the combo box entry,
            /// show the configuration name.
            /// </summary>
            public override string ToString()
            {
                return ConfigName;
            }
        }
        #endregion

        private void cboConfig_SelectedValueChanged(object sender, EventArgs e)
        {
            // The cast gives null when nothing is selected, and then the fields are left as they
            // are.
            var selectedConfig = cboConfig.SelectedValue as BcsOptionConfig;
            if (selectedConfig != null)
            {
                RefreshState(selectedConfig);
            }
        }

    }
}
