/*
 * Shows and edits one laboratory's master data: name, type, short key, address, phone, fax,
 * e-mail, an LDT directory path and three flags. The form's text boxes and check boxes are bound
 * through _bsLaboratory to the Laboratory object held by the LabManagementDocument. The type combo
 * is filled and synced by hand instead. MoreInitialization must run after construction, because it
 * takes the document, fills the combo, binds the object and subscribes to LaboratoryChanged. The
 * display mode decides whether fields are editable. Every text change recolours the labels of
 * mandatory fields.
 */
using System;
using System.ComponentModel;

using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Dorrezo.Evlerio.Beo.Lab;
using System.Security.Permissions;

namespace Dorrezo.Evlerio.Module.Lab
{
  /// <summary>
  ///  Labordaten
  /// </summary>
  [ToolboxItem(false)]
  [Obsolete("Is not in use, use LabManagementUC instead.", false)]
  public class LabDetailsUC : Dorrezo.Evlerio.Module.Lab.BaseLabControl
  {
    private Laboratory _Laboratory;
    private LabManagementDocument _Document;

    private System.ComponentModel.IContainer components;
    private UltraGroupBox _gbLabData;
    private UltraLabel _ulLabName;
    private UltraLabel _ulLabType;
    private UltraLabel _ulLabStreet;
    private UltraLabel _ulLabShortKey;
    private UltraLabel _ulLabPostalCode;
    private UltraLabel _ulLabEmail;
    private UltraLabel _ulLabFax;
    private UltraLabel _ulLabPhone;
    private System.Windows.Forms.Button _btnSearchDirectory;
    internal System.Windows.Forms.BindingSource _bsLaboratory;
    private UltraComboEditor _cbLabType;
    private UltraLabel _ulLabLdtDirectory;
    private System.Windows.Forms.TextBox _tbLabName;
    private System.Windows.Forms.TextBox _tbLabShortKey;
    private System.Windows.Forms.TextBox _tbLabPostalCode;
    private System.Windows.Forms.TextBox _tbLabHouseNr;
    private System.Windows.Forms.TextBox _tbLabStreet;
    private System.Windows.Forms.TextBox _tbLabCity;
    private System.Windows.Forms.TextBox _tbLabEmail;
    private System.Windows.Forms.TextBox _tbLabFax;
    private System.Windows.Forms.TextBox _tbLabPhone;
    private UltraLabel _ulLabHouseNr;
    private UltraLabel _ulLabCity;
    private System.Windows.Forms.TextBox _tbLabLdtDirectory;
    private System.Windows.Forms.CheckBox chkTolerateLDTErrors;
    private System.Windows.Forms.CheckBox chkDontAddEBMCyphers;
    private UltraLabel ultraLabel1;
    private System.Windows.Forms.CheckBox cbInternal;

    public LabDetailsUC()
    {
      InitializeComponent();
    }

    #region Autom_Code
    /// <summary>
    /// Order matters here. _Document must be set before SetBindingSource and EnableDisableControls
    /// read it. The combo items must exist before SetBindingSource assigns _cbLabType.Value.
    /// </summary>
    internal override void MoreInitialization()
    {
      base.MoreInitialization();
      _btnSearchDirectory.Image = global::Dorrezo.Evlerio.Module.Lab.SR.folderopen;
      _Document = (this.Document as LabManagementDocument);
      SetDataSourceForLabType();
      SetBindingSource();
      this.EnableDisableControls();
      this.RegisterEvents();
    }

    public void EnableDisableControls()
    {
      // Only New and Edit enable the fields and mark empty mandatory fields; Read disables them,
      // and any other mode leaves the controls as they are.
      switch (_Document.CurrentDisplayMode)
      {
        case LabHelper.DisplayMode.New:
        case LabHelper.DisplayMode.Edit: this.EnableDisableControls(true);
          this.SetLabelsOfMandatoryFieldsRed();
          this.ActiveControl = _tbLabName;
          _tbLabName.Focus();// beim internen & externen Aufruf fehlt sonst der Fokus
          break;
        case LabHelper.DisplayMode.Read: EnableDisableControls(false);
          break;
      }
    }

