/*
 * Edits a referral (Ueberweisung) schein. The Schein setter binds the designer's fields to FK
 * properties of the schein, choosing ASV or (N)BSNR fields and quarter-dependent extras, and the
 * Patient setter binds the planned delivery date. Overrides of the base subgroup and quarter
 * handlers show or hide the lab, order and psychotherapy controls, and rebind the FK4235 list
 * either to the inline editor or to a separate PsychotherapyDialog. Codes typed into the diagnosis
 * and order boxes are matched, looked up through the diagnosis service and offered through a link
 * label. The _IsInit flag stays true until OnLoad finishes, and again during internal resets, so
 * that dialogs and questions stay quiet while values are set by code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    internal partial class Schein0102EditControl : ScheinEditControl
    {
        /// <summary>
        /// Dialog that edits the FK4235 list from the quarter checked against 12008 onward. It is
        /// created only outside design mode, replaced in ResetBasicControlsAfterFalltrennung and
        /// disposed in Dispose, because it is not part of components.
        /// </summary>
        private PsychotherapyDialog _Fk4235Control;
        /// <summary>
        /// Diagnoses picked in Schein0102AddDiagnosesDialog. They wait here until SaveNewDiagnoses
        /// writes them, either right after the pick for a schein with an id above 0, or later from
        /// SaveSchein.
        /// </summary>
        private List<CustomDiagnosis> NeueCDiagListe;
        /// <summary>
        /// Permanent diagnoses picked in the same dialog, with the same pending-save lifetime as
        /// NeueCDiagListe.
        /// </summary>
        private List<PermanentDiagnosis> NeueDDiagListe;
        /// <summary>
        /// Diagnosis service fetched in the constructor outside design mode. Both code lookup and
        /// diagnosis assignment go through it.
        /// </summary>
        private IDiagnosisService diaService;

        /// <summary>
        /// Set once in the constructor. The Schein setter reads it to choose between the ASV fields
        /// FK4225/FK4226 and FK4217/FK4218, and to show the KH pseudo-LANR fields.
        /// </summary>
        private bool _hasASVContext;

        public override string ScheinName => SR.ScheinName0102;

        /***********************************************************************
        *   Schein (Property)
        ***********************************************************************/
        public override Schein Schein
        {
            // Only the setter is specialised; reading returns whatever the base control holds.
            get => base.Schein;
            set
            {
                // A null value also fails this type test, so it throws as well.
                if (!(value is Ueberweisung))
                {
                    throw new ArgumentOutOfRangeException(nameof(value));
                }
                // Bindings below are added without clearing earlier ones. WinForms throws when a
                // second binding targets the same control property, so this setter can run only
                // once per instance.
                base.Schein = value;
                if (Schein == null) { return; }

                // Each binding pushes control edits to the schein as the property changes, and
                // ReadValue copies the current schein value into the control at once.
                ultraDateTimeEditorValidFrom.DataBindings.Add("Value", (Ueberweisung)Schein, "FK4125Von", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                ultraDateTimeEditorValidUntil.DataBindings.Add("Value", (Ueberweisung)Schein, "FK4125Bis", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                textBoxInstruction.DataBindings.Add("Fk4209Value", Schein, "FK4209", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                textBoxReferrers.DataBindings.Add("Text", Schein, "FK4219", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                textBoxAddressee.DataBindings.Add("Text", Schein, "FK4220", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                // Binds the control itself, through Selected4221Value, so the four FK4221 radio
                // buttons act as one bound value.
                DataBindings.Add("Selected4221Value", Schein, "FK4221", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                textBoxExceptionIndication.DataBindings.Add("Text", Schein, "FK4229", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                // FK4234 is copied by hand rather than bound. CheckReadyToSave writes the checkbox
                // back before validation.
                checkBoxAcceptedPsychotherapy.Checked = ((Ueberweisung)Schein).FK4234;
                textBoxLanrReferer.DataBindings.Add("Text", Schein, "FK4242", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                textBoxLanrFirstReferer.DataBindings.Add("Text", Schein, "FK4241", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                // Starts in dialog mode: the inline FK4235 editor is hidden and btnDetails opens
                // _Fk4235Control. ComboBoxQuarter_SelectedValueChanged can switch this later.
                ultraDateTimeEditorDecisionOfAcceptance.Visible = false;
                btnDetails.Visible = ((Ueberweisung)Schein).FK4234;
                // The dialog is cleared, given the schein quarter, and then bound to FK4235. The
                // list is also assigned directly, so the dialog holds it even if the binding's
                // read leaves it unset.
                _Fk4235Control.DataBindings.Clear();
                _Fk4235Control.Quarter = Schein.FK4101;
                _Fk4235Control.DataBindings.Add("Fk4235ValueList", Schein, "FK4235", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                _Fk4235Control.Fk4235ValueList = ((Ueberweisung)Schein).FK4235;

                // A stored free-text referrer (FK4219) selects the "other" radio. Otherwise the
                // (N)BSNR/ASV radio is used. RadioButtonReferOther_CheckedChanged runs only when
                // the checked state really changes.
                if (!string.IsNullOrEmpty((Schein as Ueberweisung).FK4219))
                {
                    radioButtonReferOther.Checked = true;
                }
                else
                {
                    radioButtonReferNo.Checked = true;
                }

                // The first-referrer and referrer number boxes bind to different FK fields
                // depending on the ASV context, and their captions change with them.
                if (_hasASVContext)
                {
                    textBoxDocNoFirstReferrer.DataBindings.Add("Text", Schein, "FK4225", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    labelDocNoFirstReferrer.Text = "ASV-Nr des Erstveranlassers:";
                    textBoxDocNoReferer.DataBindings.Add("Text", Schein, "FK4226", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    radioButtonReferNo.Text = "ASV-Nr des Überweisers:";
                }
                else
                {
                    textBoxDocNoFirstReferrer.DataBindings.Add("Text", Schein, "FK4217", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    labelDocNoFirstReferrer.Text = "(N)BSNR des Erstveranlassers:";
                    textBoxDocNoReferer.DataBindings.Add("Text", Schein, "FK4218", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    radioButtonReferNo.Text = "(N)BSNR des Überweisers:";
                }

                // The KH pseudo-LANR label and box pairs are shown only in ASV context.
                lblPseudoLanrFirstRefererKH.Visible = _hasASVContext;
                tbPseudoLanrFirstRefererKH.Visible = _hasASVContext;
                lblPseudoLanrRefererKH.Visible = _hasASVContext;
                tbPseudoLanrRefererKH.Visible = _hasASVContext;

                // For schein quarters that QuarterComparer orders at or after 22011, the three
                // structured text boxes are bound and the reduced-entitlement checkbox is shown
                // with FK4204. For earlier quarters those boxes stay unbound and the checkbox is
                // hidden.
                if ((new QuarterComparer()).Compare(Schein.FK4101, 22011) >= 0)
                {
                    textBoxOrder.DataBindings.Add("FkXml2StrValue", Schein, "FK4205", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    textBoxDiagnosis.DataBindings.Add("FkXml2StrValue", Schein, "FK4207", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    textBoxEvidence.DataBindings.Add("FkXml2StrValue", Schein, "FK4208", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    checkBoxReducedEntitlement.Visible = true;
                    checkBoxReducedEntitlement.Checked = ((Ueberweisung)Schein).FK4204;
                }
                else
                {
                    checkBoxReducedEntitlement.Visible = false;
                }
            }
        }

        /***********************************************************************
        *   PlannedAnnouncementHasValue (Property)
        ***********************************************************************/
        [Bindable(true, BindingDirection.TwoWay)]
        public bool PlannedAnnouncementHasValue
        {
            // True whenever the delivery-date editor holds any value. The setter ignores its
            // input, so two-way binding can only read this.
            get => ultraDateTimeEditorPlannedAccouchement.Value != null;
            set
            {
            }
        }

        /***********************************************************************
        *   Selected4221Value (Property)
        ***********************************************************************/
        [Bindable(true, BindingDirection.TwoWay)]
        public UeberweisungsArt Selected4221Value
        {
            // If several buttons are checked, the first in the order Kurativ, Praeventiv, BB,
            // Sonstige wins. None means no button is checked.
            get
            {
                if (radioButtonKurativ.Checked) { return UeberweisungsArt.Kurativ; }
                if (radioButtonPraeventiv.Checked) { return UeberweisungsArt.Praeventiv; }
                if (radioButtonBB.Checked) { return UeberweisungsArt.BelegaerztlicheBehandlung; }
                if (radioButtonSonstige.Checked) { return UeberweisungsArt.Sonstige; }
                return UeberweisungsArt.None;
            }
            set
            {
                // Checks only the matching button. Because the designer sets AutoCheck off for all
                // four, the siblings are not unchecked by WinForms here. Any other value,
                // including None, clears all four.
                switch (value)
                {
                    case UeberweisungsArt.Kurativ:
                        radioButtonKurativ.Checked = true;
                        break;
                    case UeberweisungsArt.Praeventiv:
                        radioButtonPraeventiv.Checked = true;
                        break;
                    case UeberweisungsArt.BelegaerztlicheBehandlung:
                        radioButtonBB.Checked = true;
                        break;
                    case UeberweisungsArt.Sonstige:
                        radioButtonSonstige.Checked = true;
                        break;
                    default:
                        radioButtonKurativ.Checked = radioButtonPraeventiv.Checked = radioButtonBB.Checked = radioButtonSonstige.Checked = false;
                        break;
                }
            }
        }

        /***********************************************************************
        *   Patient (Property)
        ***********************************************************************/
        public override Patient Patient
        {
            // Like Schein, only the setter is specialised.
            get => base.Patient;
            set
            {
                // The base setter runs first; a null patient then skips the binding.
                base.Patient = value;
                if (Patient == null) { return; }

                // The delivery-date editor is enabled only for patients whose gender is weiblich
                // or divers. It is still bound for all patients.
                ultraDateTimeEditorPlannedAccouchement.Enabled = Patient.Gender == GenderDef.weiblich || Patient.Gender == GenderDef.divers;
                // Adds a binding on every assignment, so the same once-per-instance rule as in the
                // Schein setter applies.
                ultraDateTimeEditorPlannedAccouchement.DataBindings.Add("Value", Patient, "DayOfDelivery", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
            }
        }

        /***********************************************************************
        *   Schein0102EditControl (Constructor)
        ***********************************************************************/
        public Schein0102EditControl() : this(false) { }

        /// <summary>
        /// True from construction until the end of OnLoad, and during internal resets. While true,
        /// the psychotherapy handler opens no dialog and asks no question, and the quarter handler
        /// skips rebinding FK4235.
        /// </summary>
        private bool _IsInit = true;

        /// <summary>
        /// Group 1 is a capital letter with two digits. Group 2 is an optional dot, a digit and one
        /// more optional digit, '|' or '-'. Group 3 is an optional comma, optional whitespace and
        /// one of G, V, Z or A. For example, "K12.3, V" gives "K12", ".3" and ", V". Only capital
        /// letters match.
        /// </summary>
        private Regex _icdPattern = new Regex(@"([A-Z]\d{2})(\.\d[\d|\-]?)?(\,?\s?[GVZA])?");

        /***********************************************************************
        *   Schein0102EditControl (Constructor)
        ***********************************************************************/
        public Schein0102EditControl(bool hasASVContext)
        {
            // Designer controls must exist before the search button image and event hooks are set
            // on them.
            InitializeComponent();
            pbDoctorSearch.BackgroundImage = SR.SearchDoctor_Small.ToBitmap();
            pbDoctorSearch.BackgroundImageLayout = ImageLayout.Zoom;

            _hasASVContext = hasASVContext;
            // The designer creates the control without a running service layer. Services, the
            // dialog and the text handlers are wired only at run time.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                textBoxOrder.TextChanged += textBoxOrder_TextChanged;
                textBoxDiagnosis.TextChanged += textBoxDiagnosis_TextChanged;

                diaService = ServiceManager.GetService<IDiagnosisService>();
                _Fk4235Control = new PsychotherapyDialog();
            }
        }

        /***********************************************************************
        *   textBoxDiagnosis_TextChanged (EventHandler)
        ***********************************************************************/
        private void textBoxDiagnosis_TextChanged(object sender, EventArgs e)
        {
            // An emptied box returns early, so the label keeps the list stored by the last
            // refresh.
            if (string.IsNullOrEmpty(textBoxDiagnosis.Text))
            {
                return;
            }
            // Suggestions are refreshed only for the Auftragsleistungen and lab-referral
            // subgroups.
            if (Schein.FK4239 == ScheinUntergruppe.Auftragsleistungen || Schein.FK4239 == ScheinUntergruppe.UeberweisungsAbrechnungsScheinLabor)
            {
                refreshDiagnosenuebernahmeListe();
            }
        }

        /***********************************************************************
        *   refreshDiagnosenuebernahmeListe (Methode)
        ***********************************************************************/
        private void refreshDiagnosenuebernahmeListe()
        {
            // Collects codes from the diagnosis box first and the order box second, so
            // diagnosis-box matches come first in the list and the tooltip.
            List<CustomDiagnosis> uebGynErkrankungenList = new List<CustomDiagnosis>();
            if (!string.IsNullOrEmpty(textBoxDiagnosis.Text) && _icdPattern.IsMatch(textBoxDiagnosis.Text))
            {
                foreach (Match treffer in _icdPattern.Matches(textBoxDiagnosis.Text))
                {
                    CustomDiagnosis neueDia = GetDiagnosisFromMatch(diaService, treffer);
                    // Matches the service cannot resolve are dropped. Contains relies on
                    // CustomDiagnosis equality to skip repeats.
                    if (neueDia.Diagnosis != null && !uebGynErkrankungenList.Contains(neueDia))
                    {
                        uebGynErkrankungenList.Add(neueDia);
                    }
                }
            }
            if (!string.IsNullOrEmpty(textBoxOrder.Text) && _icdPattern.IsMatch(textBoxOrder.Text))
            {
                foreach (Match treffer in _icdPattern.Matches(textBoxOrder.Text))
                {
                    CustomDiagnosis neueDia = GetDiagnosisFromMatch(diaService, treffer);
                    if (neueDia.Diagnosis != null && !uebGynErkrankungenList.Contains(neueDia))
                    {
                        uebGynErkrankungenList.Add(neueDia);
                    }
                }
            }

            // The Tag carries the list to lblInsertDiagnoses_Click. The label is visible only when
            // at least one code was resolved.
            lblInsertDiagnoses.Tag = uebGynErkrankungenList;
            lblInsertDiagnoses.Visible = uebGynErkrankungenList.Count > 0;
            if (uebGynErkrankungenList.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                foreach (CustomDiagnosis dia in uebGynErkrankungenList)
                {
                    // Each tooltip line holds the code, its sureness letter and the description in
                    // parentheses.
                    sb.AppendLine(GetICDText(dia, true));
                }

                toolTip.SetToolTip(lblInsertDiagnoses, sb.ToString());
            }
        }

        /***********************************************************************
        *   GetDiagnosisFromMatch (Methode)
        ***********************************************************************/
        private CustomDiagnosis GetDiagnosisFromMatch(IDiagnosisService diaService, Match treffer)
        {
            CustomDiagnosis neueDia = new CustomDiagnosis();
            // The pattern has three groups, so Groups.Count is 4 for every match and both count
            // checks pass. A group that did not match adds an empty Value. For "K12.3, V" the
            // lookup key is "K12.3".
            string icd = treffer.Groups[1].Value;
            if (treffer.Groups.Count >= 3)
            {
                icd += treffer.Groups[2].Value;
            }
            // The result is still returned when the lookup gives null. The caller filters on
            // Diagnosis.
            Diagnosis dia = diaService.GetDiagnosisByFK6001(icd);
            neueDia.Diagnosis = dia;
            if (dia != null)
            {
                neueDia.FK6001 = dia.FK6001;
                neueDia.FK6100 = dia.FK6100;
            }
            // Needs a non-null Patient; it is dereferenced here without a check.
            neueDia.PatientId = Patient.PatientID;
            if (treffer.Groups.Count >= 4)
            {
                // Comma and whitespace are stripped and the letter lowercased. ", V" becomes "v"
                // and maps to SuspicionOf. An empty group maps to None.
                switch (treffer.Groups[3].Value.ToLower().Replace(",", "").Trim())
                {
                    case "a":
                        neueDia.FK6003 = DiagnosticSureness.ExclusionOf;
                        break;
                    case "g":
                        neueDia.FK6003 = DiagnosticSureness.Assured;
                        break;
                    case "v":
                        neueDia.FK6003 = DiagnosticSureness.SuspicionOf;
                        break;
                    case "z":
                        neueDia.FK6003 = DiagnosticSureness.ConditionAfter;
                        break;
                    default:
                        neueDia.FK6003 = DiagnosticSureness.None;
                        break;
                }
            }
            return neueDia;
        }

        /***********************************************************************
        *   textBoxOrder_TextChanged (EventHandler)
        ***********************************************************************/
        private void textBoxOrder_TextChanged(object sender, EventArgs e)
        {
            // Same early return and subgroup filter as the diagnosis box, with the same shared
            // refresh.
            if (string.IsNullOrEmpty(textBoxOrder.Text))
            {
                return;
            }
            if (Schein.FK4239 == ScheinUntergruppe.Auftragsleistungen || Schein.FK4239 == ScheinUntergruppe.UeberweisungsAbrechnungsScheinLabor)
            {
                refreshDiagnosenuebernahmeListe();
            }
        }

        /***********************************************************************
        *   CheckBoxAcceptedPsychotherapy_CheckedChanged (EventHandler)
        ***********************************************************************/
        private void CheckBoxAcceptedPsychotherapy_CheckedChanged(object sender, EventArgs e)
        {
            // btnDetails and the editor's enabled state follow the checkbox on every change,
            // including changes made by code.
            ultraDateTimeEditorDecisionOfAcceptance.Enabled = checkBoxAcceptedPsychotherapy.Checked;
            btnDetails.Visible = checkBoxAcceptedPsychotherapy.Checked;
            if (checkBoxAcceptedPsychotherapy.Checked)
            {
                // Visible editor means the older inline mode chosen by the quarter handler. There
                // its date list is made mandatory and forced, and is described by the checkbox
                // text.
                if (ultraDateTimeEditorDecisionOfAcceptance.Visible)
                {
                    mandatoryFieldExtender.SetIsMandatoryField(ultraDateTimeEditorDecisionOfAcceptance.DateListView, true);
                    mandatoryFieldExtender.SetDescriptionControl(ultraDateTimeEditorDecisionOfAcceptance.DateListView, checkBoxAcceptedPsychotherapy);
                    mandatoryFieldExtender.SetDescription(ultraDateTimeEditorDecisionOfAcceptance.DateListView, checkBoxAcceptedPsychotherapy.Text);
                    mandatoryFieldExtender.SetForceInput(ultraDateTimeEditorDecisionOfAcceptance.DateListView, true);
                }
                else
                {
                    // In dialog mode, ticking opens the FK4235 dialog only after load, so setting
                    // the box from stored data stays silent.
                    if (!_IsInit)
                    {
                        _Fk4235Control.ShowDialog(this);
                    }
                }
            }
            else
            {
                // Unticking always drops the mandatory marking. The rest depends on whether
                // entries exist and on the quarter.
                mandatoryFieldExtender.SetIsMandatoryField(ultraDateTimeEditorDecisionOfAcceptance.DateListView, false);
                // A question is asked only when the dialog holds entries, loading is finished, and
                // the schein quarter is 12008 or later.
                if (_Fk4235Control.Fk4235ValueList != null && _Fk4235Control.Fk4235ValueList.Count > 0 && !_IsInit && new QuarterComparer().Compare(Schein.FK4101, 12008) >= 0)
                {
                    // On No the box is ticked again with _IsInit set. The re-entrant call
                    // therefore takes the checked branch without reopening the dialog, and this
                    // call returns before anything is cleared.
                    if (MessageDialog.YesNo(this, SR.PsychotherapyDialog_DeleteFK4234) == DialogResult.No)
                    {
                        _IsInit = true;
                        checkBoxAcceptedPsychotherapy.Checked = true;
                        _IsInit = false;
                        return;
                    }
                    ((Ueberweisung)Schein).FK4235.Clear();
                }
                else
                {
                    // With no dialog entries, the inline editor's list and the schein list are
                    // cleared only after load and only in inline mode.
                    if (!_IsInit && ultraDateTimeEditorDecisionOfAcceptance.Visible)
                    {
                        ((Ueberweisung)Schein).FK4235.Clear();
                        ultraDateTimeEditorDecisionOfAcceptance.Fk4235ValueList = null;
                    }
                }
            }
        }

        /***********************************************************************
        *   RadioButtonReferOther_CheckedChanged (EventHandler)
        ***********************************************************************/
        private void RadioButtonReferOther_CheckedChanged(object sender, EventArgs e)
        {
            // The free-text referrer box is usable only with the "other" radio.
            textBoxReferrers.Enabled = radioButtonReferOther.Checked;
            // Flips the number boxes instead of deriving them from Checked. From the designer
            // state (ReferNo checked, boxes enabled), each change keeps them enabled exactly when
            // "other" is unchecked.
            textBoxDocNoReferer.Enabled = textBoxLanrReferer.Enabled = !textBoxDocNoReferer.Enabled;

            // Switching to "other" empties the number boxes. Switching back empties the free text
            // and, for the Laborgemeinschaft subgroup, reapplies the default numbers.
            if (radioButtonReferOther.Checked)
            {
                textBoxDocNoReferer.Text = string.Empty;
                textBoxLanrReferer.Text = string.Empty;
            }
            else
            {
                textBoxReferrers.Text = string.Empty;
                if (Schein.FK4239 == ScheinUntergruppe.AnforderungsscheinLaboruntersuchungLaborgemeinschaft)
                {
                    TriggerSettingsForSUG28();
                }
            }
        }

        /***********************************************************************
        *   TriggerSettingsForSUG28 (Methode)
        ***********************************************************************/
        private void TriggerSettingsForSUG28()
        {
            // Defaults apply only when the (N)BSNR radio is selected; the function returns early
            // otherwise.
            if (!radioButtonReferNo.Checked) { return; }

            // The expected BSNR is the one of the cost center the schein belongs to, found by
            // SurgeryId.
            string bsnr = CostCenter.FindByID(Schein.SurgeryId).BSNR;

            // BSNR-Default aus der aktuellen OE ziehen, wenn nix drin steht
            if (textBoxDocNoReferer.Text.Length > 0)
            {
                // A different BSNR that is already filled in is replaced only if the user answers
                // Yes. The first button is the default.
                if (!textBoxDocNoReferer.Text.Equals(bsnr))
                {
                    string warningtext = SR.WarningBSNRSUG28;
                    if (MessageDialog.YesNo(this, String.Format(warningtext, bsnr), MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // An empty box is filled without asking.
                        textBoxDocNoReferer.Text = bsnr;
                    }
                }
            }
            else
            {
                textBoxDocNoReferer.Text = bsnr;
            }

            // LANR auf bekannten Wert prüfen 
            List<string> LANRList = UmService.GetCareProviderSelectionValue(Patient.PatientID).CareProviderNumbers.Items;
            // An empty LANR is not checked. A filled one is compared with the patient's
            // care-provider numbers, and a second warning may follow, so both warnings can appear.
            if (textBoxLanrReferer.Text.Length > 0)
            {
                if (!LANRList.Contains(textBoxLanrReferer.Text))
                {
                    MessageDialog.ShowWarning(SR.WarningLANRSUG28);
                }
                // This warning depends on whether the typed LANR is the no-number value.
                if (textBoxLanrReferer.Text.Equals(CareProviderNumberData.PhysicianNeedsNoNumber))
                {
                    MessageDialog.ShowWarning(SR.ErrorLANR888888800NotAllowed);
                }
            }
        }

        /***********************************************************************
        *   RadioButton4221_Click (EventHandler)
        *   um ein erneutes Antigeln zu verhindern
        ***********************************************************************/
        private void RadioButton4221_Click(object sender, EventArgs e)
        {
            // Shared by the four FK4221 buttons. Other senders are ignored.
            if (!(sender is RadioButton rb))
            {
                return;
            }
            // With AutoCheck off, a click does not toggle the button. It is set to checked here,
            // so a second click on the same button keeps it checked.
            rb.Checked = true;
            if (rb.Checked)
            {
                // Unchecks every other checked RadioButton in the same parent, which is panel4221
                // for these buttons. This gives the group one selection.
                foreach (RadioButton rbSaved in from Control x in rb.Parent.Controls
                                                select x as RadioButton into rbNeu
                                                where rbNeu != null
                                                      && rb != rbNeu
                                                      && rbNeu.Checked
                                                select rbNeu)
                {
                    rbSaved.Checked = false;
                }
            }
        }

        /***********************************************************************
        *   BtnDetails_Click (EventHandler)
        ***********************************************************************/
        private void BtnDetails_Click(object sender, EventArgs e)
        {
            // Modal, with this control as owner. Edits reach FK4235 through the dialog's binding.
            _Fk4235Control.ShowDialog(this);
        }

        /***********************************************************************
        *   pbDoctorSearch_Click (EventHandler)
        ***********************************************************************/
        private void pbDoctorSearch_Click(object sender, EventArgs e)
        {
            // Other contact types, or a cancelled pick, give null and change nothing.
            ExternalDoctor doc = PmService.SelectContact(Patient, ContactTypes.ExternalDoctor) as ExternalDoctor;
            if (doc != null)
            {
                // The radio is switched before the numbers are written. Its change handler
                // re-enables the number boxes and clears the free-text referrer, so writing first
                // would put the numbers into boxes that are disabled.
                if (!radioButtonReferNo.Checked)
                {
                    radioButtonReferNo.Checked = true;
                }
                textBoxLanrReferer.Text = doc.LANR;
                textBoxDocNoReferer.Text = doc.BSNR;
            }
        }

        /***********************************************************************
        *   lblInsertDiagnoses_Click (EventHandler)
        ***********************************************************************/
        private void lblInsertDiagnoses_Click(object sender, EventArgs e)
        {
            // The list stored by refreshDiagnosenuebernahmeListe.
            List<CustomDiagnosis> diagnosen = lblInsertDiagnoses.Tag as List<CustomDiagnosis>;

            if (diagnosen != null && diagnosen.Count > 0)
            {
                // The dialog gets the schein id and is disposed after use.
                using (Schein0102AddDiagnosesDialog dialog = new Schein0102AddDiagnosesDialog(diagnosen, Schein.ScheinId))
                {
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        NeueCDiagListe = dialog.NeueDiagnosen;
                        NeueDDiagListe = dialog.NeueDauerdiagnosen;
                        // A schein that already has an id above 0 gets the diagnoses saved now.
                        // The lists are then cleared, so SaveSchein does not save them again.
                        // Otherwise they wait for SaveSchein.
                        if (Schein.ScheinId > 0)
                        {
                            SaveNewDiagnoses();
                            NeueCDiagListe.Clear();
                            NeueDDiagListe.Clear();
                        }
                    }
                }
            }
        }

        /***********************************************************************
        *   SaveNewDiagnoses (Methode)
        ***********************************************************************/
        private void SaveNewDiagnoses()
        {
            // Only the two subgroups that produce suggestions assign diagnoses. For any other
            // subgroup, pending lists are left unsaved.
            if (Schein.FK4239 == ScheinUntergruppe.Auftragsleistungen ||
                Schein.FK4239 == ScheinUntergruppe.UeberweisungsAbrechnungsScheinLabor)
            {
                if (NeueCDiagListe != null && NeueCDiagListe.Count > 0)
                {
                    foreach (CustomDiagnosis dia in NeueCDiagListe)
                    {
                        // The code text is passed without its description, for example "K12.3V",
                        // with the current user, the active subview and today's date.
                        diaService.AssignDiagnosis(GetICDText(dia, false), Patient, Schein, World.Instance.CurrentUser.ID, Dorrezo.Evlerio.Client.AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView, DateTime.Today);
                    }
                }
                if (NeueDDiagListe != null && NeueDDiagListe.Count > 0)
                {
                    foreach (PermanentDiagnosis dia in NeueDDiagListe)
                    {
                        // Permanent diagnoses carry their code through their CustomDiagnosis.
                        diaService.AssignPermanentDiagnosis(GetICDText(dia.CustomDiagnosis, false), Patient, World.Instance.CurrentUser.ID, DateTime.Today, Dorrezo.Evlerio.Client.AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView);
                    }
                }
            }
        }

        /***********************************************************************
        *   GetICDText (Methode)
        ***********************************************************************/
        private string GetICDText(CustomDiagnosis diag, bool AppendDescription)
        {
            // Builds the FK6001 code plus a sureness letter: G, Z, A or V, and nothing for None.
            // The FK6100 description is added in parentheses only when it is requested and not
            // empty. Example: "K12.3", SuspicionOf, and a description D with AppendDescription
            // true give "K12.3V (D)".
            StringBuilder sb = new StringBuilder();
            sb.Append(diag.FK6001);
            switch (diag.FK6003)
            {
                case DiagnosticSureness.Assured:
                    sb.Append("G");
                    break;
                case DiagnosticSureness.ConditionAfter:
                    sb.Append("Z");
                    break;
                case DiagnosticSureness.ExclusionOf:
                    sb.Append("A");
                    break;
                case DiagnosticSureness.SuspicionOf:
                    sb.Append("V");
                    break;
            }
            if (!string.IsNullOrEmpty(diag.FK6100) & AppendDescription)
            {
                sb.Append(" (");
                sb.Append(diag.FK6100);
                sb.Append(")");
            }
            return sb.ToString();
        }

        /***********************************************************************
        *   CheckDefaultValuesRequested (Ableitung)
        ***********************************************************************/
        protected override bool CheckDefaultValuesRequested()
        {
            // Each of the four checks offers a default. Yes fills the default text; No moves focus
            // to the field and sets the result to true. A later No moves focus again, so the last
            // declined field ends up focused.
            bool defaulvalueswanted = false;
            // With the (N)BSNR radio, a BSNR without a LANR triggers the FK4242 question.
            if (radioButtonReferNo.Checked && !string.IsNullOrEmpty(textBoxDocNoReferer.Text) && string.IsNullOrEmpty(textBoxLanrReferer.Text))
            {
                if (MessageDialog.YesNo(this, SR.DefValueCheck_FK4242) == DialogResult.Yes)
                {
                    textBoxLanrReferer.Text = SR.DefValueCheck_FK4242_DefValue;
                }
                else
                {
                    textBoxLanrReferer.Focus();
                    defaulvalueswanted = true;
                }
            }
            // With the "other" radio, the free-text referrer must not be empty.
            if (radioButtonReferOther.Checked && string.IsNullOrEmpty(textBoxReferrers.Text))
            {
                if (MessageDialog.YesNo(this, SR.DefValueCheck_FK4219) == DialogResult.Yes)
                {
                    textBoxReferrers.Text = SR.DefValueCheck_FK4219_DefValue;
                }
                else
                {
                    textBoxReferrers.Focus();
                    defaulvalueswanted = true;
                }
            }
            // The addressee check is skipped for both lab subgroups.
            if (string.IsNullOrEmpty(textBoxAddressee.Text) && Schein.FK4239 != ScheinUntergruppe.UeberweisungsAbrechnungsScheinLabor
                                                            && Schein.FK4239 != ScheinUntergruppe.AnforderungsscheinLaboruntersuchungLaborgemeinschaft)
            {
                if (MessageDialog.YesNo(this, SR.DefValueCheck_FK4220) == DialogResult.Yes)
                {
                    textBoxAddressee.Text = SR.DefValueCheck_FK4220_DefValue;
                }
                else
                {
                    textBoxAddressee.Focus();
                    defaulvalueswanted = true;
                }
            }
            // Only the lab referral subgroup shows the first-referrer fields. A BSNR without a
            // LANR there is filled with the FK4242 default text.
            if (Schein.FK4239 == ScheinUntergruppe.UeberweisungsAbrechnungsScheinLabor && !string.IsNullOrEmpty(textBoxDocNoFirstReferrer.Text) && string.IsNullOrEmpty(textBoxLanrFirstReferer.Text))
            {
                if (MessageDialog.YesNo(this, SR.DefValueCheck_FK4241) == DialogResult.Yes)
                {
                    textBoxLanrFirstReferer.Text = SR.DefValueCheck_FK4242_DefValue;
                }
                else
                {
                    textBoxLanrFirstReferer.Focus();
                    defaulvalueswanted = true;
                }
            }
            return defaulvalueswanted;
        }

        /***********************************************************************
        *   ResetBasicControlsAfterFalltrennung (Ableitung)
        ***********************************************************************/
        protected override void ResetBasicControlsAfterFalltrennung()
        {
            // The base reset runs first, then this control discards all FK4235 state.
            base.ResetBasicControlsAfterFalltrennung();
            // A fresh dialog, bound to the schein with its entries cleared, replaces the old one.
            // Unticking runs with _IsInit set, so no dialog or question appears.
            _IsInit = true;
            // The old dialog is disposed before a new one is built, since it is not in components.
            _Fk4235Control?.Dispose();
            _Fk4235Control = new PsychotherapyDialog();
            _Fk4235Control.Quarter = Schein.FK4101;
            ((Ueberweisung)Schein).FK4235.Clear();
            // The binding is made after the list is cleared, so ReadValue gives the new dialog the
            // empty list.
            _Fk4235Control.DataBindings.Add("Fk4235ValueList", Schein, "FK4235", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
            checkBoxAcceptedPsychotherapy.Checked = false;
            // Gives the card-data control the creation date of the schein.
            KvkDataControl.ScheinCreationDate = Schein.CreationDate;
            // Later checkbox changes may again open the dialog and ask questions.
            _IsInit = false;
        }

        /***********************************************************************
        *   ComboBoxScheinuntergruppe_SelectedValueChanged (Ableitung)
        ***********************************************************************/
        protected override void ComboBoxScheinuntergruppe_SelectedValueChanged(object sender, EventArgs e)
        {
            // Base first, since it may change FK4239. A null schein stops before any control is
            // touched.
            base.ComboBoxScheinuntergruppe_SelectedValueChanged(sender, e);
            if (Schein == null) { return; }

            // The caption style is reset on every change, because only Auftragsleistungen makes it
            // bold and blue.
            label8.Font = new System.Drawing.Font(label8.Font, System.Drawing.FontStyle.Regular);
            label8.ForeColor = System.Drawing.SystemColors.ControlText;

            // The Auftragsleistungen, lab referral and Laborgemeinschaft subgroups swap the single
            // instruction box for order, evidence and diagnosis boxes. The suggestion list is then
            // rebuilt for the new subgroup.
            if (Schein.FK4239 == ScheinUntergruppe.Auftragsleistungen ||
                Schein.FK4239 == ScheinUntergruppe.UeberweisungsAbrechnungsScheinLabor ||
                Schein.FK4239 == ScheinUntergruppe.AnforderungsscheinLaboruntersuchungLaborgemeinschaft)
            {
                string auftragstext = "Auftrag:";

                if (Schein.FK4239 == ScheinUntergruppe.Auftragsleistungen)
                {
                    auftragstext = "Bitte hier den originären Auftragstext des überweisenden Gynäkologen (erste Zeile \'Gyn.Diagnose\' im Muster 39) übernehmen!";
                    label8.Font = new System.Drawing.Font(label8.Font, System.Drawing.FontStyle.Bold);
                    label8.ForeColor = System.Drawing.Color.Blue;
                }

                label8.Text = auftragstext;
                textBoxInstruction.Visible = false;
                textBoxOrder.Visible = true;
                label7.Visible = true;
                textBoxEvidence.Visible = true;
                label9.Visible = true;
                textBoxDiagnosis.Visible = true;
                refreshDiagnosenuebernahmeListe();
            }
            else
            {
                label8.Text = "Auftrag (bitte auch wichtige Befunde/Medikamente angeben) /Diagnose/Verdacht:";
                textBoxInstruction.Visible = true;
                textBoxOrder.Visible = false;
                label7.Visible = false;
                textBoxEvidence.Visible = false;
                label9.Visible = false;
                textBoxDiagnosis.Visible = false;
                // Other subgroups hide the suggestion link as well, since their boxes are hidden.
                lblInsertDiagnoses.Visible = false;
            }


            // The lab referral and Laborgemeinschaft subgroups count as lab referrals. They
            // control the lab group box, the FK4221 panel, the exception indication and the
            // card-data hint.
            bool isLaborueberweisung = Schein.FK4239 == ScheinUntergruppe.UeberweisungsAbrechnungsScheinLabor
                                    || Schein.FK4239 == ScheinUntergruppe.AnforderungsscheinLaboruntersuchungLaborgemeinschaft;

            // Hier wird das Sichtbarmachen der Oberfläche für bestimmte
            // Ueberweisungstypen gesteuert
            groupBoxLabor.Visible = isLaborueberweisung;
            panel4221.Visible = isLaborueberweisung;
            if (isLaborueberweisung)
            {
                // initailisierung 4221
                if (((Ueberweisung)Schein).FK4221 == UeberweisungsArt.None)
                {
                    ((Ueberweisung)Schein).FK4221 = UeberweisungsArt.Kurativ;
                }

                // kleiner Hack, der automatisch BSNR und LANR vom Quartalswechsel annimmt, falls im neuen Quartal ausgefüllt wird
                if (Schein.FK4239 == ScheinUntergruppe.AnforderungsscheinLaboruntersuchungLaborgemeinschaft)
                {
                    // For Laborgemeinschaft, a schein in today's quarter gets the (N)BSNR radio
                    // and the SUG28 defaults at once. This can show the BSNR question or the LANR
                    // warnings.
                    int currentQuarter = Quarter.ToInt32(new Quarter(DateTime.Today));
                    if (((Schein)(Ueberweisung)Schein).FK4101 == currentQuarter)
                    {
                        radioButtonReferNo.Checked = true;
                        TriggerSettingsForSUG28();
                    }
                }

                // The card-data control shows its SUG 27/28 hint only for lab referrals.
                KvkDataControl.ShowSUG27_28_Hinweis(true);
            }
            else
            {
                KvkDataControl.ShowSUG27_28_Hinweis(false);
                ((Ueberweisung)Schein).FK4221 = UeberweisungsArt.None;
            }

            // Bei SUG28 steht das Schaltfläche zur Auswahl von "sonstige Leistungserbringer" nicht zur Verfügung
            radioButtonReferOther.Enabled = Schein.FK4239 != ScheinUntergruppe.AnforderungsscheinLaboruntersuchungLaborgemeinschaft;

            // An der Überweisung für SUG 27 muss auch der Ersteinweiser angegeben werden
            labelLanrFirstReferer.Visible = textBoxLanrFirstReferer.Visible =
                                                labelDocNoFirstReferrer.Visible =
                                                    textBoxDocNoFirstReferrer.Visible =
                                                        Schein.FK4239 == ScheinUntergruppe.UeberweisungsAbrechnungsScheinLabor;

            // Sonderregel für die Überweisung für SUG 27-28
            labelExceptionIndication.Visible =
                     textBoxExceptionIndication.Visible = isLaborueberweisung;
        }


        /***********************************************************************
        *   ComboBoxQuarter_SelectedValueChanged (Ableitung)
        ***********************************************************************/
        protected override void ComboBoxQuarter_SelectedValueChanged(object sender, EventArgs e)
        {
            // Base first. Nothing happens unless the sender is a QuarterSelection with an int
            // value.
            base.ComboBoxQuarter_SelectedValueChanged(sender, e);
            QuarterSelection cbo = sender as QuarterSelection;
            if (cbo == null) { return; }

            if (cbo.SelectedValue is int)
            {
                // The Sonstige FK4221 button appears only for quarters after 42011, and never for
                // Laborgemeinschaft.
                if ((new QuarterComparer()).Compare(Schein.FK4101, 42011) <= 0 || Schein.FK4239 == ScheinUntergruppe.AnforderungsscheinLaboruntersuchungLaborgemeinschaft)
                {
                    radioButtonSonstige.Visible = false;
                }
                else
                {
                    radioButtonSonstige.Visible = true;
                }

                // During load the Schein setter already set up dialog mode, so rebinding happens
                // only for quarter changes made by the user.
                if (!_IsInit)
                {
                    // From 12008 on, dialog mode is used. The inline editor is hidden and no
                    // longer mandatory, its bindings are dropped, and the dialog is rebound to a
                    // cleared FK4235 list. Entries made for the previous quarter are discarded.
                    if ((new QuarterComparer()).Compare(Schein.FK4101, 12008) >= 0)
                    {
                        btnDetails.Visible = checkBoxAcceptedPsychotherapy.Checked;
                        ultraDateTimeEditorDecisionOfAcceptance.Visible = false;
                        mandatoryFieldExtender.SetIsMandatoryField(ultraDateTimeEditorDecisionOfAcceptance.DateListView, false);
                        ultraDateTimeEditorDecisionOfAcceptance.DataBindings.Clear();
                        _Fk4235Control.DataBindings.Clear();
                        _Fk4235Control.Quarter = Schein.FK4101;
                        ((Ueberweisung)Schein).FK4235.Clear();
                        _Fk4235Control.DataBindings.Add("Fk4235ValueList", Schein, "FK4235", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    }
                    else
                    {
                        // Before 12008, inline mode is used. The editor is shown and bound to a
                        // cleared list, and the checkbox handler runs again so the mandatory
                        // marking matches the checkbox.
                        btnDetails.Visible = false;
                        ultraDateTimeEditorDecisionOfAcceptance.Visible = true;
                        ultraDateTimeEditorDecisionOfAcceptance.DataBindings.Clear();
                        ((Ueberweisung)Schein).FK4235.Clear();
                        _Fk4235Control.DataBindings.Clear();
                        ultraDateTimeEditorDecisionOfAcceptance.DataBindings.Add("Fk4235ValueList", Schein, "FK4235", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                        CheckBoxAcceptedPsychotherapy_CheckedChanged(null, EventArgs.Empty);
                    }
                }
            }
        }


        /***********************************************************************
        *   OnLoad (Ereignis)
        ***********************************************************************/
        protected override void OnLoad(EventArgs e)
        {
            // Base load first. The background then takes the color of the schein, and so does the
            // parent form if there is one.
            base.OnLoad(e);

            System.Drawing.Color textfieldClr = Schein.ScheinColor;
            this.BackColor = textfieldClr;

            if (this.ParentForm != null)
            {
                this.ParentForm.BackColor = textfieldClr;
            }

            //Lade Arztgruppeninfo und ergänze ggf. FK4220
            string LANR = UmService.SelectedCareProviderNumber.Value[0];
            // The KV stays empty when no cost center is selected, and then the lookup is skipped.
            string kvk = string.Empty;

            if (UmService.GetSelectedCostCenter() != null)
            {
                kvk = UmService.GetSelectedCostCenter().KV;
            }

            if (!string.IsNullOrEmpty(LANR) && !string.IsNullOrEmpty(kvk))
            {
                // Takes the two characters at index 7 and 8 of the LANR as the group key. This
                // needs a LANR of at least nine characters, or Substring throws.
                string[] FG = { LANR.Substring(7, 2) };

                var dictFGListe = ServiceManager.GetService<ILeistungsvergabeService>().GetFachgruppenInfoByLanrFachgruppe(kvk, FG);

                if (dictFGListe.Count > 0)
                {
                    // Whenever the lookup returns entries, any FK4220 text already loaded is
                    // replaced. Through the binding, the replacement reaches the schein.
                    textBoxAddressee.Text = string.Empty;
                    foreach (KeytabEntry[] kteList in dictFGListe.Values)
                    {
                        foreach (KeytabEntry kte in kteList)
                        {
                            // Takes the first entry's Definition of each array. It stops at the
                            // first array that gives a non-empty text.
                            textBoxAddressee.Text = kte.Definition;
                            break;
                        }

                        if (textBoxAddressee.Text.Length > 0)
                        {
                            break;
                        }
                    }
                }
            }

            // Only now do checkbox and quarter changes open dialogs, ask questions and rebind.
            _IsInit = false;
        }

        /***********************************************************************
        *   SaveSchein (Ableitung)
        ***********************************************************************/
        public override void SaveSchein(CancelEventArgs e)
        {
            // Pending diagnoses are assigned only if the base save was not cancelled, so they
            // attach to a stored schein.
            base.SaveSchein(e);
            if (!e.Cancel)
            {
                SaveNewDiagnoses();
            }
        }

        /***********************************************************************
        *   CheckReadyToSave (Ableitung)
        ***********************************************************************/
        public override ScheinReadyToSave CheckReadyToSave()
        {
            ((Ueberweisung)Schein).FK4234 = checkBoxAcceptedPsychotherapy.Checked;
            // FK4204 is written back only for the quarters in which the Schein setter shows the
            // checkbox.
            if ((new QuarterComparer()).Compare(Schein.FK4101, 22011) >= 0)
            {
                ((Ueberweisung)Schein).FK4204 = checkBoxReducedEntitlement.Checked;
            }

            // Both checkbox values are on the schein before the base validation reads it.
            return base.CheckReadyToSave();
        }

        /***********************************************************************
        *   textBoxLanrReferer_MouseEnter (Handle)
        ***********************************************************************/
        private void textBoxLanrReferer_MouseEnter(object sender, EventArgs e)
        {
            // Tag acts as a cache for this handler and for the label handler. After the first
            // match, neither searches again, even if the numbers change later.
            if (textBoxLanrReferer.Tag == null && !string.IsNullOrEmpty(textBoxDocNoReferer.Text) && !string.IsNullOrEmpty(textBoxLanrReferer.Text))
            {
                foreach (var contact in Patient.Contacts.FindAll(p => p.ContactType == ContactTypes.ExternalDoctor))
                {
                    if (contact is ExternalDoctor doc)
                    {
                        // A contact matches only when both its BSNR and its LANR equal the box
                        // texts exactly. The first match sets the tooltip on both the box and its
                        // label.
                        if (doc.BSNR.Equals(textBoxDocNoReferer.Text) && doc.LANR.Equals(textBoxLanrReferer.Text))
                        {
                            textBoxLanrReferer.Tag = doc.TitleFullName;
                            toolTip.SetToolTip(textBoxLanrReferer, doc.TitleFullName);
                            toolTip.SetToolTip(labelLanrReferer, doc.TitleFullName);
                            break;
                        }
                    }
                }
            }
        }

        /***********************************************************************
        *   labelLanrReferer_MouseEnter (Handle)
        ***********************************************************************/
        private void labelLanrReferer_MouseEnter(object sender, EventArgs e)
        {
            // Same lookup as textBoxLanrReferer_MouseEnter, so hovering over either the box or its
            // label fills the shared tooltip.
            if (textBoxLanrReferer.Tag == null && !string.IsNullOrEmpty(textBoxDocNoReferer.Text) && !string.IsNullOrEmpty(textBoxLanrReferer.Text))
            {
                foreach (var contact in Patient.Contacts.FindAll(p => p.ContactType == ContactTypes.ExternalDoctor))
                {
                    if (contact is ExternalDoctor doc)
                    {
                        if (doc.BSNR.Equals(textBoxDocNoReferer.Text) && doc.LANR.Equals(textBoxLanrReferer.Text))
                        {
                            textBoxLanrReferer.Tag = doc.TitleFullName;
                            toolTip.SetToolTip(textBoxLanrReferer, doc.TitleFullName);
                            toolTip.SetToolTip(labelLanrReferer, doc.TitleFullName);
                            break;
                        }
                    }
                }
            }
        }

        /***********************************************************************
        *   Dispose (Ableitung)
        ***********************************************************************/
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The dialog is created outside components, so it is disposed here, before the
                // base control.
                _Fk4235Control?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
