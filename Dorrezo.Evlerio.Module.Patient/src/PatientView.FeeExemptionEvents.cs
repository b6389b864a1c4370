/*
 * Handles the patient view's events for the fee-exemption and free-of-charge dates, the DMP and
 * BPG code boxes on the insurance card, the test-patient flag, and disposal. Empty date pickers
 * get a year-end default when first entered or clicked. Dates are checked for parseability before
 * leaving edit mode, and on Validating they are passed to _Manager, which may rewrite the value
 * and collect messages. The code boxes parse into enum values on the selected patient's KVK. Most
 * handlers call SetDataChanged(true) so that edits count as pending.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.Util;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.Patient.PatientManagement;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs;
using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;


namespace Dorrezo.Evlerio.Module.Patient
{
    public partial class PatientView : Client.DocumentView.SubView
    {
        #region Overrides

        /// <summary>
        /// Guarded by _Disposed, so a repeated call does nothing. Managed cleanup runs only when
        /// disposing is true. base.Dispose sits in finally so it still runs if releasing a control
        /// throws. _Disposed is set only after both steps.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this._Disposed)
            {
                try
                {
                    if (disposing)
                    {
                        // The releasing of managed resources only should happen
                        // if the dispose-method was called and not by the finalizer.
                        _UserManagementService.CostCenterSelectionChanged
                            -= UserManagementServiceCostCenterSelectionChanged;
                        // Handlers are detached before the service fields are nulled, so
                        // publishers no longer hold this view or call into it after disposal.
                        SmService.ScheinAdded -= SmService_ScheinAdded;
                        PmService.KvkUpdated -= RefreshKvkDataAndView;
                        // The GDT events are reached through the type name, so they are static;
                        // without unsubscribing, the view would stay reachable for the life of the
                        // process.
                        Dorrezo.Evlerio.DataExchange.Xdt.Gdt.GdtService.GdtFileOperationError
                            -= GdtService_GdtFileOperationError;
                        Dorrezo.Evlerio.DataExchange.Xdt.Gdt.GdtService.ForwardGdtFinishedProcedureDontMatchException 
                            -= GdtService_ForwardGdtFinishedProcedureDontMatchException;

                        // Handlers below check these fields for null and return early: the
                        // Validating handlers check _Manager, and _DateTime_ValueChanged and
                        // cbFiktiverPatient_CheckedChanged check _Document. Clearing the fields
                        // keeps late events from touching released state.
                        _Manager = null;
                        _Document = null;
                        _UiService = null;
                        _SmService = null;
                        _PmService = null;
                        _HpService = null;
                        _UserManagementService = null;

                        // Each label is disposed and then nulled one by one. The code assumes
                        // every one of these controls exists at this point.
                        _ulName.Dispose();
                        _ulName = null;
                        _ulFirstName.Dispose();
                        _ulFirstName = null;
                        _ulBirthDate.Dispose();
                        _ulBirthDate = null;
                        _ulTitleAddendum.Dispose();
                        _ulTitleAddendum = null;
                        _ulVorsatzwort.Dispose();
                        _ulVorsatzwort = null;
                        _ulSalutation.Dispose();
                        _ulSalutation = null;
                        _ulAddress.Dispose();
                        _ulAddress = null;
                        _ulLand.Dispose();
                        _ulLand = null;
                        _ulGender.Dispose();
                        _ulGender = null;

                        _ulAberrantName.Dispose();
                        _ulAberrantName = null;
                        _ulAberrantFirstName.Dispose();
                        _ulAberrantFirstName = null;
                        _ulAberrantStreet.Dispose();
                        _ulAberrantStreet = null;
                        _ulPostfach.Dispose();
                        _ulPostfach = null;
                        _ulLandPLZOrtPF.Dispose();
                        _ulLandPLZOrtPF = null;
                        _ulAberrantCity.Dispose();
                        _ulAberrantCity = null;
                        _ulCity.Dispose();
                        _ulCity = null;
                        _ulZipCode.Dispose();
                        _ulZipCode = null;
                        _ulBirthName.Dispose();
                        _ulBirthName = null;

                        _ulNote.Dispose();
                        _ulNote = null;

                        _ulAnschriftZusatz.Dispose();
                        _ulAnschriftZusatz = null;

                        _ulValidUntil.Dispose();
                        _ulValidUntil = null;
                        _ulValidFrom.Dispose();
                        _ulValidFrom = null;

                        _ulInsurantNo.Dispose();
                        _ulInsurantNo = null;
                        _btnChooseKV.Dispose();
                        _btnChooseKV = null;
                        _ulFreeOfCharge.Dispose();
                        _ulFreeOfCharge = null;
                        _ulStatus.Dispose();
                        _ulStatus = null;
                        _ulDMPKennzeichen.Dispose();
                        _ulDMPKennzeichen = null;

                        _ulBPG.Dispose();
                        _ulBPG = null;

                        _ulInsNm.Dispose();
                        _ulInsNm = null;
                        _ulMembership.Dispose();
                        _ulMembership = null;

                        _GenderUltraOptionSet.Dispose();
                        _GenderUltraOptionSet = null;

                        // components may be null, so it is disposed only when present.
                        if (components != null)
                        {
                            components.Dispose();
                        }
                        
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }
                this._Disposed = true;
            }
        }

        #endregion

        #region FocusEvents

        /// <summary>
        /// Pre-fills an empty picker with 31 December of the current year when it gains focus. A
        /// picker that already holds a date is left alone.
        /// </summary>
        private void DtpFeeExemption_Enter(object sender, EventArgs e)
        {
            if (_dtpFeeExemption.Value == null)
                _dtpFeeExemption.DateTime = new DateTime(DateTime.Now.Date.Year, 12, 31);
        }

        #endregion

        #region ValidateEvents

        /// <summary>
        /// If the typed text is not a valid date, shows an error naming this field, then selects
        /// the text and puts focus back so it can be corrected.
        /// </summary>
        private void DtpFreeOfCharge_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {
            if (!_dtpFreeOfCharge.IsDateValid)
            {
                MessageDialog.ShowError(string.Format(SR.PatientView_InvalidDate, SR.Zuzahlungsbefreiung));
                _dtpFreeOfCharge.SelectAll();
                _dtpFreeOfCharge.Focus();
            }
        }

        /// <summary>
        /// Same check as the free-of-charge picker, but the error message names the fee-exemption
        /// field.
        /// </summary>
        private void DtpFeeExemption_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {
            if (!_dtpFeeExemption.IsDateValid)
            {
                MessageDialog.ShowError(string.Format(SR.PatientView_InvalidDate, SR.Praxisgebuehrbefreiung));
                ValidationResultSet validationResultSet = new ValidationResultSet();
                _dtpFeeExemption.SelectAll();
                _dtpFeeExemption.Focus();
            }
        }

        /// <summary>
        /// Recolours the checkbox: black once a valid date is present, red when it is checked but
        /// has no date. For an invalid non-empty date, or an unchecked box with no date, the colour
        /// stays as it was.
        /// </summary>
        private void DtpFeeExemption_Leave(object sender, EventArgs e)
        {
            if (_dtpFeeExemption.Value != null && _dtpFeeExemption.IsDateValid)
            {
                _cbFeeExemption.ForeColor = Color.Black;
            }
            else if (_dtpFeeExemption.Value == null && (_cbFeeExemption.Checked))
            {
                _cbFeeExemption.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// For an existing patient, first copies the private/statutory radio choice onto the KVK's
        /// InsuranceType so _Manager checks against the current selection. The birth date comes
        /// from the stored patient if set, otherwise from the birth-date picker. The picker then
        /// takes whatever value _Manager returns, which may differ from what was typed. With
        /// neither birth date set, no check runs and the value is kept.
        /// </summary>
        void DtpFreeOfCharge_Validating(object sender, CancelEventArgs e)
        {
            if (_Manager == null) return;

            ValidationResultSet validationResultSet = new ValidationResultSet();
            if (!_Manager.CurrentPatient.IsNew)
            {
                if (_Manager.CurrentPatient.GetKvk() != null)
                {
                    _Manager.CurrentPatient.GetKvk().InsuranceType = _rbPrivate.Checked ? InsuranceTypes.PrivatePatient : InsuranceTypes.KassenPatient;
                }
            }
            if (_Manager.CurrentPatient.BirthDayAsDateTime != null)
            {
                _dtpFreeOfCharge.Value = _Manager.CheckFreeOfCharge((DateTime?)_dtpFreeOfCharge.Value, validationResultSet);
            }
            else if (_dtpBirthDate.Value != null) // in Praxisneuanlage ist Geburtsdatum gesetzt aber CurrentPatient nicht.
            {
                _dtpFreeOfCharge.Value = _Manager.CheckFreeOfCharge((DateTime?)_dtpFreeOfCharge.Value, (DateTime?)_dtpBirthDate.Value, validationResultSet);
            }
            //es ist kein Geburtsdatum gesetzt, gehe von keinem Alter aus

            if (!validationResultSet.IsValid)
            {
                MessageDialog.ShowError(this, validationResultSet.AllMessages());
                _dtpFreeOfCharge.SelectAll();
                _dtpFreeOfCharge.Focus();
            }
        }

        /// <summary>
        /// Mirrors DtpFreeOfCharge_Validating but also passes the checkbox state, so the manager
        /// can judge a date against whether an exemption is claimed.
        /// </summary>
        private void DtpFeeExemption_Validating(object sender, CancelEventArgs e)
        {
            if (_Manager == null) return;

            ValidationResultSet validationResultSet = new ValidationResultSet();
            if (!_Manager.CurrentPatient.IsNew)
            {
                if (_Manager.CurrentPatient.GetKvk() != null)
                {
                    _Manager.CurrentPatient.GetKvk().InsuranceType = _rbPrivate.Checked ? InsuranceTypes.PrivatePatient : InsuranceTypes.KassenPatient;
                }
            }
            if (_Manager.CurrentPatient.BirthDayAsDateTime != null)
            {
                _dtpFeeExemption.Value = _Manager.CheckFeeExemptionUntil((DateTime?)_dtpFeeExemption.Value, _cbFeeExemption.Checked, validationResultSet);
            }
            else if (_dtpBirthDate.Value != null) // in Praxisneuanlage ist Geburtsdatum gesetzt aber CurrentPatient nicht.
            {
                _dtpFeeExemption.Value = _Manager.CheckFeeExemptionUntil((DateTime?)_dtpFeeExemption.Value, (DateTime?)_dtpBirthDate.Value, _cbFeeExemption.Checked, validationResultSet);
            }
            //es ist kein Geburtsdatum gesetzt, gehe von keinem Alter aus
            if (DateTime.Today.Date <= new DateTime(2012, 12, 31).Date)
            {
                // Messages are shown only while today is on or before the fixed cutoff day in the
                // enclosing condition. After that day, the corrected value is still written back,
                // but silently.
                if (!validationResultSet.IsValid)
                {
                    MessageDialog.ShowError(this, validationResultSet.AllMessages());
                    _dtpFeeExemption.SelectAll();
                    _dtpFeeExemption.Focus();
                }
            }
        }
        #endregion

        #region ValueChangedEvents

        /// <summary>
        /// Unchecking clears the date through SetExemptionDateTimePickerValue and disables the
        /// picker, then colours the box black. Checking with no date enables the picker and colours
        /// the box red to flag the missing date. Checking when a date already exists returns early,
        /// so the enabled state and colour are left untouched.
        /// </summary>
        private void CbFeeExemtion_CheckedChanged(object sender, EventArgs e)
        {
            SetDataChanged(true);
            if (_cbFeeExemption.Checked == false)
            {
                SetExemptionDateTimePickerValue(_dtpFeeExemption, null);
                _dtpFeeExemption.Enabled = false;
            }
            else
            {
                if (_dtpFeeExemption.Value != null) return;
                _dtpFeeExemption.Enabled = true;
            }

            _cbFeeExemption.ForeColor = _cbFeeExemption.Checked ? Color.Red : Color.Black;
        }

        private void CbRefund_CheckedChanged(object sender, EventArgs e)
        {
            SetDataChanged(true);
        }

        /// <summary>
        /// On a click into an empty picker, caps MaxDate at 31 December of the current year and
        /// selects that day. MaxDate is set first so the assigned value lies within the range.
        /// </summary>
        private void DtpFreeOfCharge_MouseClick(object sender, MouseEventArgs e)
        {
            if (_dtpFreeOfCharge.Value == null)
            {
                _dtpFreeOfCharge.MaxDate = new DateTime(DateTime.Now.Date.Year, 12, 31);
                _dtpFreeOfCharge.DateTime = new DateTime(DateTime.Now.Date.Year, 12, 31);
            }
        }

        /// <summary>
        /// Colour follows only whether a date is present, regardless of the checkbox. Validity is
        /// considered only in DtpFeeExemption_Leave.
        /// </summary>
        private void DtpFeeExemption_ValueChanged(object sender, EventArgs e)
        {
            if (_dtpFeeExemption.Value != null)
            {
                _cbFeeExemption.ForeColor = Color.Black;
            }
            else
            {
                _cbFeeExemption.ForeColor = Color.Red;
            }
        }

        #endregion

        #region LinkLabelEvents

        /// <summary>
        /// Each click creates a new controller and opens the insurance card view from it.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            InsuranceCardController insuranceCardController = new InsuranceCardController();
            insuranceCardController.OpenInsuranceCardView();
        }

        /// <summary>
        /// Enum.Parse accepts a member name or a number. Text that matches neither throws, the
        /// exception is swallowed, and the previous DmpKennzeichen is kept; for example, "xyz"
        /// leaves the old value. Clearing the box sets Undefined and resets a non-empty
        /// Statusergaenzung other than "1" to "1". An empty Statusergaenzung stays empty.
        /// </summary>
        private void _tbDMPKennzeichen_TextChanged(object sender, EventArgs e)
        {
            SetDataChanged(true);
            KVK kvk = _Document.SelectedPatient.KVK ?? new KVK();

            if (!string.IsNullOrEmpty(_tbDMPKennzeichen.Text))
            {
                try
                {
                    DMPKennzeichen kennzeichen = (DMPKennzeichen)Enum.Parse(typeof(DMPKennzeichen), _tbDMPKennzeichen.Text);
                    kvk.DmpKennzeichen = kennzeichen;
                }
                catch
                {
                }
            }
            else
            {
                kvk.DmpKennzeichen = DMPKennzeichen.Undefined;

                if (!string.IsNullOrEmpty(kvk.Statusergaenzung) && kvk.Statusergaenzung.CompareTo("1") != 0)
                    kvk.Statusergaenzung = "1";
            }

            // While _cbEvidence is checked, mandatory-field highlighting is recomputed after every
            // edit, since the code just changed may affect it.
            if (_cbEvidence.Checked)
                HighlightMandatoryFields(_ErsatzMandatoryFieldsDictionary, true);

        }

        /// <summary>
        /// Same parsing and clearing rules as the DMP box, applied to BesPersonengruppe. lblBPG9 is
        /// driven by the raw text, not the parsed value: exactly "9" or "09" shows it unless
        /// SuppressBPG9Warning is set, while " 9" or "009" hide it even if they parse.
        /// </summary>
        private void _tbBPG_TextChanged(object sender, EventArgs e)
        {
            SetDataChanged(true);
            KVK kvk = _Document.SelectedPatient.KVK ?? new KVK();

            if (!string.IsNullOrEmpty(_tbBPG.Text))
            {
                try
                {
                    BesonderePersonengruppe personengruppe = (BesonderePersonengruppe)Enum.Parse(typeof(BesonderePersonengruppe), _tbBPG.Text);
                    kvk.BesPersonengruppe = personengruppe;
                }
                catch
                {
                }

                if ((_tbBPG.Text == "9" || _tbBPG.Text == "09" ) && !SuppressBPG9Warning)
                {
                    lblBPG9.Visible = true;
                }
                else
                {
                    lblBPG9.Visible = false;
                }
            }
            else
            {
                lblBPG9.Visible = false;

                kvk.BesPersonengruppe = BesonderePersonengruppe.Undefined;

                if (!string.IsNullOrEmpty(kvk.Statusergaenzung) && kvk.Statusergaenzung.CompareTo("1") != 0)
                    kvk.Statusergaenzung = "1";
            }

            if (_cbEvidence.Checked)
                HighlightMandatoryFields(_ErsatzMandatoryFieldsDictionary, true);
        }

        #endregion

        #region DateTimeControlEvents
        /// <summary>
        /// Shared by several date controls. Nothing is marked as changed while _Document is null,
        /// for example after Dispose has cleared it.
        /// </summary>
        private void _DateTime_ValueChanged(object sender, EventArgs e)
        {
            if (_Document == null)
                return;

            SetDataChanged(true);
        }
        #endregion

        /// <summary>
        /// Shows the fixed explanatory text about test patients in an information box. The format
        /// string has no placeholders, so it is returned unchanged.
        /// </summary>
        private void btnHelpFiktiverPatient_Click(object sender, EventArgs e)
        {
            string msg = String.Format("Fiktive Patienten sind Patienten, die zum Testen verschiedener Funktionen gedacht sind " +
                        "(z.B. Versand in der TI u.ä.). Man kann mit ihnen alle Funktionen von Praxis4More nutzen, sie gelangen " +
                        "aber nicht in die(KV-/HZV-)Abrechnung und auch nur teilweise in die Statistik.");

            MessageBox.Show(msg, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        /// <summary>
        /// Ignored while _IsInitializing, so loading a patient neither prompts nor marks data as
        /// changed. Checking an enabled box requires the user/password dialog. After OK, a failed
        /// or unchecked password, or no selected user, unchecks the box again; cancelling also
        /// unchecks it.
        /// </summary>
        private void cbFiktiverPatient_CheckedChanged(object sender, EventArgs e)
        {
            if (_Document == null)
                return;

            if (!_IsInitializing)
            {
                if (cbFiktiverPatient.Checked && cbFiktiverPatient.Enabled)
                {
                    string infoString = String.Format("Fiktive Patienten sind Patienten, die zum Testen verschiedener Funktionen gedacht sind " +
                        "(z.B. Versand in der TI u.ä.). Man kann mit ihnen alle Funktionen von Praxis4More nutzen, sie gelangen " +
                        "aber nicht in die(KV-/HZV-)Abrechnung und auch nur teilweise in die Statistik.");
                    EnterUserPasswordDialog epwDialog = new EnterUserPasswordDialog(infoString, false);

                    if (epwDialog.ShowDialog() == DialogResult.OK)
                    {
                        if (epwDialog.PwdFail || !epwDialog.PwdChecked || epwDialog.SelectedUser == null)
                        {
                            // Setting Checked to false re-enters this handler and takes the else
                            // branch, which marks the data as changed.
                            cbFiktiverPatient.Checked = false;
                        }
                    }
                    else
                    {
                        if (cbFiktiverPatient.Enabled)
                            cbFiktiverPatient.Checked = false;
                    }

                    // The dialog is closed and disposed on every path, after the checkbox has been
                    // settled.
                    epwDialog.Close();
                    epwDialog.Dispose();
                    epwDialog = null;

                    SetDataChanged(true);
                }
                else
                {
                    SetDataChanged(true);
                }
            }
        }

        /// <summary>
        /// Lists every DMPKennzeichen member's description, one per line, under a heading, in the
        /// order Enum.GetValues returns them (by value).
        /// </summary>
        private void btnHelpDMPKennzeichen_Click(object sender, EventArgs e)
        {
            var strMessage = new StringBuilder("DMP-Kennzeichen:");
            strMessage.AppendLine();

            Array values = Enum.GetValues(typeof(DMPKennzeichen));
            foreach (object value in values)
            {
                DMPKennzeichen key = (DMPKennzeichen)value;
                strMessage.AppendLine(key.ToDescription());
            }

            MessageBox.Show(strMessage.ToString(), "Information");
        }
    }
    
}