    public override void Refresh()
    {
      base.Refresh();
      this.EnableDisableControls();
    }


    internal override void RegisterEvents()
    {
      _Document.LaboratoryChanged += new EventHandler(OnLaboratoryChanged);
    }
    internal override void DeRegisterEvents()
    {
      // Removing a freshly created delegate works because delegates compare equal when their
      // target and method match.
      _Document.LaboratoryChanged -= new EventHandler(OnLaboratoryChanged);
    }

    private void SetDataSourceForLabType()
    {
      // Clearing first keeps repeated calls from adding the items twice; the None entry is the
      // placeholder that SetLabelsOfMandatoryFieldsRed treats as "no type chosen".
      _cbLabType.Items.Clear();
      _cbLabType.Items.Add(LabType.None, SR.CbItemSelectLabType);
      _cbLabType.Items.Add(LabType.Facharzt, "Facharzt");
      _cbLabType.Items.Add(LabType.Laborgemeinschaft, "Laborgemeinschaft");
      _cbLabType.Items.Add(LabType.SonstigeEinsendepraxis, "Sonstige Einsendepraxis");
    }


    private void SetBindingSource()
    {
      // Pointing the binding source at the current instance replaces the type-only source set in
      // InitializeComponent. The combo is not bound, so its value is copied here and written back
      // in _cbLabType_SelectionChangeCommitted.
      _Laboratory = _Document.Laboratory;
      _bsLaboratory.DataSource = _Laboratory;
      _cbLabType.Value = _Laboratory.LabType;
    }


    private void SetLabelsOfMandatoryFieldsRed()
    {
      // A label turns red when its field is empty after trimming, so a name of "  " still counts
      // as missing.
      _ulLabName.ForeColor = (_tbLabName.Text.Trim() == string.Empty) ? Color.Red : Color.Black; // (Nach ÄP)
      _ulLabType.ForeColor = ((_cbLabType.SelectedItem == null) || (_cbLabType.Value.ToString() == LabType.None.ToString())) ? Color.Red : Color.Black; // Nach ÄP & DokX (09.04.2009) auch bei den Laborarten
      _ulLabShortKey.ForeColor = (_tbLabShortKey.Text.Trim() == string.Empty) ? Color.Red : Color.Black;

      // laut techn. Beschreibung S. 160 sind alle Felder eines Fremdlabor-Stamms obligatorisch.
      _ulLabStreet.ForeColor = (_tbLabStreet.Text.Trim() == string.Empty) ? Color.Red : Color.Black;
      _ulLabHouseNr.ForeColor = (_tbLabHouseNr.Text.Trim() == string.Empty) ? Color.Red : Color.Black;
      _ulLabPostalCode.ForeColor = (_tbLabPostalCode.Text.Trim() == string.Empty) ? Color.Red : Color.Black;
      _ulLabCity.ForeColor = (_tbLabCity.Text.Trim() == string.Empty) ? Color.Red : Color.Black;
    }
    #endregion Autom_Code

    #region Buttons-Events

    /// <summary>
    /// Ruft den Ordnerauswahldialog auf und trägt den gewünschten Pfad im Textfeld ein.
    /// Speichert diesen auch gleich im BO.
    /// </summary>
    private void _btnSearchDirectory_Click(object sender, EventArgs e)
    {
      // The dialog is disposed when the using block ends.
      using (FolderBrowserDialog chooseFolderDialog = new FolderBrowserDialog())
      {
      // The dialog's result is not checked, so the text box receives whatever SelectedPath holds
      // once the dialog closes.
      chooseFolderDialog.SelectedPath = _tbLabLdtDirectory.Text;
      chooseFolderDialog.ShowDialog();
      _tbLabLdtDirectory.Text = chooseFolderDialog.SelectedPath;
      }
      // Setting Text from code does not push the value through the binding until the box
      // validates, so the object is updated directly here.
      _Laboratory.LdtDirectory = _tbLabLdtDirectory.Text;
    }

    #endregion

    #region Other_Events

    private void OnLaboratoryChanged(object sender, EventArgs e)
    {
      // Called when the document swaps its laboratory; rebinding makes the fields show the new
      // object.
      SetBindingSource();
    }

