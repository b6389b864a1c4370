/*
 * A WinForms user control for entering the U9 assessment of a child examination booklet. It covers
 * body measurements, vaccination checkboxes, remarks, and four confirmed and four suspected ICD
 * diagnoses, all bound through bindingSource1 to the booklet's U9 object passed to the
 * constructor. When focus leaves an ICD code box, the code is looked up through IDiagnosisService.
 * A hit fills the read-only text box beside it; a miss shows an error and clears the code. For
 * suspected diagnoses, the free-text box below each code is editable only while that code is
 * present: this is set first from the bound object, then again on every Leave.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;

// ReSharper disable once CheckNamespace
namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
  /// <summary>
  /// The base class supplies _errorProvider, which the data constructor points at the same binding
  /// source as the controls.
  /// </summary>
  public class U9BewertungUC : Mutterpass.UI.ErrorProviderControl
  {
    /// <summary>
    /// Owns bindingSource1 and _tipDiagnose, so Dispose releases both through this container.
    /// </summary>
    private IContainer components;

    private TextBox _tbU9BodyKopfumfangCm;
    /// <summary>
    /// Source of every DataBindings entry. The designer types it as U9BO, and the data constructor
    /// replaces that with the booklet's U9BOInstanz.
    /// </summary>
    private BindingSource bindingSource1;
    private Label _ulU9BodyKopfumfangCm;
    private TextBox _tbU9BodyKoerperlaengeCm;
    private Label _ulU9BodyKoerperlaengeCm;
    private TextBox _tbU9BodyBemerkungen;
    private TextBox _tbU9BodyGesicherteDiagnose4;
    private TextBox _tbU9BodyGesicherteDiagnose3;
    private TextBox _tbU9BodyGesicherteDiagnose2;
    private TextBox _tbU9BodyGesicherteDiagnoseText4;
    private Panel _pnlU9Bewertung;
    private CheckBox _chU9BodyGesamteindruck;
    private CheckBox _chU9BodyImpfungenErfolgt;
    private Label _lbU9BodyImpfungenErfolgt;
    private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpU9BodyNaechsterImpftermin;
    private Infragistics.Win.Misc.UltraLabel _ulU9BodyNaechsterImpftermin;
    private CheckBox _chU9BodyAufklaerungUeberImpfungenErfolgt;
    private Label _lbU9BodyAufklaerungUeberImpfungenErfolgt;
    private TextBox _tbU9BodyGesicherteDiagnoseText3;
    private TextBox _tbU9BodyGesicherteDiagnoseText2;
    private TextBox _tbU9BodyGesicherteDiagnoseText1;
    private Label _ulU9BodyGesicherteDiagnose4;
    private Label _ulU9BodyGesicherteDiagnose2;
    private Label _ulU9BodyGesicherteDiagnose3;
    private Label _ulU9BodyGesicherteDiagnose1;
    private Label _ulU9BodyKoerpergewichtG;
    private TextBox _tbU9BodyGesicherteDiagnose1;
    private GroupBox _gbU9Bewertung;
    private TextBox _tbU9BodyKoerpergewichtG;
    private Label _ulU9BodyBemerkungen;
    private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpU9BodyGeburtsdatum;
    private Label _ulU9BodyGeburtsdatum;
    private Label _ulU9KindGeschlecht;
    private TextBox _tbKUHPatientGender;
    private TextBox _tbU9BodyVerdachtsdiagnose4;
    private TextBox _tbU9BodyVerdachtsdiagnose3;
    private TextBox _tbU9BodyVerdachtsdiagnose2;
    private TextBox _tbU9BodyVerdachtsdiagnoseText4;
    private TextBox _tbU9BodyVerdachtsdiagnoseText3;
    private TextBox _tbU9BodyVerdachtsdiagnoseText2;
    private TextBox _tbU9BodyVerdachtsdiagnoseText1;
    private TextBox _tbU9BodyVerdachtsdiagnose1;
    private Label _ulU9BodyVerdachtsdiagnose4;
    private Label _ulU9BodyVerdachtsdiagnose3;
    private Label _ulU9BodyVerdachtsdiagnose2;
    private Label _ulU9BodyVerdachtsdiagnose1;
    private Label label1;
    private TextBox _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText3;
    private Label label3;
    private TextBox _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText2;
    private Label label2;
    private TextBox _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText1;
    private TextBox _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText4;
    private Label label4;
    /// <summary>
    /// One tooltip shared by all eight looked-up diagnosis text boxes. It appears after 150 ms and
    /// hides after 10 s; each box's tip text is kept current by _textChanged.
    /// </summary>
    private ToolTip _tipDiagnose;
    private GroupBox _gpGesicherteDiagnosen;
    private GroupBox _gpVerdachtsdiagnosen;

    /// <summary>
    /// Only builds the controls. No data object is set, no tooltip handlers are attached and the
    /// free-text boxes keep their designer state, editable with Window background.
    /// </summary>
    public U9BewertungUC()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="U9BewertungUC"/> class.
    /// </summary>
    public U9BewertungUC(Beo.MutterKindPaket.KinderuntersuchungsheftBO pKinderuntersuchungsheft)
    {
      InitializeComponent();

      // From here on, every designer binding reads and writes this object's properties rather than
      // the U9BO type placeholder.
      bindingSource1.DataSource = pKinderuntersuchungsheft.U9BOInstanz;

      // The error provider shares the binding source, so it tracks the same object and list
      // position as the controls.
      _errorProvider.DataSource = bindingSource1;

      // Birth date and gender are not bound. They are copied once here into read-only controls and
      // do not follow later changes to the booklet.
      _dtpU9BodyGeburtsdatum.Value = pKinderuntersuchungsheft.PatientBirthDate;
      _tbKUHPatientGender.Text = pKinderuntersuchungsheft.GenderText;

      // Für die Anzeige der Diagnosen im Tooltip
      _tbU9BodyGesicherteDiagnoseText1.TextChanged += new EventHandler(_textChanged);
      _tbU9BodyGesicherteDiagnoseText2.TextChanged += new EventHandler(_textChanged);
      _tbU9BodyGesicherteDiagnoseText3.TextChanged += new EventHandler(_textChanged);
      _tbU9BodyGesicherteDiagnoseText4.TextChanged += new EventHandler(_textChanged);

      // Only the looked-up description boxes get tooltips; the code boxes and the free-text boxes
      // have none.
      _tbU9BodyVerdachtsdiagnoseText1.TextChanged += new EventHandler(_textChanged);
      _tbU9BodyVerdachtsdiagnoseText2.TextChanged += new EventHandler(_textChanged);
      _tbU9BodyVerdachtsdiagnoseText3.TextChanged += new EventHandler(_textChanged);
      _tbU9BodyVerdachtsdiagnoseText4.TextChanged += new EventHandler(_textChanged);

      // Runs after the data source is set and reads the codes from the business object, not from
      // the controls, to decide which free-text boxes start locked.
      SetPropertyOfAbVerdachtsdiagnosen(pKinderuntersuchungsheft);
    }

    /// <summary>
    /// Sucht die Diagnose (Text) zum eingegebenen Schlüssel
    /// </summary>
    /// <param name="pICD">Schlüssel</param>
    /// <param name="pICDTextField">ICD Feld</param>
    /// <param name="pICDTextFieldForDiagnoses">ICD Diagnoses Feld</param>
    /// <returns>Die Diagnose</returns>
    private string GetPatientDiagnosis(string pICD, TextBox pICDTextField, TextBox pICDTextFieldForDiagnoses)
    {
      // The service is resolved on every call. The code is matched against FK6001, and the
      // matching object's FK6100 is the text returned.
      var patientDiagnosis = ServiceManager.GetService<IDiagnosisService>().GetDiagnosisByFK6001(pICD);
      if (patientDiagnosis != null)
      {
        return patientDiagnosis.FK6100;
      }

      // On a miss, the error dialog is shown first and the entered code is then cleared. Callers
      // that reread the code box therefore find it empty.
      MessageDialog.ShowError(SR.Error_NoMatch_ICD10);
      pICDTextField.Text = string.Empty;

      // Confirmed diagnoses pass null here because they have no free-text box; suspected diagnoses
      // pass theirs so a failed code also locks it.
      if (null != pICDTextFieldForDiagnoses)
      {
        pICDTextFieldForDiagnoses.ReadOnly = true;
        pICDTextFieldForDiagnoses.BackColor = Color.WhiteSmoke;
      }

      // The caller writes this empty string into the description box, so an unknown code leaves
      // both boxes empty.
      return string.Empty;
    }

    /// <summary>
    /// Handles all four suspected-diagnosis slots the same way. A null or empty code locks the
    /// free-text box (ReadOnly, WhiteSmoke); any other value unlocks it (White). If U9BOInstanz is
    /// null, nothing changes and the boxes keep their designer state.
    /// </summary>
    private void SetPropertyOfAbVerdachtsdiagnosen(Beo.MutterKindPaket.KinderuntersuchungsheftBO pKinderuntersuchungsheft)
    {
      if (null != pKinderuntersuchungsheft.U9BOInstanz)
      {
        // Example: U9BodyVerdachtsdiagnose1 is "" in the object, so free-text box 1 starts
        // read-only and grey even if it still holds stored text.
        if (pKinderuntersuchungsheft.U9BOInstanz.U9BodyVerdachtsdiagnose1 == null || (string.Empty.Equals(pKinderuntersuchungsheft.U9BOInstanz.U9BodyVerdachtsdiagnose1)))
        {
          _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText1.ReadOnly = true;
          _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = Color.WhiteSmoke;
        }
        else
        {
          _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText1.ReadOnly = false;
          _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = Color.White;
        }

        if (pKinderuntersuchungsheft.U9BOInstanz.U9BodyVerdachtsdiagnose2 == null || (string.Empty.Equals(pKinderuntersuchungsheft.U9BOInstanz.U9BodyVerdachtsdiagnose2)))
        {
          _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText2.ReadOnly = true;
          _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = Color.WhiteSmoke;
        }
        else
        {
          _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText2.ReadOnly = false;
          _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = Color.White;
        }

        if (pKinderuntersuchungsheft.U9BOInstanz.U9BodyVerdachtsdiagnose3 == null || (string.Empty.Equals(pKinderuntersuchungsheft.U9BOInstanz.U9BodyVerdachtsdiagnose3)))
        {
          _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText3.ReadOnly = true;
          _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = Color.WhiteSmoke;
        }
        else
        {
          _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText3.ReadOnly = false;
          _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = Color.White;
        }

        if (pKinderuntersuchungsheft.U9BOInstanz.U9BodyVerdachtsdiagnose4 == null || (string.Empty.Equals(pKinderuntersuchungsheft.U9BOInstanz.U9BodyVerdachtsdiagnose4)))
        {
          _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText4.ReadOnly = true;
          _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = Color.WhiteSmoke;
        }
        else
        {
          _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText4.ReadOnly = false;
          _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = Color.White;
        }
      }
    }

    /// <summary>
    /// Behandelt: Wenn die Fokus verlassen wird, wird die Diagnose geholt und im Textfeld angezeigt
    /// </summary>
    private void _tbU9BodyGesicherteDiagnose1_Leave(object sender, EventArgs e)
    {
      // An empty code box triggers no lookup, so the description text from an earlier lookup stays
      // in place.
      if (!(_tbU9BodyGesicherteDiagnose1.Text.Equals(string.Empty)))
      {
        // The code box itself is passed so GetPatientDiagnosis can clear it on a miss; null means
        // there is no free-text box to lock.
        _tbU9BodyGesicherteDiagnoseText1.Text = GetPatientDiagnosis(_tbU9BodyGesicherteDiagnose1.Text, _tbU9BodyGesicherteDiagnose1, null);
      }
    }

    /// <summary>
    /// Behandelt: Wenn die Fokus verlassen wird, wird die Diagnose geholt und im Textfeld angezeigt
    /// </summary>
    private void _tbU9BodyGesicherteDiagnose2_Leave(object sender, EventArgs e)
    {
      if (!(_tbU9BodyGesicherteDiagnose2.Text.Equals(string.Empty)))
      {
        _tbU9BodyGesicherteDiagnoseText2.Text = GetPatientDiagnosis(_tbU9BodyGesicherteDiagnose2.Text, _tbU9BodyGesicherteDiagnose2, null);
      }
    }

    /// <summary>
    /// Behandelt: Wenn die Fokus verlassen wird, wird die Diagnose geholt und im Textfeld angezeigt
    /// </summary>
    private void _tbU9BodyGesicherteDiagnose3_Leave(object sender, EventArgs e)
    {
      if (!(_tbU9BodyGesicherteDiagnose3.Text.Equals(string.Empty)))
      {
        _tbU9BodyGesicherteDiagnoseText3.Text = GetPatientDiagnosis(_tbU9BodyGesicherteDiagnose3.Text, _tbU9BodyGesicherteDiagnose3, null);
      }
    }

    /// <summary>
    /// Behandelt: Wenn die Fokus verlassen wird, wird die Diagnose geholt und im Textfeld angezeigt
    /// </summary>
    private void _tbU9BodyGesicherteDiagnose4_Leave(object sender, EventArgs e)
    {
      if (!(_tbU9BodyGesicherteDiagnose4.Text.Equals(string.Empty)))
      {
        _tbU9BodyGesicherteDiagnoseText4.Text = GetPatientDiagnosis(_tbU9BodyGesicherteDiagnose4.Text, _tbU9BodyGesicherteDiagnose4, null);
      }
    }

    /// <summary>
    /// Behandelt: Wenn die Fokus verlassen wird, wird die Diagnose geholt und im Textfeld angezeigt
    /// </summary>
    private void _tbU9BodyVerdachtsdiagnose1_Leave(object sender, EventArgs e)
    {
      if (!(_tbU9BodyVerdachtsdiagnose1.Text.Equals(string.Empty)))
      {
        // This lookup can clear _tbU9BodyVerdachtsdiagnose1 and lock the free-text box, so the
        // code box must be read again afterwards.
        _tbU9BodyVerdachtsdiagnoseText1.Text = GetPatientDiagnosis(_tbU9BodyVerdachtsdiagnose1.Text, _tbU9BodyVerdachtsdiagnose1, _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText1);

        // The code box is still non-empty only if the lookup succeeded. Example: an unknown code
        // is cleared inside GetPatientDiagnosis, this test fails and the free-text box stays
        // locked.
        if (!(_tbU9BodyVerdachtsdiagnose1.Text.Equals(string.Empty)))
        {
          _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText1.ReadOnly = false;
          _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = System.Drawing.Color.White;
        }
      }
      else
      {
        // Leaving with an empty code locks the free-text box but keeps whatever text it already
        // holds.
        _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText1.ReadOnly = true;
        _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = System.Drawing.Color.WhiteSmoke;
      }
    }

    /// <summary>
    /// Behandelt: Wenn die Fokus verlassen wird, wird die Diagnose geholt und im Textfeld angezeigt
    /// </summary>
    private void _tbU9BodyVerdachtsdiagnose2_Leave(object sender, EventArgs e)
    {
      if (!(_tbU9BodyVerdachtsdiagnose2.Text.Equals(string.Empty)))
      {
        // Same sequence as slot 1: look up, then unlock the free-text box only if the code
        // survived the lookup.
        _tbU9BodyVerdachtsdiagnoseText2.Text = GetPatientDiagnosis(_tbU9BodyVerdachtsdiagnose2.Text, _tbU9BodyVerdachtsdiagnose2, _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText2);

        if (!(_tbU9BodyVerdachtsdiagnose2.Text.Equals(string.Empty)))
        {
          _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText2.ReadOnly = false;
          _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = System.Drawing.Color.White;
        }
      }
      else
      {
        _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText2.ReadOnly = true;
        _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = System.Drawing.Color.WhiteSmoke;
      }
    }

    /// <summary>
    /// Behandelt: Wenn die Fokus verlassen wird, wird die Diagnose geholt und im Textfeld angezeigt
    /// </summary>
    private void _tbU9BodyVerdachtsdiagnose3_Leave(object sender, EventArgs e)
    {
      if (!(_tbU9BodyVerdachtsdiagnose3.Text.Equals(string.Empty)))
      {
        // Same sequence as slot 1, applied to slot 3 and its free-text box.
        _tbU9BodyVerdachtsdiagnoseText3.Text = GetPatientDiagnosis(_tbU9BodyVerdachtsdiagnose3.Text, _tbU9BodyVerdachtsdiagnose3, _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText3);

        if (!(_tbU9BodyVerdachtsdiagnose3.Text.Equals(string.Empty)))
        {
          _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText3.ReadOnly = false;
          _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = System.Drawing.Color.White;
        }
      }
      else
      {
        _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText3.ReadOnly = true;
        _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = System.Drawing.Color.WhiteSmoke;
      }
    }

    /// <summary>
    /// Behandelt: Wenn die Fokus verlassen wird, wird die Diagnose geholt und im Textfeld angezeigt
    /// </summary>
    private void _tbU9BodyVerdachtsdiagnose4_Leave(object sender, EventArgs e)
    {
      if (!(_tbU9BodyVerdachtsdiagnose4.Text.Equals(string.Empty)))
      {
        // Same sequence as slot 1, applied to slot 4 and its free-text box.
        _tbU9BodyVerdachtsdiagnoseText4.Text = GetPatientDiagnosis(_tbU9BodyVerdachtsdiagnose4.Text, _tbU9BodyVerdachtsdiagnose4, _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText4);

        if (!(_tbU9BodyVerdachtsdiagnose4.Text.Equals(string.Empty)))
        {
          _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText4.ReadOnly = false;
          _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = System.Drawing.Color.White;
        }
      }
      else
      {
        _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText4.ReadOnly = true;
        _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = System.Drawing.Color.WhiteSmoke;
      }
    }

    /// <summary>
    /// Behandelt: Wert für TextChanged im ToolTip setzen
    /// </summary>
    private void _textChanged(object sender, EventArgs e)
    {
      // The direct cast assumes the sender is a TextBox, which holds for the eight handlers
      // attached in the data constructor. The tip mirrors the full current text, including changes
      // made through the binding.
      _tipDiagnose.SetToolTip((TextBox)sender, ((TextBox)sender).Text);
    }

/// <summary> 
/// Verwendete Ressourcen bereinigen.
/// </summary>
/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
      // components holds only bindingSource1 and _tipDiagnose. The child controls are released
      // through base.Dispose, which disposes the Controls collection.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      this._tbU9BodyKopfumfangCm = new System.Windows.Forms.TextBox();
      this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
      this._ulU9BodyKopfumfangCm = new System.Windows.Forms.Label();
      this._tbU9BodyKoerperlaengeCm = new System.Windows.Forms.TextBox();
      this._ulU9BodyKoerperlaengeCm = new System.Windows.Forms.Label();
      this._tbU9BodyBemerkungen = new System.Windows.Forms.TextBox();
      this._tbU9BodyGesicherteDiagnose4 = new System.Windows.Forms.TextBox();
      this._tbU9BodyGesicherteDiagnose3 = new System.Windows.Forms.TextBox();
      this._tbU9BodyGesicherteDiagnose2 = new System.Windows.Forms.TextBox();
      this._tbU9BodyGesicherteDiagnoseText4 = new System.Windows.Forms.TextBox();
      this._pnlU9Bewertung = new System.Windows.Forms.Panel();
      this._chU9BodyGesamteindruck = new System.Windows.Forms.CheckBox();
      this._chU9BodyImpfungenErfolgt = new System.Windows.Forms.CheckBox();
      this._lbU9BodyImpfungenErfolgt = new System.Windows.Forms.Label();
      this._dtpU9BodyNaechsterImpftermin = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this._ulU9BodyNaechsterImpftermin = new Infragistics.Win.Misc.UltraLabel();
      this._chU9BodyAufklaerungUeberImpfungenErfolgt = new System.Windows.Forms.CheckBox();
      this._lbU9BodyAufklaerungUeberImpfungenErfolgt = new System.Windows.Forms.Label();
      this._tbU9BodyGesicherteDiagnoseText3 = new System.Windows.Forms.TextBox();
      this._tbU9BodyGesicherteDiagnoseText2 = new System.Windows.Forms.TextBox();
      this._tbU9BodyGesicherteDiagnoseText1 = new System.Windows.Forms.TextBox();
      this._ulU9BodyGesicherteDiagnose4 = new System.Windows.Forms.Label();
      this._ulU9BodyGesicherteDiagnose2 = new System.Windows.Forms.Label();
      this._ulU9BodyGesicherteDiagnose3 = new System.Windows.Forms.Label();
      this._ulU9BodyGesicherteDiagnose1 = new System.Windows.Forms.Label();
      this._ulU9BodyKoerpergewichtG = new System.Windows.Forms.Label();
      this._tbU9BodyGesicherteDiagnose1 = new System.Windows.Forms.TextBox();
      this._gbU9Bewertung = new System.Windows.Forms.GroupBox();
      this._gpVerdachtsdiagnosen = new System.Windows.Forms.GroupBox();
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText4 = new System.Windows.Forms.TextBox();
      this.label4 = new System.Windows.Forms.Label();
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText3 = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText2 = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText1 = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this._tbU9BodyVerdachtsdiagnose4 = new System.Windows.Forms.TextBox();
      this._tbU9BodyVerdachtsdiagnose3 = new System.Windows.Forms.TextBox();
      this._tbU9BodyVerdachtsdiagnose2 = new System.Windows.Forms.TextBox();
      this._tbU9BodyVerdachtsdiagnoseText4 = new System.Windows.Forms.TextBox();
      this._tbU9BodyVerdachtsdiagnoseText3 = new System.Windows.Forms.TextBox();
      this._tbU9BodyVerdachtsdiagnoseText2 = new System.Windows.Forms.TextBox();
      this._tbU9BodyVerdachtsdiagnoseText1 = new System.Windows.Forms.TextBox();
      this._tbU9BodyVerdachtsdiagnose1 = new System.Windows.Forms.TextBox();
      this._ulU9BodyVerdachtsdiagnose4 = new System.Windows.Forms.Label();
      this._ulU9BodyVerdachtsdiagnose3 = new System.Windows.Forms.Label();
      this._ulU9BodyVerdachtsdiagnose2 = new System.Windows.Forms.Label();
      this._ulU9BodyVerdachtsdiagnose1 = new System.Windows.Forms.Label();
      this._gpGesicherteDiagnosen = new System.Windows.Forms.GroupBox();
      this._dtpU9BodyGeburtsdatum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this._ulU9BodyGeburtsdatum = new System.Windows.Forms.Label();
      this._ulU9KindGeschlecht = new System.Windows.Forms.Label();
      this._tbKUHPatientGender = new System.Windows.Forms.TextBox();
      this._tbU9BodyKoerpergewichtG = new System.Windows.Forms.TextBox();
      this._ulU9BodyBemerkungen = new System.Windows.Forms.Label();
      this._tipDiagnose = new System.Windows.Forms.ToolTip(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
      this._pnlU9Bewertung.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._dtpU9BodyNaechsterImpftermin)).BeginInit();
      this._gbU9Bewertung.SuspendLayout();
      this._gpVerdachtsdiagnosen.SuspendLayout();
      this._gpGesicherteDiagnosen.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._dtpU9BodyGeburtsdatum)).BeginInit();
      this.SuspendLayout();
      // 
      // _tbU9BodyKopfumfangCm
      // 
      this._tbU9BodyKopfumfangCm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U9BodyKopfumfangCm", true));
      this._tbU9BodyKopfumfangCm.Font = new System.Drawing.Font("Courier New", 11.25F);
      this._tbU9BodyKopfumfangCm.Location = new System.Drawing.Point(704, 49);
      this._tbU9BodyKopfumfangCm.MaxLength = 2;
      this._tbU9BodyKopfumfangCm.Name = "_tbU9BodyKopfumfangCm";
      this._tbU9BodyKopfumfangCm.Size = new System.Drawing.Size(25, 24);
      this._tbU9BodyKopfumfangCm.TabIndex = 2;
      this._tbU9BodyKopfumfangCm.Tag = "Double";
      // 
      // bindingSource1
      // 
      this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U9BO);
      // 
      // _ulU9BodyKopfumfangCm
      // 
      this._ulU9BodyKopfumfangCm.AutoSize = true;
      this._ulU9BodyKopfumfangCm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ulU9BodyKopfumfangCm.Location = new System.Drawing.Point(610, 54);
      this._ulU9BodyKopfumfangCm.Name = "_ulU9BodyKopfumfangCm";
      this._ulU9BodyKopfumfangCm.Size = new System.Drawing.Size(87, 13);
      this._ulU9BodyKopfumfangCm.TabIndex = 300;
      this._ulU9BodyKopfumfangCm.Text = "Kopfumfang (cm)";
      // 
      // _tbU9BodyKoerperlaengeCm
      // 
      this._tbU9BodyKoerperlaengeCm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U9BodyKoerperlaengeCm", true));
      this._tbU9BodyKoerperlaengeCm.Font = new System.Drawing.Font("Courier New", 11.25F);
      this._tbU9BodyKoerperlaengeCm.Location = new System.Drawing.Point(411, 49);
      this._tbU9BodyKoerperlaengeCm.MaxLength = 3;
      this._tbU9BodyKoerperlaengeCm.Name = "_tbU9BodyKoerperlaengeCm";
      this._tbU9BodyKoerperlaengeCm.Size = new System.Drawing.Size(36, 24);
      this._tbU9BodyKoerperlaengeCm.TabIndex = 1;
      this._tbU9BodyKoerperlaengeCm.Tag = "Double";
      // 
      // _ulU9BodyKoerperlaengeCm
      // 
      this._ulU9BodyKoerperlaengeCm.AutoSize = true;
      this._ulU9BodyKoerperlaengeCm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ulU9BodyKoerperlaengeCm.Location = new System.Drawing.Point(318, 54);
      this._ulU9BodyKoerperlaengeCm.Name = "_ulU9BodyKoerperlaengeCm";
      this._ulU9BodyKoerperlaengeCm.Size = new System.Drawing.Size(87, 13);
      this._ulU9BodyKoerperlaengeCm.TabIndex = 300;
      this._ulU9BodyKoerperlaengeCm.Text = "Körperlänge (cm)";
      // 
      // _tbU9BodyBemerkungen
      // 
      this._tbU9BodyBemerkungen.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U9BodyBemerkungen", true));
      this._tbU9BodyBemerkungen.Font = new System.Drawing.Font("Courier New", 11.25F);
      this._tbU9BodyBemerkungen.Location = new System.Drawing.Point(119, 684);
      this._tbU9BodyBemerkungen.MaxLength = 250;
      this._tbU9BodyBemerkungen.Multiline = true;
      this._tbU9BodyBemerkungen.Name = "_tbU9BodyBemerkungen";
      this._tbU9BodyBemerkungen.Size = new System.Drawing.Size(610, 74);
      this._tbU9BodyBemerkungen.TabIndex = 9;
      this._tbU9BodyBemerkungen.Tag = "Double;RangeOfValuesB";
      // 
      // _tbU9BodyGesicherteDiagnose4
      // 
      this._tbU9BodyGesicherteDiagnose4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U9BodyGesicherteDiagnose4", true));
      this._tbU9BodyGesicherteDiagnose4.Font = new System.Drawing.Font("Courier New", 11.25F);
      this._tbU9BodyGesicherteDiagnose4.Location = new System.Drawing.Point(105, 113);
      this._tbU9BodyGesicherteDiagnose4.MaxLength = 6;
      this._tbU9BodyGesicherteDiagnose4.Name = "_tbU9BodyGesicherteDiagnose4";
      this._tbU9BodyGesicherteDiagnose4.Size = new System.Drawing.Size(60, 24);
      this._tbU9BodyGesicherteDiagnose4.TabIndex = 3;
      this._tbU9BodyGesicherteDiagnose4.Tag = "Double;RangeOfValuesB";
      this._tbU9BodyGesicherteDiagnose4.Leave += new System.EventHandler(this._tbU9BodyGesicherteDiagnose4_Leave);
      // 
      // _tbU9BodyGesicherteDiagnose3
      // 
      this._tbU9BodyGesicherteDiagnose3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U9BodyGesicherteDiagnose3", true));
      this._tbU9BodyGesicherteDiagnose3.Font = new System.Drawing.Font("Courier New", 11.25F);
      this._tbU9BodyGesicherteDiagnose3.Location = new System.Drawing.Point(105, 83);
      this._tbU9BodyGesicherteDiagnose3.MaxLength = 6;
      this._tbU9BodyGesicherteDiagnose3.Name = "_tbU9BodyGesicherteDiagnose3";
      this._tbU9BodyGesicherteDiagnose3.Size = new System.Drawing.Size(60, 24);
      this._tbU9BodyGesicherteDiagnose3.TabIndex = 2;
      this._tbU9BodyGesicherteDiagnose3.Tag = "Double;RangeOfValuesB";
      this._tbU9BodyGesicherteDiagnose3.Leave += new System.EventHandler(this._tbU9BodyGesicherteDiagnose3_Leave);
      // 
      // _tbU9BodyGesicherteDiagnose2
      // 
      this._tbU9BodyGesicherteDiagnose2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U9BodyGesicherteDiagnose2", true));
      this._tbU9BodyGesicherteDiagnose2.Font = new System.Drawing.Font("Courier New", 11.25F);
      this._tbU9BodyGesicherteDiagnose2.Location = new System.Drawing.Point(105, 53);
      this._tbU9BodyGesicherteDiagnose2.MaxLength = 6;
      this._tbU9BodyGesicherteDiagnose2.Name = "_tbU9BodyGesicherteDiagnose2";
      this._tbU9BodyGesicherteDiagnose2.Size = new System.Drawing.Size(60, 24);
      this._tbU9BodyGesicherteDiagnose2.TabIndex = 1;
      this._tbU9BodyGesicherteDiagnose2.Tag = "Double;RangeOfValuesB";
      this._tbU9BodyGesicherteDiagnose2.Leave += new System.EventHandler(this._tbU9BodyGesicherteDiagnose2_Leave);
      // 
      // _tbU9BodyGesicherteDiagnoseText4
      // 
      this._tbU9BodyGesicherteDiagnoseText4.BackColor = System.Drawing.Color.WhiteSmoke;
      this._tbU9BodyGesicherteDiagnoseText4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U9BodyGesicherteDiagnoseText4", true));
      this._tbU9BodyGesicherteDiagnoseText4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._tbU9BodyGesicherteDiagnoseText4.Location = new System.Drawing.Point(171, 113);
      this._tbU9BodyGesicherteDiagnoseText4.MaxLength = 255;
      this._tbU9BodyGesicherteDiagnoseText4.Multiline = true;
      this._tbU9BodyGesicherteDiagnoseText4.Name = "_tbU9BodyGesicherteDiagnoseText4";
      this._tbU9BodyGesicherteDiagnoseText4.ReadOnly = true;
      this._tbU9BodyGesicherteDiagnoseText4.Size = new System.Drawing.Size(538, 20);
      this._tbU9BodyGesicherteDiagnoseText4.TabIndex = 300;
      this._tbU9BodyGesicherteDiagnoseText4.TabStop = false;
      this._tbU9BodyGesicherteDiagnoseText4.Tag = "Double;RangeOfValuesB";
      // 
      // _pnlU9Bewertung
      // 
      this._pnlU9Bewertung.BackColor = System.Drawing.Color.SandyBrown;
      this._pnlU9Bewertung.Controls.Add(this._chU9BodyGesamteindruck);
      this._pnlU9Bewertung.Location = new System.Drawing.Point(14, 81);
      this._pnlU9Bewertung.Name = "_pnlU9Bewertung";
      this._pnlU9Bewertung.Size = new System.Drawing.Size(715, 25);
      this._pnlU9Bewertung.TabIndex = 3;
      // 
      // _chU9BodyGesamteindruck
      // 
      this._chU9BodyGesamteindruck.AutoSize = true;
      this._chU9BodyGesamteindruck.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyGesamteindruck", true));
      this._chU9BodyGesamteindruck.ForeColor = System.Drawing.Color.Black;
      this._chU9BodyGesamteindruck.Location = new System.Drawing.Point(12, 5);
      this._chU9BodyGesamteindruck.Name = "_chU9BodyGesamteindruck";
      this._chU9BodyGesamteindruck.Size = new System.Drawing.Size(241, 17);
      this._chU9BodyGesamteindruck.TabIndex = 3;
      this._chU9BodyGesamteindruck.Text = "Gesamteindruck: Kind altersgemäß entwickelt";
      this._chU9BodyGesamteindruck.UseVisualStyleBackColor = true;
      // 
      // _chU9BodyImpfungenErfolgt
      // 
      this._chU9BodyImpfungenErfolgt.AutoSize = true;
      this._chU9BodyImpfungenErfolgt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyImpfungenErfolgt", true));
      this._chU9BodyImpfungenErfolgt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._chU9BodyImpfungenErfolgt.Location = new System.Drawing.Point(119, 605);
      this._chU9BodyImpfungenErfolgt.Name = "_chU9BodyImpfungenErfolgt";
      this._chU9BodyImpfungenErfolgt.Size = new System.Drawing.Size(15, 14);
      this._chU9BodyImpfungenErfolgt.TabIndex = 7;
      this._chU9BodyImpfungenErfolgt.UseVisualStyleBackColor = true;
      // 
      // _lbU9BodyImpfungenErfolgt
      // 
      this._lbU9BodyImpfungenErfolgt.AutoSize = true;
      this._lbU9BodyImpfungenErfolgt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._lbU9BodyImpfungenErfolgt.Location = new System.Drawing.Point(23, 605);
      this._lbU9BodyImpfungenErfolgt.Name = "_lbU9BodyImpfungenErfolgt";
      this._lbU9BodyImpfungenErfolgt.Size = new System.Drawing.Size(67, 39);
      this._lbU9BodyImpfungenErfolgt.TabIndex = 300;
      this._lbU9BodyImpfungenErfolgt.Text = "Impfungen \r\naltersentspr. \r\nerfolgt";
      // 
      // _dtpU9BodyNaechsterImpftermin
      // 
      this._dtpU9BodyNaechsterImpftermin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U9BodyNaechsterImpftermin", true));
      this._dtpU9BodyNaechsterImpftermin.Location = new System.Drawing.Point(119, 652);
      this._dtpU9BodyNaechsterImpftermin.Name = "_dtpU9BodyNaechsterImpftermin";
      this._dtpU9BodyNaechsterImpftermin.Size = new System.Drawing.Size(86, 21);
      this._dtpU9BodyNaechsterImpftermin.TabIndex = 8;
      this._dtpU9BodyNaechsterImpftermin.Value = null;
      // 
      // _ulU9BodyNaechsterImpftermin
      // 
      this._ulU9BodyNaechsterImpftermin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this._ulU9BodyNaechsterImpftermin.Location = new System.Drawing.Point(23, 652);
      this._ulU9BodyNaechsterImpftermin.Name = "_ulU9BodyNaechsterImpftermin";
      this._ulU9BodyNaechsterImpftermin.Size = new System.Drawing.Size(79, 25);
      this._ulU9BodyNaechsterImpftermin.TabIndex = 300;
      this._ulU9BodyNaechsterImpftermin.Text = "Nächster Imptermin";
      // 
      // _chU9BodyAufklaerungUeberImpfungenErfolgt
      // 
      this._chU9BodyAufklaerungUeberImpfungenErfolgt.AutoSize = true;
      this._chU9BodyAufklaerungUeberImpfungenErfolgt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyAufklaerungUeberImpfungenErfolgt", true));
      this._chU9BodyAufklaerungUeberImpfungenErfolgt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._chU9BodyAufklaerungUeberImpfungenErfolgt.Location = new System.Drawing.Point(119, 571);
      this._chU9BodyAufklaerungUeberImpfungenErfolgt.Name = "_chU9BodyAufklaerungUeberImpfungenErfolgt";
      this._chU9BodyAufklaerungUeberImpfungenErfolgt.Size = new System.Drawing.Size(15, 14);
      this._chU9BodyAufklaerungUeberImpfungenErfolgt.TabIndex = 6;
      this._chU9BodyAufklaerungUeberImpfungenErfolgt.UseVisualStyleBackColor = true;
      // 
      // _lbU9BodyAufklaerungUeberImpfungenErfolgt
      // 
      this._lbU9BodyAufklaerungUeberImpfungenErfolgt.AutoSize = true;
      this._lbU9BodyAufklaerungUeberImpfungenErfolgt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._lbU9BodyAufklaerungUeberImpfungenErfolgt.Location = new System.Drawing.Point(23, 571);
      this._lbU9BodyAufklaerungUeberImpfungenErfolgt.Name = "_lbU9BodyAufklaerungUeberImpfungenErfolgt";
      this._lbU9BodyAufklaerungUeberImpfungenErfolgt.Size = new System.Drawing.Size(85, 26);
      this._lbU9BodyAufklaerungUeberImpfungenErfolgt.TabIndex = 300;
      this._lbU9BodyAufklaerungUeberImpfungenErfolgt.Text = "Aufklärung über \r\nImpfungen";
      // 
      // _tbU9BodyGesicherteDiagnoseText3
      // 
      this._tbU9BodyGesicherteDiagnoseText3.BackColor = System.Drawing.Color.WhiteSmoke;
      this._tbU9BodyGesicherteDiagnoseText3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U9BodyGesicherteDiagnoseText3", true));
      this._tbU9BodyGesicherteDiagnoseText3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._tbU9BodyGesicherteDiagnoseText3.Location = new System.Drawing.Point(171, 83);
      this._tbU9BodyGesicherteDiagnoseText3.MaxLength = 255;
      this._tbU9BodyGesicherteDiagnoseText3.Multiline = true;
      this._tbU9BodyGesicherteDiagnoseText3.Name = "_tbU9BodyGesicherteDiagnoseText3";
      this._tbU9BodyGesicherteDiagnoseText3.ReadOnly = true;
      this._tbU9BodyGesicherteDiagnoseText3.Size = new System.Drawing.Size(538, 20);
      this._tbU9BodyGesicherteDiagnoseText3.TabIndex = 300;
      this._tbU9BodyGesicherteDiagnoseText3.TabStop = false;
      this._tbU9BodyGesicherteDiagnoseText3.Tag = "Double;RangeOfValuesB";
      // 
      // _tbU9BodyGesicherteDiagnoseText2
      // 
      this._tbU9BodyGesicherteDiagnoseText2.BackColor = System.Drawing.Color.WhiteSmoke;
      this._tbU9BodyGesicherteDiagnoseText2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U9BodyGesicherteDiagnoseText2", true));
      this._tbU9BodyGesicherteDiagnoseText2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._tbU9BodyGesicherteDiagnoseText2.Location = new System.Drawing.Point(171, 53);
      this._tbU9BodyGesicherteDiagnoseText2.MaxLength = 255;
      this._tbU9BodyGesicherteDiagnoseText2.Multiline = true;
      this._tbU9BodyGesicherteDiagnoseText2.Name = "_tbU9BodyGesicherteDiagnoseText2";
      this._tbU9BodyGesicherteDiagnoseText2.ReadOnly = true;
      this._tbU9BodyGesicherteDiagnoseText2.Size = new System.Drawing.Size(538, 20);
      this._tbU9BodyGesicherteDiagnoseText2.TabIndex = 300;
      this._tbU9BodyGesicherteDiagnoseText2.TabStop = false;
      this._tbU9BodyGesicherteDiagnoseText2.Tag = "Double;RangeOfValuesB";
      // 
      // _tbU9BodyGesicherteDiagnoseText1
      // 
      this._tbU9BodyGesicherteDiagnoseText1.BackColor = System.Drawing.Color.WhiteSmoke;
      this._tbU9BodyGesicherteDiagnoseText1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U9BodyGesicherteDiagnoseText1", true));
      this._tbU9BodyGesicherteDiagnoseText1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._tbU9BodyGesicherteDiagnoseText1.Location = new System.Drawing.Point(171, 23);
      this._tbU9BodyGesicherteDiagnoseText1.MaxLength = 255;
      this._tbU9BodyGesicherteDiagnoseText1.Multiline = true;
      this._tbU9BodyGesicherteDiagnoseText1.Name = "_tbU9BodyGesicherteDiagnoseText1";
      this._tbU9BodyGesicherteDiagnoseText1.ReadOnly = true;
      this._tbU9BodyGesicherteDiagnoseText1.Size = new System.Drawing.Size(538, 20);
      this._tbU9BodyGesicherteDiagnoseText1.TabIndex = 300;
      this._tbU9BodyGesicherteDiagnoseText1.TabStop = false;
      this._tbU9BodyGesicherteDiagnoseText1.Tag = "Double;RangeOfValuesB";
      // 
      // _ulU9BodyGesicherteDiagnose4
      // 
      this._ulU9BodyGesicherteDiagnose4.AutoSize = true;
      this._ulU9BodyGesicherteDiagnose4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ulU9BodyGesicherteDiagnose4.Location = new System.Drawing.Point(9, 117);
      this._ulU9BodyGesicherteDiagnose4.Name = "_ulU9BodyGesicherteDiagnose4";
      this._ulU9BodyGesicherteDiagnose4.Size = new System.Drawing.Size(25, 13);
      this._ulU9BodyGesicherteDiagnose4.TabIndex = 50;
      this._ulU9BodyGesicherteDiagnose4.Text = "ICD";
      this._ulU9BodyGesicherteDiagnose4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _ulU9BodyGesicherteDiagnose2
      // 
      this._ulU9BodyGesicherteDiagnose2.AutoSize = true;
      this._ulU9BodyGesicherteDiagnose2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ulU9BodyGesicherteDiagnose2.Location = new System.Drawing.Point(9, 57);
      this._ulU9BodyGesicherteDiagnose2.Name = "_ulU9BodyGesicherteDiagnose2";
      this._ulU9BodyGesicherteDiagnose2.Size = new System.Drawing.Size(25, 13);
      this._ulU9BodyGesicherteDiagnose2.TabIndex = 48;
      this._ulU9BodyGesicherteDiagnose2.Text = "ICD";
      this._ulU9BodyGesicherteDiagnose2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _ulU9BodyGesicherteDiagnose3
      // 
      this._ulU9BodyGesicherteDiagnose3.AutoSize = true;
      this._ulU9BodyGesicherteDiagnose3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ulU9BodyGesicherteDiagnose3.Location = new System.Drawing.Point(9, 87);
      this._ulU9BodyGesicherteDiagnose3.Name = "_ulU9BodyGesicherteDiagnose3";
      this._ulU9BodyGesicherteDiagnose3.Size = new System.Drawing.Size(25, 13);
      this._ulU9BodyGesicherteDiagnose3.TabIndex = 49;
      this._ulU9BodyGesicherteDiagnose3.Text = "ICD";
      this._ulU9BodyGesicherteDiagnose3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _ulU9BodyGesicherteDiagnose1
      // 
      this._ulU9BodyGesicherteDiagnose1.AutoSize = true;
      this._ulU9BodyGesicherteDiagnose1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ulU9BodyGesicherteDiagnose1.Location = new System.Drawing.Point(9, 27);
      this._ulU9BodyGesicherteDiagnose1.Name = "_ulU9BodyGesicherteDiagnose1";
      this._ulU9BodyGesicherteDiagnose1.Size = new System.Drawing.Size(25, 13);
      this._ulU9BodyGesicherteDiagnose1.TabIndex = 47;
      this._ulU9BodyGesicherteDiagnose1.Text = "ICD";
      this._ulU9BodyGesicherteDiagnose1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _ulU9BodyKoerpergewichtG
      // 
      this._ulU9BodyKoerpergewichtG.AutoSize = true;
      this._ulU9BodyKoerpergewichtG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ulU9BodyKoerpergewichtG.Location = new System.Drawing.Point(23, 54);
      this._ulU9BodyKoerpergewichtG.Name = "_ulU9BodyKoerpergewichtG";
      this._ulU9BodyKoerpergewichtG.Size = new System.Drawing.Size(90, 13);
      this._ulU9BodyKoerpergewichtG.TabIndex = 300;
      this._ulU9BodyKoerpergewichtG.Text = "Körpergewicht (g)";
      this._ulU9BodyKoerpergewichtG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _tbU9BodyGesicherteDiagnose1
      // 
      this._tbU9BodyGesicherteDiagnose1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U9BodyGesicherteDiagnose1", true));
      this._tbU9BodyGesicherteDiagnose1.Font = new System.Drawing.Font("Courier New", 11.25F);
      this._tbU9BodyGesicherteDiagnose1.Location = new System.Drawing.Point(105, 23);
      this._tbU9BodyGesicherteDiagnose1.MaxLength = 6;
      this._tbU9BodyGesicherteDiagnose1.Name = "_tbU9BodyGesicherteDiagnose1";
      this._tbU9BodyGesicherteDiagnose1.Size = new System.Drawing.Size(60, 24);
      this._tbU9BodyGesicherteDiagnose1.TabIndex = 0;
      this._tbU9BodyGesicherteDiagnose1.Tag = "Double;RangeOfValuesB";
      this._tbU9BodyGesicherteDiagnose1.Leave += new System.EventHandler(this._tbU9BodyGesicherteDiagnose1_Leave);
      // 
      // _gbU9Bewertung
      // 
      this._gbU9Bewertung.Controls.Add(this._gpVerdachtsdiagnosen);
      this._gbU9Bewertung.Controls.Add(this._gpGesicherteDiagnosen);
      this._gbU9Bewertung.Controls.Add(this._dtpU9BodyGeburtsdatum);
      this._gbU9Bewertung.Controls.Add(this._ulU9BodyGeburtsdatum);
      this._gbU9Bewertung.Controls.Add(this._ulU9KindGeschlecht);
      this._gbU9Bewertung.Controls.Add(this._tbKUHPatientGender);
      this._gbU9Bewertung.Controls.Add(this._chU9BodyImpfungenErfolgt);
      this._gbU9Bewertung.Controls.Add(this._lbU9BodyImpfungenErfolgt);
      this._gbU9Bewertung.Controls.Add(this._dtpU9BodyNaechsterImpftermin);
      this._gbU9Bewertung.Controls.Add(this._ulU9BodyNaechsterImpftermin);
      this._gbU9Bewertung.Controls.Add(this._chU9BodyAufklaerungUeberImpfungenErfolgt);
      this._gbU9Bewertung.Controls.Add(this._lbU9BodyAufklaerungUeberImpfungenErfolgt);
      this._gbU9Bewertung.Controls.Add(this._pnlU9Bewertung);
      this._gbU9Bewertung.Controls.Add(this._tbU9BodyKopfumfangCm);
      this._gbU9Bewertung.Controls.Add(this._ulU9BodyKopfumfangCm);
      this._gbU9Bewertung.Controls.Add(this._tbU9BodyKoerperlaengeCm);
      this._gbU9Bewertung.Controls.Add(this._ulU9BodyKoerperlaengeCm);
      this._gbU9Bewertung.Controls.Add(this._tbU9BodyBemerkungen);
      this._gbU9Bewertung.Controls.Add(this._tbU9BodyKoerpergewichtG);
      this._gbU9Bewertung.Controls.Add(this._ulU9BodyBemerkungen);
      this._gbU9Bewertung.Controls.Add(this._ulU9BodyKoerpergewichtG);
      this._gbU9Bewertung.Location = new System.Drawing.Point(0, 4);
      this._gbU9Bewertung.Name = "_gbU9Bewertung";
      this._gbU9Bewertung.Size = new System.Drawing.Size(755, 768);
      this._gbU9Bewertung.TabIndex = 8;
      this._gbU9Bewertung.TabStop = false;
      this._gbU9Bewertung.Text = "Bewertung";
      // 
      // _gpVerdachtsdiagnosen
      // 
      this._gpVerdachtsdiagnosen.Controls.Add(this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText4);
      this._gpVerdachtsdiagnosen.Controls.Add(this.label4);
      this._gpVerdachtsdiagnosen.Controls.Add(this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText3);
      this._gpVerdachtsdiagnosen.Controls.Add(this.label3);
      this._gpVerdachtsdiagnosen.Controls.Add(this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText2);
      this._gpVerdachtsdiagnosen.Controls.Add(this.label2);
      this._gpVerdachtsdiagnosen.Controls.Add(this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText1);
      this._gpVerdachtsdiagnosen.Controls.Add(this.label1);
      this._gpVerdachtsdiagnosen.Controls.Add(this._tbU9BodyVerdachtsdiagnose4);
      this._gpVerdachtsdiagnosen.Controls.Add(this._tbU9BodyVerdachtsdiagnose3);
      this._gpVerdachtsdiagnosen.Controls.Add(this._tbU9BodyVerdachtsdiagnose2);
      this._gpVerdachtsdiagnosen.Controls.Add(this._tbU9BodyVerdachtsdiagnoseText4);
      this._gpVerdachtsdiagnosen.Controls.Add(this._tbU9BodyVerdachtsdiagnoseText3);
      this._gpVerdachtsdiagnosen.Controls.Add(this._tbU9BodyVerdachtsdiagnoseText2);
      this._gpVerdachtsdiagnosen.Controls.Add(this._tbU9BodyVerdachtsdiagnoseText1);
      this._gpVerdachtsdiagnosen.Controls.Add(this._tbU9BodyVerdachtsdiagnose1);
      this._gpVerdachtsdiagnosen.Controls.Add(this._ulU9BodyVerdachtsdiagnose4);
      this._gpVerdachtsdiagnosen.Controls.Add(this._ulU9BodyVerdachtsdiagnose3);
      this._gpVerdachtsdiagnosen.Controls.Add(this._ulU9BodyVerdachtsdiagnose2);
      this._gpVerdachtsdiagnosen.Controls.Add(this._ulU9BodyVerdachtsdiagnose1);
      this._gpVerdachtsdiagnosen.Location = new System.Drawing.Point(14, 265);
      this._gpVerdachtsdiagnosen.Name = "_gpVerdachtsdiagnosen";
      this._gpVerdachtsdiagnosen.Size = new System.Drawing.Size(715, 292);
      this._gpVerdachtsdiagnosen.TabIndex = 5;
      this._gpVerdachtsdiagnosen.TabStop = false;
      this._gpVerdachtsdiagnosen.Text = "Verdachtsdiagnosen";
      // 
      // _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText4
      // 
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = System.Drawing.SystemColors.Window;
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U9BodyAbzuklaerendeVerdachtsdiagnoseText4", true));
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText4.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText4.Location = new System.Drawing.Point(105, 253);
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText4.MaxLength = 65;
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText4.Multiline = true;
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText4.Name = "_tbU9BodyAbzuklaerendeVerdachtsdiagnoseText4";
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText4.Size = new System.Drawing.Size(603, 24);
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText4.TabIndex = 7;
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText4.Tag = "Double;RangeOfValuesB";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label4.Location = new System.Drawing.Point(9, 259);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(48, 13);
      this.label4.TabIndex = 226;
      this.label4.Text = "Klartext  ";
      this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText3
      // 
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = System.Drawing.SystemColors.Window;
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U9BodyAbzuklaerendeVerdachtsdiagnoseText3", true));
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText3.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText3.Location = new System.Drawing.Point(105, 187);
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText3.MaxLength = 65;
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText3.Multiline = true;
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText3.Name = "_tbU9BodyAbzuklaerendeVerdachtsdiagnoseText3";
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText3.Size = new System.Drawing.Size(603, 24);
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText3.TabIndex = 5;
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText3.Tag = "Double;RangeOfValuesB";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label3.Location = new System.Drawing.Point(9, 193);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(48, 13);
      this.label3.TabIndex = 224;
      this.label3.Text = "Klartext  ";
      this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText2
      // 
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = System.Drawing.SystemColors.Window;
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U9BodyAbzuklaerendeVerdachtsdiagnoseText2", true));
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText2.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText2.Location = new System.Drawing.Point(105, 121);
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText2.MaxLength = 65;
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText2.Multiline = true;
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText2.Name = "_tbU9BodyAbzuklaerendeVerdachtsdiagnoseText2";
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText2.Size = new System.Drawing.Size(603, 24);
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText2.TabIndex = 3;
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText2.Tag = "Double;RangeOfValuesB";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label2.Location = new System.Drawing.Point(9, 127);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(48, 13);
      this.label2.TabIndex = 222;
      this.label2.Text = "Klartext  ";
      this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _tbU9BodyAbzuklaerendeVerdachtsdiagnoseText1
      // 
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = System.Drawing.SystemColors.Window;
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U9BodyAbzuklaerendeVerdachtsdiagnoseText1", true));
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText1.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText1.Location = new System.Drawing.Point(105, 55);
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText1.MaxLength = 65;
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText1.Multiline = true;
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText1.Name = "_tbU9BodyAbzuklaerendeVerdachtsdiagnoseText1";
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText1.Size = new System.Drawing.Size(603, 24);
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText1.TabIndex = 1;
      this._tbU9BodyAbzuklaerendeVerdachtsdiagnoseText1.Tag = "Double;RangeOfValuesB";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label1.Location = new System.Drawing.Point(9, 61);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(45, 13);
      this.label1.TabIndex = 220;
      this.label1.Text = "Klartext ";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _tbU9BodyVerdachtsdiagnose4
      // 
      this._tbU9BodyVerdachtsdiagnose4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U9BodyVerdachtsdiagnose4", true));
      this._tbU9BodyVerdachtsdiagnose4.Font = new System.Drawing.Font("Courier New", 11.25F);
      this._tbU9BodyVerdachtsdiagnose4.Location = new System.Drawing.Point(105, 222);
      this._tbU9BodyVerdachtsdiagnose4.MaxLength = 6;
      this._tbU9BodyVerdachtsdiagnose4.Name = "_tbU9BodyVerdachtsdiagnose4";
      this._tbU9BodyVerdachtsdiagnose4.Size = new System.Drawing.Size(60, 24);
      this._tbU9BodyVerdachtsdiagnose4.TabIndex = 6;
      this._tbU9BodyVerdachtsdiagnose4.Tag = "Double;RangeOfValuesB";
      this._tbU9BodyVerdachtsdiagnose4.Leave += new System.EventHandler(this._tbU9BodyVerdachtsdiagnose4_Leave);
      // 
      // _tbU9BodyVerdachtsdiagnose3
      // 
      this._tbU9BodyVerdachtsdiagnose3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U9BodyVerdachtsdiagnose3", true));
      this._tbU9BodyVerdachtsdiagnose3.Font = new System.Drawing.Font("Courier New", 11.25F);
      this._tbU9BodyVerdachtsdiagnose3.Location = new System.Drawing.Point(105, 156);
      this._tbU9BodyVerdachtsdiagnose3.MaxLength = 6;
      this._tbU9BodyVerdachtsdiagnose3.Name = "_tbU9BodyVerdachtsdiagnose3";
      this._tbU9BodyVerdachtsdiagnose3.Size = new System.Drawing.Size(60, 24);
      this._tbU9BodyVerdachtsdiagnose3.TabIndex = 4;
      this._tbU9BodyVerdachtsdiagnose3.Tag = "Double;RangeOfValuesB";
      this._tbU9BodyVerdachtsdiagnose3.Leave += new System.EventHandler(this._tbU9BodyVerdachtsdiagnose3_Leave);
      // 
      // _tbU9BodyVerdachtsdiagnose2
      // 
      this._tbU9BodyVerdachtsdiagnose2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U9BodyVerdachtsdiagnose2", true));
      this._tbU9BodyVerdachtsdiagnose2.Font = new System.Drawing.Font("Courier New", 11.25F);
      this._tbU9BodyVerdachtsdiagnose2.Location = new System.Drawing.Point(105, 90);
      this._tbU9BodyVerdachtsdiagnose2.MaxLength = 6;
      this._tbU9BodyVerdachtsdiagnose2.Name = "_tbU9BodyVerdachtsdiagnose2";
      this._tbU9BodyVerdachtsdiagnose2.Size = new System.Drawing.Size(60, 24);
      this._tbU9BodyVerdachtsdiagnose2.TabIndex = 2;
      this._tbU9BodyVerdachtsdiagnose2.Tag = "Double;RangeOfValuesB";
      this._tbU9BodyVerdachtsdiagnose2.Leave += new System.EventHandler(this._tbU9BodyVerdachtsdiagnose2_Leave);
      // 
      // _tbU9BodyVerdachtsdiagnoseText4
      // 
      this._tbU9BodyVerdachtsdiagnoseText4.BackColor = System.Drawing.Color.WhiteSmoke;
      this._tbU9BodyVerdachtsdiagnoseText4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U9BodyVerdachtsdiagnoseText4", true));
      this._tbU9BodyVerdachtsdiagnoseText4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this._tbU9BodyVerdachtsdiagnoseText4.Location = new System.Drawing.Point(170, 222);
      this._tbU9BodyVerdachtsdiagnoseText4.MaxLength = 255;
      this._tbU9BodyVerdachtsdiagnoseText4.Multiline = true;
      this._tbU9BodyVerdachtsdiagnoseText4.Name = "_tbU9BodyVerdachtsdiagnoseText4";
      this._tbU9BodyVerdachtsdiagnoseText4.ReadOnly = true;
      this._tbU9BodyVerdachtsdiagnoseText4.Size = new System.Drawing.Size(537, 20);
      this._tbU9BodyVerdachtsdiagnoseText4.TabIndex = 209;
      this._tbU9BodyVerdachtsdiagnoseText4.TabStop = false;
      this._tbU9BodyVerdachtsdiagnoseText4.Tag = "Double;RangeOfValuesB";
      // 
      // _tbU9BodyVerdachtsdiagnoseText3
      // 
      this._tbU9BodyVerdachtsdiagnoseText3.BackColor = System.Drawing.Color.WhiteSmoke;
      this._tbU9BodyVerdachtsdiagnoseText3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U9BodyVerdachtsdiagnoseText3", true));
      this._tbU9BodyVerdachtsdiagnoseText3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this._tbU9BodyVerdachtsdiagnoseText3.Location = new System.Drawing.Point(170, 156);
      this._tbU9BodyVerdachtsdiagnoseText3.MaxLength = 255;
      this._tbU9BodyVerdachtsdiagnoseText3.Multiline = true;
      this._tbU9BodyVerdachtsdiagnoseText3.Name = "_tbU9BodyVerdachtsdiagnoseText3";
      this._tbU9BodyVerdachtsdiagnoseText3.ReadOnly = true;
      this._tbU9BodyVerdachtsdiagnoseText3.Size = new System.Drawing.Size(537, 20);
      this._tbU9BodyVerdachtsdiagnoseText3.TabIndex = 208;
      this._tbU9BodyVerdachtsdiagnoseText3.TabStop = false;
      this._tbU9BodyVerdachtsdiagnoseText3.Tag = "Double;RangeOfValuesB";
      // 
      // _tbU9BodyVerdachtsdiagnoseText2
      // 
      this._tbU9BodyVerdachtsdiagnoseText2.BackColor = System.Drawing.Color.WhiteSmoke;
      this._tbU9BodyVerdachtsdiagnoseText2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U9BodyVerdachtsdiagnoseText2", true));
      this._tbU9BodyVerdachtsdiagnoseText2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this._tbU9BodyVerdachtsdiagnoseText2.Location = new System.Drawing.Point(170, 90);
      this._tbU9BodyVerdachtsdiagnoseText2.MaxLength = 255;
      this._tbU9BodyVerdachtsdiagnoseText2.Multiline = true;
      this._tbU9BodyVerdachtsdiagnoseText2.Name = "_tbU9BodyVerdachtsdiagnoseText2";
      this._tbU9BodyVerdachtsdiagnoseText2.ReadOnly = true;
      this._tbU9BodyVerdachtsdiagnoseText2.Size = new System.Drawing.Size(537, 20);
      this._tbU9BodyVerdachtsdiagnoseText2.TabIndex = 211;
      this._tbU9BodyVerdachtsdiagnoseText2.TabStop = false;
      this._tbU9BodyVerdachtsdiagnoseText2.Tag = "Double;RangeOfValuesB";
      // 
      // _tbU9BodyVerdachtsdiagnoseText1
      // 
      this._tbU9BodyVerdachtsdiagnoseText1.BackColor = System.Drawing.Color.WhiteSmoke;
      this._tbU9BodyVerdachtsdiagnoseText1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U9BodyVerdachtsdiagnoseText1", true));
      this._tbU9BodyVerdachtsdiagnoseText1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this._tbU9BodyVerdachtsdiagnoseText1.Location = new System.Drawing.Point(170, 24);
      this._tbU9BodyVerdachtsdiagnoseText1.MaxLength = 255;
      this._tbU9BodyVerdachtsdiagnoseText1.Multiline = true;
      this._tbU9BodyVerdachtsdiagnoseText1.Name = "_tbU9BodyVerdachtsdiagnoseText1";
      this._tbU9BodyVerdachtsdiagnoseText1.ReadOnly = true;
      this._tbU9BodyVerdachtsdiagnoseText1.Size = new System.Drawing.Size(537, 20);
      this._tbU9BodyVerdachtsdiagnoseText1.TabIndex = 210;
      this._tbU9BodyVerdachtsdiagnoseText1.TabStop = false;
      this._tbU9BodyVerdachtsdiagnoseText1.Tag = "Double;RangeOfValuesB";
      // 
      // _tbU9BodyVerdachtsdiagnose1
      // 
      this._tbU9BodyVerdachtsdiagnose1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U9BodyVerdachtsdiagnose1", true));
      this._tbU9BodyVerdachtsdiagnose1.Font = new System.Drawing.Font("Courier New", 11.25F);
      this._tbU9BodyVerdachtsdiagnose1.Location = new System.Drawing.Point(105, 24);
      this._tbU9BodyVerdachtsdiagnose1.MaxLength = 6;
      this._tbU9BodyVerdachtsdiagnose1.Name = "_tbU9BodyVerdachtsdiagnose1";
      this._tbU9BodyVerdachtsdiagnose1.Size = new System.Drawing.Size(60, 24);
      this._tbU9BodyVerdachtsdiagnose1.TabIndex = 0;
      this._tbU9BodyVerdachtsdiagnose1.Tag = "Double;RangeOfValuesB";
      this._tbU9BodyVerdachtsdiagnose1.Leave += new System.EventHandler(this._tbU9BodyVerdachtsdiagnose1_Leave);
      // 
      // _ulU9BodyVerdachtsdiagnose4
      // 
      this._ulU9BodyVerdachtsdiagnose4.AutoSize = true;
      this._ulU9BodyVerdachtsdiagnose4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ulU9BodyVerdachtsdiagnose4.Location = new System.Drawing.Point(9, 226);
      this._ulU9BodyVerdachtsdiagnose4.Name = "_ulU9BodyVerdachtsdiagnose4";
      this._ulU9BodyVerdachtsdiagnose4.Size = new System.Drawing.Size(25, 13);
      this._ulU9BodyVerdachtsdiagnose4.TabIndex = 199;
      this._ulU9BodyVerdachtsdiagnose4.Text = "ICD";
      this._ulU9BodyVerdachtsdiagnose4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _ulU9BodyVerdachtsdiagnose3
      // 
      this._ulU9BodyVerdachtsdiagnose3.AutoSize = true;
      this._ulU9BodyVerdachtsdiagnose3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ulU9BodyVerdachtsdiagnose3.Location = new System.Drawing.Point(9, 160);
      this._ulU9BodyVerdachtsdiagnose3.Name = "_ulU9BodyVerdachtsdiagnose3";
      this._ulU9BodyVerdachtsdiagnose3.Size = new System.Drawing.Size(25, 13);
      this._ulU9BodyVerdachtsdiagnose3.TabIndex = 198;
      this._ulU9BodyVerdachtsdiagnose3.Text = "ICD";
      this._ulU9BodyVerdachtsdiagnose3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _ulU9BodyVerdachtsdiagnose2
      // 
      this._ulU9BodyVerdachtsdiagnose2.AutoSize = true;
      this._ulU9BodyVerdachtsdiagnose2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ulU9BodyVerdachtsdiagnose2.Location = new System.Drawing.Point(9, 94);
      this._ulU9BodyVerdachtsdiagnose2.Name = "_ulU9BodyVerdachtsdiagnose2";
      this._ulU9BodyVerdachtsdiagnose2.Size = new System.Drawing.Size(25, 13);
      this._ulU9BodyVerdachtsdiagnose2.TabIndex = 197;
      this._ulU9BodyVerdachtsdiagnose2.Text = "ICD";
      this._ulU9BodyVerdachtsdiagnose2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _ulU9BodyVerdachtsdiagnose1
      // 
      this._ulU9BodyVerdachtsdiagnose1.AutoSize = true;
      this._ulU9BodyVerdachtsdiagnose1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ulU9BodyVerdachtsdiagnose1.Location = new System.Drawing.Point(9, 28);
      this._ulU9BodyVerdachtsdiagnose1.Name = "_ulU9BodyVerdachtsdiagnose1";
      this._ulU9BodyVerdachtsdiagnose1.Size = new System.Drawing.Size(25, 13);
      this._ulU9BodyVerdachtsdiagnose1.TabIndex = 196;
      this._ulU9BodyVerdachtsdiagnose1.Text = "ICD";
      this._ulU9BodyVerdachtsdiagnose1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _gpGesicherteDiagnosen
      // 
      this._gpGesicherteDiagnosen.Controls.Add(this._tbU9BodyGesicherteDiagnose4);
      this._gpGesicherteDiagnosen.Controls.Add(this._tbU9BodyGesicherteDiagnose3);
      this._gpGesicherteDiagnosen.Controls.Add(this._tbU9BodyGesicherteDiagnose2);
      this._gpGesicherteDiagnosen.Controls.Add(this._tbU9BodyGesicherteDiagnoseText4);
      this._gpGesicherteDiagnosen.Controls.Add(this._tbU9BodyGesicherteDiagnoseText3);
      this._gpGesicherteDiagnosen.Controls.Add(this._tbU9BodyGesicherteDiagnoseText2);
      this._gpGesicherteDiagnosen.Controls.Add(this._tbU9BodyGesicherteDiagnoseText1);
      this._gpGesicherteDiagnosen.Controls.Add(this._tbU9BodyGesicherteDiagnose1);
      this._gpGesicherteDiagnosen.Controls.Add(this._ulU9BodyGesicherteDiagnose4);
      this._gpGesicherteDiagnosen.Controls.Add(this._ulU9BodyGesicherteDiagnose2);
      this._gpGesicherteDiagnosen.Controls.Add(this._ulU9BodyGesicherteDiagnose3);
      this._gpGesicherteDiagnosen.Controls.Add(this._ulU9BodyGesicherteDiagnose1);
      this._gpGesicherteDiagnosen.Location = new System.Drawing.Point(14, 112);
      this._gpGesicherteDiagnosen.Name = "_gpGesicherteDiagnosen";
      this._gpGesicherteDiagnosen.Size = new System.Drawing.Size(715, 148);
      this._gpGesicherteDiagnosen.TabIndex = 4;
      this._gpGesicherteDiagnosen.TabStop = false;
      this._gpGesicherteDiagnosen.Text = "Gesicherte Diagnosen";
      // 
      // _dtpU9BodyGeburtsdatum
      // 
      appearance1.BackColor = System.Drawing.Color.WhiteSmoke;
      this._dtpU9BodyGeburtsdatum.Appearance = appearance1;
      this._dtpU9BodyGeburtsdatum.ImageTransparentColor = System.Drawing.Color.WhiteSmoke;
      this._dtpU9BodyGeburtsdatum.Location = new System.Drawing.Point(411, 19);
      this._dtpU9BodyGeburtsdatum.Name = "_dtpU9BodyGeburtsdatum";
      this._dtpU9BodyGeburtsdatum.ReadOnly = true;
      this._dtpU9BodyGeburtsdatum.Size = new System.Drawing.Size(89, 21);
      this._dtpU9BodyGeburtsdatum.TabIndex = 192;
      this._dtpU9BodyGeburtsdatum.TabStop = false;
      this._dtpU9BodyGeburtsdatum.Value = null;
      // 
      // _ulU9BodyGeburtsdatum
      // 
      this._ulU9BodyGeburtsdatum.AutoSize = true;
      this._ulU9BodyGeburtsdatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ulU9BodyGeburtsdatum.Location = new System.Drawing.Point(318, 23);
      this._ulU9BodyGeburtsdatum.Name = "_ulU9BodyGeburtsdatum";
      this._ulU9BodyGeburtsdatum.Size = new System.Drawing.Size(73, 13);
      this._ulU9BodyGeburtsdatum.TabIndex = 195;
      this._ulU9BodyGeburtsdatum.Text = "Geburtsdatum";
      // 
      // _ulU9KindGeschlecht
      // 
      this._ulU9KindGeschlecht.AutoSize = true;
      this._ulU9KindGeschlecht.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ulU9KindGeschlecht.Location = new System.Drawing.Point(23, 23);
      this._ulU9KindGeschlecht.Name = "_ulU9KindGeschlecht";
      this._ulU9KindGeschlecht.Size = new System.Drawing.Size(61, 13);
      this._ulU9KindGeschlecht.TabIndex = 194;
      this._ulU9KindGeschlecht.Text = "Geschlecht";
      // 
      // _tbKUHPatientGender
      // 
      this._tbKUHPatientGender.BackColor = System.Drawing.Color.WhiteSmoke;
      this._tbKUHPatientGender.Location = new System.Drawing.Point(119, 20);
      this._tbKUHPatientGender.Name = "_tbKUHPatientGender";
      this._tbKUHPatientGender.ReadOnly = true;
      this._tbKUHPatientGender.Size = new System.Drawing.Size(20, 20);
      this._tbKUHPatientGender.TabIndex = 193;
      this._tbKUHPatientGender.TabStop = false;
      this._tbKUHPatientGender.Tag = "Integer";
      // 
      // _tbU9BodyKoerpergewichtG
      // 
      this._tbU9BodyKoerpergewichtG.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U9BodyKoerpergewichtG", true));
      this._tbU9BodyKoerpergewichtG.Font = new System.Drawing.Font("Courier New", 11.25F);
      this._tbU9BodyKoerpergewichtG.Location = new System.Drawing.Point(119, 49);
      this._tbU9BodyKoerpergewichtG.MaxLength = 5;
      this._tbU9BodyKoerpergewichtG.Name = "_tbU9BodyKoerpergewichtG";
      this._tbU9BodyKoerpergewichtG.Size = new System.Drawing.Size(60, 24);
      this._tbU9BodyKoerpergewichtG.TabIndex = 0;
      this._tbU9BodyKoerpergewichtG.Tag = "Double;RangeOfValuesB";
      // 
      // _ulU9BodyBemerkungen
      // 
      this._ulU9BodyBemerkungen.AutoSize = true;
      this._ulU9BodyBemerkungen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ulU9BodyBemerkungen.Location = new System.Drawing.Point(23, 689);
      this._ulU9BodyBemerkungen.Name = "_ulU9BodyBemerkungen";
      this._ulU9BodyBemerkungen.Size = new System.Drawing.Size(73, 13);
      this._ulU9BodyBemerkungen.TabIndex = 77;
      this._ulU9BodyBemerkungen.Text = "Bemerkungen";
      this._ulU9BodyBemerkungen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _tipDiagnose
      // 
      this._tipDiagnose.AutomaticDelay = 150;
      this._tipDiagnose.AutoPopDelay = 10000;
      this._tipDiagnose.InitialDelay = 150;
      this._tipDiagnose.ReshowDelay = 10;
      // 
      // U9BewertungUC
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._gbU9Bewertung);
      this.Name = "U9BewertungUC";
      this.Size = new System.Drawing.Size(755, 775);
      ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
      this._pnlU9Bewertung.ResumeLayout(false);
      this._pnlU9Bewertung.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this._dtpU9BodyNaechsterImpftermin)).EndInit();
      this._gbU9Bewertung.ResumeLayout(false);
      this._gbU9Bewertung.PerformLayout();
      this._gpVerdachtsdiagnosen.ResumeLayout(false);
      this._gpVerdachtsdiagnosen.PerformLayout();
      this._gpGesicherteDiagnosen.ResumeLayout(false);
      this._gpGesicherteDiagnosen.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this._dtpU9BodyGeburtsdatum)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
