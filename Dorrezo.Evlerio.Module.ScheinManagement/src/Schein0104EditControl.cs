/*
 * Edits a NotfallSchein on top of the shared ScheinEditControl. The Schein setter binds the
 * after-treating doctor text to FK4243 and the two date editors to the FK4125Von and FK4125Bis
 * range, so edits reach the Schein as they are typed. Before saving, an empty doctor field prompts
 * for a default. The doctor-search button fills that field from a chosen contact.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Services;
using Infragistics.Win.UltraWinEditors;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
  internal class Schein0104EditControl : ScheinEditControl
  {
    public override string ScheinName
    {
      get
      {
        return SR.ScheinName0104;
      }
    }

    public override Schein Schein
    {
      get
      {
        return base.Schein;
      }
      set
      {
        if (!(value is NotfallSchein))
        {
          // A null value also throws, because the is-test is false for null.
          throw new ArgumentOutOfRangeException("value");
        }
        base.Schein = value;
        if (Schein == null) return;

        this.textBoxAftertreatingDoctor.DataBindings
          .Add("Text", Schein, "FK4243", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

        //Nachbehandelnder Arzt gültig von
        this.ultraDateTimeEditorValidFrom.DataBindings
          .Add("Value", (NotfallSchein)Schein, "FK4125Von", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

        //Nachbehandelnder Arzt gültig bis
        this.ultraDateTimeEditorValidUntil.DataBindings
          .Add("Value", (NotfallSchein)Schein, "FK4125Bis", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
      }
    }

    protected override bool CheckDefaultValuesRequested()
    {
      //Nachbehandelnder Arzt
      if (string.IsNullOrEmpty(this.textBoxAftertreatingDoctor.Text))
      {
        if (MessageDialog.YesNo(this, SR.DefValueCheck_FK4243) == DialogResult.Yes)
        {
          // The OnPropertyChanged binding carries this default into FK4243.
          this.textBoxAftertreatingDoctor.Text = SR.DefValueCheck_FK4243_DefValue;
        }
        else
        {
          this.textBoxAftertreatingDoctor.Focus();
          return true;
        }
      }
      return false;
    }

    public Schein0104EditControl()
    {
      InitializeComponent();
    }
    
    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);

      // This reads Schein, so the Schein setter must have run before the control loads.
      Color scheinColor = Schein.ScheinColor;

      this.BackColor = scheinColor;

      if (this.ParentForm != null)
        this.ParentForm.BackColor = scheinColor;

      // The search icon is set at load time here, not in the constructor.
      this.pbDoctorSearch.BackgroundImage = SR.SearchDoctor_Small.ToBitmap();
      this.pbDoctorSearch.BackgroundImageLayout = ImageLayout.Stretch;
    }


    //SCR-3518BDT Beim "Vorherigen Schein bearbeiten" werden die Stammdaten nicht richtig erstellt.
    protected override void ResetBasicControlsAfterFalltrennung()
    {
      base.ResetBasicControlsAfterFalltrennung();
      // The card-data control is given the Schein's creation date again after the base reset.
      this.KvkDataControl.ScheinCreationDate = this.Schein.CreationDate;
    }

    private void pbDoctorSearch_Click(object sender, EventArgs e)
    {
      ExternalDoctor doctor = PmService.SelectContact(Patient, ContactTypes.ReferringAndAccompanyingDoctor) as ExternalDoctor;
      if (doctor != null)
      {
        // The doctor's ToString text is stored as one string in FK4243, through the binding.
        this.textBoxAftertreatingDoctor.Text = doctor.ToString();
      }
    }

    private IContainer components = null;
    private TextBox textBoxAftertreatingDoctor;
    private Label label6;
    private UltraDateTimeEditor ultraDateTimeEditorValidUntil;
    private UltraDateTimeEditor ultraDateTimeEditorValidFrom;
    private Label label1;
    private Button pbDoctorSearch;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the child controls from this type's resources. The date editors start with a fixed
    /// design-time date until the Schein binding overwrites it.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(Schein0104EditControl));
      this.textBoxAftertreatingDoctor = new TextBox();
      this.label6 = new Label();
      this.ultraDateTimeEditorValidUntil = new UltraDateTimeEditor();
      this.ultraDateTimeEditorValidFrom = new UltraDateTimeEditor();
      this.label1 = new Label();
      this.pbDoctorSearch = new Button();
      this.panelScheinSpecificContent.SuspendLayout();
      ((ISupportInitialize)(this.ultraDateTimeEditorValidUntil)).BeginInit();
      ((ISupportInitialize)(this.ultraDateTimeEditorValidFrom)).BeginInit();
      this.SuspendLayout();
      // 
      // panelScheinSpecificContent
      // 
      this.panelScheinSpecificContent.Controls.Add(this.pbDoctorSearch);
      this.panelScheinSpecificContent.Controls.Add(this.ultraDateTimeEditorValidUntil);
      this.panelScheinSpecificContent.Controls.Add(this.ultraDateTimeEditorValidFrom);
      this.panelScheinSpecificContent.Controls.Add(this.label1);
      this.panelScheinSpecificContent.Controls.Add(this.label6);
      this.panelScheinSpecificContent.Controls.Add(this.textBoxAftertreatingDoctor);
      resources.ApplyResources(this.panelScheinSpecificContent, "panelScheinSpecificContent");
      // 
      // groupBoxSdk
      // 
      resources.ApplyResources(this.groupBoxSdk, "groupBoxSdk");
      // 
      // checkBoxDeferSchein
      // 
      resources.ApplyResources(this.checkBoxDeferSchein, "checkBoxDeferSchein");
      // 
      // textBoxAftertreatingDoctor
      // 
      this.mandatoryFieldExtender.SetDescription(this.textBoxAftertreatingDoctor, resources.GetString("textBoxAftertreatingDoctor.Description"));
      this.mandatoryFieldExtender.SetDescriptionControl(this.textBoxAftertreatingDoctor, null);
      this.mandatoryFieldExtender.SetForceInput(this.textBoxAftertreatingDoctor, false);
      this.mandatoryFieldExtender.SetIsMandatoryField(this.textBoxAftertreatingDoctor, false);
      resources.ApplyResources(this.textBoxAftertreatingDoctor, "textBoxAftertreatingDoctor");
      this.textBoxAftertreatingDoctor.Name = "textBoxAftertreatingDoctor";
      this.mandatoryFieldExtender.SetSortIndex(this.textBoxAftertreatingDoctor, -1);
      // 
      // label6
      // 
      resources.ApplyResources(this.label6, "label6");
      this.label6.Name = "label6";
      // 
      // ultraDateTimeEditorValidUntil
      // 
      this.ultraDateTimeEditorValidUntil.DateTime = new DateTime(2008, 2, 25, 0, 0, 0, 0);
      this.mandatoryFieldExtender.SetDescription(this.ultraDateTimeEditorValidUntil, resources.GetString("ultraDateTimeEditorValidUntil.Description"));
      this.mandatoryFieldExtender.SetDescriptionControl(this.ultraDateTimeEditorValidUntil, null);
      this.mandatoryFieldExtender.SetForceInput(this.ultraDateTimeEditorValidUntil, false);
      this.mandatoryFieldExtender.SetIsMandatoryField(this.ultraDateTimeEditorValidUntil, false);
      resources.ApplyResources(this.ultraDateTimeEditorValidUntil, "ultraDateTimeEditorValidUntil");
      this.ultraDateTimeEditorValidUntil.Name = "ultraDateTimeEditorValidUntil";
      this.mandatoryFieldExtender.SetSortIndex(this.ultraDateTimeEditorValidUntil, -1);
      this.ultraDateTimeEditorValidUntil.Value = new DateTime(2008, 2, 25, 0, 0, 0, 0);
      // 
      // ultraDateTimeEditorValidFrom
      // 
      this.ultraDateTimeEditorValidFrom.DateTime = new DateTime(2008, 2, 25, 0, 0, 0, 0);
      this.mandatoryFieldExtender.SetDescription(this.ultraDateTimeEditorValidFrom, resources.GetString("ultraDateTimeEditorValidFrom.Description"));
      this.mandatoryFieldExtender.SetDescriptionControl(this.ultraDateTimeEditorValidFrom, null);
      this.mandatoryFieldExtender.SetForceInput(this.ultraDateTimeEditorValidFrom, false);
      this.mandatoryFieldExtender.SetIsMandatoryField(this.ultraDateTimeEditorValidFrom, false);
      resources.ApplyResources(this.ultraDateTimeEditorValidFrom, "ultraDateTimeEditorValidFrom");
      this.ultraDateTimeEditorValidFrom.Name = "ultraDateTimeEditorValidFrom";
      this.mandatoryFieldExtender.SetSortIndex(this.ultraDateTimeEditorValidFrom, -1);
      this.ultraDateTimeEditorValidFrom.Value = new DateTime(2008, 2, 25, 0, 0, 0, 0);
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // pbDoctorSearch
      // 
      resources.ApplyResources(this.pbDoctorSearch, "pbDoctorSearch");
      this.pbDoctorSearch.Name = "pbDoctorSearch";
      this.pbDoctorSearch.UseVisualStyleBackColor = true;
      this.pbDoctorSearch.Click += new EventHandler(this.pbDoctorSearch_Click);
      // 
      // Schein0104EditControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Name = "Schein0104EditControl";
      this.panelScheinSpecificContent.ResumeLayout(false);
      this.panelScheinSpecificContent.PerformLayout();
      ((ISupportInitialize)(this.ultraDateTimeEditorValidUntil)).EndInit();
      ((ISupportInitialize)(this.ultraDateTimeEditorValidFrom)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
