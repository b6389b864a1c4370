/*
 * Provides the settings strip for the LDT import. The user picks a laboratory from the document's
 * lab list and a file path, then starts the import on the shared LDTImportDocument.
 * MoreInitialization must run first because it assigns _Document, which every later method
 * dereferences. The combo, the path and the event wiring are set up only when the display mode is
 * not Undefined. After that, whether controls are enabled depends on the display mode, on whether
 * the chosen file exists, and on the document's completed, saved and discarded events.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Client.Tools;

using Infragistics.Win;

namespace Dorrezo.Evlerio.Module.Lab.UI.LDTImport
{
	/// <summary>
    /// Designer-Element, repraesentiert die Settings-Area des LDT-Imports
    /// </summary>
	[ToolboxItem(false)]
    public class LDTImportSettingsUC  : BaseLabControl
	{
		#region Members

		private System.ComponentModel.IContainer components = null;
		private Infragistics.Win.Misc.UltraGroupBox _gbSettings;
		private Infragistics.Win.Misc.UltraButton _btnLdtImport;
		private Infragistics.Win.Misc.UltraLabel _ulLabLdtDirectory;
		private Infragistics.Win.Misc.UltraLabel _ulLaboratory;
		private Button _btnSearchDirectory;
		private TextBox _tbLabLdtDirectory;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor _cbLaboratory;

		private LDTImportDocument _Document;
		#endregion Members
		#region CTORs

        /// <summary>
        /// CTOR
        /// </summary>
        public LDTImportSettingsUC()
		{
			InitializeComponent();
			_btnSearchDirectory.Image = SR.folderopen;
		}
		#endregion CTORs
		#region Exposed functionality

		/// <summary>
		/// Show and/or hide and/or move control elements and prepare various settings
		/// </summary>
		internal override void MoreInitialization()
		{
			base.MoreInitialization();

			// The "as" cast yields null if Document is of another type, and the next line would
			// then throw, so the host must supply an LDTImportDocument.
			_Document = Document as LDTImportDocument;
			if (_Document.CurrentDisplayMode != LabHelper.DisplayMode.Undefined)
			{
				InitCombobox();
				SetLdtDirectory();
				RegisterEvents();
			}
			EnableDisableControls();
		}

		/// <summary>
		/// Checks the display mode in wich this UC was opened and enables or disables the controls
		/// </summary>
		public void EnableDisableControls()
		{
			// Only New and Read enable the controls; Undefined and every other mode disable them.
			bool enabled = false;

			switch (_Document.CurrentDisplayMode)
			{
				case LabHelper.DisplayMode.New:
				case LabHelper.DisplayMode.Read:
					enabled = true;
					break;
			}

			EnableDisableControls(enabled);
		}

		#endregion Exposed functionality

		#region Protected properties and methods

		/// <summary>
		/// Overrides the Refresh-Method for extra-handling
		/// </summary>
		public override void Refresh()
		{
			base.Refresh();
			EnableDisableControls();
		}

		/// <summary>
		/// Registers events
		/// </summary>
		internal override void RegisterEvents()
		{
			this._Document.LdtImportCompleted += OnLdtImportCompleted;
			this._Document.LdtImportDataSaved += OnLdtImportDataSaved;
			this._Document.LdtImportDataDiscarded += OnLdtImportDataDiscarded;
		}
		#endregion Exposed functionality

		#region Protected properties and methods

		/// <summary>
		/// Deregisters events
		/// </summary>
		internal override void DeRegisterEvents()
		{
			this._Document.LdtImportCompleted -= OnLdtImportCompleted;
			this._Document.LdtImportDataSaved -= OnLdtImportDataSaved;
			this._Document.LdtImportDataDiscarded -= OnLdtImportDataDiscarded;
		}

		/// <summary>
		/// Enable or Disable all Controls by a given boolean enabeled true or not.
		/// </summary>
		/// <param name="pEnabled"></param>
		internal override void EnableDisableControls(bool pEnabled)
		{
			foreach (Control ux in _gbSettings.Controls)
			{
				ux.Enabled = pEnabled;
			}

			// The import button follows pEnabled only when the text names an existing file.
			// File.Exists is false for a directory, so a folder path alone keeps it disabled.
			// Example: pEnabled true with a missing file gives a disabled button.
			if (!string.IsNullOrEmpty(_tbLabLdtDirectory.Text) && File.Exists(_tbLabLdtDirectory.Text))
			{
				_btnLdtImport.Enabled = pEnabled;
			}
			else
			{
				_btnLdtImport.Enabled = false;
			}
		}
		#endregion Protected properties and methods

		#region UI-Event-Handler-Methods
		/// <summary>
		/// Initialising the Combobox of Lab-Documents
		/// </summary>
		private void InitCombobox()
		{
			// An empty lab list disables the whole settings area and leaves the combo without
			// items.
			if (this._Document.LabList.Count <= 0)
			{
				EnableDisableControls(false);
			}
			else
			{
				foreach (Beo.Lab.Laboratory lab in _Document.LabList)
				{
					ValueListItem vli = new ValueListItem(lab, lab.Name);
					_cbLaboratory.Items.Add(vli);
					// Preselects the item whose laboratory Equals the document's current one; if
					// several are equal, the last match stays selected.
					if (_Document.Laboratory != null && _Document.Laboratory.Equals(lab))
						_cbLaboratory.SelectedItem = vli;
				}
			}
		}

		private void SetLdtDirectory()
		{
			// A path is shown only when both the document's laboratory and a combo selection
			// exist; otherwise the text box is cleared.
			if (_Document.Laboratory == null || _cbLaboratory.SelectedItem == null)
			{
				this._tbLabLdtDirectory.Text = string.Empty;
				return;
			}
			_tbLabLdtDirectory.Text = _Document.Laboratory.LatestDirectory;
		}

		private void _btnSearchDirectory_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog ofd = new OpenFileDialog())
			{
				ofd.InitialDirectory = _tbLabLdtDirectory.Text;
				// The dialog result is not checked. FileName starts empty, so cancelling leaves
				// the current path unchanged.
				ofd.ShowDialog();
				if (ofd.FileName != string.Empty)
				{
					_tbLabLdtDirectory.Text = ofd.FileName;
				}
			}
		    // Re-evaluates enabling, because the chosen path decides whether the import button may
		    // be enabled.
		    EnableDisableControls();
		}

		private void _btnLdtImport_Click(object sender, EventArgs e)
		{
			using (new CursorControl())
			{
				// Disables everything before the import so it cannot be started twice. The
				// document's completed, saved or discarded events enable the controls again.
				this.EnableDisableControls(false);
				_Document.DoLdtImport(_tbLabLdtDirectory.Text);
			}
		}

		private void _cbLaboratory_SelectionChangeCommitted(object sender, EventArgs e)
		{
			if (this._cbLaboratory.SelectedItem != null && this._cbLaboratory.SelectedItem.DataValue != null)
			{
				Beo.Lab.Laboratory lab = (Beo.Lab.Laboratory)this._cbLaboratory.SelectedItem.DataValue;
				// Loads the chosen lab into the document; SetLdtDirectory then shows that lab's
				// LatestDirectory as the path.
				this._Document.LoadLab(lab.LabID.Value);
				SetLdtDirectory();
			}
		}

		private void _tbLabLdtDirectory_TextChanged(object sender, EventArgs e)
		{
			// Passes true regardless of display mode, yet the file check in
			// EnableDisableControls(bool) still keeps the import button off for a missing file.
			this.EnableDisableControls(true);
		}

		private void OnLdtImportCompleted(object sender, EventArgs e)
		{
			SetLdtDirectory();
			// While a parsed data package header is pending, the controls stay disabled until a
			// save or discard event enables them.
			EnableDisableControls(this._Document.DataPackageHeader == null);
		}

		private void OnLdtImportDataSaved(object sender, EventArgs e)
		{
			EnableDisableControls(true);
		}

		private void OnLdtImportDataDiscarded(object sender, EventArgs e)
		{
			EnableDisableControls(true);
		}
		#endregion UI-Event-Handler-Methods
		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._gbSettings = new Infragistics.Win.Misc.UltraGroupBox();
			this._cbLaboratory = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this._tbLabLdtDirectory = new System.Windows.Forms.TextBox();
			this._btnSearchDirectory = new System.Windows.Forms.Button();
			this._ulLabLdtDirectory = new Infragistics.Win.Misc.UltraLabel();
			this._ulLaboratory = new Infragistics.Win.Misc.UltraLabel();
			this._btnLdtImport = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this._gbSettings)).BeginInit();
			this._gbSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._cbLaboratory)).BeginInit();
			this.SuspendLayout();
			// 
			// _gbSettings
			// 
			this._gbSettings.Controls.Add(this._cbLaboratory);
			this._gbSettings.Controls.Add(this._tbLabLdtDirectory);
			this._gbSettings.Controls.Add(this._btnSearchDirectory);
			this._gbSettings.Controls.Add(this._ulLabLdtDirectory);
			this._gbSettings.Controls.Add(this._ulLaboratory);
			this._gbSettings.Controls.Add(this._btnLdtImport);
			this._gbSettings.Dock = System.Windows.Forms.DockStyle.Fill;
			this._gbSettings.Location = new System.Drawing.Point(0, 0);
			this._gbSettings.Name = "_gbSettings";
			this._gbSettings.Size = new System.Drawing.Size(800, 87);
			this._gbSettings.TabIndex = 0;
			this._gbSettings.Text = "Einstellungen";
			// 
			// _cbLaboratory
			// 
			this._cbLaboratory.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			this._cbLaboratory.AutoSize = false;
			this._cbLaboratory.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this._cbLaboratory.Location = new System.Drawing.Point(112, 28);
			this._cbLaboratory.MaxDropDownItems = 100;
			this._cbLaboratory.Name = "_cbLaboratory";
			this._cbLaboratory.Size = new System.Drawing.Size(250, 20);
			this._cbLaboratory.TabIndex = 1;
			this._cbLaboratory.SelectionChangeCommitted += new System.EventHandler(this._cbLaboratory_SelectionChangeCommitted);
			// 
			// _tbLabLdtDirectory
			// 
			this._tbLabLdtDirectory.Location = new System.Drawing.Point(112, 55);
			this._tbLabLdtDirectory.MaxLength = 1000;
			this._tbLabLdtDirectory.Name = "_tbLabLdtDirectory";
			this._tbLabLdtDirectory.Size = new System.Drawing.Size(547, 20);
			this._tbLabLdtDirectory.TabIndex = 3;
			this._tbLabLdtDirectory.TextChanged += new System.EventHandler(this._tbLabLdtDirectory_TextChanged);
			// 
			// _btnSearchDirectory
			// 
			this._btnSearchDirectory.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._btnSearchDirectory.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this._btnSearchDirectory.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnSearchDirectory.FlatAppearance.BorderSize = 0;
			this._btnSearchDirectory.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this._btnSearchDirectory.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this._btnSearchDirectory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnSearchDirectory.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._btnSearchDirectory.Location = new System.Drawing.Point(675, 55);
			this._btnSearchDirectory.MinimumSize = new System.Drawing.Size(20, 20);
			this._btnSearchDirectory.Name = "_btnSearchDirectory";
			this._btnSearchDirectory.Size = new System.Drawing.Size(20, 20);
			this._btnSearchDirectory.TabIndex = 4;
			this._btnSearchDirectory.UseVisualStyleBackColor = true;
			this._btnSearchDirectory.Click += new System.EventHandler(this._btnSearchDirectory_Click);
			// 
			// _ulLabLdtDirectory
			// 
			this._ulLabLdtDirectory.Location = new System.Drawing.Point(18, 56);
			this._ulLabLdtDirectory.Name = "_ulLabLdtDirectory";
			this._ulLabLdtDirectory.Size = new System.Drawing.Size(94, 21);
			this._ulLabLdtDirectory.TabIndex = 2;
			this._ulLabLdtDirectory.Text = "LDT-Datei:";
			// 
			// _ulLaboratory
			// 
			this._ulLaboratory.Location = new System.Drawing.Point(18, 30);
			this._ulLaboratory.Name = "_ulLaboratory";
			this._ulLaboratory.Size = new System.Drawing.Size(78, 19);
			this._ulLaboratory.TabIndex = 0;
			this._ulLaboratory.Text = "Labor:";
			// 
			// _btnLdtImport
			// 
			this._btnLdtImport.Location = new System.Drawing.Point(720, 54);
			this._btnLdtImport.Name = "_btnLdtImport";
			this._btnLdtImport.Size = new System.Drawing.Size(75, 23);
			this._btnLdtImport.TabIndex = 5;
			this._btnLdtImport.Text = "Einlesen";
			this._btnLdtImport.Click += new System.EventHandler(this._btnLdtImport_Click);
			// 
			// LDTImportSettingsUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this._gbSettings);
			this.Name = "LDTImportSettingsUC";
			this.Size = new System.Drawing.Size(800, 87);
			((System.ComponentModel.ISupportInitialize)(this._gbSettings)).EndInit();
			this._gbSettings.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._cbLaboratory)).EndInit();
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; event subscriptions are removed
			// separately through DeRegisterEvents.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
