/*
 * An options page for viewing and managing health-card reader profiles and choosing one as the
 * default; each profile is either a local card-terminal config or a connector config. The profile
 * lists and the default are read from PatientManagementOptions into fields when the page is
 * constructed. After every change, InitializeProfilesGrid rebuilds the grid from those fields: the
 * default is always the first row, and each row keeps its config object in a hidden column. Local
 * profile changes stay in the fields until ApplyChanges writes them back. Connector profiles are
 * saved or deleted through the patient management service as soon as they are added or removed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.HealthCardReader;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Common.Services;
using System.Drawing;

using Dorrezo.Evlerio.Module.Patient.Properties;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
  [ToolboxItem(false)]
  public class HealthCardReaderProfilesPage : OptionPage
  {
    #region Konstruktor

    public HealthCardReaderProfilesPage()
    {
      InitializeComponent();
    }

    #endregion

    protected override void InitializePage()
    {
      base.InitializePage();

      try
      {
        this.InitializeProfilesGrid();
      }
      catch (Exception ex)
      {
        // A failure while building the grid is only reported, so the page still opens, with an
        // empty or partial grid.
        MessageDialog.ShowError(SR.PMOptionPage_Error + ex.Message);
      }
    }

    protected override void ApplyChanges()
    {
      base.ApplyChanges();

      //try this first, as validation of selected entry will be done here
      try
      {
        // The default is set before the lists are written. If any of the three calls throws, the
        // method returns early, so the start subview below is not stored either.
        PatientManagementOptions.SetDefaultHealthCardReaderProfile(_defaultConfig);
	      PatientManagementOptions.HealthReaderProfiles = _Profile;
			  PatientManagementOptions.ConnectorReaderProfiles = _ConnectorProfiles;
      }
      catch (Exception ex)
      {
        MessageDialog.ShowError(AppRuntime.MainWindow, ex.Message + Environment.NewLine + SR.PMOptionPage_ErrorCardTerminal);
        return;
      }
      try
      {
        // Each combo item is a TextObjectPair<int>, and its Tag is the subview value that gets
        // stored. An empty combo is skipped so the cast is not applied to a null selection.
        if(_StartSubViewComboBox.Items.Count > 0)
          PatientManagementOptions.ActiveSubview = ((TextObjectPair<int>)_StartSubViewComboBox.SelectedItem).Tag;
      }
      catch (Exception)
      {
        MessageDialog.Show(AppRuntime.MainWindow, SR.PMOptionPage_ErrorSettingStartSubView);
      }
    }

    /// ***********************************************************************
    /// <summary>
    /// owner control was deactivated
    /// </summary>
    /// 
    /// <param name="e">eventargs</param>
    /// ***********************************************************************
    protected override void OnDeactivate(System.ComponentModel.CancelEventArgs e)
    {
      base.OnDeactivate(e);
    }

    /// <summary>
    /// Enthält die Profile der Kartenlesegeräte
    /// </summary>
    private List<CardTerminalConfig> _Profile = PatientManagementOptions.HealthReaderProfiles;
	/// <summary>
	/// The working lists and the default are read once, when the page is constructed. The handlers
	/// change these fields, and ApplyChanges writes them back.
	/// </summary>
	private List<ConnectorConfigProfile> _ConnectorProfiles = PatientManagementOptions.ConnectorReaderProfiles;

	/// <summary>
	/// Holds either a CardTerminalConfig or a ConnectorConfigProfile, so it is typed as object and
	/// tested with "as" wherever it is used.
	/// </summary>
	private object _defaultConfig = PatientManagementOptions.GetDefaultHealthCardReaderProfile(false);


		#region Methoden

    /// <summary>
    /// Initialisiert das Datagrid für die Kartenleserprofile
    /// </summary>
    private void InitializeProfilesGrid()
    {
	    // Detaching the old table first makes the grid regenerate its columns from the new table,
	    // which the index-based column setup below relies on.
	    profileView.DataSource = null;

	    DataTable dt = new DataTable("readerProfiles");
	    dt.Columns.Add("ProfileName", typeof(string));
	    dt.Columns.Add("ProfilePort", typeof(string));
	    dt.Columns.Add("ReaderType", typeof(string));
	    dt.Columns.Add("ProfileIsDefault", typeof(bool));
	    // The hidden column keeps the config object itself, so the handlers can read it back
	    // through Cells[4].
	    dt.Columns.Add("realObject", typeof(object));

	    string profileName = "?";
	    string profileType = "?";
	    string profileID = "?";
	    // A value of -1 stays when the default is a local terminal, so the connector loop below
	    // skips no profile unless one has ID -1.
	    long defaultConnectorID = -1;

	    CardTerminalConfig defaultCardConfig = _defaultConfig as CardTerminalConfig;
	    if (defaultCardConfig != null)
	    {
		    profileName = defaultCardConfig.Name;
		    profileType = "L";
		    profileID = defaultCardConfig.Port.ToString();
	    }
	    else
	    {
		    ConnectorConfigProfile defaultConnectorConfig = _defaultConfig as ConnectorConfigProfile;
		    if (defaultConnectorConfig != null)
		    {
			    profileName = defaultConnectorConfig.ProfileName;
			    profileType = "K";
			    defaultConnectorID = defaultConnectorConfig.ProfileID;
			    profileID = defaultConnectorConfig.CardTerminalID;
		    }
	    }

	    // Row 0 always holds the default, even when it matched neither type and shows "?"
	    // placeholders. The click, edit and delete handlers all treat index 0 as the default row.
	    DataRow defaultRow = dt.NewRow();
	    defaultRow[0] = profileName;
	    defaultRow[1] = profileID;
	    defaultRow[2] = profileType;
	    defaultRow[3] = true;
	    defaultRow[4] = _defaultConfig;
	    dt.Rows.Add(defaultRow);

	    if (_ConnectorProfiles != null && _ConnectorProfiles.Count > 0)
	    {
		    foreach (ConnectorConfigProfile connectorProfile in _ConnectorProfiles)
		    {
			    // The default connector already appears in row 0, so it is left out of the list by
			    // its ProfileID. It still stays in _ConnectorProfiles.
			    if (connectorProfile.ProfileID != defaultConnectorID)
			    {
				    DataRow row = dt.NewRow();
				    row[0] = connectorProfile.ProfileName;
				    row[1] = connectorProfile.CardTerminalID;
				    row[2] = "K";
				    row[3] = false;
				    row[4] = connectorProfile;
				    dt.Rows.Add(row);
			    }
		    }
	    }

	    if (_Profile.Count > 0)
	    {
		    // Local rows are not filtered. The radio-click handler keeps the default local config
		    // out of _Profile by swapping it in and out.
		    foreach (CardTerminalConfig cardProfile in _Profile)
		    {
			    DataRow row = dt.NewRow();
			    row[0] = cardProfile.Name;
			    row[1] = cardProfile.Port.ToString();
			    row[2] = "L";
			    row[3] = false;
			    row[4] = cardProfile;
			    dt.Rows.Add(row);
		    }
	    }

	    profileView.DataSource = dt;

	    profileView.Columns[4].Visible = false;

	    profileView.Columns[0].HeaderText = "Profilname";
	    profileView.Columns[0].Width = 170;

	    profileView.Columns[1].HeaderText = "Port/Termnl.";
	    profileView.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
	    profileView.Columns[1].Width = 70;

	    profileView.Columns[2].HeaderText = "lokal/Konn.";
	    profileView.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
	    profileView.Columns[2].Width = 70;

	    profileView.Columns[3].HeaderText = "Defaultprofil?";
	    profileView.Columns[3].Width = 80;
    }

    #endregion

		private void profileView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.ColumnIndex == 3 && e.RowIndex >= 0)
			{
				e.PaintBackground(e.ClipBounds, true);

				Point p = new Point();
				// The radio glyph is taken as 14 pixels square and centered in the cell. For
				// example, a cell at X=100 with width 80 gives p.X = 100 + (80-14)/2 = 133.
				p.X = e.CellBounds.X + (e.CellBounds.Width - 14)/2;
				p.Y = e.CellBounds.Y + (e.CellBounds.Height - 14)/2;

				bool value = false;
				// Any value that does not parse as a bool, such as DBNull, is drawn unchecked.
				if ((e.Value != null) && bool.TryParse(e.Value.ToString(), out value))
				{
					RadioButtonRenderer.DrawRadioButton(
						e.Graphics,
						p,
						value ? System.Windows.Forms.VisualStyles.RadioButtonState.CheckedNormal : System.Windows.Forms.VisualStyles.RadioButtonState.UncheckedNormal
						);
				}
				else
				{
					RadioButtonRenderer.DrawRadioButton(
						e.Graphics,
						p,
						System.Windows.Forms.VisualStyles.RadioButtonState.UncheckedNormal
						);
				}

				// The focus rectangle is painted after the custom glyph, and Handled stops the
				// default check-box rendering.
				e.Paint(e.ClipBounds, DataGridViewPaintParts.Focus);
				e.Handled = true;
			}
		}

		private void profileView_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex == 3)
			{
				// Row 0 is excluded because it is already the default, so a click there changes
				// nothing.
				if (e.RowIndex > 0)
				{
					DataGridViewRow row = profileView.Rows[e.RowIndex];
					object _profileObject = row.Cells[4].Value;

					object _currentDefault = _defaultConfig;
					// The swap keeps local profiles unique across the grid. The new default is
					// removed from _Profile by name, and the old default, if it is local, is
					// appended to _Profile. A former connector default needs no list change,
					// because it never left _ConnectorProfiles and is simply no longer filtered
					// out.
					_defaultConfig = _profileObject;

					CardTerminalConfig cardConfig = _profileObject as CardTerminalConfig;
					if (cardConfig != null)
					{
						int index = _Profile.FindIndex(item => item.Name == ((CardTerminalConfig)_profileObject).Name);
						if (index >= 0)
							_Profile.RemoveAt(index);
					}

					cardConfig = _currentDefault as CardTerminalConfig;
					if (cardConfig != null)
					{
						_Profile.Add(cardConfig);
					}

					//if the default has changed by clicking, update the complete contents
					InitializeProfilesGrid();
				}
			}
		}

		/// <summary>
		/// Button to create a new profile has been clocked
		/// </summary>
		private void btnNewProfile_Click(object sender, EventArgs e)
		{
			// The dialog returns either a local profile (Profil) or a connector profile. A local
			// one is only added to _Profile, while a connector one is saved through the service at
			// once and gets the ID the service returns.
			HCReaderProfileDialog frm = new HCReaderProfileDialog(_Profile);
			try
			{
			if (frm.ShowDialog() == DialogResult.OK)
			{
				if (frm.Profil != null)
				{
					_Profile.Add(frm.Profil);
				}
				else if (frm.ConnectorProfile != null)
				{
					ConnectorConfigProfile profile = frm.ConnectorProfile;

					using (
						Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService service =
							ServiceManager.GetService
								<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
					{
						long profileID = service.SaveConnectorConfigurationProfile(profile);
						profile.ProfileID = profileID;
					}

					// The list may be null when the options held none, so it is created on first
					// use.
					if (_ConnectorProfiles == null)
						_ConnectorProfiles = new List<ConnectorConfigProfile>();
					_ConnectorProfiles.Add(profile);
				}

				InitializeProfilesGrid();
			}
			}
			finally
			{
				// The dialog is disposed in finally so it is released even if the service call
				// throws.
				frm.Dispose();
			}
		}

		/// <summary>
		/// Button to edit a profile has been clocked
		/// </summary>
		private void btnEditProfile_Click(object sender, EventArgs e)
		{
			if (profileView.SelectedRows.Count == 1)
			{
				DataGridViewRow row = profileView.CurrentRow;
				object conf = row.Cells[4].Value;

				if (conf != null)
				{
					HCReaderProfileDialog lannetor = null;
					CardTerminalConfig cardConfig = conf as CardTerminalConfig;
					if (cardConfig != null)
					{
						lannetor = new HCReaderProfileDialog(cardConfig, _Profile);
						if (lannetor.ShowDialog() == DialogResult.OK)
						{
							conf = lannetor.Profil;
							// For the default row, only _defaultConfig is replaced. A non-default
							// local profile is found in _Profile by the name the dialog returned.
							if (row.Index == 0) //if Default row
								_defaultConfig = conf;
							else
							{
								int index = _Profile.FindIndex(prof => prof.Name == ((CardTerminalConfig)conf).Name);
								if (index >= 0)
									_Profile[index] = (CardTerminalConfig) conf;
							}
						}
					}
					else
					{
						ConnectorConfigProfile connectorConfig = conf as ConnectorConfigProfile;
						if (connectorConfig != null)
						{
							lannetor = new HCReaderProfileDialog(connectorConfig);
							if (lannetor.ShowDialog() == DialogResult.OK)
							{
								conf = lannetor.ConnectorProfile;
								if (row.Index == 0) //if Default row
									_defaultConfig = conf;

								// The entry is matched by ProfileID regardless of row, so editing
								// the default connector also updates its list entry.
								if (_ConnectorProfiles != null)
								{
									int index = _ConnectorProfiles.FindIndex(prof => prof.ProfileID == ((ConnectorConfigProfile)conf).ProfileID);
									if (index >= 0)
										_ConnectorProfiles[index] = (ConnectorConfigProfile)conf;
								}
							}
						}
					}

					// The grid is rebuilt even when the dialog was cancelled.
					if (lannetor != null)
						lannetor.Dispose();
					InitializeProfilesGrid();
				}
			}
		}

		private void profileView_SelectionChanged(object sender, EventArgs e)
		{
			btnEditProfile.Enabled = (profileView.SelectedRows.Count == 1);
			// Deletion is disabled for row 0, the default. The click handler checks this again,
			// because the button state follows selection only.
			btnDeleteProfile.Enabled = (profileView.SelectedRows.Count == 1 && profileView.CurrentRow.Index > 0);
		}

		private void btnDeleteProfile_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Möchten Sie dieses Profil wirklich löschen? Dies ist nicht rückgängig zu machen!", "Bestätigung erforderlich", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				if (profileView.SelectedRows.Count == 1)
				{
					DataGridViewRow row = profileView.CurrentRow;
					object configObject = row.Cells[4].Value;

					// This check runs after the confirmation prompt, so confirming a delete of the
					// default ends with a second message.
					if (row.Index == 0)
					{
						MessageBox.Show("Das Standard-Profil kann nicht gelöscht werden.", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}

					// A local profile is removed only from _Profile and disappears from the
					// options at ApplyChanges. A connector profile is deleted through the service
					// immediately, before it is removed from the list.
					CardTerminalConfig cardConfig = configObject as CardTerminalConfig;
					if (cardConfig != null)
					{

						int index = _Profile.FindIndex(item => item.Name == ((CardTerminalConfig)configObject).Name);
						if (index >= 0)
							_Profile.RemoveAt(index);
					}
					else
					{
						ConnectorConfigProfile connectorConfig = configObject as ConnectorConfigProfile;
						if (connectorConfig != null)
						{
							using (Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
							{
								service.DeleteConnectorConfigurationProfile(((ConnectorConfigProfile)configObject).ProfileID);			
							}
							if (_ConnectorProfiles != null)
								_ConnectorProfiles.Remove(connectorConfig);
						}
					}

					InitializeProfilesGrid();
				}
			}
		}

    #region Designer

    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.Label _StartSubViewLabel;
    private System.Windows.Forms.ComboBox _StartSubViewComboBox;
    private System.Windows.Forms.ToolTip _ToolTip;
    private System.Windows.Forms.GroupBox _HeaderGroupBox;
    private System.Windows.Forms.GroupBox _CardTerminalGroupBox;
    private System.Windows.Forms.DataGridView profileView;
    private System.Windows.Forms.Button btnNewProfile;
    private System.Windows.Forms.Button btnDeleteProfile;
    private System.Windows.Forms.Button btnEditProfile;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and lays out the controls from resources. It wires the three buttons and the grid's
    /// click, paint and selection events to the handlers above. The grid is read-only, with single
    /// full-row selection, so the handlers only ever see one current row.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HealthCardReaderProfilesPage));
      this._HeaderGroupBox = new System.Windows.Forms.GroupBox();
      this._StartSubViewLabel = new System.Windows.Forms.Label();
      this._StartSubViewComboBox = new System.Windows.Forms.ComboBox();
      this._ToolTip = new System.Windows.Forms.ToolTip(this.components);
      this._CardTerminalGroupBox = new System.Windows.Forms.GroupBox();
      this.btnDeleteProfile = new System.Windows.Forms.Button();
      this.btnEditProfile = new System.Windows.Forms.Button();
      this.btnNewProfile = new System.Windows.Forms.Button();
      this.profileView = new System.Windows.Forms.DataGridView();
      this._HeaderGroupBox.SuspendLayout();
      this._CardTerminalGroupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.profileView)).BeginInit();
      this.SuspendLayout();
      // 
      // _HeaderGroupBox
      // 
      this._HeaderGroupBox.Controls.Add(this._StartSubViewLabel);
      this._HeaderGroupBox.Controls.Add(this._StartSubViewComboBox);
      resources.ApplyResources(this._HeaderGroupBox, "_HeaderGroupBox");
      this._HeaderGroupBox.Name = "_HeaderGroupBox";
      this._HeaderGroupBox.TabStop = false;
      // 
      // _StartSubViewLabel
      // 
      resources.ApplyResources(this._StartSubViewLabel, "_StartSubViewLabel");
      this._StartSubViewLabel.Name = "_StartSubViewLabel";
      // 
      // _StartSubViewComboBox
      // 
      this._StartSubViewComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this._StartSubViewComboBox.FormattingEnabled = true;
      resources.ApplyResources(this._StartSubViewComboBox, "_StartSubViewComboBox");
      this._StartSubViewComboBox.Name = "_StartSubViewComboBox";
      // 
      // _CardTerminalGroupBox
      // 
      this._CardTerminalGroupBox.Controls.Add(this.btnDeleteProfile);
      this._CardTerminalGroupBox.Controls.Add(this.btnEditProfile);
      this._CardTerminalGroupBox.Controls.Add(this.btnNewProfile);
      this._CardTerminalGroupBox.Controls.Add(this.profileView);
      resources.ApplyResources(this._CardTerminalGroupBox, "_CardTerminalGroupBox");
      this._CardTerminalGroupBox.Name = "_CardTerminalGroupBox";
      this._CardTerminalGroupBox.TabStop = false;
      // 
      // btnDeleteProfile
      // 
      resources.ApplyResources(this.btnDeleteProfile, "btnDeleteProfile");
      this.btnDeleteProfile.Image = Resources.profiledelete;
      this.btnDeleteProfile.Name = "btnDeleteProfile";
      this.btnDeleteProfile.UseVisualStyleBackColor = true;
      this.btnDeleteProfile.Click += new System.EventHandler(this.btnDeleteProfile_Click);
      // 
      // btnEditProfile
      // 
      resources.ApplyResources(this.btnEditProfile, "btnEditProfile");
      this.btnEditProfile.Image = Resources.profileedit;
      this.btnEditProfile.Name = "btnEditProfile";
      this.btnEditProfile.UseVisualStyleBackColor = true;
      this.btnEditProfile.Click += new System.EventHandler(this.btnEditProfile_Click);
      // 
      // btnNewProfile
      // 
      resources.ApplyResources(this.btnNewProfile, "btnNewProfile");
      this.btnNewProfile.Image = Resources.profilenew;
      this.btnNewProfile.Name = "btnNewProfile";
      this.btnNewProfile.UseVisualStyleBackColor = true;
      this.btnNewProfile.Click += new System.EventHandler(this.btnNewProfile_Click);
      // 
      // profileView
      // 
      this.profileView.AllowUserToAddRows = false;
      this.profileView.AllowUserToDeleteRows = false;
      this.profileView.AllowUserToResizeRows = false;
      resources.ApplyResources(this.profileView, "profileView");
      this.profileView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.profileView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
      this.profileView.MultiSelect = false;
      this.profileView.Name = "profileView";
      this.profileView.ReadOnly = true;
      this.profileView.RowHeadersVisible = false;
      this.profileView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.profileView.ShowCellErrors = false;
      this.profileView.ShowEditingIcon = false;
      this.profileView.ShowRowErrors = false;
      this.profileView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.profileView_CellContentClick);
      this.profileView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.profileView_CellPainting);
      this.profileView.SelectionChanged += new System.EventHandler(this.profileView_SelectionChanged);
      // 
      // HealthCardReaderProfilesPage
      // 
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this._CardTerminalGroupBox);
      this.Controls.Add(this._HeaderGroupBox);
      this.Name = "HealthCardReaderProfilesPage";
      this._HeaderGroupBox.ResumeLayout(false);
      this._HeaderGroupBox.PerformLayout();
      this._CardTerminalGroupBox.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.profileView)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

  }
}
