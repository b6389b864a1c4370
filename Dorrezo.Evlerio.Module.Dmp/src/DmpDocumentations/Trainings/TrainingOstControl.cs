/*
 * Binds the osteoporosis training section of a DMP documentation to a control that builds its own
 * layout in code. The host sets Document, which may be null, and Validator, then calls
 * InitializeControls to load three answers into radio groups. Training before DMP and training
 * advised are yes/no pairs, while training perceived uses four radios tagged with
 * DmpTrainingStatus values. The first-documentation flag enables only the before-DMP group for
 * first records and only the perceived group otherwise. After loading, each user change writes its
 * group's value into the osteoporosis record, runs the optional validator and recolours the
 * labels.
 */
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Win;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Trainings
{
  [ToolboxItem(false)]
  public class TrainingOstControl : UserControl
  {
    // ------------------------------------------------------------------
    #region fields
    private DmpDocumentationDocument _Document;
    private DmpDocumentationOsteoporose _OstDocument;
    private DmpGuiValidationTool _Validator;
    /// <summary>
    /// Set only during InitializeControls, so the CheckedChanged events raised while loading the
    /// buttons are not written back into the record.
    /// </summary>
    private bool _Initializing;
    #endregion
    // ------------------------------------------------------------------
    #region ctor
    public TrainingOstControl()
    {
      InitializeComponent();
    } 
    #endregion
    // ------------------------------------------------------------------
    #region properties
    internal DmpDocumentationDocument Document {
      get { return _Document; }
      set {
        _Document = value;
        // A null document leaves _OstDocument null, and InitializeControls then returns without
        // touching the buttons.
        _OstDocument =  value == null ? null : value.DocumentationOsteoporose;
      } 
    }
    internal DmpGuiValidationTool Validator {
      get { return _Validator; }
      set { _Validator = value; }
    }
    #endregion
    // ------------------------------------------------------------------
    #region methods
    public void InitializeControls()
    {
      if (_OstDocument == null)
        return;

      _Initializing = true;
      // A missing flag counts as a follow-up. For example, null becomes false, which disables the
      // before-DMP panel and enables the perceived panel.
      bool isFirstDocumentation = _OstDocument.IsFirstDocumentation.GetValueOrDefault();

      _pnlTrainingBeforeDmp.Enabled = isFirstDocumentation;
      _pnlTrainingPerceived.Enabled = !isFirstDocumentation;

      // All three groups are loaded, including the disabled one, so a stored answer stays visible
      // there.
      SetBooleanButtons(_OstDocument.TrainingPerceivedBeforeDMP, _optBeforeYes, _optBeforeNo);
      SetBooleanButtons(_OstDocument.TrainingAdvised, _optAdvisedYes, _optAdvisedNo);
      CheckTaggedRadio(_pnlTrainingPerceived, _OstDocument.TrainingPerceived);

      _Initializing = false;

      ValidateMandatoryFields();
    }
    /// <summary>
    /// Maps a nullable bool onto a yes/no pair and sets both buttons explicitly: null checks
    /// neither, true checks only Yes, and false checks only No.
    /// </summary>
    private static void SetBooleanButtons(bool? value, RadioButton yes, RadioButton no)
    {
      yes.Checked = value.GetValueOrDefault();
      no.Checked = value.HasValue && !value.Value;
    }
    /// <summary>
    /// Checks the radio whose Tag equals value and unchecks the rest, and a null value unchecks
    /// all. For example, NotAdvised checks only the "Nicht empfohlen" radio. Every radio in parent
    /// needs a non-null Tag, which holds for the perceived panel.
    /// </summary>
    private static void CheckTaggedRadio(Control parent, object value)
    {
      foreach (Control c in parent.Controls)
      {
        RadioButton rb = c as RadioButton;
        if (rb != null)
          rb.Checked = value != null && rb.Tag.Equals(value);
      }
    } 
    #endregion
    // ------------------------------------------------------------------
    #region event handling
    private void _trainingBefore_CheckedChanged(object sender, EventArgs e)
    {
      if (_Initializing)
        return;

      // The value is rebuilt from both buttons rather than from the sender, so the order in which
      // the two radios raise their events does not matter.
      _OstDocument.TrainingPerceivedBeforeDMP = GetBooleanValue(_optBeforeYes, _optBeforeNo);
      Validate(_pnlTrainingBeforeDmp);
    }
    private void _trainingAdvised_CheckedChanged(object sender, EventArgs e)
    {
      if (_Initializing)
        return;

      _OstDocument.TrainingAdvised = GetBooleanValue(_optAdvisedYes, _optAdvisedNo);
      Validate(_pnlTrainingAdvised);
    }
    private void _trainingPerceived_CheckedChanged(object sender, EventArgs e)
    {
      if (_Initializing)
        return;

      _OstDocument.TrainingPerceived = GetSelectedTrainingStatus();
      Validate(_pnlTrainingPerceived);
    }
    /// <summary>
    /// Returns the Tag of the first checked radio in control order, or null when none is checked.
    /// The cast requires that Tag to be a DmpTrainingStatus.
    /// </summary>
    private DmpTrainingStatus? GetSelectedTrainingStatus()
    {
      foreach (Control c in _pnlTrainingPerceived.Controls)
      {
        RadioButton rb = c as RadioButton;
        if (rb != null && rb.Checked)
          return (DmpTrainingStatus)rb.Tag;
      }
      return null;
    }
    private static bool? GetBooleanValue(RadioButton yes, RadioButton no)
    {
      if (yes.Checked)
        return true;
      if (no.Checked)
        return false;
      return null;
    }
    /// <summary>
    /// The validator is optional here. Without it, only the label colours are updated.
    /// </summary>
    private void Validate(Control control)
    {
      if (_Validator != null)
        _Validator.ValidateField(control);

      ValidateMandatoryFields();
    }
    /// <summary>
    /// Only the advised label can show MANDATORY_COLOR, and only while neither advised button is
    /// checked. The other two labels always use the non-mandatory colour.
    /// </summary>
    private void ValidateMandatoryFields()
    {
      _lblTrainingAdvised.ForeColor = _optAdvisedYes.Checked || _optAdvisedNo.Checked ? DmpUtilities.NON_MANDATORY_COLOR : DmpUtilities.MANDATORY_COLOR;
      _lblTrainingBeforeDmp.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
      _lblTrainingPerceived.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
    }
    #endregion
    // ------------------------------------------------------------------
    #region designer auto generated code

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


    /// <summary>
    /// The layout is built in code. A two-column table, with a fixed 350-pixel label column and a
    /// second column taking the remaining width, holds one label and one flow panel per question.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this._grpTraining = new System.Windows.Forms.GroupBox();
      this._layout = new System.Windows.Forms.TableLayoutPanel();
      this._lblTrainingBeforeDmp = CreateLabel("Schulung bereits vor Einschreibung in das DMP wahrgenommen:");
      this._lblTrainingAdvised = CreateLabel("Osteoporose-Schulung empfohlen:");
      this._lblTrainingPerceived = CreateLabel("Empfohlene Osteoporose-Schulung wahrgenommen:");
      this._pnlTrainingBeforeDmp = CreatePanel("_pnlOstTrainingPerceivedBeforeDMP");
      this._pnlTrainingAdvised = CreatePanel("_pnlOstTrainingAdvised");
      this._pnlTrainingPerceived = CreatePanel("_pnlOstTrainingPerceived");
      this._optBeforeYes = CreateRadio("Ja", null, _trainingBefore_CheckedChanged);
      this._optBeforeNo = CreateRadio("Nein", null, _trainingBefore_CheckedChanged);
      this._pnlTrainingBeforeDmp.Controls.AddRange(new Control[] { _optBeforeYes, _optBeforeNo });

      this._optAdvisedYes = CreateRadio("Ja", null, _trainingAdvised_CheckedChanged);
      this._optAdvisedNo = CreateRadio("Nein", null, _trainingAdvised_CheckedChanged);
      this._pnlTrainingAdvised.Controls.AddRange(new Control[] { _optAdvisedYes, _optAdvisedNo });

      this._pnlTrainingPerceived.Controls.Add(CreateRadio("Ja", DmpTrainingStatus.Yes, _trainingPerceived_CheckedChanged));
      this._pnlTrainingPerceived.Controls.Add(CreateRadio("Nein", DmpTrainingStatus.No, _trainingPerceived_CheckedChanged));
      this._pnlTrainingPerceived.Controls.Add(CreateRadio("Aktuell nicht möglich", DmpTrainingStatus.CurrentlyNotPossible, _trainingPerceived_CheckedChanged));
      this._pnlTrainingPerceived.Controls.Add(CreateRadio("Nicht empfohlen", DmpTrainingStatus.NotAdvised, _trainingPerceived_CheckedChanged));

      this._layout.ColumnCount = 2;
      this._layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 350));
      this._layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100));
      this._layout.Dock = System.Windows.Forms.DockStyle.Fill;
      this._layout.AutoSize = true;
      this._layout.Controls.Add(this._lblTrainingBeforeDmp, 0, 0);
      this._layout.Controls.Add(this._pnlTrainingBeforeDmp, 1, 0);
      this._layout.Controls.Add(this._lblTrainingAdvised, 0, 1);
      this._layout.Controls.Add(this._pnlTrainingAdvised, 1, 1);
      this._layout.Controls.Add(this._lblTrainingPerceived, 0, 2);
      this._layout.Controls.Add(this._pnlTrainingPerceived, 1, 2);

      this._grpTraining.Text = "Schulungen";
      this._grpTraining.Dock = System.Windows.Forms.DockStyle.Top;
      this._grpTraining.AutoSize = true;
      this._grpTraining.Controls.Add(this._layout);

      this.BackColor = System.Drawing.Color.White;
      this.Controls.Add(this._grpTraining);
      this.Dock = System.Windows.Forms.DockStyle.Top;
      this.AutoSize = true;
      this.Name = "TrainingOstControl";
    }

    private static Label CreateLabel(string text)
    {
      return new Label() { 
        AutoSize = true, 
        Text = text,
        Margin = new Padding(6, 7, 3, 3)
      };
    }

    /// <summary>
    /// WrapContents lets the four perceived radios move onto further lines when the second column
    /// is too narrow.
    /// </summary>
    private static FlowLayoutPanel CreatePanel(string name)
    {
      return new FlowLayoutPanel() { 
        Name = name, 
        AutoSize = true, 
        Dock = DockStyle.Fill,
        WrapContents = true,
      };
    }

    /// <summary>
    /// The handler is attached as soon as the radio is built, so loading values in
    /// InitializeControls raises it. Tag holds what CheckTaggedRadio compares and
    /// GetSelectedTrainingStatus returns; the yes/no radios get a null Tag.
    /// </summary>
    private static DeselectableRadioButton CreateRadio(string text, object value, EventHandler handler)
    {
      DeselectableRadioButton rb = new DeselectableRadioButton() { AutoSize = true, Text = text, Tag = value };
      rb.CheckedChanged += handler;
      return rb;
    }

    private GroupBox _grpTraining;
    private TableLayoutPanel _layout;

    private Label _lblTrainingBeforeDmp;
    private Label _lblTrainingAdvised;
    private Label _lblTrainingPerceived;

    private FlowLayoutPanel _pnlTrainingBeforeDmp;
    private FlowLayoutPanel _pnlTrainingAdvised;
    private FlowLayoutPanel _pnlTrainingPerceived;

    private DeselectableRadioButton _optBeforeYes;
    private DeselectableRadioButton _optBeforeNo;
    private DeselectableRadioButton _optAdvisedYes;
    private DeselectableRadioButton _optAdvisedNo;
    private System.ComponentModel.IContainer components; 
    #endregion
  }
}
