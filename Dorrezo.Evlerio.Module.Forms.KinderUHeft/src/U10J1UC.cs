/*
 * Shows and edits one U10/J1 examination record, with the designer's controls bound to it through
 * bindingSource1. The document constructor points the binding source and the error provider at the
 * record and binds the status radio buttons. It then sets which puberty-stage list and which
 * quantity lists can be used, based on the patient's gender and the two consumption check boxes.
 * The CheckedChanged handlers keep the quantity lists in step afterwards, and the status control's
 * default-values button resets the record with its check flag switched off.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class U10J1UC : Mutterpass.UI.ErrorProviderControl
    {
        #region Constructors

        /// <summary>
        /// Builds the controls and wires the default-values button only; bindingSource1 keeps the
        /// designer's type as its data source, so no record is attached.
        /// </summary>
        public U10J1UC()
        {
            InitializeComponent();

            untersuchungsstatusUC1._btgbUntersuchungsstatusStandardwerte.Click += _btgbUntersuchungsstatusStandardwerte_Click;
        }

        public U10J1UC(KinderuntersuchungsheftBO doc)
        {
            InitializeComponent();

            // Every designer binding reads from bindingSource1, so replacing its source here
            // attaches all fields to this record; the error provider then reads errors from the
            // same source.
            bindingSource1.DataSource = doc.U10J1BOInstanz;

            _errorProvider.DataSource = bindingSource1;

            untersuchungsstatusUC1._btgbUntersuchungsstatusStandardwerte.Click += _btgbUntersuchungsstatusStandardwerte_Click;

            // These radio buttons belong to the nested status control and are bound to the record
            // directly, not through bindingSource1.
            untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlMit.DataBindings.Add("Checked", doc.U10J1BOInstanz, "U10J1UntersuchungsstatusMit");
            untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlOhne.DataBindings.Add("Checked", doc.U10J1BOInstanz, "U10J1UntersuchungsstatusOhne");
            untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlOffen.DataBindings.Add("Checked", doc.U10J1BOInstanz, "U10J1UntersuchungsstatusOffen");

            // Sets the initial enabled state; after this, only the CheckedChanged handlers update
            // the two quantity lists.
            EnableDisableTannerstadien(doc);
            EnableDisableAlkoholMenge();
            EnableDisableDrogenMenge();

            ((U10J1BO) bindingSource1.DataSource).IsCheckActive = true;

            // Overwrites the text EnableDisableTannerstadien put into the gender box, so the box
            // shows doc.GenderText in every case.
            _tbKUHPatientGender.Text = doc.GenderText;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Both breast-stage lists share one position; female shows only the W list, male only the
        /// M list. For Divers and any other value both are disabled, and their visibility is left
        /// unchanged.
        /// </summary>
        private void EnableDisableTannerstadien(KinderuntersuchungsheftBO doc)
        {
            if (doc.PatientGender == GenderDef.Female)
            {
                _cbU10J1TannerstadienBgW.Visible = true;
                _cbU10J1TannerstadienBgM.Visible = false;
                _cbU10J1TannerstadienBgW.Enabled = true;

                _tbKUHPatientGender.Text = CodeTranslator.TranslateGenderCode(doc.PatientGender.ToString());
            }
            else if (doc.PatientGender == GenderDef.Male)
            {
                _cbU10J1TannerstadienBgW.Visible = false;
                _cbU10J1TannerstadienBgM.Visible = true;

                _cbU10J1TannerstadienBgM.Enabled = true;

                _tbKUHPatientGender.Text = CodeTranslator.TranslateGenderCode(doc.PatientGender.ToString());
            }
            else if (doc.PatientGender == GenderDef.Divers)
            {
                _cbU10J1TannerstadienBgW.Enabled = false;
                _cbU10J1TannerstadienBgM.Enabled = false;

                _tbKUHPatientGender.Text = CodeTranslator.TranslateGenderCode(doc.PatientGender.ToString());
            }
            else
            {
                // Only a gender outside the three known values brings up a dialog, and it appears
                // while the control is still being constructed.
                MessageDialog.ShowError("Für den Patienten wurde kein Geschlecht eingegeben, Bitte Geschlecht eingeben!");

                _cbU10J1TannerstadienBgW.Enabled = false;
                _cbU10J1TannerstadienBgM.Enabled = false;

                _tbKUHPatientGender.Text = string.Empty;
            }
        }

        /// <summary>
        /// The list is enabled on a white background only while the alcohol box is checked,
        /// otherwise disabled on WhiteSmoke; the drug method below follows the same rule.
        /// </summary>
        private void EnableDisableAlkoholMenge()
        {
            if (_chU10J1Alkoholkonsum.Checked)
            {
                _cbU10J1AlkoholMenge.Enabled = true;
                _cbU10J1AlkoholMenge.BackColor = Color.White;
            }
            else
            {
                _cbU10J1AlkoholMenge.Enabled = false;
                _cbU10J1AlkoholMenge.BackColor = Color.WhiteSmoke;
            }
        }

        private void EnableDisableDrogenMenge()
        {
            if (_chU10J1Drogenkonsum.Checked)
            {
                _cbU10J1DrogenMenge.Enabled = true;
                _cbU10J1DrogenMenge.BackColor = Color.White;
            }
            else
            {
                _cbU10J1DrogenMenge.Enabled = false;
                _cbU10J1DrogenMenge.BackColor = Color.WhiteSmoke;
            }
        }

        #endregion

        # region Events

        /// <summary>
        /// The record's check flag is off while the defaults are written and is turned back on
        /// afterwards; if SetU10J1BODefaults throws, the flag stays off.
        /// </summary>
        private void _btgbUntersuchungsstatusStandardwerte_Click(object sender, EventArgs e)
        {
            ((U10J1BO) bindingSource1.DataSource).IsCheckActive = false;
            ((U10J1BO) bindingSource1.DataSource).SetU10J1BODefaults();
            ((U10J1BO) bindingSource1.DataSource).IsCheckActive = true;
        }

        private void _chU10J1Alkoholkonsum_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableAlkoholMenge();
        }

        private void _chU10J1Drogenkonsum_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableDrogenMenge();
        }

        #endregion


    }
}