    #endregion Other_Events

    #region DataBindingEvents

    /// <summary>
    /// Setzen der LabType im UELabor
    /// </summary>
    private void _cbLabType_SelectionChangeCommitted(object sender, EventArgs e)
    {
      // With DropDown style the user can type text that matches no item, leaving Value null; the
      // cast is then skipped and LabType keeps its old value.
      if (_cbLabType.Value != null)
      {
        _Laboratory.LabType = (LabType)_cbLabType.Value;
      }
    }

    private void _cbLabType_TextChanged(object sender, EventArgs e)
    {
      SetLabelsOfMandatoryFieldsRed();
    }

    private void _tbLabName_TextChanged(object sender, EventArgs e)
    {
      SetLabelsOfMandatoryFieldsRed();
    }

    private void _tbLabShortKey_TextChanged(object sender, EventArgs e)
    {
      SetLabelsOfMandatoryFieldsRed();
    }

    private void _tbLabStreet_TextChanged(object sender, EventArgs e)
    {
      SetLabelsOfMandatoryFieldsRed();
    }

    private void _tbLabHouseNr_TextChanged(object sender, EventArgs e)
    {
      SetLabelsOfMandatoryFieldsRed();
    }
    private void _tbLabPostalCode_TextChanged(object sender, EventArgs e)
    {
      SetLabelsOfMandatoryFieldsRed();
    }

    private void _tbLabCity_TextChanged(object sender, EventArgs e)
    {
      SetLabelsOfMandatoryFieldsRed();
    }

    private void _ulLabHouseNr_TextChanged(object sender, System.EventArgs e)
    {
      SetLabelsOfMandatoryFieldsRed();
    }

    private void _ulLabCity_TextChanged(object sender, System.EventArgs e)
    {
      SetLabelsOfMandatoryFieldsRed();
    }

    #endregion DataBindingEvents

    #region Designer

