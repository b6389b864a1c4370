/*
 * Shows and edits the general part of one hypertonia documentation object, which is passed in when
 * the control is built. The constructor stores the documentation, creates the controls and then
 * binds the labels, date editor, case-number box and check editors to its properties. The gender
 * radio buttons are set once from the patient's gender and are not bound. SetUpdateMode then makes
 * every binding write back on each change, except the date binding, which OnDtpValueChanged writes
 * by hand. On load, a follow-up documentation gets a different title, and its three check editors
 * and case number are locked.
 */
using System;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Forms.HypertoniaDocumentation;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Forms.HypertoniaDocumentation {
  public partial class GeneralDataControl : UserControl {
    private Beo.HypertoniaDocumentation.HypertoniaDocumentation _Documentation;

    public GeneralDataControl(Beo.HypertoniaDocumentation.HypertoniaDocumentation doc) {
      if (doc == null) {
        throw new ArgumentNullException("doc");
      }

      _Documentation = doc;

      // The controls are created here, so this call must come before CreateDataBindings.
      InitializeComponent();

      CreateDataBindings();
    }

    private void CreateDataBindings() {
      lblPatientName.DataBindings.Add("Text", _Documentation, "PatientContext.Patient.Name");
      lblPatientDomicile.DataBindings.Add("Text", _Documentation, "PatientContext.PatientDomicile");
      lblPatientFirstName.DataBindings.Add("Text", _Documentation, "PatientContext.Patient.FirstName");
      lblPatientStreet.DataBindings.Add("Text", _Documentation, "PatientContext.Patient.Street");
      dtpDocumentationDate.DataBindings.Add("Value", _Documentation, "DocumentationDate");
	// The binding just added is this control's only one, hence index 0. Never stops it writing
	// back, and SetUpdateMode leaves it that way.
	dtpDocumentationDate.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.Never;
      tbBGVCaseNumber.DataBindings.Add("Text", _Documentation, "BgvCaseNumber");

      cbOwnInternetPc.DataBindings.Add("Checked", _Documentation, "OwnPcWithInternet");
      cb14090.DataBindings.Add("Checked", _Documentation, "SeveralRRMeasures");
      cbABDM.DataBindings.Add("Checked", _Documentation, "Abdm");
      cbSymptoms.DataBindings.Add("Checked", _Documentation, "HypertoniaSymptons");

      // Set only once, so changing these buttons does not write a gender back. A gender that is
      // neither value leaves both unchecked.
      rbMan.Checked = _Documentation.PatientContext.Patient.Gender == Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Maennlich;
      rbWoman.Checked = _Documentation.PatientContext.Patient.Gender == Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Weiblich;

      SetUpdateMode(this);
    }

    protected override void OnLoad(EventArgs e) {
      titleLable.Text = _Documentation.IsFollowUpDocumentation ? SR.GeneralDataControl_FollowUpDocumentation : SR.GeneralDataControl_InitialDocumentation;

      if (_Documentation.IsFollowUpDocumentation) {
        cb14090.Enabled = false;
        cbABDM.Enabled = false;
        cbSymptoms.Enabled = false;

        ApplicationAppearance.SetTextBoxReadOnly(tbBGVCaseNumber, true);
      }

      base.OnLoad(e);
    }

    private void OnDtpValueChanged(object sender, EventArgs e) {
      // A cleared editor (null) is reset to the stored date, so the documentation never gets an
      // empty date. Any other value is copied into the documentation.
      if (dtpDocumentationDate.Value == null) dtpDocumentationDate.Value = _Documentation.DocumentationDate;
      else _Documentation.DocumentationDate = (DateTime)dtpDocumentationDate.Value;
    }

    #region Bindings

    /// <summary>
    /// Walks this control and all its descendants recursively. Bindings still on the WinForms
    /// default, OnValidation, are switched so that each edit reaches the documentation at once.
    /// </summary>
    private void SetUpdateMode(Control control) {
      if (control.DataBindings.Count > 0) {
        foreach (Binding b in control.DataBindings) {
          if (b.DataSourceUpdateMode != DataSourceUpdateMode.Never) {
            b.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
          }
        }
      }

      if (control.HasChildren) {
        foreach (Control c in control.Controls) {
          SetUpdateMode(c);
        }
      }
    }

    #endregion Bindings
  }
}
