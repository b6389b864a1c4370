using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.Gdt;
using Dorrezo.Evlerio.Client.UI;
using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Catalogs;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Evlerio.Services.PropertyService;
using Dorrezo.Evlerio.Win;
using Dorrezo.Common;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
	/// <summary>
	/// Auswahlmaske fuer Patientendaten und Aktionen
	/// </summary>
	public partial class GdtDataSelectionDialog : Form
	{
		/// <summary>
		/// _bts the add new patient_ click.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void _btAddNewPatient_Click(object sender, EventArgs e)
		{
			// Outside the VfA PDF request, the add-patient flag is set once for each admission
			// procedure found. Each one refreshes visibility and the action list.
			if (_IsVfaPdfRequest == false)
			{
				foreach (GdtProcedureType procedureType in _GdtProceduresList)
				{
					if (IsAufnahme(procedureType))
					{
						_ShowAddNewPatient = true;
						UpdateGdtProcedureListVisibility();
						RefreshActionList();
					}
				}
				EnablePatientSearchControls(true);
				EnableSelectedPatientControls(true);
				ClearImportPatientControls();
				SetSelectedPatientKvkControls(null);
				SetSelectedPatient(null);

				_DtpPatientBirthdate.SelectedDateString = string.Empty;
				_DtpPatientBirthdate.Enabled = true;
				_ckPatientPregnancy.Visible = false;
				_ckPatientPregnancy.Checked = false;
			}
			else
			{
				EnablePatientSearchControls(true);
				EnableSelectedPatientControls(true);
				SetSelectedPatient(null);
				SetSelectedPatientControls(null);
				_DtpPatientBirthdate.SelectedDateString = string.Empty;
				_DtpPatientBirthdate.Enabled = true;
				_TextBoxPatientName.Enabled = true;
				_TextBoxPatientFirstName.Enabled = true;
				_CheckBoxProofOfInsuranceAvailable.Enabled = true;
				_TextBoxInsunranceNumber.Enabled = true;
				_ButtonSearchKt.Enabled = true;
				_TextBoxStatus.Enabled = true;
				_TextBoxExtension.Enabled = true;
				_DtpValidUntil.Enabled = true;
				_ckPatientPregnancy.Checked = false;
				_ckPatientPregnancy.Visible = false;
				SetSelectedPatientKvkControls(null);
				// In the VfA PDF request, membership radios follow the cost center's billing
				// types. With no cost center, or neither type, the radios keep their current
				// state.
				if (_SelectedCostCenter != null
					&& _SelectedCostCenter.AbrechnungsArtGesetzlich
					&& !_SelectedCostCenter.AbrechnungsArtPrivat)
				{
					_RadioPrimary.Enabled = true;
					_RadioFamily.Enabled = true;
					_RadioRetiree.Enabled = true;
					_RadioPrivate.Enabled = false;
				}
				else if (_SelectedCostCenter != null
				   && _SelectedCostCenter.AbrechnungsArtPrivat
				   && !_SelectedCostCenter.AbrechnungsArtGesetzlich)
				{
					_RadioPrimary.Enabled = false;
					_RadioFamily.Enabled = false;
					_RadioRetiree.Enabled = false;
					_RadioPrivate.Enabled = true;
				}
				else if (_SelectedCostCenter != null && _SelectedCostCenter.AbrechnungsArtGesetzlich
					 && _SelectedCostCenter.AbrechnungsArtPrivat)
				{
					_RadioPrimary.Enabled = true;
					_RadioFamily.Enabled = true;
					_RadioRetiree.Enabled = true;
					_RadioPrivate.Enabled = true;
				}
			}

			// Mandatory highlighting is recalculated after the fields were cleared.
			HighlightMandatoryFields(_PatientMandatoryControls, true);
		}

		/// <summary>
		/// _cbs the cost center_ selected index changed.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void _cbCostCenter_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_ComboBoxCostCenter.SelectedValue != null)
			{
				_SelectedCostCenter = (CostCenterBase)_ComboBoxCostCenter.SelectedValue;
				BindingList<ComboBoxItem> autoGroupRuleItems = new BindingList<ComboBoxItem>();
				IHausarztPlusService hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>();

				// The care provider list is rebuilt for the new cost center before patients and
				// actions are refreshed, because the action list depends on the care provider
				// selection.
				if (_ComboBoxCareProvider != null)
				{
					_ComboBoxCareProvider.RefreshCareProviderSelection(_SelectedCostCenter);
					SetComboBoxEnabledState(_ComboBoxCareProvider);
				}

				InitializeAssignedPatiens(_GdtPatient, _AllPatientsFound);

				if (_IsVfaPdfRequest == false)
				{
					RefreshActionList();
				}

				// The card is picked again after a cost center change, preferring the most
				// recently read card.
				if (_SelectedPatient != null)
				{
					_SelectedPatient.KVK = GetLatestReadKVK();
					SetSelectedPatientKvkControls(_SelectedPatient.KVK);
				}
				EnablePatientMembership();
			}
			else
			{
				MessageDialog.ShowError(SR.DataInputPatientSelection_NoCostCenterSelected);
			}
		}

		private Beo.PatientManagement.KVK GetLatestReadKVK()
		{
			if (_SelectedPatient != null && _GdtPatient != null)
			{
				var selectectedPatientKvk = GetKvkForQuarter(_SelectedPatient.PatientID, DateTime.Today, true);
				var gdtPatientKvk = _GdtPatient.KVK;
				var kvkLastReadCompareInt = CompareKvkLastRead(selectectedPatientKvk, gdtPatientKvk);
				// Only a strictly newer card from the imported data wins. On a tie, including when
				// neither card has a read date, the stored card for the current quarter is kept.
				if (kvkLastReadCompareInt < 0)
				{
					return gdtPatientKvk;
				}

				return selectectedPatientKvk;
			}
			else if (_SelectedPatient != null && !String.IsNullOrEmpty(FileName))
			{
				return _SelectedPatient.GetKvk();
			}
			return null;
		}

		/// <summary>
		/// A null card, or one without LastRead, counts as DateTime.MinValue, so any card with a
		/// read date is newer than one without. If both lack a date the result is 0.
		/// </summary>
		private int CompareKvkLastRead(Dorrezo.Evlerio.Beo.PatientManagement.KVK firstKvk, Dorrezo.Evlerio.Beo.PatientManagement.KVK secondKvk)
		{
			var firstKvkLastRead = DateTime.MinValue;
			var secondKvkLastRead = DateTime.MinValue;
			if (firstKvk != null)
			{
				if (firstKvk.LastRead.HasValue)
				{
					firstKvkLastRead = firstKvk.LastRead.Value;
				}
			}
			if (secondKvk != null)
			{
				if (secondKvk.LastRead.HasValue)
				{
					secondKvkLastRead = secondKvk.LastRead.Value;
				}
			}

			return DateTime.Compare(firstKvkLastRead, secondKvkLastRead);
		}

		/// <summary>
		/// _cbs the care provider_ selected index changed.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void _cbCareProvider_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_IsVfaPdfRequest == false)
				RefreshActionList();
		}

		/// <summary>
		/// _rbs the import data_ checked changed.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void _rbImportData_CheckedChanged(object sender, EventArgs e)
		{
			// Only the newly checked radio acts. Entry type, text and date apply only to document
			// import, so they are locked for structured import.
			if (_rbImportData.Checked)
			{
				_ImportFileAsStructuredData = true;
				_cbEntryType.Enabled = false;
				_tbEntryText.Enabled = false;
				_DtpEntryDate.Enabled = false;
			}
		}

		/// <summary>
		/// rbs the import PDF_ checked changed.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void _rbImportPdf_CheckedChanged(object sender, EventArgs e)
		{
			if (_rbImportPdf.Checked)
			{
				_ImportFileAsStructuredData = false;
				_cbEntryType.Enabled = true;
				_tbEntryText.Enabled = true;
				_DtpEntryDate.Enabled = true;
			}
		}

		private void CheckPrerequisitesForSelectedAction()
		{
			if ((_ListBoxAction.SelectedItems.Count > 0))
			{
				_ProcedureAction = (GdtProcedureType)_ListBoxAction.SelectedItems[0].Value;
				// Runs only for an admission action when more than one action is offered. It drops
				// any selected patient and unlocks all patient and card fields for entering a new
				// patient.
				if (IsAufnahme() && (_ListBoxAction.Items.Count > 1))
				{
					_TextBoxPatientName.Enabled = true;
					_TextBoxPatientFirstName.Enabled = true;
					_TextBoxPatientStreet.Enabled = true;
					_ckPatientPregnancy.Visible = false;
					_TextBoxPatientZip.Enabled = true;
					_TextBoxPatientCity.Enabled = true;
					_DtpPatientBirthdate.Enabled = true;
					_TextBoxPatientCountry.Enabled = true;

					_RadioPatientFemale.Enabled = true;
					_RadioPatientMale.Enabled = true;
					_RadioPatientUndefined.Enabled = true;
					_RadioPatientDivers.Enabled = true;

					// The private radio becomes selectable only if it is shown.
					_RadioPrivate.Enabled = _RadioPrivate.Visible;
					SetSelectedPatient(null);
					EnablePatientSearchControls(true);
					SetSelectedPatientControls(null);
					SetSelectedPatientKvkControls(null);
					_CheckBoxProofOfInsuranceAvailable.Enabled = true;
					_CheckBoxProofOfInsuranceAvailable.Checked = false;
					_ButtonSearchKt.Enabled = true;
					_TextBoxInsunranceNumber.Enabled = true;
					_TextBoxStatus.Enabled = true;
					_TextBoxExtension.Enabled = true;
					_DtpValidUntil.Enabled = true;

					EnablePatientMembership();
				}
			}
		}

		/// <summary>
		/// Handles the Click event of the _btOk control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void _btOk_Click(object sender, EventArgs e)
		{
			SaveDataAndExitDialog();
		}

		/// <summary>
		/// cancel button event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _btCancel_Click(object sender, EventArgs e)
		{
			string confirmMessageText = string.Empty;

			if (_IsVfaPdfRequest)
				confirmMessageText = SR.GdtDataSelectionLannetor_CanceVFAlLannetor;
			else
				confirmMessageText = SR.GdtDataSelectionLannetor_CancelLannetor;
			// The favourite is saved before the confirmation, so it is stored even when the user
			// answers No and the dialog stays open.
			SaveCardButtonFavorite();
			if (MessageDialog.YesNo(this,
					string.Format(confirmMessageText, _ApplicationTitle)) == DialogResult.Yes)
				DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Behandelt das Event dass der Ktsuch-Button gedrueckt wird
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _btSearchKt_Click(object sender, EventArgs e)
		{
			IKTService ktService = ServiceManager.GetService<IKTService>();

			if (ktService == null)
				return;

			//Kostentraeger-Suchdialog aufrufen
			Beo.KT.KTValidationResult KtValidationResult = null;
			// The web service license allows an unfiltered search. Under card reading alone, the
			// filter depends on the membership radios. With neither license the result stays null
			// and nothing changes.
			if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.eKMWebService))
			{
				KtValidationResult = ktService.ShowKostentraegerSearchDialog(
					this,
					new SearchWindowFilter(DateTime.Now));
			}
			else if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.ECardReading))
			{
				if (_RadioPrivate.Checked == false && (_RadioPrimary.Checked ||
							  _RadioRetiree.Checked || _RadioFamily.Checked))
				{
					KtValidationResult = ktService.ShowKostentraegerSearchDialog(
						this,
						new SearchWindowFilter(DateTime.Now));
				}
				else if (_RadioPrivate.Checked)
				{
					KtValidationResult = ktService.ShowKostentraegerSearchDialog(
						this,
						new SearchWindowFilter(SearchWindowFilter.KTSearchType.Private));
				}
				else
				{
					MessageDialog.Show(this, SR.GdtDataSelectionLannetor_DetermineMembership);
				}
			}

			if (KtValidationResult == null)
				return;

			//Aendern des Ktnamen im Textfield
			_TextBoxKt.Text = KtValidationResult.KTKostentraegerValidationResult.Kassensuchname;
			// The Tag carries the billing IK alongside the displayed search name, and the VKNR is
			// kept in a separate field.
			_TextBoxKt.Tag = KtValidationResult.KTIkValidationResult.AbrechnungsIk;
			_KvkVKNR = KtValidationResult.KTKostentraegerValidationResult.AbrechnungsVknr;
		}

		/// <summary>
		/// _cbs the searched patient result_ selected index changed.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void _cbSearchedPatientResult_SelectedIndexChanged(object sender, EventArgs e)
		{
			_lbSelectedPatient.Text = GetPatientString(_ComboBoxSearchedPatientResult.SelectedValue as Dorrezo.Evlerio.Beo.PatientManagement.Patient);
		}

		/// <summary>
		/// Handles the Changed event of the OnSelectedGender control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void OnSelectedGender_CheckedChanged(object sender, EventArgs e)
		{
			SetPregnancyControl();
		}

		/// <summary>
		/// Writes the leading digit of the status from the insurant type. An empty status becomes
		/// the type's value times 1000, so a value of 3 gives "3000". Otherwise only the first
		/// character is replaced by the value's decimal text and the rest is kept, so "1000" with a
		/// value of 3 becomes "3000".
		/// </summary>
		private void ApplyStatus(Beo.PatientManagement.InsurantTypes insurantType)
		{
			if (String.IsNullOrEmpty(_TextBoxStatus.Text))
				_TextBoxStatus.Text = ((int)insurantType * 1000).ToString(System.Globalization.CultureInfo.InvariantCulture);
			else
				_TextBoxStatus.Text = (int)insurantType + _TextBoxStatus.Text.Substring(1);
		}

		/// <summary>
		/// Handles the Changed event of the OnInsurantStatus control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void OnInsurantStatus_CheckedChanged(object sender, EventArgs e)
		{
			if (_RadioPrimary.Checked)
				ApplyStatus(Beo.PatientManagement.InsurantTypes.ContributionPayingInsuredMember);
			if (_RadioFamily.Checked)
				ApplyStatus(Beo.PatientManagement.InsurantTypes.FamilyInsurance);
			if (_RadioRetiree.Checked)
				ApplyStatus(Beo.PatientManagement.InsurantTypes.PensionInsurance);

			// Abfrage ob verordnung e-rezept

			if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.ECardReading))
			{
				// With e-card reading licensed, any membership change while the e-prescription
				// action is selected shows a message and clears the action selection.
				if (_ListBoxAction.SelectedItems.Count != 0
					&& ((GdtProcedureType)_ListBoxAction.SelectedItems[0].Value).IdentName == ProcedureType.ePrescription.ToString())
				{
					MessageDialog.Show(this, SR.GdtDataSelectionLannetor_Private_ePrescription);
					_ListBoxAction.SelectedItems.Clear();
				}
			}

			if (_RadioPrivate.Checked)
			{
				SetKvkControlsToPrivateInsurantType();
			}
			else
			{
				_TextBoxStatus.Visible = true;
				_TextBoxExtension.Visible = true;
				_DtpValidUntil.Visible = true;
				_LabelStatus.Visible = true;
				_LabelValidUntil.Visible = true;

				// Compares against the control name string, so renaming the private radio stops
				// this clearing. Number and cost bearer are cleared when leaving private, because
				// values entered for a private insurant are not carried into a statutory one.
				if (_LastInsurantType == "_rbPrivate")
				{
					_TextBoxInsunranceNumber.Clear();
					_TextBoxKt.Clear();
				}

				// In the substitute procedure only empty fields stay editable, so data already
				// present is kept. The proof checkbox follows the status field.
				if (PatientKvkIsErsatzverfahren())
				{
					_ButtonSearchKt.Enabled = string.IsNullOrEmpty(_TextBoxKt.Text);
					_TextBoxInsunranceNumber.Enabled = string.IsNullOrEmpty(_TextBoxInsunranceNumber.Text);
					_TextBoxStatus.Enabled = string.IsNullOrEmpty(_TextBoxStatus.Text);
					_TextBoxExtension.Enabled = string.IsNullOrEmpty(_TextBoxExtension.Text);
					_DtpValidUntil.Enabled = string.IsNullOrEmpty(_DtpValidUntil.SelectedDateString);
					_CheckBoxProofOfInsuranceAvailable.Enabled = string.IsNullOrEmpty(_TextBoxStatus.Text);
				}
				else if (PatientKvkIsOfficial())
				{
					_ButtonSearchKt.Enabled = false;
					_TextBoxInsunranceNumber.Enabled = false;
					_TextBoxStatus.Enabled = false;
					_TextBoxExtension.Enabled = false;
					_DtpValidUntil.Enabled = false;
					_CheckBoxProofOfInsuranceAvailable.Enabled = false;
				}
				else
				{
					_ButtonSearchKt.Enabled = true;
					_TextBoxInsunranceNumber.Enabled = true;
					_TextBoxStatus.Enabled = true;
					_TextBoxExtension.Enabled = true;
					_DtpValidUntil.Enabled = true;
					_CheckBoxProofOfInsuranceAvailable.Enabled = true;
				}
			}

			if (_CheckBoxProofOfInsuranceAvailable.Checked)
				HighlightMandatoryFields(_KvkMandatoryControls, true);
			else
				HighlightMandatoryFields(_KvkMandatoryControls, false);

			// Remembers which radio raised the event, for the private check above on the next
			// change.
			_LastInsurantType = ((Control)sender).Name;
		}

		/// <summary>
		/// Controlhas input changed.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void OnControl_InputChanged(object sender, EventArgs e)
		{
			HighlightMandatoryFields(_PatientMandatoryControls, true);
		}

		/// <summary>
		/// Event to handle a changed birthdate
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _dpPatientBirthdate_ValueChanged(object sender, EventArgs e)
		{
			SetPregnancyControl();
		}

		private void _dpEntryDate_ValueChanged(object sender, CancelEventArgs e)
		{
			// An empty date passes validation, and EntryDate then falls back to the current time.
			if (!string.IsNullOrEmpty(_DtpEntryDate.SelectedDateString))
			{
				if (_DtpEntryDate.SelectedDate.HasValue)
				{
					// A future entry date is rejected. A date more than 14 days back needs
					// confirmation, and the prompt shows whole days only, so 20 days and 3 hours
					// shows as 20.
					if (_DtpEntryDate.SelectedDate.Value > DateTime.Now)
					{
						MessageDialog.Show(this, SR.EntryDateInFuture);
						e.Cancel = true;
					}
					else if (_DtpEntryDate.SelectedDate.Value < DateTime.Now.AddDays(-14.0))
					{
						if (MessageDialog.YesNo(this, string.Format(SR.EntryDateAskTooOld, DateTime.Now.Subtract(_DtpEntryDate.SelectedDate.Value).Days)) == DialogResult.No)
						{
							e.Cancel = true;
						}
					}
				}
				else
				{
					MessageDialog.Show(this, SR.EntryDateInvalid);
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Handles the Changed event of the OnKvkControl control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void OnKvkControl_InputChanged(object sender, EventArgs e)
		{
			if (_CheckBoxProofOfInsuranceAvailable.Checked)
				HighlightMandatoryFields(_KvkMandatoryControls, true);
			else
				HighlightMandatoryFields(_KvkMandatoryControls, false);
		}

		/// <summary>
		/// Controlsto the cut space.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
		private void OnTextBox_CutSpace(object sender, KeyEventArgs e)
		{
			// Leading whitespace is removed on every key event the handler is attached to.
			var textboxBase = sender as TextBoxBase;
			if (textboxBase != null)
			{
				textboxBase.Text = textboxBase.Text.TrimStart();
			}
		}

		/// <summary>
		/// Kvks the proof controls_ has input changed.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void _ckProofOfInsuranceAvailable_CheckedChanged(object sender, EventArgs e)
		{
			HighlightMandatoryFields(_PatientMandatoryControls, true);
			if (_CheckBoxProofOfInsuranceAvailable.Checked)
				HighlightMandatoryFields(_KvkMandatoryControls, true);
			else
				HighlightMandatoryFields(_KvkMandatoryControls, false);
		}

		/// <summary>
		/// _cks the patient pregnancy_ checked changed.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void _ckPatientPregnancy_CheckedChanged(object sender, EventArgs e)
		{
			if (!_IsVfaPdfRequest)
			{
				// For appointment handover the pregnancy box counts as mandatory and stays
				// highlighted until checked.
				if (_ProcedureAction.IdentName == ProcedureType.TerminUebergabe.ToString())
				{
					if (_ckPatientPregnancy.Checked == true)
						_ckPatientPregnancy.ForeColor = _MandatoryNonHighlightColor;
					else
						_ckPatientPregnancy.ForeColor = _MandatoryHighlightColor;
				}
			}
		}

		private void _tbStatus_TextChanged(object sender, EventArgs e)
		{
			// The first character of the status is read as an insurant type value, and the
			// matching radio is checked. Empty text maps to -1, which hits the default case and
			// unchecks all three radios. The status text and the radios drive each other through
			// ApplyStatus, which writes back the same leading digit.
			switch (String.IsNullOrEmpty(_TextBoxStatus.Text) ? (Beo.PatientManagement.InsurantTypes)(-1) : (Beo.PatientManagement.InsurantTypes)Enum.Parse(typeof(Beo.PatientManagement.InsurantTypes), _TextBoxStatus.Text.Substring(0, 1)))
			{
				case Beo.PatientManagement.InsurantTypes.ContributionPayingInsuredMember:
					_RadioPrimary.Checked = true;
					break;
				case Beo.PatientManagement.InsurantTypes.FamilyInsurance:
					_RadioFamily.Checked = true;
					break;
				case Beo.PatientManagement.InsurantTypes.PensionInsurance:
					_RadioRetiree.Checked = true;
					break;
				default:
					_RadioPrimary.Checked = false;
					_RadioFamily.Checked = false;
					_RadioRetiree.Checked = false;
					break;
			}
		}

		private void OnControl_Enter(object sender, EventArgs e)
		{
			Control control;
			if ((control = sender as Control) != null)
			{
				// All content is selected on enter, so typing replaces the value instead of
				// appending to it.
				control.Focus();

				if (control is TextBoxBase)
					((TextBoxBase)control).SelectAll();
				if (control is Infragistics.Win.UltraWinEditors.UltraWinEditorMaskedControlBase)
					((Infragistics.Win.UltraWinEditors.UltraWinEditorMaskedControlBase)control).SelectAll();
			}
		}

		/// <summary>
		/// dtp valid until validation for end of month
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _dtpValidUntil_Validating(object sender, CancelEventArgs e)
		{
			DateTime? state = _DtpValidUntil.Value as DateTime?;
			if (state.HasValue)
			{
				// Snaps the date to the last day of its month, so any day in February of a leap
				// year becomes the 29th.
				_DtpValidUntil.Value = new DateTime(state.Value.Year, state.Value.Month, DateTime.DaysInMonth(state.Value.Year, state.Value.Month));
			}
		}

		private void ListBoxAction_DoubleClick(object sender, EventArgs e)
		{
			// Saving by double click requires a selected action.
			if (_ListBoxAction.SelectedItems.First != null)
			{
				SaveDataAndExitDialog();
			}
		}

		private void ListBoxAction_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				SaveDataAndExitDialog();
			}
		}

		/// <summary>
		/// _lb action_ click.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void _lbAction_Click(object sender, EventArgs e)
		{
			CheckPrerequisitesForSelectedAction();
		}

		/// <summary>
		/// Ausgewaehlter Patient
		/// </summary>
		public Dorrezo.Evlerio.Beo.PatientManagement.Patient SelectedPatient
		{
			get { return _SelectedPatient; }
		}

		/// <summary>
		/// Gets a value indicating whether [import file as structured data].
		/// </summary>
		/// <value>
		///   <c>true</c> if [import file as structured data]; otherwise, <c>false</c>.
		/// </value>
		public bool ImportFileAsStructuredData
		{
			get { return _ImportFileAsStructuredData; }
		}

		/// <summary>
		/// File name to be imported
		/// </summary>
		public string FileName
		{
			get { return _FileName; }
			set
			{
				_FileName = value;
				// A file name enables the PDF group and prefills the entry text with the current
				// time. An empty name disables the group.
				if (!string.IsNullOrEmpty(_FileName))
				{
					TogglePdfGroupBoxActivation(true);
					_tbEntryText.Text = SR.ImportFileEntryText + " " + DateTime.Now.ToShortTimeString();
				}
				else
				{
					_gbPdfFile.Enabled = false;
					TogglePdfGroupBoxActivation(false);
				}
			}
		}

		/// <summary>
		/// Sets a value indicating whether [analyzable].
		/// </summary>
		/// <value>
		///	  <c>true</c> if [analyzable]; otherwise, <c>false</c>.
		/// </value>
		public bool Analyzable
		{
			set
			{
				_Analyzable = value;
				TogglePdfGroupBoxActivation(_IsVfaPdfRequest);
			}
		}

		/// <summary>
		/// Ausgewaehlte Kostenstelle
		/// </summary>
		public CostCenterBase SelectedCostCenter
		{
			get { return _SelectedCostCenter; }
		}

		/// <summary>
		/// selected care provider
		/// </summary>
		public CareProvider SelectedCareProvider
		{
			get
			{
				return _ComboBoxCareProvider.SelectedCareProvider;
			}
		}

		/// <summary>
		/// Gets or sets the selected care provider identifier.
		/// </summary>
		/// <value>
		/// The selected care provider identifier.
		/// </value>
		public string SelectedCareProviderNumber
		{
			set
			{
				// -1 marks "not found", so a number matching no entry's first Tag string leaves
				// the current care provider selection unchanged.
				long id = -1;

				for (int i = 0; i < _ComboBoxCareProvider.Items.Count; i++)
				{
					if (((KeyValuePair<long, string[]>)((ComboBoxItem)_ComboBoxCareProvider.Items[i]).Tag).Value[0].Equals(value))
					{
						id = ((KeyValuePair<long, string[]>)((ComboBoxItem)_ComboBoxCareProvider.Items[i]).Tag).Key;
						break;
					}
				}

				if (id != -1)
				{
					this._ComboBoxCareProvider.SetSelectedCareProvider(new KeyValuePair<long, string[]>(id, new string[] { value }));
				}
			}

			get
			{
				return _ComboBoxCareProvider.SelectedCareProviderNumber;
			}
		}

		/// <summary>
		/// Gets or sets the selected cost center bsnr.
		/// </summary>
		/// <value>
		/// The selected cost center bsnr.
		/// </value>
		public string SelectedCostCenterBsnr
		{
			get { return ((CostCenterBase)_ComboBoxCostCenter.SelectedValue).BSNR; }
			set
			{
				for (var i = 0; i < _ComboBoxCostCenter.Items.Count; i++)
				{
					if (((CostCenterBase)((ComboBoxItem)_ComboBoxCostCenter.Items[i]).Tag).BSNR == value)
					{
						// The refresh below reads _SelectedCostCenter, which this loop does not
						// assign itself. It reflects the new entry only once the index change has
						// been handled.
						_ComboBoxCostCenter.SelectedIndex = i;
						_ComboBoxCareProvider.RefreshCareProviderSelection(_SelectedCostCenter);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Ausgewaehlte Action
		/// </summary>
		public GdtProcedureType ProcedureAction
		{
			get
			{
				// Reading this property also updates _ProcedureAction. At least one action must be
				// selected.
				_ProcedureAction = (GdtProcedureType)_ListBoxAction.SelectedItems[0].Value;
				return _ProcedureAction;
			}
		}

		/// <summary>
		/// Ausgewaehlte Formularnummer
		/// </summary>
		public FormType SelectedFormType
		{
			get { return _SelectedFormType; }
			set { _SelectedFormType = value; }
		}

		/// <summary>
		/// EntryType
		/// </summary>
		public Beo.Phr.EntryType EntryType
		{
			get
			{
				// Returns null when nothing is selected or the item is not an EntryType.
				if (_cbEntryType.SelectedItem != null)
					return _cbEntryType.SelectedItem as Beo.Phr.EntryType;
				return null;
			}
		}

		/// <summary>
		/// Gets the entry text.
		/// </summary>
		/// <value>
		/// The entry text.
		/// </value>
		public string EntryText
		{
			get
			{
				return _tbEntryText.Text;
			}
		}

		/// <summary>
		/// Gets the date of the createion
		/// </summary>
		/// <value>
		/// The entry date.
		/// </value>
		public DateTime EntryDate
		{
			get
			{
				if (_DtpEntryDate.SelectedDate.HasValue)
					return _DtpEntryDate.SelectedDate.Value;
				else
					return DateTime.Now;
			}
		}

		/// <summary>
		/// Gets a value indicating whether [proof of insurance exists].
		/// </summary>
		/// <value>
		/// <c>true</c> if [proof of insurance exists]; otherwise, <c>false</c>.
		/// </value>
		public bool ProofOfInsuranceExists
		{
			get { return _CheckBoxProofOfInsuranceAvailable.Checked; }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