    /// <summary>
    /// components owns _bsLaboratory, so disposing it also releases the binding source.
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
    /// The check boxes start Checked, but their bindings overwrite this with the object's flags
    /// once _bsLaboratory gets a real instance.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this._gbLabData = new Infragistics.Win.Misc.UltraGroupBox();
      this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
      this.cbInternal = new System.Windows.Forms.CheckBox();
      this._bsLaboratory = new System.Windows.Forms.BindingSource(this.components);
      this.chkDontAddEBMCyphers = new System.Windows.Forms.CheckBox();
      this.chkTolerateLDTErrors = new System.Windows.Forms.CheckBox();
      this._tbLabLdtDirectory = new System.Windows.Forms.TextBox();
      this._ulLabHouseNr = new Infragistics.Win.Misc.UltraLabel();
      this._ulLabCity = new Infragistics.Win.Misc.UltraLabel();
      this._tbLabEmail = new System.Windows.Forms.TextBox();
      this._tbLabFax = new System.Windows.Forms.TextBox();
      this._tbLabPhone = new System.Windows.Forms.TextBox();
      this._tbLabCity = new System.Windows.Forms.TextBox();
      this._tbLabPostalCode = new System.Windows.Forms.TextBox();
      this._tbLabHouseNr = new System.Windows.Forms.TextBox();
      this._tbLabStreet = new System.Windows.Forms.TextBox();
      this._tbLabShortKey = new System.Windows.Forms.TextBox();
      this._tbLabName = new System.Windows.Forms.TextBox();
      this._cbLabType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this._btnSearchDirectory = new System.Windows.Forms.Button();
      this._ulLabLdtDirectory = new Infragistics.Win.Misc.UltraLabel();
      this._ulLabEmail = new Infragistics.Win.Misc.UltraLabel();
      this._ulLabFax = new Infragistics.Win.Misc.UltraLabel();
      this._ulLabPhone = new Infragistics.Win.Misc.UltraLabel();
      this._ulLabPostalCode = new Infragistics.Win.Misc.UltraLabel();
      this._ulLabStreet = new Infragistics.Win.Misc.UltraLabel();
      this._ulLabShortKey = new Infragistics.Win.Misc.UltraLabel();
      this._ulLabType = new Infragistics.Win.Misc.UltraLabel();
      this._ulLabName = new Infragistics.Win.Misc.UltraLabel();
      ((System.ComponentModel.ISupportInitialize)(this._gbLabData)).BeginInit();
      this._gbLabData.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._bsLaboratory)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._cbLabType)).BeginInit();
      this.SuspendLayout();
      // 
      // _gbLabData
      // 
      this._gbLabData.Controls.Add(this.ultraLabel1);
      this._gbLabData.Controls.Add(this.cbInternal);
      this._gbLabData.Controls.Add(this.chkDontAddEBMCyphers);
      this._gbLabData.Controls.Add(this.chkTolerateLDTErrors);
      this._gbLabData.Controls.Add(this._tbLabLdtDirectory);
      this._gbLabData.Controls.Add(this._ulLabHouseNr);
      this._gbLabData.Controls.Add(this._ulLabCity);
      this._gbLabData.Controls.Add(this._tbLabEmail);
      this._gbLabData.Controls.Add(this._tbLabFax);
      this._gbLabData.Controls.Add(this._tbLabPhone);
      this._gbLabData.Controls.Add(this._tbLabCity);
      this._gbLabData.Controls.Add(this._tbLabPostalCode);
      this._gbLabData.Controls.Add(this._tbLabHouseNr);
      this._gbLabData.Controls.Add(this._tbLabStreet);
      this._gbLabData.Controls.Add(this._tbLabShortKey);
      this._gbLabData.Controls.Add(this._tbLabName);
      this._gbLabData.Controls.Add(this._cbLabType);
      this._gbLabData.Controls.Add(this._btnSearchDirectory);
      this._gbLabData.Controls.Add(this._ulLabLdtDirectory);
      this._gbLabData.Controls.Add(this._ulLabEmail);
      this._gbLabData.Controls.Add(this._ulLabFax);
      this._gbLabData.Controls.Add(this._ulLabPhone);
      this._gbLabData.Controls.Add(this._ulLabPostalCode);
      this._gbLabData.Controls.Add(this._ulLabStreet);
      this._gbLabData.Controls.Add(this._ulLabShortKey);
      this._gbLabData.Controls.Add(this._ulLabType);
      this._gbLabData.Controls.Add(this._ulLabName);
      this._gbLabData.Dock = System.Windows.Forms.DockStyle.Fill;
      this._gbLabData.Location = new System.Drawing.Point(0, 0);
      this._gbLabData.Name = "_gbLabData";
      this._gbLabData.Size = new System.Drawing.Size(800, 215);
      this._gbLabData.TabIndex = 0;
      this._gbLabData.Text = "Labor-Stammdaten";
      // 
      // ultraLabel1
      // 
      this.ultraLabel1.Location = new System.Drawing.Point(6, 75);
      this.ultraLabel1.Name = "ultraLabel1";
      this.ultraLabel1.Size = new System.Drawing.Size(78, 21);
      this.ultraLabel1.TabIndex = 24;
      this.ultraLabel1.Text = "Intern:";
      // 
      // cbInternal
      // 
      this.cbInternal.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bsLaboratory, "Internal", true));
      this.cbInternal.Location = new System.Drawing.Point(110, 72);
      this.cbInternal.Name = "cbInternal";
      this.cbInternal.Size = new System.Drawing.Size(250, 20);
      this.cbInternal.TabIndex = 4;
      this.cbInternal.Text = " ";
      this.cbInternal.UseVisualStyleBackColor = true;
      // 
      // _bsLaboratory
      // 
      this._bsLaboratory.DataSource = typeof(Dorrezo.Evlerio.Beo.Lab.Laboratory);
      // 
      // chkDontAddEBMCyphers
      // 
      this.chkDontAddEBMCyphers.Checked = true;
      this.chkDontAddEBMCyphers.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkDontAddEBMCyphers.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bsLaboratory, "DontAddEBMCyphers", true));
      this.chkDontAddEBMCyphers.Location = new System.Drawing.Point(470, 46);
      this.chkDontAddEBMCyphers.Name = "chkDontAddEBMCyphers";
      this.chkDontAddEBMCyphers.Size = new System.Drawing.Size(324, 20);
      this.chkDontAddEBMCyphers.TabIndex = 6;
      this.chkDontAddEBMCyphers.Text = "Laborleistungen bei Kassenpatienten nicht übernehmen";
      this.chkDontAddEBMCyphers.UseVisualStyleBackColor = true;
      // 
      // chkTolerateLDTErrors
      // 
      this.chkTolerateLDTErrors.Checked = true;
      this.chkTolerateLDTErrors.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkTolerateLDTErrors.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bsLaboratory, "TolerateLDTErrors", true));
      this.chkTolerateLDTErrors.Location = new System.Drawing.Point(470, 12);
      this.chkTolerateLDTErrors.Name = "chkTolerateLDTErrors";
      this.chkTolerateLDTErrors.Size = new System.Drawing.Size(324, 35);
      this.chkTolerateLDTErrors.TabIndex = 5;
      this.chkTolerateLDTErrors.Text = "Formatfehler in LDT-Dateien ignorieren, sofern sie die Verarbeitung nicht unmöglich machen";
      this.chkTolerateLDTErrors.UseVisualStyleBackColor = true;
      // 
      // _tbLabLdtDirectory
      // 
      this._tbLabLdtDirectory.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsLaboratory, "LdtDirectory", true));
      this._tbLabLdtDirectory.Location = new System.Drawing.Point(110, 179);
      this._tbLabLdtDirectory.MaxLength = 1000;
      this._tbLabLdtDirectory.Name = "_tbLabLdtDirectory";
      this._tbLabLdtDirectory.Size = new System.Drawing.Size(648, 20);
      this._tbLabLdtDirectory.TabIndex = 15;
      // 
      // _ulLabHouseNr
      // 
      this._ulLabHouseNr.Location = new System.Drawing.Point(45, 125);
      this._ulLabHouseNr.Name = "_ulLabHouseNr";
      this._ulLabHouseNr.Size = new System.Drawing.Size(44, 21);
      this._ulLabHouseNr.TabIndex = 7;
      this._ulLabHouseNr.Text = "Nr.:";
      this._ulLabHouseNr.TextChanged += new System.EventHandler(this._ulLabHouseNr_TextChanged);
      // 
      // _ulLabCity
      // 
      this._ulLabCity.Location = new System.Drawing.Point(35, 152);
      this._ulLabCity.Name = "_ulLabCity";
      this._ulLabCity.Size = new System.Drawing.Size(32, 21);
      this._ulLabCity.TabIndex = 11;
      this._ulLabCity.Text = "Ort:";
      this._ulLabCity.TextChanged += new System.EventHandler(this._ulLabCity_TextChanged);
      // 
      // _tbLabEmail
      // 
      this._tbLabEmail.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsLaboratory, "EMail", true));
      this._tbLabEmail.Location = new System.Drawing.Point(544, 152);
      this._tbLabEmail.MaxLength = 60;
      this._tbLabEmail.Name = "_tbLabEmail";
      this._tbLabEmail.Size = new System.Drawing.Size(240, 20);
      this._tbLabEmail.TabIndex = 14;
      // 
      // _tbLabFax
      // 
      this._tbLabFax.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsLaboratory, "Fax", true));
      this._tbLabFax.Location = new System.Drawing.Point(544, 125);
      this._tbLabFax.MaxLength = 60;
      this._tbLabFax.Name = "_tbLabFax";
      this._tbLabFax.Size = new System.Drawing.Size(240, 20);
      this._tbLabFax.TabIndex = 13;
      // 
      // _tbLabPhone
      // 
      this._tbLabPhone.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsLaboratory, "Phone", true));
      this._tbLabPhone.Location = new System.Drawing.Point(544, 98);
      this._tbLabPhone.MaxLength = 60;
      this._tbLabPhone.Name = "_tbLabPhone";
      this._tbLabPhone.Size = new System.Drawing.Size(240, 20);
      this._tbLabPhone.TabIndex = 12;
      // 
      // _tbLabCity
      // 
      this._tbLabCity.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsLaboratory, "City", true));
      this._tbLabCity.Location = new System.Drawing.Point(180, 152);
      this._tbLabCity.MaxLength = 60;
      this._tbLabCity.Name = "_tbLabCity";
      this._tbLabCity.Size = new System.Drawing.Size(180, 20);
      this._tbLabCity.TabIndex = 11;
      this._tbLabCity.TextChanged += new System.EventHandler(this._tbLabCity_TextChanged);
      // 
      // _tbLabPostalCode
      // 
      this._tbLabPostalCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsLaboratory, "PostalCode", true));
      this._tbLabPostalCode.Location = new System.Drawing.Point(110, 152);
      this._tbLabPostalCode.MaxLength = 7;
      this._tbLabPostalCode.Name = "_tbLabPostalCode";
      this._tbLabPostalCode.Size = new System.Drawing.Size(64, 20);
      this._tbLabPostalCode.TabIndex = 10;
      this._tbLabPostalCode.TextChanged += new System.EventHandler(this._tbLabPostalCode_TextChanged);
      // 
      // _tbLabHouseNr
      // 
      this._tbLabHouseNr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsLaboratory, "HouseNumber", true));
      this._tbLabHouseNr.Location = new System.Drawing.Point(296, 125);
      this._tbLabHouseNr.MaxLength = 60;
      this._tbLabHouseNr.Name = "_tbLabHouseNr";
      this._tbLabHouseNr.Size = new System.Drawing.Size(64, 20);
      this._tbLabHouseNr.TabIndex = 9;
      this._tbLabHouseNr.TextChanged += new System.EventHandler(this._tbLabHouseNr_TextChanged);
      // 
      // _tbLabStreet
      // 
      this._tbLabStreet.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsLaboratory, "Street", true));
      this._tbLabStreet.Location = new System.Drawing.Point(110, 125);
      this._tbLabStreet.MaxLength = 60;
      this._tbLabStreet.Name = "_tbLabStreet";
      this._tbLabStreet.Size = new System.Drawing.Size(180, 20);
      this._tbLabStreet.TabIndex = 8;
      this._tbLabStreet.TextChanged += new System.EventHandler(this._tbLabStreet_TextChanged);
      // 
      // _tbLabShortKey
      // 
      this._tbLabShortKey.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsLaboratory, "ShortKey", true));
      this._tbLabShortKey.Location = new System.Drawing.Point(110, 98);
      this._tbLabShortKey.MaxLength = 10;
      this._tbLabShortKey.Name = "_tbLabShortKey";
      this._tbLabShortKey.Size = new System.Drawing.Size(250, 20);
      this._tbLabShortKey.TabIndex = 7;
      this._tbLabShortKey.TextChanged += new System.EventHandler(this._tbLabShortKey_TextChanged);
      // 
      // _tbLabName
      // 
      this._tbLabName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsLaboratory, "Name", true));
      this._tbLabName.Location = new System.Drawing.Point(110, 19);
      this._tbLabName.MaxLength = 60;
      this._tbLabName.Name = "_tbLabName";
      this._tbLabName.Size = new System.Drawing.Size(250, 20);
      this._tbLabName.TabIndex = 1;
      this._tbLabName.TextChanged += new System.EventHandler(this._tbLabName_TextChanged);
      // 
      // _cbLabType
      // 
      this._cbLabType.AutoSize = false;
      this._cbLabType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
      this._cbLabType.Location = new System.Drawing.Point(110, 46);
      this._cbLabType.Name = "_cbLabType";
      this._cbLabType.Size = new System.Drawing.Size(250, 20);
      this._cbLabType.TabIndex = 3;
      this._cbLabType.SelectionChangeCommitted += new System.EventHandler(this._cbLabType_SelectionChangeCommitted);
      this._cbLabType.TextChanged += new System.EventHandler(this._cbLabType_TextChanged);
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
      this._btnSearchDirectory.Location = new System.Drawing.Point(764, 179);
      this._btnSearchDirectory.MinimumSize = new System.Drawing.Size(20, 20);
      this._btnSearchDirectory.Name = "_btnSearchDirectory";
      this._btnSearchDirectory.Size = new System.Drawing.Size(20, 20);
      this._btnSearchDirectory.TabIndex = 22;
      this._btnSearchDirectory.UseVisualStyleBackColor = true;
      this._btnSearchDirectory.Click += new System.EventHandler(this._btnSearchDirectory_Click);
      // 
      // _ulLabLdtDirectory
      // 
      this._ulLabLdtDirectory.Location = new System.Drawing.Point(6, 179);
      this._ulLabLdtDirectory.Name = "_ulLabLdtDirectory";
      this._ulLabLdtDirectory.Size = new System.Drawing.Size(98, 21);
      this._ulLabLdtDirectory.TabIndex = 20;
      this._ulLabLdtDirectory.Text = "Verzeichnis-Pfad:";
      // 
      // _ulLabEmail
      // 
      this._ulLabEmail.Location = new System.Drawing.Point(460, 152);
      this._ulLabEmail.Name = "_ulLabEmail";
      this._ulLabEmail.Size = new System.Drawing.Size(78, 21);
      this._ulLabEmail.TabIndex = 18;
      this._ulLabEmail.Text = "E-Mail:";
      // 
      // _ulLabFax
      // 
      this._ulLabFax.Location = new System.Drawing.Point(460, 125);
      this._ulLabFax.Name = "_ulLabFax";
      this._ulLabFax.Size = new System.Drawing.Size(78, 21);
      this._ulLabFax.TabIndex = 16;
      this._ulLabFax.Text = "Fax:";
      // 
      // _ulLabPhone
      // 
      this._ulLabPhone.Location = new System.Drawing.Point(460, 98);
      this._ulLabPhone.Name = "_ulLabPhone";
      this._ulLabPhone.Size = new System.Drawing.Size(78, 21);
      this._ulLabPhone.TabIndex = 14;
      this._ulLabPhone.Text = "Telefon:";
      // 
      // _ulLabPostalCode
      // 
      this._ulLabPostalCode.Location = new System.Drawing.Point(6, 152);
      this._ulLabPostalCode.Name = "_ulLabPostalCode";
      this._ulLabPostalCode.Size = new System.Drawing.Size(32, 21);
      this._ulLabPostalCode.TabIndex = 10;
      this._ulLabPostalCode.Text = "PLZ,";
      this._ulLabPostalCode.TextChanged += new System.EventHandler(this._tbLabPostalCode_TextChanged);
      // 
      // _ulLabStreet
      // 
      this._ulLabStreet.Location = new System.Drawing.Point(6, 125);
      this._ulLabStreet.Name = "_ulLabStreet";
      this._ulLabStreet.Size = new System.Drawing.Size(44, 21);
      this._ulLabStreet.TabIndex = 6;
      this._ulLabStreet.Text = "Straße,";
      this._ulLabStreet.TextChanged += new System.EventHandler(this._tbLabCity_TextChanged);
      // 
      // _ulLabShortKey
      // 
      this._ulLabShortKey.Location = new System.Drawing.Point(6, 98);
      this._ulLabShortKey.Name = "_ulLabShortKey";
      this._ulLabShortKey.Size = new System.Drawing.Size(78, 21);
      this._ulLabShortKey.TabIndex = 4;
      this._ulLabShortKey.Text = "Kürzel:";
      // 
      // _ulLabType
      // 
      this._ulLabType.Location = new System.Drawing.Point(6, 47);
      this._ulLabType.Name = "_ulLabType";
      this._ulLabType.Size = new System.Drawing.Size(78, 21);
      this._ulLabType.TabIndex = 2;
      this._ulLabType.Text = "Laborart:";
      // 
      // _ulLabName
      // 
      this._ulLabName.Location = new System.Drawing.Point(6, 19);
      this._ulLabName.Name = "_ulLabName";
      this._ulLabName.Size = new System.Drawing.Size(78, 21);
      this._ulLabName.TabIndex = 0;
      this._ulLabName.Text = "Labor-Name:";
      // 
      // LabDetailsUC
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Transparent;
      this.Controls.Add(this._gbLabData);
      this.Name = "LabDetailsUC";
      this.Size = new System.Drawing.Size(800, 215);
      ((System.ComponentModel.ISupportInitialize)(this._gbLabData)).EndInit();
      this._gbLabData.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._bsLaboratory)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._cbLabType)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion Designer
  }  
}
