/*
 * Edits one custom billing code held by a manager object, and has the manager save it.
 * ShowDialog(owner, manager) must be used: it stores the manager, takes its current code, fills
 * the fields and enables editing before the dialog opens. On OK, ValidateDialog gathers every
 * error message: text is required and must be at least five characters, the amount must parse as a
 * decimal, and a start date is needed. Only when there are no errors does SaveCustomizedZiffer
 * copy the fields into the code object and call the manager's save. A failure at either step shows
 * an error and sets e.Cancel. The code text box is enabled only when the edit fields are not, and
 * validating it asks the manager to create a new code object.
 */
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Model;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs
{
  /// <summary>
  /// Edits one custom billing code held by a WeldelorBlankoZiffernManager; ShowDialog with a manager
  /// must be used, since every handler reads _ZiffernManager and _CurrentCypher.
  /// </summary>
  public class WeldelorCustomizedZifferDialog : DialogBase
  {
    #region Fields
    /// <summary>
    /// The code object being edited. It comes from the manager's Cypher, or from CreateNewCypher
    /// after the code text box validates.
    /// </summary>
    private Blankoziffer _CurrentCypher;
    private WeldelorBlankoZiffernManager _ZiffernManager;

    private IContainer components;
    private Label lbFK5001Des;
    private TabControl tcCustomization;
    private TabPage tpZiffer;
    private GroupBox groupBox1;
    private TextBox tbText;
    private Label lbKurztext;
    private TextBox tbCypher;
    private Label lbFrom;
    private Label lbUntil;
    private TextBox tbAmount;
    private Label lbAmount;
    private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpFrom;
    private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpUntil;
    #endregion Fields

    #region Methods

    #region Constructor
    /// <summary>
    /// The base dialog's accept button is renamed to Save and then detached, so pressing Enter in a
    /// field does not submit.
    /// </summary>
    public WeldelorCustomizedZifferDialog()
    {
      InitializeComponent();
      ((Button)AcceptButton).Text = SR.ButtonSave;
      AcceptButton = null;
    }
    #endregion Constructor

    #region FillCommonControls
    /// <summary>
    /// DateTime.MinValue means unset. An unset start date shows today, and an unset end date leaves
    /// the editor empty.
    /// </summary>
    private void FillCommonControls()
    {
      tbText.Text = _CurrentCypher.Name;
      tbAmount.Text = _CurrentCypher.Amount.ToString();
      if (_CurrentCypher.ValidFrom.Equals(DateTime.MinValue))
      {
        dtpFrom.Value = DateTime.Today;
      }
      else
      {
        dtpFrom.Value = _CurrentCypher.ValidFrom;
      }
      if (_CurrentCypher.ValidUntil.Equals(DateTime.MinValue))
      {
        dtpUntil.Value = null;
      }
      else
      {
        dtpUntil.Value = _CurrentCypher.ValidUntil;
      }
    }
    #endregion FillCommonControls
    /// <summary>
    /// Drops the last character and expects a non-empty label ending in a colon: "Betrag:" becomes
    /// "Betrag".
    /// </summary>
    private string GetLabelTextWithoutColon(string labelText)
    {
      return labelText.Remove(labelText.Length - 1);
    }
    #region ValidateDialog
    /// <summary>
    /// Returns true only when no message was appended. Empty text reports only the mandatory error,
    /// not the length error. Text "abc" with amount "x" yields two messages: minimum length and
    /// format.
    /// </summary>
    private bool ValidateDialog(out string errMsg)
    {
      System.Text.StringBuilder errors = new System.Text.StringBuilder();

      #region mandatory field validations
      if (string.IsNullOrEmpty(tbText.Text))
      {
        errors.AppendFormat(SR.CustomizedZifferDialogErrMandatory, GetLabelTextWithoutColon(lbKurztext.Text));
      }
      #endregion

      #region length validations
      decimal result = Decimal.MinusOne;
      if (!string.IsNullOrEmpty(tbText.Text) && tbText.Text.Length < 5)
      {
        errors.AppendFormat(SR.CustomizedZifferDialogErrMinLength, GetLabelTextWithoutColon(lbKurztext.Text));
      }
      #endregion

      #region format validations
      // An empty amount is allowed here; only text that does not parse as a decimal is reported.
      if (!string.IsNullOrEmpty(tbAmount.Text) && !Decimal.TryParse(tbAmount.Text, out result))
      {
        errors.AppendFormat(SR.CustomizedZifferDialogErrFormat, GetLabelTextWithoutColon(lbAmount.Text));
      }
      #endregion
      #region timerange Validations
      if (dtpFrom.Value.Equals(DateTime.MinValue))
      {
        errors.AppendFormat(SR.CustomizedZifferDialogTimeRange_From, GetLabelTextWithoutColon(lbFrom.Text));
      }
      #endregion

      errMsg = errors.ToString();
      return errMsg.Length > 0 ? false : true;
    }
    #endregion ValidateDialog

    #region CustomizeZifferSave
    /// <summary>
    /// Name and Description both take the text field. The amount is overwritten only when it
    /// parses, so an empty amount keeps the previous value. An end date at the editor's MinDate or
    /// MaxDate is stored as DateTime.MinValue, which FillCommonControls reads back as no end date.
    /// The result is whatever the manager's save returns.
    /// </summary>
    private bool SaveCustomizedZiffer()
    {
      _CurrentCypher.Name = tbText.Text;
      _CurrentCypher.Description = tbText.Text;
      decimal value = new Decimal(-1, -1, -1, true, 0);
      if (Decimal.TryParse(tbAmount.Text, out value))
      {
        _CurrentCypher.Amount = value;
      }
      _CurrentCypher.ValidFrom = dtpFrom.DateTime;
      if (dtpUntil.DateTime.Equals(dtpUntil.MinDate) || dtpUntil.DateTime.Equals(dtpUntil.MaxDate))
        _CurrentCypher.ValidUntil = DateTime.MinValue;
      else
        _CurrentCypher.ValidUntil = dtpUntil.DateTime;
      return _ZiffernManager.SaveCustomizedCypher();
    }
    #endregion CustomizeZifferSave

    #region SetControlsEnabledState
    /// <summary>
    /// Toggles the tab control's pages as a block, and sets the code text box to the opposite
    /// state, so code entry and field editing never happen at the same time.
    /// </summary>
    private void SetControlsEnabledState(bool enabled)
    {
      foreach (Control item in tcCustomization.Controls)
      {
        item.Enabled = enabled;
      }
      tbCypher.Enabled = !enabled;
      if (enabled)
      {
        tbText.Focus();
      }
    }
    #endregion SetControlsEnabledState

    #region CustomizeZifferDialog_Load
    private void CustomizedZifferDialog_Load(object sender, EventArgs e) { }
    #endregion CustomizeZifferDialog_Load

    #region ShowDialog
    /// <summary>
    /// Manager and code object must be assigned before FillCommonControls, which reads
    /// _CurrentCypher. Enabling the fields disables the code box, so its Validating handler does
    /// not run while an existing code is edited.
    /// </summary>
    internal DialogResult ShowDialog(IWin32Window owner, WeldelorBlankoZiffernManager ziffernManager)
    {
      _ZiffernManager = ziffernManager;
      _CurrentCypher = _ZiffernManager.Cypher;
      Text = SR.CustomizedZifferDialogTextEdit;
      tbCypher.Text = _CurrentCypher.Ziffer;
      FillCommonControls();
      SetControlsEnabledState(true);
      return ShowDialog(owner);
    }
    #endregion Showdialog
    #endregion Methods

    #region EventHandler

    #region ZifferTextBoxValidating
    /// <summary>
    /// Skipped while the Cancel button is active, so the user can leave without a valid code. An
    /// accepted code gets a new code object and unlocks the fields. A rejected code shows the
    /// manager's message and keeps focus, with its text selected.
    /// </summary>
    private void ZifferTextBoxValidating(object sender, CancelEventArgs e)
    {
      if (this.ActiveControl != this.CancelButton)
      {
        string message = null;
        CheckNewZifferResult result = _ZiffernManager.CheckNewCypher(tbCypher.Text, out message);
        if (result == CheckNewZifferResult.OK)
        {
          _CurrentCypher = _ZiffernManager.CreateNewCypher(tbCypher.Text);
          SetControlsEnabledState(true);
        }
        else
        {
          MessageDialog.ShowError(this, message);
          e.Cancel = true;
          tbCypher.Focus();
          tbCypher.SelectAll();
        }
      }
    }
    #endregion ZifferTextBox_Validating

    #region ZifferTextBoxKeyDown
    private void ZifferTextBoxKeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        // A fresh CancelEventArgs is passed and its Cancel value is not read afterwards. Enter
        // therefore only triggers the check and the focus handling.
        ZifferTextBoxValidating(sender, new CancelEventArgs());
      }
    }
    #endregion ZifferTextBoxKeyDown

    #region CustomizationTabControlSelectedIndexChanged
    private void CustomizationTabControlSelectedIndexChanged(object sender, EventArgs e)
    {

    }
    #endregion CustomizationTabControlSelectedIndexChanged

    #region AmountTextBoxLeave
    /// <summary>
    /// Only warns and does not keep focus; the same check runs again in ValidateDialog when OK is
    /// pressed.
    /// </summary>
    private void AmountTextBoxLeave(object sender, EventArgs e)
    {
      decimal result = Decimal.MinusOne;
      if (!string.IsNullOrEmpty(tbAmount.Text) && !Decimal.TryParse(tbAmount.Text, out result))
      {
        MessageDialog.ShowError(
          string.Format(SR.CustomizedZifferDialogErrFormat, GetLabelTextWithoutColon(lbAmount.Text)));
        return;
      }
    }
    #endregion AmountTextBoxLeave

    #region OnOkButtonClick
    /// <summary>
    /// No save is attempted when validation fails. Either failure sets e.Cancel before the base
    /// handler runs.
    /// </summary>
    protected override void OnOkButtonClick(CancelEventArgs e)
    {
      string message = string.Empty;
      if (ValidateDialog(out message))
      {
        if (!SaveCustomizedZiffer())
        {
          MessageDialog.ShowError(this, SR.CustomizedZifferDialogSavingError);
          e.Cancel = true;
        }
      }
      else
      {
        MessageDialog.ShowError(this, SR.CustomizedZifferDialogValidationErr + message);
        e.Cancel = true;
      }
      base.OnOkButtonClick(e);
    }
    #endregion OnOkButtonClick

    #endregion EventHandler

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The code text box starts disabled. The start date editor is not nullable, while the end date
    /// editor accepts the null that FillCommonControls assigns. The title set here is replaced in
    /// ShowDialog.
    /// </summary>
    private void InitializeComponent()
    {
      this.tcCustomization = new System.Windows.Forms.TabControl();
      this.tpZiffer = new System.Windows.Forms.TabPage();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.tbAmount = new System.Windows.Forms.TextBox();
      this.lbAmount = new System.Windows.Forms.Label();
      this.lbUntil = new System.Windows.Forms.Label();
      this.lbFrom = new System.Windows.Forms.Label();
      this.tbText = new System.Windows.Forms.TextBox();
      this.lbKurztext = new System.Windows.Forms.Label();
      this.lbFK5001Des = new System.Windows.Forms.Label();
      this.tbCypher = new System.Windows.Forms.TextBox();
      this.dtpFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this.dtpUntil = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this.ContentPanel.SuspendLayout();
      this.tcCustomization.SuspendLayout();
      this.tpZiffer.SuspendLayout();
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dtpFrom)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtpUntil)).BeginInit();
      this.SuspendLayout();
      // 
      // ContentPanel
      // 
      this.ContentPanel.Controls.Add(this.tbCypher);
      this.ContentPanel.Controls.Add(this.lbFK5001Des);
      this.ContentPanel.Controls.Add(this.tcCustomization);
      this.ContentPanel.Size = new System.Drawing.Size(779, 184);
      // 
      // BtnPanel
      // 
      this.BtnPanel.Location = new System.Drawing.Point(0, 0);
      this.BtnPanel.Size = new System.Drawing.Size(635, 36);
      // 
      // tcCustomization
      // 
      this.tcCustomization.Controls.Add(this.tpZiffer);
      this.tcCustomization.Dock = System.Windows.Forms.DockStyle.Top;
      this.tcCustomization.Location = new System.Drawing.Point(0, 0);
      this.tcCustomization.Name = "tcCustomization";
      this.tcCustomization.SelectedIndex = 0;
      this.tcCustomization.Size = new System.Drawing.Size(779, 182);
      this.tcCustomization.TabIndex = 2;
      this.tcCustomization.SelectedIndexChanged += new System.EventHandler(this.CustomizationTabControlSelectedIndexChanged);
      // 
      // tpZiffer
      // 
      this.tpZiffer.Controls.Add(this.groupBox1);
      this.tpZiffer.Location = new System.Drawing.Point(4, 22);
      this.tpZiffer.Name = "tpZiffer";
      this.tpZiffer.Padding = new System.Windows.Forms.Padding(3);
      this.tpZiffer.Size = new System.Drawing.Size(771, 156);
      this.tpZiffer.TabIndex = 0;
      this.tpZiffer.Text = "Ziffer";
      this.tpZiffer.UseVisualStyleBackColor = true;
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.dtpUntil);
      this.groupBox1.Controls.Add(this.dtpFrom);
      this.groupBox1.Controls.Add(this.tbAmount);
      this.groupBox1.Controls.Add(this.lbAmount);
      this.groupBox1.Controls.Add(this.lbUntil);
      this.groupBox1.Controls.Add(this.lbFrom);
      this.groupBox1.Controls.Add(this.tbText);
      this.groupBox1.Controls.Add(this.lbKurztext);
      this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
      this.groupBox1.Location = new System.Drawing.Point(3, 3);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(765, 133);
      this.groupBox1.TabIndex = 0;
      this.groupBox1.TabStop = false;
      // 
      // tbAmount
      // 
      this.tbAmount.Location = new System.Drawing.Point(108, 45);
      this.tbAmount.Name = "tbAmount";
      this.tbAmount.Size = new System.Drawing.Size(100, 20);
      this.tbAmount.TabIndex = 9;
      this.tbAmount.Leave += new System.EventHandler(this.AmountTextBoxLeave);
      // 
      // lbAmount
      // 
      this.lbAmount.AutoSize = true;
      this.lbAmount.Location = new System.Drawing.Point(6, 48);
      this.lbAmount.Name = "lbAmount";
      this.lbAmount.Size = new System.Drawing.Size(41, 13);
      this.lbAmount.TabIndex = 8;
      this.lbAmount.Text = "Betrag:";
      // 
      // lbUntil
      // 
      this.lbUntil.AutoSize = true;
      this.lbUntil.Location = new System.Drawing.Point(218, 77);
      this.lbUntil.Name = "lbUntil";
      this.lbUntil.Size = new System.Drawing.Size(23, 13);
      this.lbUntil.TabIndex = 7;
      this.lbUntil.Text = "bis:";
      // 
      // lbFrom
      // 
      this.lbFrom.AutoSize = true;
      this.lbFrom.Location = new System.Drawing.Point(6, 77);
      this.lbFrom.Name = "lbFrom";
      this.lbFrom.Size = new System.Drawing.Size(75, 13);
      this.lbFrom.TabIndex = 4;
      this.lbFrom.Text = "Gültigkeit von:";
      // 
      // tbText
      // 
      this.tbText.Location = new System.Drawing.Point(108, 19);
      this.tbText.MaxLength = 300;
      this.tbText.Name = "tbText";
      this.tbText.Size = new System.Drawing.Size(651, 20);
      this.tbText.TabIndex = 1;
      // 
      // lbKurztext
      // 
      this.lbKurztext.AutoSize = true;
      this.lbKurztext.Location = new System.Drawing.Point(6, 22);
      this.lbKurztext.Name = "lbKurztext";
      this.lbKurztext.Size = new System.Drawing.Size(31, 13);
      this.lbKurztext.TabIndex = 0;
      this.lbKurztext.Text = "Text:";
      // 
      // lbFK5001Des
      // 
      this.lbFK5001Des.AutoSize = true;
      this.lbFK5001Des.Location = new System.Drawing.Point(640, 3);
      this.lbFK5001Des.Name = "lbFK5001Des";
      this.lbFK5001Des.Size = new System.Drawing.Size(34, 13);
      this.lbFK5001Des.TabIndex = 0;
      this.lbFK5001Des.Text = "Ziffer:";
      // 
      // tbCypher
      // 
      this.tbCypher.Enabled = false;
      this.tbCypher.Location = new System.Drawing.Point(716, 0);
      this.tbCypher.Name = "tbCypher";
      this.tbCypher.Size = new System.Drawing.Size(60, 20);
      this.tbCypher.TabIndex = 1;
      this.tbCypher.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ZifferTextBoxKeyDown);
      this.tbCypher.Validating += new System.ComponentModel.CancelEventHandler(this.ZifferTextBoxValidating);
      // 
      // dtpFrom
      // 
      this.dtpFrom.Location = new System.Drawing.Point(108, 71);
      this.dtpFrom.Name = "dtpFrom";
      this.dtpFrom.Nullable = false;
      this.dtpFrom.Size = new System.Drawing.Size(104, 21);
      this.dtpFrom.TabIndex = 10;
      // 
      // dtpUntil
      // 
      this.dtpUntil.Location = new System.Drawing.Point(247, 71);
      this.dtpUntil.Name = "dtpUntil";
      this.dtpUntil.Size = new System.Drawing.Size(104, 21);
      this.dtpUntil.TabIndex = 11;
      // 
      // WeldelorCustomizedZifferDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(803, 238);
      this.Name = "WeldelorCustomizedZifferDialog";
      this.Text = "Neue Leistungsziffer anlegen";
      this.Load += new System.EventHandler(this.CustomizedZifferDialog_Load);
      this.ContentPanel.ResumeLayout(false);
      this.ContentPanel.PerformLayout();
      this.tcCustomization.ResumeLayout(false);
      this.tpZiffer.ResumeLayout(false);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dtpFrom)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtpUntil)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
