/*
 * Edits the U4 part of a KinderuntersuchungsheftBO through data binding and fills in diagnosis
 * texts for typed ICD codes. The full constructor points bindingSource1 at the booklet's
 * U4BOInstanz, hands that source to the inherited _errorProvider, copies the read-only birth date
 * and gender, and hooks tooltips onto the eight read-only diagnosis text boxes. Each code box's
 * Leave handler calls GetPatientDiagnosis, which asks IDiagnosisService for the code and returns
 * its text, or shows an error and clears the code. For the four suspected diagnoses, a companion
 * free-text box is editable only while its code box holds a value;
 * SetPropertyOfAbVerdachtsdiagnosen applies that rule once to the loaded data.
 */
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using System;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public partial class U4BewertungUC : Mutterpass.UI.ErrorProviderControl
	{
		/// <summary>
		/// Only builds the controls: bindingSource1 keeps the type-only DataSource from
		/// InitializeComponent, so no record is shown and no tooltip handlers are attached.
		/// </summary>
		public U4BewertungUC()
		{
			this.InitializeComponent();
		}

		public U4BewertungUC(KinderuntersuchungsheftBO pKinderuntersuchungsheft)
			: this()
		{
			// Every designer binding reads and writes U4BOInstanz through bindingSource1, so field
			// edits go straight into that object.
			this.bindingSource1.DataSource = pKinderuntersuchungsheft.U4BOInstanz;
			this._errorProvider.DataSource = this.bindingSource1;

			// Birth date and gender are copied once rather than bound, so later changes to the
			// booklet do not show up here.
			this._dtpU4BodyGeburtsdatum.Value = pKinderuntersuchungsheft.PatientBirthDate;
			this._tbKUHPatientGender.Text = pKinderuntersuchungsheft.GenderText;

			// Only the read-only text boxes get the tooltip, letting a diagnosis text longer than
			// the one-line, 538-pixel box be read in full.
			this._tbU4BodyGesicherteDiagnoseText1.TextChanged += new EventHandler(this._TextChanged);
			this._tbU4BodyGesicherteDiagnoseText2.TextChanged += new EventHandler(this._TextChanged);
			this._tbU4BodyGesicherteDiagnoseText3.TextChanged += new EventHandler(this._TextChanged);
			this._tbU4BodyGesicherteDiagnoseText4.TextChanged += new EventHandler(this._TextChanged);

			this._tbU4BodyVerdachtsdiagnoseText1.TextChanged += new EventHandler(this._TextChanged);
			this._tbU4BodyVerdachtsdiagnoseText2.TextChanged += new EventHandler(this._TextChanged);
			this._tbU4BodyVerdachtsdiagnoseText3.TextChanged += new EventHandler(this._TextChanged);
			this._tbU4BodyVerdachtsdiagnoseText4.TextChanged += new EventHandler(this._TextChanged);
            // Runs after the data source is set so each free-text box's lock state matches the
            // codes already stored.
            SetPropertyOfAbVerdachtsdiagnosen(pKinderuntersuchungsheft);
		}

		#region Methods

		/// <summary>
		/// Looks up pICD with GetDiagnosisByFK6001 and returns the FK6100 text on a hit. On a miss
		/// it shows an error, empties pICDTextField, locks pICDTextFieldForDiagnoses when one is
		/// passed (the confirmed-diagnosis handlers pass null) and returns an empty string, so the
		/// caller also blanks its text box. Example: an unknown code leaves the code box "", the
		/// text box "" and the free-text box read-only with a WhiteSmoke background.
		/// </summary>
		private string GetPatientDiagnosis(string pICD, TextBox pICDTextField, TextBox pICDTextFieldForDiagnoses)
		{
			Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis oDiagnosis = ServiceManager.GetService<IDiagnosisService>().GetDiagnosisByFK6001(pICD);
			if (oDiagnosis != null)
			{
    			return oDiagnosis.FK6100;
			}
			else
			{
				MessageDialog.ShowError(SR.Error_NoMatch_ICD10);
				pICDTextField.Text = string.Empty;
                if (pICDTextFieldForDiagnoses != null)
                {
                    pICDTextFieldForDiagnoses.ReadOnly = true;
                    pICDTextFieldForDiagnoses.BackColor = System.Drawing.Color.WhiteSmoke;
                }
				return string.Empty;
			}
		}

        /// <summary>
        /// A free-text box becomes editable with a White background when its matching
        /// U4BodyVerdachtsdiagnoseN is non-empty; a null or "" code makes it read-only with a
        /// WhiteSmoke background. When U4BOInstanz is null nothing changes, so all four boxes keep
        /// their editable designer defaults.
        /// </summary>
        private void SetPropertyOfAbVerdachtsdiagnosen(KinderuntersuchungsheftBO pKinderuntersuchungsheft)
        {
            if (pKinderuntersuchungsheft.U4BOInstanz != null)
            {
                if (pKinderuntersuchungsheft.U4BOInstanz.U4BodyVerdachtsdiagnose1 == null
                    || string.Empty.Equals(pKinderuntersuchungsheft.U4BOInstanz.U4BodyVerdachtsdiagnose1))
                {
                    this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText1.ReadOnly = true;
                    this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = System.Drawing.Color.WhiteSmoke;
                }
                else
                {
                    this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText1.ReadOnly = false;
                    this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = System.Drawing.Color.White;
                }

                if (pKinderuntersuchungsheft.U4BOInstanz.U4BodyVerdachtsdiagnose2 == null
                    || string.Empty.Equals(pKinderuntersuchungsheft.U4BOInstanz.U4BodyVerdachtsdiagnose2))
                {
                    this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText2.ReadOnly = true;
                    this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = System.Drawing.Color.WhiteSmoke;
                }
                else
                {
                    this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText2.ReadOnly = false;
                    this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = System.Drawing.Color.White;
                }

                if (pKinderuntersuchungsheft.U4BOInstanz.U4BodyVerdachtsdiagnose3 == null
                    || string.Empty.Equals(pKinderuntersuchungsheft.U4BOInstanz.U4BodyVerdachtsdiagnose3))
                {
                    this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText3.ReadOnly = true;
                    this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = System.Drawing.Color.WhiteSmoke;
                }
                else
                {
                    this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText3.ReadOnly = false;
                    this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = System.Drawing.Color.White;
                }

                if (pKinderuntersuchungsheft.U4BOInstanz.U4BodyVerdachtsdiagnose4 == null
                    || string.Empty.Equals(pKinderuntersuchungsheft.U4BOInstanz.U4BodyVerdachtsdiagnose4))
                {
                    this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText4.ReadOnly = true;
                    this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = System.Drawing.Color.WhiteSmoke;
                }
                else
                {
                    this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText4.ReadOnly = false;
                    this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = System.Drawing.Color.White;
                }
            }
        }

		/// <summary>
		/// An empty code skips the lookup, so emptying the code box leaves the previous text in
		/// GesicherteDiagnoseText1. Slots 2 to 4 below follow the same pattern.
		/// </summary>
		private void _tbU4BodyGesicherteDiagnose1_Leave(object sender, EventArgs e)
		{
			if (!this._tbU4BodyGesicherteDiagnose1.Text.Equals(string.Empty))
			{
				_tbU4BodyGesicherteDiagnoseText1.Text = GetPatientDiagnosis(_tbU4BodyGesicherteDiagnose1.Text, this._tbU4BodyGesicherteDiagnose1, null);
			}
		}

		private void _tbU4BodyGesicherteDiagnose2_Leave(object sender, EventArgs e)
		{
			if (!this._tbU4BodyGesicherteDiagnose2.Text.Equals(string.Empty))
			{
				_tbU4BodyGesicherteDiagnoseText2.Text = GetPatientDiagnosis(_tbU4BodyGesicherteDiagnose2.Text, this._tbU4BodyGesicherteDiagnose2, null);
			}
		}

		private void _tbU4BodyGesicherteDiagnose3_Leave(object sender, EventArgs e)
		{
			if (!this._tbU4BodyGesicherteDiagnose3.Text.Equals(string.Empty))
			{
				_tbU4BodyGesicherteDiagnoseText3.Text = GetPatientDiagnosis(_tbU4BodyGesicherteDiagnose3.Text, this._tbU4BodyGesicherteDiagnose3, null);
			}
		}

		private void _tbU4BodyGesicherteDiagnose4_Leave(object sender, EventArgs e)
		{
			if (!this._tbU4BodyGesicherteDiagnose4.Text.Equals(string.Empty))
			{
				_tbU4BodyGesicherteDiagnoseText4.Text = GetPatientDiagnosis(_tbU4BodyGesicherteDiagnose4.Text, this._tbU4BodyGesicherteDiagnose4, null);
			}
		}

		/// <summary>
		/// A lookup runs only for a non-empty code; an empty code locks the free-text box, without
		/// erasing what it already holds.
		/// </summary>
		private void _tbU4BodyVerdachtsdiagnose1_Leave(object sender, EventArgs e)
		{
            if (!this._tbU4BodyVerdachtsdiagnose1.Text.Equals(string.Empty))
            {
                this._tbU4BodyVerdachtsdiagnoseText1.Text = GetPatientDiagnosis(this._tbU4BodyVerdachtsdiagnose1.Text, this._tbU4BodyVerdachtsdiagnose1, this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText1);

                // Checked again because GetPatientDiagnosis empties the code box when no match is
                // found, so only a code that was found unlocks the free-text box.
                if (!this._tbU4BodyVerdachtsdiagnose1.Text.Equals(string.Empty))
                {
                    this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText1.ReadOnly = false;
                    this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = System.Drawing.Color.White;
                }
            }
            else
            {
                this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText1.ReadOnly = true;
                this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = System.Drawing.Color.WhiteSmoke;
            }
		}

		/// <summary>
		/// Same steps as slot 1, using the slot-2 code, text and free-text boxes.
		/// </summary>
		private void _tbU4BodyVerdachtsdiagnose2_Leave(object sender, EventArgs e)
		{
            if (!this._tbU4BodyVerdachtsdiagnose2.Text.Equals(string.Empty))
            {
                this._tbU4BodyVerdachtsdiagnoseText2.Text = GetPatientDiagnosis(this._tbU4BodyVerdachtsdiagnose2.Text, this._tbU4BodyVerdachtsdiagnose2, this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText2);

                if (!this._tbU4BodyVerdachtsdiagnose2.Text.Equals(string.Empty))
                {
                    this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText2.ReadOnly = false;
                    this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = System.Drawing.Color.White;
                }
            }
            else
            {
                this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText2.ReadOnly = true;
                this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = System.Drawing.Color.WhiteSmoke;
            }
		}

		/// <summary>
		/// Same steps as slot 1, using the slot-3 code, text and free-text boxes.
		/// </summary>
		private void _tbU4BodyVerdachtsdiagnose3_Leave(object sender, EventArgs e)
		{
            if (!this._tbU4BodyVerdachtsdiagnose3.Text.Equals(string.Empty))
            {
                this._tbU4BodyVerdachtsdiagnoseText3.Text = GetPatientDiagnosis(this._tbU4BodyVerdachtsdiagnose3.Text, this._tbU4BodyVerdachtsdiagnose3, this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText3);

                if (!this._tbU4BodyVerdachtsdiagnose3.Text.Equals(string.Empty))
                {
                    this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText3.ReadOnly = false;
                    this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = System.Drawing.Color.White;
                }
            }
            else
            {
                this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText3.ReadOnly = true;
                this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = System.Drawing.Color.WhiteSmoke;
            }
		}

		/// <summary>
		/// Same steps as slot 1, using the slot-4 code, text and free-text boxes.
		/// </summary>
		private void _tbU4BodyVerdachtsdiagnose4_Leave(object sender, EventArgs e)
		{
            if (!this._tbU4BodyVerdachtsdiagnose4.Text.Equals(string.Empty))
            {
                this._tbU4BodyVerdachtsdiagnoseText4.Text = GetPatientDiagnosis(this._tbU4BodyVerdachtsdiagnose4.Text, this._tbU4BodyVerdachtsdiagnose4, this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText4);
                
                if (!this._tbU4BodyVerdachtsdiagnose4.Text.Equals(string.Empty))
                {
                    this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText4.ReadOnly = false;
                    this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = System.Drawing.Color.White;
                }
            }
            else
            {
                this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText4.ReadOnly = true;
                this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = System.Drawing.Color.WhiteSmoke;
            }
		}

		/// <summary>
		/// Shared by all eight text boxes subscribed in the constructor; the cast relies on every
		/// sender being a TextBox, which holds for each of those subscriptions.
		/// </summary>
		private void _TextChanged(object sender, EventArgs e)
		{
			this._tipDiagnose.SetToolTip(((TextBox)sender),((TextBox)sender).Text);
		}

		#endregion Methods
	}
}
