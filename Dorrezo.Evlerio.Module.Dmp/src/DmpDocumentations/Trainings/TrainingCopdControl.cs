/*
 * Binds the training section of a COPD documentation to a user control. The host sets Document and
 * Validator, then calls InitializeControls, which copies the record's TrainingAdvised,
 * TrainingPerceived and TrainingPriorToDMP values into radio buttons and a nested
 * perceived-training control. Whether the record is a first documentation decides which of the
 * perceived and prior-to-DMP inputs is enabled. A date test on the signature date, or on the
 * created date when no signature date is set, hides the prior-to-DMP question for older records.
 * The CheckedChanged handlers write each user choice back into the same COPD object, run the
 * validator on the changed field and recolour the labels through ValidateMandatoryFields.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;
using Dorrezo.Evlerio.Client.Services;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Trainings
{
  [ToolboxItem(false)]
  public class TrainingCopdControl : UserControl
  {

    #region Felder

    private DmpDocumentationDocument _Document;
    /// <summary>
    /// Cached when Document is set. InitializeControls and the handlers read and write training
    /// values through this reference, so a later replacement of Document.DocumentationCopd is not
    /// seen by them.
    /// </summary>
    private DmpDocumentationCopd _CopdDocument;
    private DmpGuiValidationTool _Validator;

    /// <summary>
    /// True only while InitializeControls sets the buttons. The radio handlers pass it to
    /// DmpUtilities.ConsumeIrrelevantRadiobuttonCheck and write to the record only when that call
    /// returns false.
    /// </summary>
    private bool _InitControlsRunning = false;

    #endregion

    #region Konstruktoren
    public TrainingCopdControl()
    {
      InitializeComponent();
    }

    #endregion

    #region Properties

    internal DmpDocumentationDocument Document
    {
      get
      {
        return _Document;
      }
      set
      {
        // The setter dereferences value at once, so Document must be non-null, and it must be set
        // before InitializeControls.
        _Document = value;
        _CopdDocument = _Document.DocumentationCopd;
      }
    }

    /// <summary>
    /// Set this before any CheckedChanged can fire, because the handlers call it without a null
    /// check.
    /// </summary>
    public DmpGuiValidationTool Validator
    {
      get
      {
        return _Validator;
      }
      set
      {
        _Validator = value;
      }
    }

    #endregion

    #region Methoden

    public void InitializeControls()
    {
      // Without a COPD record nothing is loaded and the init flag is never raised.
      if (_CopdDocument == null) return;

      _InitControlsRunning = true;

      // A null value clears both buttons. True checks Yes and false checks No.
      if (_CopdDocument.TrainingAdvised.HasValue)
      {
        if (_CopdDocument.TrainingAdvised.Value)
        {
          _optTrainingAdvisedYes.Checked = true;
        }
        else
        {
          _optTrainingAdvisedNo.Checked = true;
        }
      }
      else
      {
        _optTrainingAdvisedYes.Checked = false;
        _optTrainingAdvisedNo.Checked = false;
      }

      //Setzt die Sichtbarkeit der Controls
      bool isPreQ12018 = DmpUtilities.IsPreQ12018(_CopdDocument.SignatureDate.HasValue ? _CopdDocument.SignatureDate : _CopdDocument.CreatedDate);
      // The date tested is SignatureDate when present, otherwise CreatedDate. For example, a
      // record with no signature date is judged by CreatedDate alone. When IsPreQ12018 is true,
      // the prior-to-DMP label and panel are hidden.
      if (isPreQ12018)
      {
        lblTrainingPriorToDmpCOPD.Visible = false;
        pnlTrainingPriorToDMP.Visible = false;
      }
      else
      {
        lblTrainingPriorToDmpCOPD.Visible = true;
        pnlTrainingPriorToDMP.Visible = true;
      }

      //Setzt die Füllung und die Bearbeitbarkeit der Controls
      if (_CopdDocument.IsFirstDocumentation.HasValue && _CopdDocument.IsFirstDocumentation.Value)
      {
        _ucCopdTrainingPerceived.Enabled = false; //im Fall Erstdokumentations-DMP diese Controls disablen
        // This branch handles first documentations. The nested perceived control is disabled and
        // not loaded from the record. The prior-to-DMP buttons are enabled and filled only for
        // records from the newer period.
        if (!isPreQ12018)
        {
          lblTrainingPriorToDmpCOPD.Enabled = true;
          pnlTrainingPriorToDMP.Enabled = true;
          if (_CopdDocument.TrainingPriorToDMP.HasValue)
          {
            // When TrainingPriorToDMP is null both buttons are cleared, so no choice from a
            // previous record stays visible.
            if (_CopdDocument.TrainingPriorToDMP.Value) _rbTrainingToDMP_COPDYes.Checked = true;
            else _rbTrainingToDMP_COPDNo.Checked = true;
          }
          else
          {
            _rbTrainingToDMP_COPDYes.Checked = false;
            _rbTrainingToDMP_COPDNo.Checked = false;
          }
        }
      }
      else
      {
        //Schulung wahrgenommen
        _ucCopdTrainingPerceived.TrainingPerceived = _CopdDocument.TrainingPerceived;
        // For follow-up documentations, the perceived control receives the record value. The
        // prior-to-DMP question stays visible but disabled, and its buttons are not reset here.
        if (!isPreQ12018)
        {
          lblTrainingPriorToDmpCOPD.Enabled = false;
          pnlTrainingPriorToDMP.Enabled = false;
        }
      }

      // This runs while _InitControlsRunning is still true, so the label colours match the buttons
      // just loaded.
      ValidateMandatoryFields();

      _InitControlsRunning = false;
    }

    /// <summary>
    /// prüft verschiedene bedingung im TabKapitel und färbt 
    /// entsprechende dinge ein
    /// </summary>
    private void ValidateMandatoryFields()
    {
      #region Umsetzungsplan 1.12.3 DMP COPD: Schulungen (Kapitel wird UI-seitig angezeigt)

      //Empfohlen?
      if (_optTrainingAdvisedYes.Checked || _optTrainingAdvisedNo.Checked)
      {
        // A label gets MANDATORY_COLOR while its question has no answer. For example, with neither
        // advised button checked, the advised label shows the mandatory colour.
        _lblCopdTrainingAdvised.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
      }
      else
      {
        _lblCopdTrainingAdvised.ForeColor = DmpUtilities.MANDATORY_COLOR;
      }

      //Wahrgenommen?
      bool isPreQ12018 = DmpUtilities.IsPreQ12018(_CopdDocument.SignatureDate.HasValue ? _CopdDocument.SignatureDate : _CopdDocument.CreatedDate);
      // This reads IsFirstDocumentation through _Document rather than _CopdDocument. In a first
      // documentation the perceived label is never mandatory. The prior-to-DMP label is mandatory
      // only when the date is not pre-Q1 2018 and neither of its buttons is checked.
      if (_Document.DocumentationCopd.IsFirstDocumentation.HasValue && _Document.DocumentationCopd.IsFirstDocumentation.Value)
      {
        _lblCopdTrainingPerceived.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
        if (!isPreQ12018)
        {
          if (_rbTrainingToDMP_COPDYes.Checked || _rbTrainingToDMP_COPDNo.Checked)
          {
            lblTrainingPriorToDmpCOPD.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
          }
          else
          {
            lblTrainingPriorToDmpCOPD.ForeColor = DmpUtilities.MANDATORY_COLOR;
          }
        }
      }
      else
      {
        // For follow-ups, the perceived label's colour follows NothingChecked of the nested
        // control, and the prior-to-DMP label is always non-mandatory.
        if (_ucCopdTrainingPerceived.NothingChecked())
        {
          _lblCopdTrainingPerceived.ForeColor = DmpUtilities.MANDATORY_COLOR;
        }
        else
        {
          _lblCopdTrainingPerceived.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
        }
        lblTrainingPriorToDmpCOPD.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
      }

      #endregion

    }

    #endregion

    #region EventHandler

    private void _ucTrainingPerceived_CheckedChanged(object sender, EventArgs e)
    {

      // This handler has no _InitControlsRunning check. If the nested control raises
      // CheckedChanged when InitializeControls assigns TrainingPerceived, the value is written
      // straight back into the record.
      _CopdDocument.TrainingPerceived = _ucCopdTrainingPerceived.TrainingPerceived;

      // Clears any earlier error shown on the label before the validator checks the nested
      // control.
      Validator.ValidationErrorProvider.SetError(_lblCopdTrainingPerceived, string.Empty);
      Validator.ValidateField(_ucCopdTrainingPerceived);
      
      ValidateMandatoryFields();
    }

    private void _optTrainingAdvised_CheckedChanged(object sender, EventArgs e)
    {
      // Yes and No share this handler, so the value is rebuilt from both buttons: Yes checked
      // gives true, No checked gives false, and neither gives null. Validation and recolouring run
      // even when the check is consumed.
      if (!DmpUtilities.ConsumeIrrelevantRadiobuttonCheck(sender, _InitControlsRunning))
      {
        if (_optTrainingAdvisedYes.Checked)
        {
          _CopdDocument.TrainingAdvised = true;
        }
        else if (_optTrainingAdvisedNo.Checked)
        {
          _CopdDocument.TrainingAdvised = false;
        }
        else
        {
          _CopdDocument.TrainingAdvised = null;
        }
      }
      Validator.ValidateField(_pnlCopdTrainingAdvised);
      ValidateMandatoryFields();

    }

    private void _rbTrainingToDMP_COPD_CheckedChanged(object sender, EventArgs e)
    {
      // For pre-Q1 2018 records the whole handler is skipped. TrainingPriorToDMP stays unchanged
      // and the panel is not validated.
      if (!DmpUtilities.IsPreQ12018(_CopdDocument.SignatureDate.HasValue ? _CopdDocument.SignatureDate : _CopdDocument.CreatedDate))
      {
        if (!DmpUtilities.ConsumeIrrelevantRadiobuttonCheck(sender, _InitControlsRunning))
        {
          if (_rbTrainingToDMP_COPDYes.Checked)
          {
            _CopdDocument.TrainingPriorToDMP = true;
          }
          else if (_rbTrainingToDMP_COPDNo.Checked)
          {
            _CopdDocument.TrainingPriorToDMP = false;
          }
          else
          {
            _CopdDocument.TrainingPriorToDMP = null;
          }
        }
        Validator.ValidateField(pnlTrainingPriorToDMP);
        ValidateMandatoryFields();
      }
    }
    #endregion

    #region Vom Komponenten-Designer generierter Code

    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the group box with the advised panel, the nested perceived control and the
    /// prior-to-DMP panel. It wires both radio pairs and the nested control to the handlers above,
    /// so those handlers can fire on the first programmatic Checked change.
    /// </summary>
    private void InitializeComponent()
    {
      this._gbxTrainingDiabetes = new System.Windows.Forms.GroupBox();
      this.pnlTrainingPriorToDMP = new System.Windows.Forms.Panel();
      this._rbTrainingToDMP_COPDNo = new DeselectableRadioButton();
      this._rbTrainingToDMP_COPDYes = new DeselectableRadioButton();
      this.lblTrainingPriorToDmpCOPD = new System.Windows.Forms.Label();
      this._ucCopdTrainingPerceived = new TrainingPerceivedUC();
      this._pnlCopdTrainingAdvised = new System.Windows.Forms.Panel();
      this._optTrainingAdvisedNo = new DeselectableRadioButton();
      this._optTrainingAdvisedYes = new DeselectableRadioButton();
      this._lblCopdTrainingPerceived = new System.Windows.Forms.Label();
      this._lblCopdTrainingAdvised = new System.Windows.Forms.Label();
      this._gbxTrainingDiabetes.SuspendLayout();
      this.pnlTrainingPriorToDMP.SuspendLayout();
      this._pnlCopdTrainingAdvised.SuspendLayout();
      this.SuspendLayout();
      // 
      // _gbxTrainingDiabetes
      // 
      this._gbxTrainingDiabetes.Controls.Add(this.pnlTrainingPriorToDMP);
      this._gbxTrainingDiabetes.Controls.Add(this.lblTrainingPriorToDmpCOPD);
      this._gbxTrainingDiabetes.Controls.Add(this._ucCopdTrainingPerceived);
      this._gbxTrainingDiabetes.Controls.Add(this._pnlCopdTrainingAdvised);
      this._gbxTrainingDiabetes.Controls.Add(this._lblCopdTrainingPerceived);
      this._gbxTrainingDiabetes.Controls.Add(this._lblCopdTrainingAdvised);
      this._gbxTrainingDiabetes.Dock = System.Windows.Forms.DockStyle.Fill;
      this._gbxTrainingDiabetes.Location = new System.Drawing.Point(3, 3);
      this._gbxTrainingDiabetes.Name = "_gbxTrainingDiabetes";
      this._gbxTrainingDiabetes.Size = new System.Drawing.Size(700, 219);
      this._gbxTrainingDiabetes.TabIndex = 0;
      this._gbxTrainingDiabetes.TabStop = false;
      this._gbxTrainingDiabetes.Text = "COPD";
      // 
      // pnlTrainingPriorToDMP
      // 
      this.pnlTrainingPriorToDMP.Controls.Add(this._rbTrainingToDMP_COPDNo);
      this.pnlTrainingPriorToDMP.Controls.Add(this._rbTrainingToDMP_COPDYes);
      this.pnlTrainingPriorToDMP.Location = new System.Drawing.Point(298, 172);
      this.pnlTrainingPriorToDMP.Name = "pnlTrainingPriorToDMP";
      this.pnlTrainingPriorToDMP.Size = new System.Drawing.Size(100, 32);
      this.pnlTrainingPriorToDMP.TabIndex = 8;
      // 
      // _rbTrainingToDMP_COPDNo
      // 
      this._rbTrainingToDMP_COPDNo.AutoSize = true;
      this._rbTrainingToDMP_COPDNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this._rbTrainingToDMP_COPDNo.Location = new System.Drawing.Point(45, 8);
      this._rbTrainingToDMP_COPDNo.Name = "_rbTrainingToDMP_COPDNo";
      this._rbTrainingToDMP_COPDNo.Size = new System.Drawing.Size(47, 17);
      this._rbTrainingToDMP_COPDNo.TabIndex = 1;
      this._rbTrainingToDMP_COPDNo.TabStop = true;
      this._rbTrainingToDMP_COPDNo.Text = "Nein";
      this._rbTrainingToDMP_COPDNo.UseVisualStyleBackColor = true;
      this._rbTrainingToDMP_COPDNo.CheckedChanged += new System.EventHandler(this._rbTrainingToDMP_COPD_CheckedChanged);
      // 
      // _rbTrainingToDMP_COPDYes
      // 
      this._rbTrainingToDMP_COPDYes.AutoSize = true;
      this._rbTrainingToDMP_COPDYes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this._rbTrainingToDMP_COPDYes.Location = new System.Drawing.Point(3, 8);
      this._rbTrainingToDMP_COPDYes.Name = "_rbTrainingToDMP_COPDYes";
      this._rbTrainingToDMP_COPDYes.Size = new System.Drawing.Size(36, 17);
      this._rbTrainingToDMP_COPDYes.TabIndex = 0;
      this._rbTrainingToDMP_COPDYes.TabStop = true;
      this._rbTrainingToDMP_COPDYes.Text = "Ja";
      this._rbTrainingToDMP_COPDYes.UseVisualStyleBackColor = true;
      this._rbTrainingToDMP_COPDYes.CheckedChanged += new System.EventHandler(this._rbTrainingToDMP_COPD_CheckedChanged);
      // 
      // lblTrainingPriorToDmpCOPD
      // 
      this.lblTrainingPriorToDmpCOPD.Location = new System.Drawing.Point(6, 172);
      this.lblTrainingPriorToDmpCOPD.Name = "lblTrainingPriorToDmpCOPD";
      this.lblTrainingPriorToDmpCOPD.Size = new System.Drawing.Size(269, 28);
      this.lblTrainingPriorToDmpCOPD.TabIndex = 7;
      this.lblTrainingPriorToDmpCOPD.Text = "Schulung schon vor der Einschreibung in DMP bereits wahrgenommen:";
      // 
      // _ucCopdTrainingPerceived
      // 
      this._ucCopdTrainingPerceived.Location = new System.Drawing.Point(298, 55);
      this._ucCopdTrainingPerceived.Name = "_ucCopdTrainingPerceived";
      this._ucCopdTrainingPerceived.Padding = new System.Windows.Forms.Padding(3);
      this._ucCopdTrainingPerceived.Size = new System.Drawing.Size(170, 125);
      this._ucCopdTrainingPerceived.TabIndex = 4;
      this._ucCopdTrainingPerceived.CheckedChanged += new System.EventHandler(this._ucTrainingPerceived_CheckedChanged);
      // 
      // _pnlCopdTrainingAdvised
      // 
      this._pnlCopdTrainingAdvised.Controls.Add(this._optTrainingAdvisedNo);
      this._pnlCopdTrainingAdvised.Controls.Add(this._optTrainingAdvisedYes);
      this._pnlCopdTrainingAdvised.Location = new System.Drawing.Point(298, 23);
      this._pnlCopdTrainingAdvised.Name = "_pnlCopdTrainingAdvised";
      this._pnlCopdTrainingAdvised.Size = new System.Drawing.Size(100, 32);
      this._pnlCopdTrainingAdvised.TabIndex = 0;
      // 
      // _optTrainingAdvisedNo
      // 
      this._optTrainingAdvisedNo.AutoSize = true;
      this._optTrainingAdvisedNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this._optTrainingAdvisedNo.Location = new System.Drawing.Point(45, 8);
      this._optTrainingAdvisedNo.Name = "_optTrainingAdvisedNo";
      this._optTrainingAdvisedNo.Size = new System.Drawing.Size(47, 17);
      this._optTrainingAdvisedNo.TabIndex = 1;
      this._optTrainingAdvisedNo.TabStop = true;
      this._optTrainingAdvisedNo.Text = "Nein";
      this._optTrainingAdvisedNo.UseVisualStyleBackColor = true;
      this._optTrainingAdvisedNo.CheckedChanged += new System.EventHandler(this._optTrainingAdvised_CheckedChanged);
      // 
      // _optTrainingAdvisedYes
      // 
      this._optTrainingAdvisedYes.AutoSize = true;
      this._optTrainingAdvisedYes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this._optTrainingAdvisedYes.Location = new System.Drawing.Point(3, 8);
      this._optTrainingAdvisedYes.Name = "_optTrainingAdvisedYes";
      this._optTrainingAdvisedYes.Size = new System.Drawing.Size(36, 17);
      this._optTrainingAdvisedYes.TabIndex = 0;
      this._optTrainingAdvisedYes.TabStop = true;
      this._optTrainingAdvisedYes.Text = "Ja";
      this._optTrainingAdvisedYes.UseVisualStyleBackColor = true;
      this._optTrainingAdvisedYes.CheckedChanged += new System.EventHandler(this._optTrainingAdvised_CheckedChanged);
      // 
      // _lblCopdTrainingPerceived
      // 
      this._lblCopdTrainingPerceived.AutoSize = true;
      this._lblCopdTrainingPerceived.Location = new System.Drawing.Point(6, 63);
      this._lblCopdTrainingPerceived.Name = "_lblCopdTrainingPerceived";
      this._lblCopdTrainingPerceived.Size = new System.Drawing.Size(192, 13);
      this._lblCopdTrainingPerceived.TabIndex = 3;
      this._lblCopdTrainingPerceived.Text = "Empfohlene Schulung wahrgenommen:";
      // 
      // _lblCopdTrainingAdvised
      // 
      this._lblCopdTrainingAdvised.AutoSize = true;
      this._lblCopdTrainingAdvised.Location = new System.Drawing.Point(6, 33);
      this._lblCopdTrainingAdvised.Name = "_lblCopdTrainingAdvised";
      this._lblCopdTrainingAdvised.Size = new System.Drawing.Size(281, 13);
      this._lblCopdTrainingAdvised.TabIndex = 2;
      this._lblCopdTrainingAdvised.Text = "COPD-Schulung empfohlen (bei aktueller Dokumentation):";
      // 
      // TrainingCopdControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._gbxTrainingDiabetes);
      this.Name = "TrainingCopdControl";
      this.Padding = new System.Windows.Forms.Padding(3);
      this.Size = new System.Drawing.Size(706, 225);
      this._gbxTrainingDiabetes.ResumeLayout(false);
      this._gbxTrainingDiabetes.PerformLayout();
      this.pnlTrainingPriorToDMP.ResumeLayout(false);
      this.pnlTrainingPriorToDMP.PerformLayout();
      this._pnlCopdTrainingAdvised.ResumeLayout(false);
      this._pnlCopdTrainingAdvised.PerformLayout();
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.GroupBox _gbxTrainingDiabetes;
    private System.Windows.Forms.Label _lblCopdTrainingAdvised;
    private System.Windows.Forms.Label _lblCopdTrainingPerceived;
    private System.Windows.Forms.Panel _pnlCopdTrainingAdvised;
    private DeselectableRadioButton _optTrainingAdvisedNo;
    private DeselectableRadioButton _optTrainingAdvisedYes;
    private TrainingPerceivedUC _ucCopdTrainingPerceived;
    private System.Windows.Forms.Panel pnlTrainingPriorToDMP;
    private DeselectableRadioButton _rbTrainingToDMP_COPDNo;
    private DeselectableRadioButton _rbTrainingToDMP_COPDYes;
    private System.Windows.Forms.Label lblTrainingPriorToDmpCOPD;

    #endregion
  }
}
