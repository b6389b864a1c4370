/*
 * Shows and edits the current findings of a hypertonia documentation: blood pressure, body size
 * and weight, glucose and lipid values, two risk checkboxes and two lifestyle checkboxes, all kept
 * on the documentation's PatientContext. The lifestyle and lab checkboxes are data-bound, while
 * the eight masked text boxes are filled by hand in OnLoad and written back by their own
 * Validating handlers. Every successful validation raises Validated, which the designer wires to
 * UpdateUi, so BMI, PROCAM score and heart attack risk are recomputed from the model after each
 * accepted entry. For follow-up documentations, a lab-not-performed checkbox can clear the inputs
 * and lock them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.HypertoniaDocumentation;
using Dorrezo.Evlerio.Client.UI;
using Infragistics.Win.UltraWinEditors;

namespace Dorrezo.Evlerio.Module.Forms.HypertoniaDocumentation
{
    /// <summary>
    /// Contains the clinical findings information of the Hypertonia documentation.
    /// </summary>
    public partial class CurrentFindings : UserControl
    {
        /// <summary>
        /// Create a new CurrentFindings instance.
        /// </summary>
        /// <param name="doc">The documentation business object.</param>
        public CurrentFindings(Beo.HypertoniaDocumentation.HypertoniaDocumentation doc)
        {
            // The null check comes first, so no controls are built for an invalid call.
            if (doc == null)
            {
                // Passes the parameter name so the exception names the argument that was null.
                throw new ArgumentNullException("doc");
            }

            // Must be set before CreateDataBindings, because every binding uses this object as its
            // data source.
            _Documentation = doc;
            
            // Creates the controls that CreateDataBindings binds to, so the two calls cannot be
            // swapped.
            InitializeComponent();
            // Only the checkboxes are bound here; the numeric boxes are synchronised by OnLoad and
            // the Validating handlers.
            CreateDataBindings();
        }

        /// <summary>
        /// Creates the databindings to the business object.
        /// </summary>
        private void CreateDataBindings()
        {
            // Lifestyle bindings.
            cbAlimentation.DataBindings.Add("Checked", _Documentation, "PatientContext.Alimentation");
            // Index 0 is the binding just added, the only one on this control. OnPropertyChanged
            // writes the model as soon as Checked changes, not only when the control is validated,
            // so changes made in code also reach the model.
            cbAlimentation.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            // Same pattern as the alimentation box, bound to PatientContext.Movement.
            cbMovement.DataBindings.Add("Checked", _Documentation, "PatientContext.Movement");
            // Pushes each toggle to the model right away, like the box above.
            cbMovement.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            // Follow up
            cbLabNotPerformed.DataBindings.Add("Checked", _Documentation, "PatientContext.LabNotPerformed");
            // With immediate updates, a click on this box reaches the model before
            // OnLabNotPerformedChanged clears the other fields.
            cbLabNotPerformed.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            
        }

        #region Event Handlers / Private methods

        /// <summary>
        /// Populates the controls with values from the business object and initialize the tooltips.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // The three derived fields only show values computed from the model, so the user
            // cannot type into them.
            ApplicationAppearance.SetTextBoxReadOnly(tbBmi, true);
            ApplicationAppearance.SetTextBoxReadOnly(tbProcamScore, true);
            ApplicationAppearance.SetTextBoxReadOnly(tbProcamRisk, true);

            // One try covers all the loading steps. An exception stops the remaining assignments,
            // so boxes after the failing step stay empty, while the follow-up handling below still
            // runs.
            try
            {
                // Builds the tooltips before any value is shown; the age warning is worked out
                // once, here, from the age at load time.
                CreateToolTips();
                
                // A null measurement leaves its box empty. The handlers below then map that empty
                // text back to null instead of zero.
                if (_Documentation.PatientContext.BloodPressurceSystolic != null)
                {
                    // Whole numbers are written with the invariant culture and read back by
                    // Convert.ToInt32 in the Validating handlers. A value such as 120 therefore
                    // keeps its form both ways.
                    tbBloodPressureSystolic.Text =
                        _Documentation.PatientContext.BloodPressurceSystolic.Value.ToString(
                            CultureInfo.InvariantCulture);
                }

                // Same pattern as the systolic value: fill only when a value is stored.
                if (_Documentation.PatientContext.BloodPressureDiastolic != null)
                {
                    // Written as plain digits so OnBloodPressureDiastolicValidating can read it
                    // back.
                    tbBloodPressureDiastolic.Text =
                        _Documentation.PatientContext.BloodPressureDiastolic.Value.ToString(
                            CultureInfo.InvariantCulture);
                }

                // The two PROCAM checkboxes are not data-bound. Their state is copied here and
                // written back by OnProcamCheckboxChanged.
                cbPatientBpSMedication.Checked = _Documentation.PatientContext.HasBloodPressureSinkingMedication;
                // Loads the relative heart attack flag the same way as the medication flag above.
                cbRelativeFirstGradeHeartAttack.Checked = _Documentation.PatientContext.RelativeHadHeartAttack;

                // Size and weight feed CalculateBmi, which runs from the model values, not from
                // these boxes.
                if (_Documentation.PatientContext.BodySize != null)
                {
                    // Shows the stored size. OnSizeValidating writes any edit back.
                    tbSize.Text = _Documentation.PatientContext.BodySize.Value.ToString(CultureInfo.InvariantCulture);
                }

                // Weight is shown only when stored, like size.
                if (_Documentation.PatientContext.BodyWeight != null)
                {
                    // Shows the stored weight. OnWeightValidating writes any edit back.
                    tbWeight.Text = _Documentation.PatientContext.BodyWeight.Value.ToString(CultureInfo.InvariantCulture);
                }

                // BMI is computed from the model, so it does not depend on the boxes filled above.
                decimal bmi = _Documentation.PatientContext.CalculateBmi();
                // Shown in the UI culture because it is a decimal that is only displayed, never
                // parsed back.
                tbBmi.Text = bmi.ToString(CultureInfo.CurrentUICulture);

                // Glucose is loaded only when stored, so an empty box stands for null.
                if (_Documentation.PatientContext.Glucose != null)
                {
                    // Shows the stored glucose as plain digits.
                    tbGlucose.Text = _Documentation.PatientContext.Glucose.Value.ToString(CultureInfo.InvariantCulture);
                }

                // The tbCholesterin box displays and edits the TriGlyceride property;
                // OnCholesterinValidating writes it back to the same property.
                if (_Documentation.PatientContext.TriGlyceride != null)
                {
                    // Shows the stored TriGlyceride value in the tbCholesterin box.
                    tbCholesterin.Text = _Documentation.PatientContext.TriGlyceride.Value.ToString(CultureInfo.InvariantCulture);
                }

                // HDL is loaded only when stored.
                if (_Documentation.PatientContext.Hdl != null)
                {
                    // Shows the stored HDL value as plain digits.
                    tbHdl.Text = _Documentation.PatientContext.Hdl.Value.ToString(CultureInfo.InvariantCulture);
                }

                // LDL is loaded only when stored.
                if (_Documentation.PatientContext.Ldl != null)
                {
                    // Shows the stored LDL value as plain digits.
                    tbLdl.Text = _Documentation.PatientContext.Ldl.Value.ToString(CultureInfo.InvariantCulture);
                }

                // Uses the flags and values the model held before the control loaded. UpdateUi
                // repeats this calculation after each edit.
                int procamScore = _Documentation.PatientContext.CalculateProcamScore();
                // An integer score, so its text is the same in every culture.
                tbProcamScore.Text = procamScore.ToString(CultureInfo.InvariantCulture);

                // Computed last, after BMI and score. If an earlier calculation throws, this box
                // stays empty.
                decimal procamRisk = _Documentation.PatientContext.CalculateHeartAttackRisk();
                // Displayed in the UI culture like the BMI.
                tbProcamRisk.Text = procamRisk.ToString(CultureInfo.CurrentUICulture);
            }
            catch (ArgumentException)
            {
                // An incorrect value was specified as a digit in a method.
            }
            catch (InvalidOperationException)
            {
                // An incorrect value was specified as a digit in a method.
            }
            catch (FormatException)
            {
                // An incorrect value was specified as a digit in a method.
            }

            // Hide unused components if it is a follow up.
            if (_Documentation.IsFollowUpDocumentation)
            {
                // Lifestyle questions are hidden on follow-ups. Their bindings stay in place, so
                // the model values remain as loaded.
                cbAlimentation.Visible = false;
                // The movement box is hidden along with alimentation for follow-ups.
                cbMovement.Visible = false;
            	// The lab checkbox is shown only for follow-up documentations.
            	cbLabNotPerformed.Visible = true;
            	// Applies the checkbox's current state once at load. If it is checked, the inputs
            	// are cleared and locked; if not, they are unlocked.
            	OnLabNotPerformedChanged(this, EventArgs.Empty);
            }
            else
            {
                // On first documentations the inputs are never locked, because this box cannot be
                // reached.
                cbLabNotPerformed.Visible = false;
            }

            // Called after the fields are filled, so subscribers of Load see the populated
            // control.
            base.OnLoad(e);
        }

        /// <summary>
        /// Creates the tool tips for the textboxes. 
        /// </summary>
        private void CreateToolTips()
        {
            // Create the constant tooltips for the textboxes
            KeyValuePair<Control, string>[] kvp = new KeyValuePair<Control, string>[]
                                                      {
                                                          new KeyValuePair<Control, string>(
                                                              tbBloodPressureSystolic, SR.CurrentFindings_SystolicBounds),
                                                          new KeyValuePair<Control, string>(
                                                              tbBloodPressureDiastolic, SR.CurrentFindings_DiastolicBounds),
                                                          new KeyValuePair<Control, string>(
                                                              tbSize, SR.CurrentFindings_SizeBounds),
                                                          new KeyValuePair<Control, string>(
                                                              tbWeight, SR.CurrentFindings_WeightBounds),
                                                          new KeyValuePair<Control, string>(
                                                              tbCholesterin,
                                                              SR.CurrentFindings_TriglycerideBoundsException),
                                                          new KeyValuePair<Control, string>(
                                                              tbGlucose, SR.CurrentFindings_GlucoseBounds),
                                                          new KeyValuePair<Control, string>(
                                                              tbHdl, SR.CurrentFindings_HdlBounds),
                                                          new KeyValuePair<Control, string>(
                                                              tbLdl, SR.CurrentFindings_LdlBounds)
                                                      };

            // Each pair gives its box an info tooltip with an empty title, auto-shown through
            // DefaultableBoolean.True.
            foreach (KeyValuePair<Control, string> k in kvp)
            {
                // Setting a tooltip on a control replaces the one it had. The age check below
                // relies on this for the two PROCAM boxes.
                ultraToolTipManager.SetUltraToolTip(k.Key,
                                                    new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo(k.Value,
                                                                                                           Infragistics.
                                                                                                               Win.
                                                                                                               ToolTipImage
                                                                                                               .Info,
                                                                                                           String.Empty,
                                                                                                           Infragistics
                                                                                                               .Win.
                                                                                                               DefaultableBoolean
                                                                                                               .True));
            }

            // If the age of the patient is outside the scope of PROCAM.
            if (_Documentation.PatientContext.Age != null && 
                (_Documentation.PatientContext.Age > 65 || _Documentation.PatientContext.Age < 35))
            {
                // Age bounds are exclusive on the outside: an age of 30 or 70 gets the warning,
                // while 35 and 65 do not. With no age stored there is no warning.
                ultraToolTipManager.SetUltraToolTip(tbProcamScore,
                                                    new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo(
                                                        SR.CurrentFindings_AgeBounds, Infragistics.Win.ToolTipImage.Warning,
                                                        SR.Error, Infragistics.Win.DefaultableBoolean.True));
                // The risk box gets the same warning, because the risk is derived from the score.
                ultraToolTipManager.SetUltraToolTip(tbProcamRisk, new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo(
                                                                      SR.CurrentFindings_AgeBounds,
                                                                      Infragistics.Win.ToolTipImage.Warning,
                                                                      SR.Error,
                                                                      Infragistics.Win.DefaultableBoolean.True));
            }
        }

        /// <summary>
        /// Event handler for tbBloodPressureSystolic validation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBloodPressureSystolicValidating(object sender, CancelEventArgs e)
        {
            // Covers both parsing and the model setter, so an exception from either counts as a
            // rejected entry.
            try
            {
                // Empty text means "not measured". Convert.ToInt32 would throw FormatException on
                // an empty string, so this case stores null and returns before parsing.
                if (String.IsNullOrEmpty(tbBloodPressureSystolic.Text))
                {
                    // Returning here still lets Validated fire, so UpdateUi recalculates without
                    // this value.
                    _Documentation.PatientContext.BloodPressurceSystolic = null;
                    // Leaves before parsing, so the empty text is accepted and not rejected.
                    return;
                }

                // "120" gives 120; "12a" raises FormatException; a value beyond Int32 range such
                // as "99999999999" raises OverflowException.
                int number = Convert.ToInt32(tbBloodPressureSystolic.Text, CultureInfo.CurrentUICulture);

                // The model is updated only when parsing succeeds. A rejected entry leaves the
                // previous stored value in place.
                _Documentation.PatientContext.BloodPressurceSystolic = number;
            }
            catch (Exception ex) when (ex is ArgumentException || ex is FormatException || ex is OverflowException)
            {
                // Cancelling keeps focus in the box and suppresses Validated, so UpdateUi does not
                // run on a bad entry.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Event handler for tbBloodPressureDiastolic validation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBloodPressureDiastolicValidating(object sender, CancelEventArgs e)
        {
            // Same scheme as the systolic handler, for the diastolic value.
            try
            {
                // Empty text clears the stored value instead of being rejected.
                if (String.IsNullOrEmpty(tbBloodPressureDiastolic.Text))
                {
                    _Documentation.PatientContext.BloodPressureDiastolic = null;
                    // Leaves before parsing; Validated still fires and UpdateUi runs.
                    return;
                }

                // Parsed with the UI culture; non-numeric or out-of-range text throws and is
                // caught below.
                int number = Convert.ToInt32(tbBloodPressureDiastolic.Text, CultureInfo.CurrentUICulture);

                // Stored only after a successful parse.
                _Documentation.PatientContext.BloodPressureDiastolic = number;
            }
            catch (Exception ex) when (ex is ArgumentException || ex is FormatException || ex is OverflowException)
            {
                // Keeps the user in the box until the entry parses or is cleared.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Event handler for tbSize validation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSizeValidating(object sender, CancelEventArgs e)
        {
            // Same scheme for body size, which CalculateBmi reads.
            try
            {
                // Empty text clears the stored size.
                if (String.IsNullOrEmpty(tbSize.Text))
                {
                    _Documentation.PatientContext.BodySize = null;
                    // Returns without parsing so the empty box is accepted.
                    return;
                }

                // Non-numeric or out-of-range text throws here and is rejected below.
                int number = Convert.ToInt32(tbSize.Text, CultureInfo.CurrentUICulture);

                // Stored only when the text parses as a whole number.
                _Documentation.PatientContext.BodySize = number;
            }
            catch (Exception ex) when (ex is ArgumentException || ex is FormatException || ex is OverflowException)
            {
                // A rejected size keeps focus in the box, and the BMI is not recalculated.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Event handler for tbWeight validation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnWeightValidating(object sender, CancelEventArgs e)
        {
            // Same scheme for body weight, also used by CalculateBmi.
            try
            {
                // Empty text clears the stored weight.
                if (String.IsNullOrEmpty(tbWeight.Text))
                {
                    _Documentation.PatientContext.BodyWeight = null;
                    // Returns without parsing so the empty box is accepted.
                    return;
                }

                // Only whole numbers are accepted; a decimal point or other characters throw here.
                int number = Convert.ToInt32(tbWeight.Text, CultureInfo.CurrentUICulture);

                // Stored only after a successful parse.
                _Documentation.PatientContext.BodyWeight = number;
            }
            catch (Exception ex) when (ex is ArgumentException || ex is FormatException || ex is OverflowException)
            {
                // Cancels validation for an entry that cannot be read.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Event handler for tbGlucose validation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnGlucoseValidating(object sender, CancelEventArgs e)
        {
            // Same scheme for glucose.
            try
            {
                // Empty text clears the stored glucose.
                if (String.IsNullOrEmpty(tbGlucose.Text))
                {
                    _Documentation.PatientContext.Glucose = null;
                    // Returns without parsing so the empty box is accepted.
                    return;
                }

                // Non-numeric or out-of-range text throws here and is caught below.
                int number = Convert.ToInt32(tbGlucose.Text, CultureInfo.CurrentUICulture);

                // Stored only after a successful parse.
                _Documentation.PatientContext.Glucose = number;
            }
            catch (Exception ex) when (ex is ArgumentException || ex is FormatException || ex is OverflowException)
            {
                // Keeps focus on the box for an entry that cannot be read.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Event handler for tbLdl validation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLdlValidating(object sender, CancelEventArgs e)
        {
            // Same scheme for LDL.
            try
            {
                // Empty text clears the stored LDL.
                if (String.IsNullOrEmpty(tbLdl.Text))
                {
                    _Documentation.PatientContext.Ldl = null;
                    // Returns without parsing so the empty box is accepted.
                    return;
                }

                // Non-numeric or out-of-range text throws here.
                int number = Convert.ToInt32(tbLdl.Text, CultureInfo.CurrentUICulture);

                // Stored only after a successful parse.
                _Documentation.PatientContext.Ldl = number;
            }
            catch (Exception ex) when (ex is ArgumentException || ex is FormatException || ex is OverflowException)
            {
                // Cancels validation so Validated and UpdateUi do not run.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Event handler for tbHdl validation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnHdlValidating(object sender, CancelEventArgs e)
        {
            // Same scheme for HDL.
            try
            {
                // Empty text clears the stored HDL.
                if (String.IsNullOrEmpty(tbHdl.Text))
                {
                    _Documentation.PatientContext.Hdl = null;
                    // Returns without parsing so the empty box is accepted.
                    return;
                }

                // Non-numeric or out-of-range text throws here.
                int number = Convert.ToInt32(tbHdl.Text, CultureInfo.CurrentUICulture);

                // Stored only after a successful parse.
                _Documentation.PatientContext.Hdl = number;
            }
            catch (Exception ex) when (ex is ArgumentException || ex is FormatException || ex is OverflowException)
            {
                // Cancels validation for an entry that cannot be read.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Event handler for tbCholesterin validation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCholesterinValidating(object sender, CancelEventArgs e)
        {
            // Reads the tbCholesterin box into the TriGlyceride property of the model.
            try
            {
                // Empty text clears the stored TriGlyceride value.
                if (String.IsNullOrEmpty(tbCholesterin.Text))
                {
                    _Documentation.PatientContext.TriGlyceride = null;
                    // Returns without parsing so the empty box is accepted.
                    return;
                }

                // Non-numeric or out-of-range text throws here.
                int number = Convert.ToInt32(tbCholesterin.Text, CultureInfo.CurrentUICulture);

                // Stored only after a successful parse.
                _Documentation.PatientContext.TriGlyceride = number;
            }
            catch (Exception ex) when (ex is ArgumentException || ex is FormatException || ex is OverflowException)
            {
                // Cancels validation so the derived fields are not recalculated.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Event handler for various checkbox validations.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnProcamCheckboxChanged(object sender, EventArgs e)
        {
            // Runs on both AfterCheckStateChanged and Validated of the two PROCAM checkboxes, so
            // the model is written on each toggle and again when focus leaves.
            UltraCheckEditor checkBox = sender as UltraCheckEditor;

            if (sender == null)
            {
                return;
            }

            // Compares references to decide which model flag the sender controls.
            if (checkBox == cbPatientBpSMedication)
            {
                // Writes the medication flag from the box's current state.
                _Documentation.PatientContext.HasBloodPressureSinkingMedication = checkBox.Checked;
            }
            else if (checkBox == cbRelativeFirstGradeHeartAttack)
            {
                // Writes the relative heart attack flag from the box's current state.
                _Documentation.PatientContext.RelativeHadHeartAttack = checkBox.Checked;
            }

            // Update the UI when one of the checkboxes are changed.
            UpdateUi(this, EventArgs.Empty);
        }

        /// <summary>
        /// Updates the UI.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void UpdateUi(object sender, EventArgs e)
        {
            try
            {
                // Runs the three calculations in order. If one throws, the ones after it do not
                // run and their boxes keep their earlier text.
                decimal bmi = _Documentation.PatientContext.CalculateBmi();
                // BMI is refreshed first because it uses only size and weight.
                tbBmi.Text = bmi.ToString(CultureInfo.CurrentUICulture);

                int procamScore = _Documentation.PatientContext.CalculateProcamScore();
                // The score is refreshed after the BMI from the current model values.
                tbProcamScore.Text = procamScore.ToString(CultureInfo.CurrentUICulture);

                decimal procamRisk = _Documentation.PatientContext.CalculateHeartAttackRisk();
                // The risk is refreshed last, after the score.
                tbProcamRisk.Text = procamRisk.ToString(CultureInfo.CurrentUICulture);
            }
            catch (ArgumentException)
            {
                // An incorrect value was specified as a digit in a method. 
            }
            catch (InvalidOperationException)
            {
                // An incorrect value was specified as a digit in a method. 
            }
            catch (FormatException)
            {
                // An incorrect value was specified as a digit in a method. 
            }
        }

        /// <summary>
        /// Fired when the lab not performed status changes, for follow ups only.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnLabNotPerformedChanged(object sender, EventArgs e)
        {
            // If the lab was not performed, no input values should be entered
        	if (cbLabNotPerformed.Checked)
        	{
        		// Changing Text from code does not raise Validating. That is why the handlers are
        		// called explicitly below to push the empty values into the model.
        		tbBloodPressureDiastolic.Text = string.Empty;
				// The systolic box is cleared along with the other seven input boxes.
				tbBloodPressureSystolic.Text = string.Empty;
				tbCholesterin.Text = string.Empty;
				tbGlucose.Text = string.Empty;
				tbHdl.Text = string.Empty;
				tbLdl.Text = string.Empty;
				tbSize.Text = string.Empty;
				tbWeight.Text = string.Empty;
				// The lifestyle boxes are bound with OnPropertyChanged, so unchecking them here
				// also clears their model values.
				cbMovement.Checked = false;
				cbAlimentation.Checked = false;
				// Unchecking the PROCAM boxes raises AfterCheckStateChanged, which writes false
				// into the model through OnProcamCheckboxChanged.
				cbRelativeFirstGradeHeartAttack.Checked = false;
				cbPatientBpSMedication.Checked = false;
				// The derived fields are cleared directly, since the calculations are not run on
				// this path.
				tbBmi.Text = String.Empty;
				tbProcamRisk.Text = String.Empty;
				tbProcamScore.Text = String.Empty;

        		// Each handler reads only its own box's Text, so passing this as sender is enough.
        		// Empty text makes each one store null.
        		OnBloodPressureDiastolicValidating(this, new CancelEventArgs());
				OnBloodPressureSystolicValidating(this, new CancelEventArgs());
				OnGlucoseValidating(this, new CancelEventArgs());
				OnCholesterinValidating(this, new CancelEventArgs());
				OnHdlValidating(this, new CancelEventArgs());
				OnLdlValidating(this, new CancelEventArgs());
				OnSizeValidating(this, new CancelEventArgs());
				OnWeightValidating(this, new CancelEventArgs());
        	}

			// Runs whether the box was checked or unchecked: checking locks the inputs, unchecking
			// unlocks them. The previously cleared values are not restored.
			LockProcamFields(cbLabNotPerformed.Checked);
			
        }
		
		/// <summary>
        /// Lock or unlock all fields.
		/// </summary>
		private void LockProcamFields(bool lockThem)
		{
			// Read-only rather than disabled for the text boxes, through the application's shared
			// appearance helper.
			ApplicationAppearance.SetTextBoxReadOnly(tbBloodPressureDiastolic, lockThem);
			ApplicationAppearance.SetTextBoxReadOnly(tbBloodPressureSystolic, lockThem);
			ApplicationAppearance.SetTextBoxReadOnly(tbCholesterin, lockThem);
			ApplicationAppearance.SetTextBoxReadOnly(tbGlucose, lockThem);
			ApplicationAppearance.SetTextBoxReadOnly(tbHdl, lockThem);
			ApplicationAppearance.SetTextBoxReadOnly(tbLdl, lockThem);
			ApplicationAppearance.SetTextBoxReadOnly(tbSize, lockThem);
			ApplicationAppearance.SetTextBoxReadOnly(tbWeight, lockThem);

			// Besides the read-only state, weight and the four checkboxes are disabled while
			// locked, and enabled again when unlocked.
			tbWeight.Enabled = !lockThem;
			cbMovement.Enabled = !lockThem;
			cbAlimentation.Enabled = !lockThem;
			cbRelativeFirstGradeHeartAttack.Enabled = !lockThem;
        	cbPatientBpSMedication.Enabled = !lockThem;
		}

        #endregion

    	/// <summary>
    	/// Set once in the constructor and never null; every handler reads and writes
    	/// PatientContext through it.
    	/// </summary>
    	private Beo.HypertoniaDocumentation.HypertoniaDocumentation _Documentation;
    }
}
