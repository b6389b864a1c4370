/*
 * Shows the U2 assessment of a child examination record as a user control whose fields are bound
 * through bindingSource1 to the record's U2 object. When the user leaves an ICD code box, the code
 * is looked up through the diagnosis service and the matching description is written into the
 * read-only box beside it. Each description box then shows its full text as a tooltip. The
 * free-text box under each suspected diagnosis is editable only while its ICD code is non-empty;
 * the constructor sets this from the stored codes and the Leave handlers keep it up to date.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
  public partial class U2BewertungUC : Mutterpass.UI.ErrorProviderControl
  {
    /// <summary>
    /// Only builds the controls. No record is attached, birth date and gender stay empty, and no
    /// tooltips are wired, though the designer's Leave handlers still run the lookups.
    /// </summary>
    public U2BewertungUC()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Replaces the designer's type-only data source with the record's U2 object, so every bound
    /// box reads and writes that object. The inherited error provider is then pointed at the same
    /// binding source.
    /// </summary>
    public U2BewertungUC(KinderuntersuchungsheftBO doc)
    {
      InitializeComponent();

      bindingSource1.DataSource = doc.U2BOInstanz;
      _errorProvider.DataSource = bindingSource1;

      // Birth date and gender are not data-bound; they are copied once from the record into
      // read-only controls.
      _dtpU2BodyGeburtsdatum.Value = doc.PatientBirthDate;
      _tbKUHPatientGender.Text = doc.GenderText;

      // All eight read-only description boxes share one handler, so their full text appears as a
      // tooltip when it is wider than the 538-pixel box.
      _tbU2BodyGesicherteDiagnoseText1.TextChanged += new EventHandler(_TextChanged);
      _tbU2BodyGesicherteDiagnoseText2.TextChanged += new EventHandler(_TextChanged);
      _tbU2BodyGesicherteDiagnoseText3.TextChanged += new EventHandler(_TextChanged);
      _tbU2BodyGesicherteDiagnoseText4.TextChanged += new EventHandler(_TextChanged);

      _tbU2BodyVerdachtsdiagnoseText1.TextChanged += new EventHandler(_TextChanged);
      _tbU2BodyVerdachtsdiagnoseText2.TextChanged += new EventHandler(_TextChanged);
      _tbU2BodyVerdachtsdiagnoseText3.TextChanged += new EventHandler(_TextChanged);
      _tbU2BodyVerdachtsdiagnoseText4.TextChanged += new EventHandler(_TextChanged);

      // Runs last so the free-text boxes start in a state that matches the codes already stored,
      // before any Leave event has fired.
      SetPropertyOfAbVerdachtsdiagnosen(doc);
    }

    /// <summary>
    /// Looks up the code with GetDiagnosisByFK6001 and returns the FK6100 value of the hit. On a
    /// miss it shows an error, empties the code box and, when a free-text box is passed, locks and
    /// greys it. It then returns an empty string, which the caller writes over the old description.
    /// Confirmed diagnoses pass null because they have no free-text box.
    /// </summary>
    private string GetPatientDiagnosis(string pICD, TextBox pICDTextField, TextBox pICDTextFieldForDiagnoses)
    {
      Diagnosis diagnosis = ServiceManager.GetService<IDiagnosisService>().GetDiagnosisByFK6001(pICD);

      if (diagnosis != null)
      {
        return diagnosis.FK6100;
      }
      else
      {
        MessageDialog.ShowError(SR.Error_NoMatch_ICD10);
        pICDTextField.Text = string.Empty;
        if (pICDTextFieldForDiagnoses != null)
        {
          pICDTextFieldForDiagnoses.ReadOnly = true;
          pICDTextFieldForDiagnoses.BackColor = Color.WhiteSmoke;
        }
        return string.Empty;
      }
    }

    /// <summary>
    /// Each of the four slots is handled on its own. A null or empty code makes the free-text box
    /// read-only with a WhiteSmoke background, and any other value makes it editable and White. If
    /// the record has no U2 object, nothing changes and the designer defaults stay.
    /// </summary>
    private void SetPropertyOfAbVerdachtsdiagnosen(KinderuntersuchungsheftBO pKinderUHeft)
    {
      if (pKinderUHeft.U2BOInstanz != null)
      {
        if ((pKinderUHeft.U2BOInstanz.U2BodyVerdachtsdiagnose1 == null) || (string.Empty.Equals(pKinderUHeft.U2BOInstanz.U2BodyVerdachtsdiagnose1)))
        {
          _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText1.ReadOnly = true;
          _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = Color.WhiteSmoke;
        }
        else
        {
          _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText1.ReadOnly = false;
          _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = Color.White;
        }

        if ((pKinderUHeft.U2BOInstanz.U2BodyVerdachtsdiagnose2 == null) || (string.Empty.Equals(pKinderUHeft.U2BOInstanz.U2BodyVerdachtsdiagnose2)))
        {
          _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText2.ReadOnly = true;
          _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = Color.WhiteSmoke;
        }
        else
        {
          _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText2.ReadOnly = false;
          _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = Color.White;
        }

        if ((pKinderUHeft.U2BOInstanz.U2BodyVerdachtsdiagnose3 == null) || (string.Empty.Equals(pKinderUHeft.U2BOInstanz.U2BodyVerdachtsdiagnose3)))
        {
          _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText3.ReadOnly = true;
          _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = Color.WhiteSmoke;
        }
        else
        {
          _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText3.ReadOnly = false;
          _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = Color.White;
        }

        if ((pKinderUHeft.U2BOInstanz.U2BodyVerdachtsdiagnose4 == null) || (string.Empty.Equals(pKinderUHeft.U2BOInstanz.U2BodyVerdachtsdiagnose4)))
        {
          _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText4.ReadOnly = true;
          _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = Color.WhiteSmoke;
        }
        else
        {
          _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText4.ReadOnly = false;
          _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = Color.White;
        }
      }
    }

    /// <summary>
    /// An empty code skips the lookup, so the description box keeps whatever text it had. A
    /// non-empty code is always looked up again, even if unchanged, and a miss clears both the code
    /// and its description.
    /// </summary>
    private void _tbU2BodyGesicherteDiagnose1_Leave(object sender, EventArgs e)
    {
      if (!_tbU2BodyGesicherteDiagnose1.Text.Equals(string.Empty))
      {
        _tbU2BodyGesicherteDiagnoseText1.Text = GetPatientDiagnosis(_tbU2BodyGesicherteDiagnose1.Text,
                                                                    _tbU2BodyGesicherteDiagnose1,
                                                                    null);
      }
    }

    /// <summary>
    /// Same flow as slot 1, applied to slot 2.
    /// </summary>
    private void _tbU2BodyGesicherteDiagnose2_Leave(object sender, EventArgs e)
    {
      if (!_tbU2BodyGesicherteDiagnose2.Text.Equals(string.Empty))
      {
        _tbU2BodyGesicherteDiagnoseText2.Text = GetPatientDiagnosis(_tbU2BodyGesicherteDiagnose2.Text,
                                                                    _tbU2BodyGesicherteDiagnose2,
                                                                    null);
      }
    }

    /// <summary>
    /// Same flow as slot 1, applied to slot 3.
    /// </summary>
    private void _tbU2BodyGesicherteDiagnose3_Leave(object sender, EventArgs e)
    {
      if (!_tbU2BodyGesicherteDiagnose3.Text.Equals(string.Empty))
      {
        _tbU2BodyGesicherteDiagnoseText3.Text = GetPatientDiagnosis(_tbU2BodyGesicherteDiagnose3.Text,
                                                                    _tbU2BodyGesicherteDiagnose3,
                                                                    null);
      }
    }

    /// <summary>
    /// Same flow as slot 1, applied to slot 4.
    /// </summary>
    private void _tbU2BodyGesicherteDiagnose4_Leave(object sender, EventArgs e)
    {
      if (!_tbU2BodyGesicherteDiagnose4.Text.Equals(string.Empty))
      {
        _tbU2BodyGesicherteDiagnoseText4.Text = GetPatientDiagnosis(_tbU2BodyGesicherteDiagnose4.Text,
                                                                    _tbU2BodyGesicherteDiagnose4,
                                                                    null);
      }
    }

    /// <summary>
    /// For a suspected diagnosis, the lookup also receives the matching free-text box, so a failed
    /// lookup can lock it. Leaving an empty code locks the free-text box but keeps its contents.
    /// </summary>
    private void _tbU2BodyVerdachtsdiagnose1_Leave(object sender, EventArgs e)
    {
      if (!_tbU2BodyVerdachtsdiagnose1.Text.Equals(string.Empty))
      {
        _tbU2BodyVerdachtsdiagnoseText1.Text = GetPatientDiagnosis(_tbU2BodyVerdachtsdiagnose1.Text,
                                                                    _tbU2BodyVerdachtsdiagnose1,
                                                                    _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText1);

        // The code is checked again because GetPatientDiagnosis empties the code box on a miss.
        // For example, if an unknown code is entered, the box is now empty, this branch is
        // skipped, and the free-text box stays locked from the failed lookup.
        if (!_tbU2BodyVerdachtsdiagnose1.Text.Equals(string.Empty))
        {
          _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText1.ReadOnly = false;
          _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = Color.White;
        }
      }
      else
      {
        _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText1.ReadOnly = true;
        _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = Color.WhiteSmoke;
      }
    }

    /// <summary>
    /// Same flow as slot 1 of the suspected diagnoses, applied to slot 2.
    /// </summary>
    private void _tbU2BodyVerdachtsdiagnose2_Leave(object sender, EventArgs e)
    {
      if (!_tbU2BodyVerdachtsdiagnose2.Text.Equals(string.Empty))
      {
        _tbU2BodyVerdachtsdiagnoseText2.Text = GetPatientDiagnosis(_tbU2BodyVerdachtsdiagnose2.Text,
                                                                    _tbU2BodyVerdachtsdiagnose2,
                                                                    _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText2);

        if (!_tbU2BodyVerdachtsdiagnose2.Text.Equals(string.Empty))
        {
          _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText2.ReadOnly = false;
          _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = Color.White;
        }
      }
      else
      {
        _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText2.ReadOnly = true;
        _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = Color.WhiteSmoke;
      }
    }

    /// <summary>
    /// Same flow as slot 1 of the suspected diagnoses, applied to slot 3.
    /// </summary>
    private void _tbU2BodyVerdachtsdiagnose3_Leave(object sender, EventArgs e)
    {
      if (!_tbU2BodyVerdachtsdiagnose3.Text.Equals(string.Empty))
      {
        _tbU2BodyVerdachtsdiagnoseText3.Text = GetPatientDiagnosis(_tbU2BodyVerdachtsdiagnose3.Text,
                                                                    _tbU2BodyVerdachtsdiagnose3,
                                                                    _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText3);

        if (!_tbU2BodyVerdachtsdiagnose3.Text.Equals(string.Empty))
        {
          _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText3.ReadOnly = false;
          _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = Color.White;
        }
      }
      else
      {
        _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText3.ReadOnly = true;
        _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = Color.WhiteSmoke;
      }
    }

    /// <summary>
    /// Same flow as slot 1 of the suspected diagnoses, applied to slot 4.
    /// </summary>
    private void _tbU2BodyVerdachtsdiagnose4_Leave(object sender, EventArgs e)
    {
      if (!_tbU2BodyVerdachtsdiagnose4.Text.Equals(string.Empty))
      {
        _tbU2BodyVerdachtsdiagnoseText4.Text = GetPatientDiagnosis(_tbU2BodyVerdachtsdiagnose4.Text,
                                                                    _tbU2BodyVerdachtsdiagnose4,
                                                                    _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText4);

        if (!_tbU2BodyVerdachtsdiagnose4.Text.Equals(string.Empty))
        {
          _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText4.ReadOnly = false;
          _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = Color.White;
        }
      }
      else
      {
        _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText4.ReadOnly = true;
        _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = Color.WhiteSmoke;
      }
    }

    /// <summary>
    /// The cast holds because this handler is attached only to TextBox instances in the
    /// constructor. The tooltip is updated whenever the description box changes, including when a
    /// lookup or the binding writes new text.
    /// </summary>
    private void _TextChanged(object sender, EventArgs e)
    {
       _tipDiagnose.SetToolTip(((TextBox)sender), ((TextBox)sender).Text);
    }
  }
}
