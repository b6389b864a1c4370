/*
 * Edits a BelegaerztlicheBehandlung Schein on top of the shared ScheinEditControl. The Schein and
 * Patient setters bind the specific input controls to FK properties of the Schein and to the
 * patient's DayOfDelivery, so edits flow straight back into those objects. Several steps switch on
 * the Schein's quarter FK4101. From the second quarter of 2011, the setter also binds the order,
 * diagnosis and evidence fields and shows the FK4204 check box, CheckReadyToSave writes that box
 * back, and the subgroup handler picks either the single instruction box or the three separate
 * fields. The Schein must be set before the control loads, because OnLoad reads its colour.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Infragistics.Win.UltraWinEditors;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
  internal class Schein0103EditControl : ScheinEditControl
  {
    public override string ScheinName
    {
      get
      {
        return SR.ScheinName0103;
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
        // A null value also throws here, because the is-test is false for null.
        if (!(value is BelegaerztlicheBehandlung))
        {
          throw new ArgumentOutOfRangeException("value");
        }
        base.Schein = value;
        // Each binding uses OnPropertyChanged, so every keystroke updates the Schein, and
        // ReadValue loads the current value at once. The setter expects one call per instance,
        // since DataBindings.Add throws when a control property already has a binding.
        if (Schein == null) return;

        //Verordnungsrelevante Daten - Anweisungen
        this.textBoxInstruction.DataBindings
          .Add("Fk4209Value", Schein, "FK4209", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
        this.textBoxDocNoReferer.DataBindings
          .Add("Text", Schein, "FK4218", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
        this.fk4233Input.DataBindings
          .Add("Fk4233ValueList", Schein, "FK4233", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
        this.textBoxLanrReferer.DataBindings
          .Add("Text", Schein, "FK4242", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

        //Relevant für 2.1 ab 2/2011
        if (new QuarterComparer().Compare(Schein.FK4101, 22011) >= 0)
        {
          //Verordnungsrelevante Daten - Statusinformationen
          this.textBoxOrder.DataBindings
            .Add("FkXml2StrValue", Schein, "FK4205", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
          this.textBoxDiagnosis.DataBindings
            .Add("FkXml2StrValue", Schein, "FK4207", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
          this.textBoxEvidence.DataBindings
            .Add("FkXml2StrValue", Schein, "FK4208", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

          //Veranlassungsweise vermindert
          this.checkBoxReducedEntitlement.Visible = true;
          // FK4204 is copied, not bound, so the Schein only sees a change once CheckReadyToSave
          // writes it back under the same cutoff.
          this.checkBoxReducedEntitlement.Checked = ((BelegaerztlicheBehandlung)this.Schein).FK4204;
        }
        else
        {
          // Keep this cutoff in step with CheckReadyToSave and the subgroup handler; this setter
          // and CheckReadyToSave compare with 22011 through QuarterComparer, while the handler
          // builds a Quarter for the second quarter of 2011.
          this.checkBoxReducedEntitlement.Visible = false;
        }


      }
    }

    /// <summary>
    /// Patientenabhängige DatenBindings
    /// </summary>
    public override Dorrezo.Evlerio.Beo.PatientManagement.Patient Patient
    {
      get
      {
        return base.Patient;
      }
      set
      {
        base.Patient = value;
        if (Patient == null) { return; }

        // Only Female and FemaleAccountancy enable the due-date editor, but the binding below is
        // added for every gender.
        this.ultraDateTimeEditorPlannedAccouchement.Enabled = (Patient.Gender == GenderDef.Female || Patient.Gender == GenderDef.FemaleAccountancy);
        this.ultraDateTimeEditorPlannedAccouchement.DataBindings
          .Add("Value", Patient, "DayOfDelivery", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
      }
    }

    public Schein0103EditControl()
    {
      InitializeComponent();
      // Done after InitializeComponent, because the button only exists once that call has run.
      this.pbDoctorSearch.BackgroundImage = SR.SearchDoctor_Small.ToBitmap();
      this.pbDoctorSearch.BackgroundImageLayout = ImageLayout.Stretch;
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);

      // This dereferences Schein, so the Schein setter must have run before the control is shown.
      Color scheinColor = Schein.ScheinColor;

      this.BackColor = scheinColor;

      if (this.ParentForm != null)
        this.ParentForm.BackColor = scheinColor;

    }

    protected override bool CheckDefaultValuesRequested()
    {
      // True means the user declined the default and focus was moved to the LANR field.
      bool retVal = false;
      //Überweisender Vertragsarzt bzw. rücküberweisender Krankenhausarzt nach § 24 Abs. 6 S. 5 BMV-Ä (betriebsstättenbezogene Arztnummer (BSNR)) 
      if (!string.IsNullOrEmpty(this.textBoxDocNoReferer.Text) && string.IsNullOrEmpty(this.textBoxLanrReferer.Text))
      {
        if (MessageDialog.YesNo(this, SR.DefValueCheck_FK4242) == DialogResult.Yes)
        {
          // Because the text box is bound with OnPropertyChanged, this default also lands in
          // FK4242.
          this.textBoxLanrReferer.Text = SR.DefValueCheck_FK4242_DefValue;
        }
        else
        {
          this.textBoxLanrReferer.Focus();
          retVal = true;
        }
      }
      return retVal;
    }

    public override ScheinReadyToSave CheckReadyToSave()
    {
      //Relevant für 2.1 ab 2/2011
      QuarterComparer comparer = new QuarterComparer();
      if (comparer.Compare(Schein.FK4101, 22011) >= 0)
      {
        ((BelegaerztlicheBehandlung)Schein).FK4204 = this.checkBoxReducedEntitlement.Checked;
      }
      // Before the cutoff, FK4204 is left untouched and the hidden check box is ignored.
      return base.CheckReadyToSave();
    }

    protected override void ComboBoxScheinuntergruppe_SelectedValueChanged(object sender, EventArgs e)
    {
      base.ComboBoxScheinuntergruppe_SelectedValueChanged(sender, e);

      // The subgroup is read from Schein.FK4239 after the base handler has run, not from the combo
      // box itself.
      if (Schein == null) return;

      //Relevant für Schein 2.1 ab 2/2011
      Quarter currentQuarter = new Quarter(Schein.FK4101);
      Quarter startQuarter = new Quarter(QuarterIndex.Second, 2011);
      if (currentQuarter.CompareTo(startQuarter) >= 0)
      {
        if (Schein.FK4239 == ScheinUntergruppe.Auftragsleistungen)
        {
          this.label8.Text = "Auftrag:";
          this.textBoxInstruction.Visible = false;

          this.textBoxOrder.Visible = true;
          this.label7.Visible = true;
          this.textBoxEvidence.Visible = true;
          this.label9.Visible = true;
          // Example: in the third quarter of 2011 with Auftragsleistungen, the label becomes
          // "Auftrag:" and the three separate fields replace the instruction box.
          this.textBoxDiagnosis.Visible = true;
        }
        else
        {
          this.label8.Text = "Auftrag (bitte auch wichtige Befunde/Medikamente angeben) /Diagnose/Verdacht:";
          this.textBoxInstruction.Visible = true;

          this.textBoxOrder.Visible = false;
          this.label7.Visible = false;
          this.textBoxEvidence.Visible = false;
          this.label9.Visible = false;
          this.textBoxDiagnosis.Visible = false;
        }
      }
      else
      {
        // Before the cutoff, only the three newer fields are hidden; label8 and the instruction
        // box keep their current state.
        this.textBoxOrder.Visible = false;
        this.label7.Visible = false;
        this.textBoxEvidence.Visible = false;
        this.label9.Visible = false;
        this.textBoxDiagnosis.Visible = false;
      }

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
      // The as-cast yields null when the dialog returns no contact or a non-ExternalDoctor, and
      // then nothing changes.
      ExternalDoctor doctor = PmService.SelectContact(Patient, ContactTypes.ReferringAndAccompanyingDoctor) as ExternalDoctor;
      if (doctor != null)
      {
        this.textBoxLanrReferer.Text = doctor.LANR;
        // Both boxes are bound, so LANR reaches FK4242 and BSNR reaches FK4218.
        this.textBoxDocNoReferer.Text = doctor.BSNR;
      }
    }

    private IContainer components = null;
    private UltraDateTimeEditor ultraDateTimeEditorPlannedAccouchement;
    private Label labelPlannedAccouchement;
    private Fk4209InputControl textBoxInstruction;
    private Label label8;
    private TextBox textBoxDocNoReferer;
    private Label label10;
    private Label label6;
    private Fk4233InputControl fk4233Input;
    private Label labelLanrReferer;
    private TextBox textBoxLanrReferer;
    private FKXML2STRInputControl textBoxEvidence;
    private Label label9;
    private FKXML2STRInputControl textBoxDiagnosis;
    private Label label7;
    private FKXML2STRInputControl textBoxOrder;
    private CheckBox checkBoxReducedEntitlement;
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
    /// Creates the child controls and takes their layout and texts from this type's resources. The
    /// mandatory-field extender registers every edit field as optional.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(Schein0103EditControl));
      this.ultraDateTimeEditorPlannedAccouchement = new UltraDateTimeEditor();
      this.labelPlannedAccouchement = new Label();
      this.textBoxInstruction = new Fk4209InputControl();
      this.label8 = new Label();
      this.textBoxDocNoReferer = new TextBox();
      this.label10 = new Label();
      this.label6 = new Label();
      this.fk4233Input = new Fk4233InputControl();
      this.labelLanrReferer = new Label();
      this.textBoxLanrReferer = new TextBox();
      this.textBoxEvidence = new FKXML2STRInputControl();
      this.label9 = new Label();
      this.textBoxDiagnosis = new FKXML2STRInputControl();
      this.label7 = new Label();
      this.textBoxOrder = new FKXML2STRInputControl();
      this.checkBoxReducedEntitlement = new CheckBox();
      this.pbDoctorSearch = new Button();
      this.panelScheinSpecificContent.SuspendLayout();
      ((ISupportInitialize)(this.ultraDateTimeEditorPlannedAccouchement)).BeginInit();
      this.SuspendLayout();
      // 
      // panelScheinSpecificContent
      // 
      resources.ApplyResources(this.panelScheinSpecificContent, "panelScheinSpecificContent");
      this.panelScheinSpecificContent.Controls.Add(this.pbDoctorSearch);
      this.panelScheinSpecificContent.Controls.Add(this.textBoxEvidence);
      this.panelScheinSpecificContent.Controls.Add(this.label9);
      this.panelScheinSpecificContent.Controls.Add(this.textBoxDiagnosis);
      this.panelScheinSpecificContent.Controls.Add(this.label7);
      this.panelScheinSpecificContent.Controls.Add(this.textBoxOrder);
      this.panelScheinSpecificContent.Controls.Add(this.textBoxLanrReferer);
      this.panelScheinSpecificContent.Controls.Add(this.labelLanrReferer);
      this.panelScheinSpecificContent.Controls.Add(this.textBoxInstruction);
      this.panelScheinSpecificContent.Controls.Add(this.fk4233Input);
      this.panelScheinSpecificContent.Controls.Add(this.label6);
      this.panelScheinSpecificContent.Controls.Add(this.textBoxDocNoReferer);
      this.panelScheinSpecificContent.Controls.Add(this.label10);
      this.panelScheinSpecificContent.Controls.Add(this.ultraDateTimeEditorPlannedAccouchement);
      this.panelScheinSpecificContent.Controls.Add(this.labelPlannedAccouchement);
      this.panelScheinSpecificContent.Controls.Add(this.label8);
      // 
      // groupBoxSdk
      // 
      resources.ApplyResources(this.groupBoxSdk, "groupBoxSdk");
      // 
      // checkBoxDeferSchein
      // 
      resources.ApplyResources(this.checkBoxDeferSchein, "checkBoxDeferSchein");
      // 
      // ultraDateTimeEditorPlannedAccouchement
      // 
      this.mandatoryFieldExtender.SetDescription(this.ultraDateTimeEditorPlannedAccouchement, resources.GetString("ultraDateTimeEditorPlannedAccouchement.Description"));
      this.mandatoryFieldExtender.SetDescriptionControl(this.ultraDateTimeEditorPlannedAccouchement, null);
      this.mandatoryFieldExtender.SetForceInput(this.ultraDateTimeEditorPlannedAccouchement, false);
      this.mandatoryFieldExtender.SetIsMandatoryField(this.ultraDateTimeEditorPlannedAccouchement, false);
      resources.ApplyResources(this.ultraDateTimeEditorPlannedAccouchement, "ultraDateTimeEditorPlannedAccouchement");
      this.ultraDateTimeEditorPlannedAccouchement.Name = "ultraDateTimeEditorPlannedAccouchement";
      this.mandatoryFieldExtender.SetSortIndex(this.ultraDateTimeEditorPlannedAccouchement, -1);
      // 
      // labelPlannedAccouchement
      // 
      resources.ApplyResources(this.labelPlannedAccouchement, "labelPlannedAccouchement");
      this.labelPlannedAccouchement.Name = "labelPlannedAccouchement";
      // 
      // textBoxInstruction
      // 
      this.textBoxInstruction.AcceptsReturn = true;
      resources.ApplyResources(this.textBoxInstruction, "textBoxInstruction");
      this.mandatoryFieldExtender.SetDescription(this.textBoxInstruction, resources.GetString("textBoxInstruction.Description"));
      this.mandatoryFieldExtender.SetDescriptionControl(this.textBoxInstruction, null);
      this.mandatoryFieldExtender.SetForceInput(this.textBoxInstruction, false);
      this.mandatoryFieldExtender.SetIsMandatoryField(this.textBoxInstruction, false);
      this.textBoxInstruction.Name = "textBoxInstruction";
      this.mandatoryFieldExtender.SetSortIndex(this.textBoxInstruction, -1);
      // 
      // label8
      // 
      resources.ApplyResources(this.label8, "label8");
      this.label8.Name = "label8";
      // 
      // textBoxDocNoReferer
      // 
      resources.ApplyResources(this.textBoxDocNoReferer, "textBoxDocNoReferer");
      this.mandatoryFieldExtender.SetDescription(this.textBoxDocNoReferer, resources.GetString("textBoxDocNoReferer.Description"));
      this.mandatoryFieldExtender.SetDescriptionControl(this.textBoxDocNoReferer, null);
      this.mandatoryFieldExtender.SetForceInput(this.textBoxDocNoReferer, false);
      this.mandatoryFieldExtender.SetIsMandatoryField(this.textBoxDocNoReferer, false);
      this.textBoxDocNoReferer.Name = "textBoxDocNoReferer";
      this.mandatoryFieldExtender.SetSortIndex(this.textBoxDocNoReferer, -1);
      this.toolTip.SetToolTip(this.textBoxDocNoReferer, resources.GetString("textBoxDocNoReferer.ToolTip"));
      // 
      // label10
      // 
      resources.ApplyResources(this.label10, "label10");
      this.label10.Name = "label10";
      // 
      // label6
      // 
      resources.ApplyResources(this.label6, "label6");
      this.label6.Name = "label6";
      // 
      // fk4233Input
      // 
      resources.ApplyResources(this.fk4233Input, "fk4233Input");
      this.fk4233Input.Name = "fk4233Input";
      // 
      // labelLanrReferer
      // 
      resources.ApplyResources(this.labelLanrReferer, "labelLanrReferer");
      this.labelLanrReferer.Name = "labelLanrReferer";
      // 
      // textBoxLanrReferer
      // 
      resources.ApplyResources(this.textBoxLanrReferer, "textBoxLanrReferer");
      this.mandatoryFieldExtender.SetDescription(this.textBoxLanrReferer, resources.GetString("textBoxLanrReferer.Description"));
      this.mandatoryFieldExtender.SetDescriptionControl(this.textBoxLanrReferer, null);
      this.mandatoryFieldExtender.SetForceInput(this.textBoxLanrReferer, false);
      this.mandatoryFieldExtender.SetIsMandatoryField(this.textBoxLanrReferer, false);
      this.textBoxLanrReferer.Name = "textBoxLanrReferer";
      this.mandatoryFieldExtender.SetSortIndex(this.textBoxLanrReferer, -1);
      this.toolTip.SetToolTip(this.textBoxLanrReferer, resources.GetString("textBoxLanrReferer.ToolTip"));
      // 
      // textBoxEvidence
      // 
      this.textBoxEvidence.AcceptsReturn = true;
      this.mandatoryFieldExtender.SetDescription(this.textBoxEvidence, resources.GetString("textBoxEvidence.Description"));
      this.mandatoryFieldExtender.SetDescriptionControl(this.textBoxEvidence, null);
      this.mandatoryFieldExtender.SetForceInput(this.textBoxEvidence, false);
      this.mandatoryFieldExtender.SetIsMandatoryField(this.textBoxEvidence, false);
      resources.ApplyResources(this.textBoxEvidence, "textBoxEvidence");
      this.textBoxEvidence.Name = "textBoxEvidence";
      this.mandatoryFieldExtender.SetSortIndex(this.textBoxEvidence, -1);
      // 
      // label9
      // 
      resources.ApplyResources(this.label9, "label9");
      this.label9.Name = "label9";
      // 
      // textBoxDiagnosis
      // 
      this.textBoxDiagnosis.AcceptsReturn = true;
      this.mandatoryFieldExtender.SetDescription(this.textBoxDiagnosis, resources.GetString("textBoxDiagnosis.Description"));
      this.mandatoryFieldExtender.SetDescriptionControl(this.textBoxDiagnosis, null);
      this.mandatoryFieldExtender.SetForceInput(this.textBoxDiagnosis, false);
      this.mandatoryFieldExtender.SetIsMandatoryField(this.textBoxDiagnosis, false);
      resources.ApplyResources(this.textBoxDiagnosis, "textBoxDiagnosis");
      this.textBoxDiagnosis.Name = "textBoxDiagnosis";
      this.mandatoryFieldExtender.SetSortIndex(this.textBoxDiagnosis, -1);
      // 
      // label7
      // 
      resources.ApplyResources(this.label7, "label7");
      this.label7.Name = "label7";
      // 
      // textBoxOrder
      // 
      this.textBoxOrder.AcceptsReturn = true;
      this.mandatoryFieldExtender.SetDescription(this.textBoxOrder, resources.GetString("textBoxOrder.Description"));
      this.mandatoryFieldExtender.SetDescriptionControl(this.textBoxOrder, null);
      this.mandatoryFieldExtender.SetForceInput(this.textBoxOrder, false);
      this.mandatoryFieldExtender.SetIsMandatoryField(this.textBoxOrder, false);
      resources.ApplyResources(this.textBoxOrder, "textBoxOrder");
      this.textBoxOrder.Name = "textBoxOrder";
      this.mandatoryFieldExtender.SetSortIndex(this.textBoxOrder, -1);
      // 
      // checkBoxReducedEntitlement
      // 
      resources.ApplyResources(this.checkBoxReducedEntitlement, "checkBoxReducedEntitlement");
      this.checkBoxReducedEntitlement.Name = "checkBoxReducedEntitlement";
      this.checkBoxReducedEntitlement.UseVisualStyleBackColor = true;
      // 
      // pbDoctorSearch
      // 
      resources.ApplyResources(this.pbDoctorSearch, "pbDoctorSearch");
      this.pbDoctorSearch.Name = "pbDoctorSearch";
      this.pbDoctorSearch.UseVisualStyleBackColor = true;
      this.pbDoctorSearch.Click += new EventHandler(this.pbDoctorSearch_Click);
      // 
      // Schein0103EditControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.checkBoxReducedEntitlement);
      this.Name = "Schein0103EditControl";
      this.Controls.SetChildIndex(this.checkBoxDeferSchein, 0);
      this.Controls.SetChildIndex(this.panelScheinSpecificContent, 0);
      this.Controls.SetChildIndex(this.groupBoxSdk, 0);
      this.Controls.SetChildIndex(this.checkBoxReducedEntitlement, 0);
      this.panelScheinSpecificContent.ResumeLayout(false);
      this.panelScheinSpecificContent.PerformLayout();
      ((ISupportInitialize)(this.ultraDateTimeEditorPlannedAccouchement)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
