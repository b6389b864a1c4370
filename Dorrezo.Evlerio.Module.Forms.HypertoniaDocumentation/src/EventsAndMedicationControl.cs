/*
 * Shows a hypertonia documentation's relevant events, treatment counts and current medication as
 * check boxes and masked text boxes bound to the document passed to the constructor. Bindings are
 * created right after InitializeComponent and then switched, across all nested controls, to write
 * to the document on every property change. Each of the two "none" check boxes disables the other
 * boxes of its group while checked. The extra-cost value is not data-bound: OnLoad fills it from
 * MiscCost, its check box toggles the text box's read-only state and clears the value, and
 * validation parses the text back into MiscCost.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.HypertoniaDocumentation;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.Forms.HypertoniaDocumentation
{
    public partial class EventsAndMedicationControl : UserControl
    {
        private Dorrezo.Evlerio.Beo.HypertoniaDocumentation.HypertoniaDocumentation _Documentation;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor[] _ReCheckBoxes;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor[] _MedCheckBoxes;

        /// <summary>
        /// Initializes a new instance of the <see cref="EventsAndMedicationControl"/> class.
        /// </summary>
        /// <param name="doc">The doc.</param>
        public EventsAndMedicationControl(Dorrezo.Evlerio.Beo.HypertoniaDocumentation.HypertoniaDocumentation doc)
        {
            if (doc == null)
            {
                throw new ArgumentNullException("doc");
            }
            // Must be assigned before CreateDataBindings, which binds every control against this
            // field.
            _Documentation = doc;
            InitializeComponent();
            CreateDataBindings();
            // Built after InitializeComponent because the control fields are null before it;
            // OnCheckBoxCheckedChanged reads these arrays to decide which boxes to enable or
            // disable.
            _ReCheckBoxes = new Infragistics.Win.UltraWinEditors.UltraCheckEditor[] { cbREPerku, cbREBypassOp, cbRELaserTherapy };
            // cbMedAddCosts is in this group, so checking "no medication" also disables it, which
            // raises OnMiscCostEnabledChanged.
            _MedCheckBoxes = new Infragistics.Win.UltraWinEditors.UltraCheckEditor[] { cbMedAntihyper, cbMedOad, cbMedStatine, cbMedTrombo, cbMedAddCosts };
        }

        private void CreateDataBindings()
        {
            // The dotted data members navigate into the document's nested RelevantEvents and
            // CurrentMedication objects.
            cbRENone.DataBindings.Add("Checked", _Documentation, "RelevantEvents.None");
            cbREPerku.DataBindings.Add("Checked", _Documentation, "RelevantEvents.PercutaneIntervention");
            cbREBypassOp.DataBindings.Add("Checked", _Documentation, "RelevantEvents.ByPassOp");
            cbRELaserTherapy.DataBindings.Add("Checked", _Documentation, "RelevantEvents.LaserTherapyEyes");

            tbStationaryTreatment.DataBindings.Add("Text", _Documentation, "RelevantEvents.AmountOfStationaryTreatments");
            tbAmbulantTreatment.DataBindings.Add("Text", _Documentation, "RelevantEvents.AmountOfAmbulantTreatments");

            cbMedNone.DataBindings.Add("Checked", _Documentation, "CurrentMedication.None");
            cbMedAntihyper.DataBindings.Add("Checked", _Documentation, "CurrentMedication.AntiHypertensiveMed");
            cbMedOad.DataBindings.Add("Checked", _Documentation, "CurrentMedication.Oad");
            cbMedStatine.DataBindings.Add("Checked", _Documentation, "CurrentMedication.Statine");
            cbMedTrombo.DataBindings.Add("Checked", _Documentation, "CurrentMedication.ThromboyzytenAggHemmer");

            // Runs after all bindings exist, since it only changes bindings already added;
            // starting at this reaches the controls inside both group boxes.
            SetUpdateMode(this);
        }
        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.Load"/> event.
        /// </summary>
        /// <param name="e">Ein <see cref="T:System.EventArgs"/>, das die Ereignisdaten enthält.</param>
        protected override void OnLoad(EventArgs e)
        {
            // Follow-up documentations label the counts and costs as since the last documentation;
            // all others label them as covering 12 months.
            string ambulantText = _Documentation.IsFollowUpDocumentation ? SR.EventsAndMedicationControl_AmbulantTreatment_SinceLastDoc : SR.EventsAndMedicationControl_AmbulantTreatment_12M;
            string stationaryText = _Documentation.IsFollowUpDocumentation ? SR.EventsAndMedicationControl_StationaryTreatment_SinceLastDoc : SR.EventsAndMedicationControl_StationaryTreatment_12M;
            string costText = _Documentation.IsFollowUpDocumentation ? SR.EventsAndMedicationControl_MedCosts_SinceLastDoc : SR.EventsAndMedicationControl_MedCosts_12M;
            lbAmbulantTreatment.Text = ambulantText;
            lbStationaryTreatment.Text = stationaryText;
            cbMedAddCosts.Text = costText;

            // MiscCost is nullable. With a value of 120, the box is checked, which raises
            // OnMiscCostCheckedChanged and makes the text box editable again, and the text becomes
            // "120" in the current UI culture.
            bool miscCostNotNull = _Documentation.CurrentMedication.MiscCost.HasValue;
            ApplicationAppearance.SetTextBoxReadOnly(tbMedAddCosts, !miscCostNotNull);
            if (miscCostNotNull)
            {
                cbMedAddCosts.Checked = true;
                tbMedAddCosts.Text = _Documentation.CurrentMedication.MiscCost.Value.ToString(CultureInfo.CurrentUICulture);
            } 
            base.OnLoad(e);            
            
        }

        private void SetUpdateMode(Control control)
        {
            if (control.DataBindings.Count > 0)
            {
                foreach (Binding b in control.DataBindings)
                {
                    // Bindings set to Never are left alone; all others write to the document as
                    // soon as the control property changes instead of on validation.
                    if (b.DataSourceUpdateMode != DataSourceUpdateMode.Never)
                    {
                        b.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
                    }
                }
            }
            // Recursion is what reaches controls held by the group boxes.
            if (control.HasChildren)
            {
                foreach (Control child in control.Controls)
                {
                    SetUpdateMode(child);
                }
            }
        }

        private void OnCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            var cbX = sender as Infragistics.Win.UltraWinEditors.UltraCheckEditor;
            if (cbX == null)
            {
                return;
            }

            // Checked disables every box of the group; unchecked re-enables only those that are
            // disabled. The boxes' checked states are not changed.
            bool noneIsChecked = cbX.Checked;
            Infragistics.Win.UltraWinEditors.UltraCheckEditor[] cbToEnable;
            if (cbX == cbMedNone)
            {
                cbToEnable = _MedCheckBoxes;
            }
            else if (cbX == cbRENone)
            {
                cbToEnable = _ReCheckBoxes;
            }
            else
            {
                // Senders other than the two "none" boxes are ignored.
                return;
            }

            foreach (Infragistics.Win.UltraWinEditors.UltraCheckEditor cb in cbToEnable)
            {
                if (noneIsChecked)
                {
                    cb.Enabled = false;
                }
                else if (!cb.Enabled)
                {
                    cb.Enabled = true;
                }
            }
        }

        private void OnMiscCostCheckedChanged(object sender, EventArgs e)
        {
            ApplicationAppearance.SetTextBoxReadOnly(tbMedAddCosts, !cbMedAddCosts.Checked);
            // Unchecking clears both the document value and the text, so re-checking starts from
            // an empty box.
            if (!cbMedAddCosts.Checked)
            {
                _Documentation.CurrentMedication.MiscCost = null;
                tbMedAddCosts.Text = string.Empty;
            }
        }

        private void OnMiscCostEnabledChanged(object sender, EventArgs e)
        {
            // Raised both when the box is disabled and when it is enabled; an unchecked box keeps
            // the text box read-only, a checked one leaves its state unchanged.
            if (!cbMedAddCosts.Checked)
            {
                ApplicationAppearance.SetTextBoxReadOnly(tbMedAddCosts, true);
            }
            
        }

        private void OnMiscCostValidated(object sender, EventArgs e)
        {            
            // Empty text leaves MiscCost as it is; it is only cleared by unchecking cbMedAddCosts.
            if (string.IsNullOrEmpty(tbMedAddCosts.Text))
            {
                return;
            }
            // Parsed with invariant culture, so text "120" gives 120. Text that is no whole number,
            // such as "abc", leaves MiscCost unchanged.
            int miscCost;
            if (!int.TryParse(tbMedAddCosts.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out miscCost))
            {
                return;
            }
            // MiscCost is written only here, after the text box passes validation, since the text
            // box has no data binding.
            _Documentation.CurrentMedication.MiscCost = miscCost;
        }
    }
}
