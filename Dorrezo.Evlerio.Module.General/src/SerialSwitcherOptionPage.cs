/*
 * Option page that lists serial switcher profiles from the ExternalDevicesClientService in a grid
 * and lets the user create, edit, delete and activate them for this workstation. LoadProfiles
 * fetches the profiles and their active state into the configs dictionary, and ShowListInGrid
 * rebuilds a DataTable from it; InitializePage does the first load. The buttons and the
 * active-column click call the service and then LoadProfiles, so after each change the grid is
 * rebuilt from the service. The handlers find a profile through the hidden ID in grid column 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.ExternalDevices;
using Dorrezo.Evlerio.Client.DocumentView;

namespace Dorrezo.Evlerio.Module.General
{
    /// <summary>
    /// Optionspage für Fußschalter-Profile
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class SerialSwitcherOptionPage : OptionPage
    {
        /// <summary>
        /// Maps each loaded profile to whether the service reports it active here; refilled by
        /// LoadProfiles and read by CellContentClick to toggle the state.
        /// </summary>
        private Dictionary<SerialSwitcherConfiguration, bool> configs = new Dictionary<SerialSwitcherConfiguration, bool>();

        //Dienstfunktionen der ExternalDevices
        ExternalDevicesClientService _devSvr;

        #region private komplexe Typen
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox _SerialSwitcherGroupBox;
        private System.Windows.Forms.Button btnDeleteProfile;
        private System.Windows.Forms.Button btnEditProfile;
        private System.Windows.Forms.Button btnNewProfile;
        private System.Windows.Forms.DataGridView profileView;
        private System.Windows.Forms.Label lblNoteActive;

        #endregion

        #region public Methoden

        public SerialSwitcherOptionPage()
        {
            InitializeComponent();

            // Profiles are not loaded here; that waits for InitializePage.
            _devSvr = new ExternalDevicesClientService();
        }

        #endregion

        #region private Methoden

        /// <summary>
        /// Only entries that are SerialSwitcherConfiguration are kept; other configuration types
        /// are skipped. Exceptions from the service reach the caller: InitializePage catches them,
        /// the click handlers do not.
        /// </summary>
        private void LoadProfiles()
        {
            //Konfigurationen laden und aktuelle Aktivitätseinstellungen für das Grid speichern
            List<ExternalDeviceConfigurationBase> loadedConfigs = _devSvr.GetAllConfigurations(ExternalDeviceType.SerialSwitcher);
            // Cleared first so profiles deleted in the service disappear; Add throws if the same
            // key appears twice.
            configs.Clear();

            foreach (ExternalDeviceConfigurationBase loadedConfig in loadedConfigs)
            {
                SerialSwitcherConfiguration cfg = loadedConfig as SerialSwitcherConfiguration;
                if (cfg != null)
                    configs.Add(cfg, _devSvr.IsConfigActive(cfg));
            }

            ShowListInGrid();
        }

        private void ShowListInGrid()
        {
            // Detached before the new table is built so the grid does not keep showing the old
            // rows.
            profileView.DataSource = null;

            profileView.SuspendLayout();

            DataTable tbl = new DataTable();

            // Column order is relied on elsewhere: the handlers read the ID from index 0 and react
            // to clicks on index 3.
            tbl.Columns.Add("ID", typeof(long));
            tbl.Columns.Add("Name", typeof(string));
            tbl.Columns.Add("ComPort", typeof(string));
            tbl.Columns.Add("Active", typeof(bool));

            // With no profiles, the grid still gets an empty table with all four columns.
            if (configs != null && configs.Count > 0)
            {
                foreach(KeyValuePair<SerialSwitcherConfiguration, bool> kvPair in configs)
                {
                    DataRow row = tbl.NewRow();

                    row[0] = kvPair.Key.ID;
                    row[1] = kvPair.Key.Name;
                    row[2] = kvPair.Key.ComPortName;
                    row[3] = kvPair.Value;

                    tbl.Rows.Add(row);
                }
            }

            profileView.DataSource = tbl;
   
            // These indexes are valid because the grid generates its columns from the table when
            // DataSource is set.
            profileView.Columns[0].Visible = false;
            profileView.Columns[2].HeaderText = "COM-Port";
            profileView.Columns[3].HeaderText = "aktiv *";
            // The active state is not changed through the cell value; CellContentClick changes it
            // in the service and reloads.
            profileView.Columns[3].ReadOnly = false;

            profileView.ResumeLayout();
        }
        #region Events
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        protected override void InitializePage()
        {
            base.InitializePage();

            // A failed load is shown in a message box instead of being thrown.
            try
            {
                LoadProfiles();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler beim Laden der Profile: " + ex.Message, "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnNewProfile_Click(object sender, EventArgs e)
        {
            using (SerialSwitcherConfigDialog lannetor = new SerialSwitcherConfigDialog())
            {
                // Reloads only when the dialog closes with OK; cancel leaves the grid as it was.
                if (lannetor.ShowDialog() == DialogResult.OK)
                {
                    LoadProfiles();
                }
            }
        }

        private void btnDeleteProfile_Click(object sender, EventArgs e)
        {
            // The grid allows one selected row at most, so this only rules out having no
            // selection.
            if (profileView.SelectedRows.Count == 1)
            {
                long profileId = -1;

                // Reads the hidden ID column; an unparsable value does nothing.
                if (Int64.TryParse(profileView.SelectedRows[0].Cells[0].Value.ToString(), out profileId))
                {
                    // Deletion is refused while other workstations still have the profile active,
                    // before the user is asked to confirm.
                    if (_devSvr.GetDeviceConfigurationById(profileId, ExternalDeviceType.SerialSwitcher).InUseOnOtherClients == true)
                    {
                        MessageBox.Show("Dieses Profil ist an anderen Arbeitsplätzen noch aktiv. Sie müssen es überall deaktiviert haben, um es löschen zu können.", 
                            "Abbruch", 
                            MessageBoxButtons.OK, 
                            MessageBoxIcon.Error);

                        return;
                    }

                    if (MessageBox.Show("Möchten Sie das ausgewählte Profil wirklich löschen?",
                        "Bestätigung erforderlich",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        _devSvr.DeleteDeviceConfiguration(profileId, ExternalDeviceType.SerialSwitcher);

                        LoadProfiles();
                    }
                }
            }
            
        }

        private void btnEditProfile_Click(object sender, EventArgs e)
        {
            if (profileView.SelectedRows.Count == 1)
            {
                long profileId = -1;

                if (Int64.TryParse(profileView.SelectedRows[0].Cells[0].Value.ToString(), out profileId))
                {
                   
                    // The cast yields null for any other configuration type, in which case no
                    // dialog opens.
                    SerialSwitcherConfiguration config = 
                        _devSvr.GetDeviceConfigurationById(profileId, ExternalDeviceType.SerialSwitcher) as SerialSwitcherConfiguration;

                    if (config != null)
                    {
                        using (SerialSwitcherConfigDialog lannetor = new SerialSwitcherConfigDialog(config))
                        {
                            if (lannetor.ShowDialog() == DialogResult.OK)
                            {
                                LoadProfiles();
                            }
                        }
                    }
                }
            }
        }
        private void profileView_SelectionChanged(object sender, EventArgs e)
        {
            // Edit and delete need exactly one selected row; both start disabled in the designer
            // code.
            btnEditProfile.Enabled = btnDeleteProfile.Enabled = profileView.SelectedRows.Count == 1;
        }

        private void profileView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 3 is the active flag; RowIndex is -1 for the header, so header clicks are
            // ignored.
            if (e.ColumnIndex == 3 && e.RowIndex >= 0 && configs != null && configs.Count > 0)
            {
                DataGridViewRow row = profileView.Rows[e.RowIndex];
                long profileId = 0;

                if (long.TryParse(row.Cells[0].Value.ToString(), out profileId))
                {
                    // The profile is found by ID among the dictionary keys, because the grid row
                    // holds only the ID.
                    SerialSwitcherConfiguration[] cfgs = new SerialSwitcherConfiguration[configs.Keys.Count];

                    configs.Keys.CopyTo(cfgs, 0);
                    
                    List<SerialSwitcherConfiguration> lst = new List<SerialSwitcherConfiguration>(cfgs);
                    SerialSwitcherConfiguration config = lst.Find(ssc => ssc.ID == profileId);

                    if (config != null)
                    {
                        // Uses the state from the last load, not the cell value. Example: a
                        // profile with ID 7 shown inactive is checked for profiles on the same
                        // port. If CheckForSamePortProfiles returns true, its message is shown and
                        // nothing changes; otherwise the profile is set active and the grid
                        // reloads.
                        bool aktiv = configs[config];

                        string portCheckResult = string.Empty;
                        // Only activation is port-checked; deactivating is not blocked here.
                        if (!aktiv && _devSvr.CheckForSamePortProfiles(config, out portCheckResult))
                        {
                            MessageBox.Show(portCheckResult, "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        
                        _devSvr.SetConfigActivity(config, !aktiv);

                        LoadProfiles();
                    }
                }
            }
        }
        #endregion

        #endregion

        #region NICHT BEARBEITEN KOMPONENTENCODE
        /// <summary>
        /// Benutzte Ressourcen bereinigen.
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
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this._SerialSwitcherGroupBox = new System.Windows.Forms.GroupBox();
            this.lblNoteActive = new System.Windows.Forms.Label();
            this.btnDeleteProfile = new System.Windows.Forms.Button();
            this.btnEditProfile = new System.Windows.Forms.Button();
            this.btnNewProfile = new System.Windows.Forms.Button();
            this.profileView = new System.Windows.Forms.DataGridView();
            this._SerialSwitcherGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.profileView)).BeginInit();
            this.SuspendLayout();
            // 
            // _SerialSwitcherGroupBox
            // 
            this._SerialSwitcherGroupBox.Controls.Add(this.lblNoteActive);
            this._SerialSwitcherGroupBox.Controls.Add(this.btnDeleteProfile);
            this._SerialSwitcherGroupBox.Controls.Add(this.btnEditProfile);
            this._SerialSwitcherGroupBox.Controls.Add(this.btnNewProfile);
            this._SerialSwitcherGroupBox.Controls.Add(this.profileView);
            this._SerialSwitcherGroupBox.Location = new System.Drawing.Point(3, 3);
            this._SerialSwitcherGroupBox.Name = "_SerialSwitcherGroupBox";
            this._SerialSwitcherGroupBox.Size = new System.Drawing.Size(416, 284);
            this._SerialSwitcherGroupBox.TabIndex = 3;
            this._SerialSwitcherGroupBox.TabStop = false;
            this._SerialSwitcherGroupBox.Text = "Fußschalter-Profile";
            // 
            // lblNoteActive
            // 
            this.lblNoteActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNoteActive.AutoSize = true;
            this.lblNoteActive.Location = new System.Drawing.Point(3, 226);
            this.lblNoteActive.Name = "lblNoteActive";
            this.lblNoteActive.Size = new System.Drawing.Size(194, 13);
            this.lblNoteActive.TabIndex = 4;
            this.lblNoteActive.Text = "* bedeutet: An diesem Arbeitsplatz aktiv";
            // 
            // btnDeleteProfile
            // 
            this.btnDeleteProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteProfile.Enabled = false;
            this.btnDeleteProfile.Image = global::Dorrezo.Evlerio.Module.General.SR.profiledelete;
            this.btnDeleteProfile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDeleteProfile.Location = new System.Drawing.Point(310, 250);
            this.btnDeleteProfile.Name = "btnDeleteProfile";
            this.btnDeleteProfile.Size = new System.Drawing.Size(100, 28);
            this.btnDeleteProfile.TabIndex = 3;
            this.btnDeleteProfile.Text = "Profil &löschen";
            this.btnDeleteProfile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDeleteProfile.UseVisualStyleBackColor = true;
            this.btnDeleteProfile.Click += new System.EventHandler(this.btnDeleteProfile_Click);
            // 
            // btnEditProfile
            // 
            this.btnEditProfile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditProfile.Enabled = false;
            this.btnEditProfile.Image = global::Dorrezo.Evlerio.Module.General.SR.profileedit;
            this.btnEditProfile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnEditProfile.Location = new System.Drawing.Point(146, 250);
            this.btnEditProfile.Name = "btnEditProfile";
            this.btnEditProfile.Size = new System.Drawing.Size(129, 28);
            this.btnEditProfile.TabIndex = 2;
            this.btnEditProfile.Text = "Profil &bearbeiten...";
            this.btnEditProfile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEditProfile.UseVisualStyleBackColor = true;
            this.btnEditProfile.Click += new System.EventHandler(this.btnEditProfile_Click);
            // 
            // btnNewProfile
            // 
            this.btnNewProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNewProfile.Image = global::Dorrezo.Evlerio.Module.General.SR.profilenew;
            this.btnNewProfile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnNewProfile.Location = new System.Drawing.Point(6, 250);
            this.btnNewProfile.Name = "btnNewProfile";
            this.btnNewProfile.Size = new System.Drawing.Size(100, 28);
            this.btnNewProfile.TabIndex = 1;
            this.btnNewProfile.Text = "&Neues Profil...";
            this.btnNewProfile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNewProfile.UseVisualStyleBackColor = true;
            this.btnNewProfile.Click += new System.EventHandler(this.btnNewProfile_Click);
            // 
            // profileView
            // 
            this.profileView.AllowUserToAddRows = false;
            this.profileView.AllowUserToDeleteRows = false;
            this.profileView.AllowUserToResizeRows = false;
            this.profileView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.profileView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.profileView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.profileView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.profileView.Location = new System.Drawing.Point(6, 19);
            this.profileView.MultiSelect = false;
            this.profileView.Name = "profileView";
            this.profileView.ReadOnly = true;
            this.profileView.RowHeadersVisible = false;
            this.profileView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.profileView.ShowCellErrors = false;
            this.profileView.ShowEditingIcon = false;
            this.profileView.ShowRowErrors = false;
            this.profileView.Size = new System.Drawing.Size(404, 204);
            this.profileView.TabIndex = 0;
            this.profileView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.profileView_CellContentClick);
            this.profileView.SelectionChanged += new System.EventHandler(this.profileView_SelectionChanged);
            // 
            // SerialSwitcherOptionPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this._SerialSwitcherGroupBox);
            this.Name = "SerialSwitcherOptionPage";
            this._SerialSwitcherGroupBox.ResumeLayout(false);
            this._SerialSwitcherGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.profileView)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
