/*
 * Binds a hypertension documentation's anamnesis fields and the patient's smoker status to a group
 * of check boxes, a date editor and a combo box. The constructor creates the controls and then the
 * bindings. SetUpdateMode then makes every binding in the control tree write back on each property
 * change. The diagnosis-date binding is the exception: it stays at Never, so OnDtpValueChanged
 * alone copies the date into the model. Ticking the "none" check box disables the risk-factor
 * boxes, and the date editor stays read-only on follow-up documentations.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.HypertoniaDocumentation;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.UI;
using Infragistics.Win.UltraWinEditors;

namespace Dorrezo.Evlerio.Module.Forms.HypertoniaDocumentation
{
    /// <summary>
    /// UserControl zur Erfassung der Anamneseangaben.
    /// </summary>
    public partial class AnamneseControl : UserControl
    {
        #region Felder

        private readonly Beo.HypertoniaDocumentation.HypertoniaDocumentation _Documentation;
        /// <summary>
        /// Text and enum pairs for cbSmoker: Key is the shown text, and Value is what SelectedValue
        /// writes to PatientContext.SmokerStatus, not to Anamnesis.
        /// </summary>
        private readonly KeyValuePair<string, SmokingAnamnesis>[] _SmokerDataComboBox =
        {
            new KeyValuePair<string, SmokingAnamnesis>(SR.AnamneseControl_SmokerUndefined, SmokingAnamnesis.Undefined),
            new KeyValuePair<string, SmokingAnamnesis>(SR.AnamneseControl_NonSmoker, SmokingAnamnesis.NonSmoker),
            new KeyValuePair<string, SmokingAnamnesis>(SR.AnamneseControl_FormerSmoker, SmokingAnamnesis.FormerSmoker),
            new KeyValuePair<string, SmokingAnamnesis>(SR.AnamneseControl_Smoker, SmokingAnamnesis.Smoker)
        };
        /// <summary>
        /// Boxes that OnNoneCheckedChanged disables while cbANone is ticked; cbANone itself is not
        /// in the list.
        /// </summary>
        UltraCheckEditor[] _CheckBoxArray; 

        #endregion

        public AnamneseControl(Beo.HypertoniaDocumentation.HypertoniaDocumentation doc)
        {
            if (doc == null)
            {
                throw new ArgumentNullException("doc");
            }
            _Documentation = doc;
            // Must run before CreateDataBindings, which binds to the controls created here.
            InitializeComponent();
            CreateDataBindings();
            _CheckBoxArray=new []{cbAFamKhk,cbAFamApoplex,cbFamDiabMell,cbALipoDisorder,cbADiabMell,
                             cbAIgt, cbAPavk,cbAKhk,cbAApoplex,cbANephro,cbAOther,cbAOther};
        }

        /// <summary>
        /// Fragt ein Korrektur-Dokumentation ab, setzt das Datum auf disabled.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            if (_Documentation.IsFollowUpDocumentation)
            {
                ApplicationAppearance.SetDateTimeEditorReadOnly(dtpADiagnoseSince, true);
            }

            base.OnLoad(e);
        }

        /// <summary>
        /// Erzeugt die DataBindings für alle gebundenen Werte.
        /// </summary>
        private void CreateDataBindings()
        {
            //CheckBox-Bindings
            cbAFamKhk.DataBindings.Add("Checked", _Documentation, "Anamnesis.FamKhk");
            cbAFamApoplex.DataBindings.Add("Checked", _Documentation, "Anamnesis.FamApoplex");
            cbFamDiabMell.DataBindings.Add("Checked", _Documentation, "Anamnesis.FamDiabMell");
            cbANone.DataBindings.Add("Checked", _Documentation, "Anamnesis.None");
            cbALipoDisorder.DataBindings.Add("Checked", _Documentation, "Anamnesis.LipometabolicDisorder");
            cbADiabMell.DataBindings.Add("Checked", _Documentation, "Anamnesis.DiabetisMellitus");
            cbAIgt.DataBindings.Add("Checked", _Documentation, "Anamnesis.Igt");
            cbAPavk.DataBindings.Add("Checked", _Documentation, "Anamnesis.Pavk");
            cbAKhk.DataBindings.Add("Checked", _Documentation, "Anamnesis.Khk");
            cbAApoplex.DataBindings.Add("Checked", _Documentation, "Anamnesis.Apoplex");
            cbANephro.DataBindings.Add("Checked", _Documentation, "Anamnesis.Nephropathie");
            cbAOther.DataBindings.Add("Checked", _Documentation, "Anamnesis.Misc");

            //UltraDateTimeEditor-Bindings
            dtpADiagnoseSince.DataBindings.Add("Value", _Documentation, "Anamnesis.DiagnoseKnownSince");
            // Must be set before SetUpdateMode runs, because that method skips Never bindings. The
            // model's date still flows into the editor, but edits reach the model only through
            // OnDtpValueChanged.
            dtpADiagnoseSince.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.Never;

            cbSmoker.DataSource = _SmokerDataComboBox;
            cbSmoker.DisplayMember = "Key";
            cbSmoker.ValueMember = "Value";
            cbSmoker.DataBindings.Add("SelectedValue", _Documentation, "PatientContext.SmokerStatus");
            SetUpdateMode(this);
        }

        /// <summary>
        /// Hooked to cbSmoker's KeyPress; marking every key press as handled stops typed characters
        /// from being processed by the combo box.
        /// </summary>
        private void OnForbiddenKeypress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Setzt rekursive das Update-Modus der Databindings von bindbaren Controls.
        /// </summary>
        private void SetUpdateMode(Control control)
        {
            if (control.DataBindings.Count > 0)
            {
                foreach (Binding b in control.DataBindings)
                {
                    // Keeps the Never mode of the date binding. Any other binding then pushes to
                    // the model as soon as the bound property changes, instead of waiting for
                    // validation.
                    if (b.DataSourceUpdateMode != DataSourceUpdateMode.Never)
                    {
                        b.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
                    }
                }
            }
            // Recurses because the bound controls sit inside ultraGroupBox1, not directly on this
            // control.
            if (control.HasChildren)
            {
                foreach (Control childControl in control.Controls)
                {
                    SetUpdateMode(childControl);
                }
            }
        }

        /// <summary>
        /// Korrigiert die vom Anwender eingegebenen Wert.
        /// </summary>
        private void OnDtpValueChanged(object sender, EventArgs e)
        {
            // A cleared editor is not accepted: the stored date is put back, which raises
            // ValueChanged again with a non-null value and writes that same date back to the
            // model.
            if (dtpADiagnoseSince.Value == null)
            {
                dtpADiagnoseSince.Value = _Documentation.Anamnesis.DiagnoseKnownSince;
                return;
            }
            _Documentation.Anamnesis.DiagnoseKnownSince = (DateTime) dtpADiagnoseSince.Value;
        }

        private void OnNoneCheckedChanged(object sender, EventArgs e)
        {
            bool isChecked = cbANone.Checked;
            // The diagnosis date is locked together with the risk factors while "none" is ticked,
            // and always on a follow-up documentation.
            ApplicationAppearance.SetDateTimeEditorReadOnly(dtpADiagnoseSince, isChecked || _Documentation.IsFollowUpDocumentation);
            // Unticking re-enables only boxes that are currently disabled. Ticking disables the
            // boxes but leaves their Checked values and bound data unchanged.
            foreach(UltraCheckEditor riskFactorBox in _CheckBoxArray)
            {
                if (isChecked)
                {
                    riskFactorBox.Enabled = false;
                }
                else if(!riskFactorBox.Enabled)
                {
                    riskFactorBox.Enabled = true;
                }
            }
        }
    }
}
