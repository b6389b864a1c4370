/*
 * Edits one inpatient treatment record as a table row that switches between a one-line summary and
 * a detail form. InitView must run after Data is set: it binds the record to the binding source
 * that every box and label reads from, then restores the signature checkbox and the
 * code-or-free-text mode for diagnosis and therapy. Leaving the ICD10 or OPS box looks the code up
 * through IDiagnosisService and writes the found name into the record. If the code is not found,
 * it clears code and name and shows an error. The radio handlers switch the entry mode, asking
 * before they reset values already entered.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
	/// <summary>
	/// Table row view for editing an inpatient treatment record.
	/// </summary>
	public partial class StatBehandlungRowUC : TableRowUC
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public StatBehandlungRowUC()
		{
			// Dieser Aufruf ist für den Designer erforderlich.
			InitializeComponent();

			// set current date as max date value
			_dtpStationaereBehandlungenDate.MaxDate = DateTime.Today;
			// The same pair of steps runs for each of the three pickers (examination, admission
			// and discharge date): cap the date at today, then hand the picker to the helper.
			UserControlUtil.RenewMaxDateOnEnter(_dtpStationaereBehandlungenDate);
			_dtpStationaereBehandlungenDatumAufnahme.MaxDate = DateTime.Today;
			UserControlUtil.RenewMaxDateOnEnter(_dtpStationaereBehandlungenDatumAufnahme);
			_dtpStationaereBehandlungenDatumEntlassung.MaxDate = DateTime.Today;
			UserControlUtil.RenewMaxDateOnEnter(_dtpStationaereBehandlungenDatumEntlassung);
		}

		/// <summary>
		/// Unterschriftsdaten visible/unvisible
		/// </summary>
		private void SetSignatureVisible()
		{
			// Shows or hides the three read-only author boxes and their label together. Unchecking
			// only hides them; the author values in the record are not cleared here.
			if (_chStatBehandlungUnterschriftDesArztes.Checked)
			{
				// Unterschriftsdaten visible
				_tbStationaereBehandlungenArzt.Visible = true;
				_tbStationaereBehandlungenArztTitel.Visible = true;
				_tbStationaereBehandlungenArztVorname.Visible = true;
				_ulStationaereBehandlungenArzt.Visible = true;
			}
			else
			{
				// Unterschriftsdaten unvisible
				_tbStationaereBehandlungenArzt.Visible = false;
				_tbStationaereBehandlungenArztTitel.Visible = false;
				_tbStationaereBehandlungenArztVorname.Visible = false;
				_ulStationaereBehandlungenArzt.Visible = false;
			}
		}

		/// <summary>
		/// Only ever sets Checked to true, so an unsigned record keeps the checkbox in its current
		/// state. Both null and an empty last name count as unsigned; a name of spaces counts as
		/// signed.
		/// </summary>
		private void SetSignature(StationaereBehandlung data)
		{
			// Unterschrift aktivieren, falls schon ein Arzt eingetragen ist
			if (data.AuthorLastName != null && !string.Empty.Equals(data.AuthorLastName))
			{
				// Setting Checked raises CheckedChanged, which also calls FillSignature; that leaves
				// a record whose AuthorID_Ext is already set unchanged, so the first signer stays.
				_chStatBehandlungUnterschriftDesArztes.Checked = true;
			}
		}

		/// <summary>
		/// The emptiness test trims the text, but the lookup gets the text as typed. A blank or
		/// all-space entry clears only the diagnosis name. A code that is not found clears both
		/// code and name before the error is shown, so the read-only name box goes empty.
		/// </summary>
		private void GetPatientDiagnosis()
		{
			IDiagnosisService diagnosisService = ServiceManager.GetService<IDiagnosisService>();
			if (!string.IsNullOrEmpty(_tbStationaereBehandlungenICD10.Text.Trim()))
			{
				Diagnosis diagnosis = diagnosisService.GetDiagnosisByFK6001(_tbStationaereBehandlungenICD10.Text);
				if (diagnosis != null)
				{
					((StationaereBehandlung)Data).StationaereBehandlungenDiagnose = diagnosis.FK6100;
				}
				else
				{
					((StationaereBehandlung)Data).StationaereBehandlungenICD10 = null;
					((StationaereBehandlung)Data).StationaereBehandlungenDiagnose = null;
					MessageDialog.ShowError(SR.Error_NoMatch_ICD10);
				}
			}
			else
			{
				((StationaereBehandlung)Data).StationaereBehandlungenDiagnose = null;
			}
		}

		/// <summary>
		/// Same flow as GetPatientDiagnosis for the OPS code, except that the found therapy's Name
		/// is written into the record.
		/// </summary>
		private void GetPatientTherapy()
		{
			IDiagnosisService diagnosisService = ServiceManager.GetService<IDiagnosisService>();
			if (!string.IsNullOrEmpty(_tbStationaereBehandlungenOPS2006.Text.Trim()))
			{
				Dorrezo.Evlerio.Beo.Ops.Ops therapy = diagnosisService.GetOpsByKey(_tbStationaereBehandlungenOPS2006.Text);

				if (therapy != null)
				{
					((StationaereBehandlung)Data).StationaereBehandlungenTherapie = therapy.Name;
				}
				else
				{
					((StationaereBehandlung)Data).StationaereBehandlungenOPS2006 = null;
					((StationaereBehandlung)Data).StationaereBehandlungenTherapie = null;
					MessageDialog.ShowError(SR.Error_NoMatch_OPS2006);
				}
			}
			else
			{
				((StationaereBehandlung)Data).StationaereBehandlungenTherapie = null;
			}
		}

		/// <summary>
		/// Sets AuthorLastName, AuthorFirstName, AuthorTitle to the SystemBenutzer.
		/// </summary>
		private void FillSignature()
		{
			// Casts the binding source's DataSource to the record, so InitView must already have
			// replaced the designer's type placeholder with Data.
			if (_chStatBehandlungUnterschriftDesArztes.Checked == true)
			{
				((StationaereBehandlung)_bsStationaereBehandlung.DataSource).FillSignature();
			}
		}

		/// <summary>
		/// See base class for details.
		/// </summary>
		public override void InitView()
		{
			if (Data == null)
			{
				throw new InvalidOperationException("Property <Data> not initialized");
			}
			if (Data is StationaereBehandlung == false)
			{
				throw new InvalidOperationException("Property <Data> contains the wrong object type");
			}

			// The designer starts the binding source with the record type only; assigning the
			// record here is what makes every bound box and summary label, and FillSignature, work
			// on this record.
			_bsStationaereBehandlung.DataSource = Data;
			_errorProvider.DataSource = _bsStationaereBehandlung;

			CancelButton = _btCancel;
			SaveButton = _btSpeichern;

			RegisterToolTips();

			// Unterschrift setzen, falls schon Unterschrift da ist
			SetSignature((Data) as StationaereBehandlung);

			// Unterschriftsfeld sichtbar/unsichtbar
			SetSignatureVisible();

			// The ByCode flags pick the checked radio and which input is editable. Setting Checked
			// from code does not raise Click, so the confirmation handlers do not run during
			// InitView.
			if (((StationaereBehandlung)Data).StationaereBehandlungenDiagnoseByCode)
			{
				_rbDiagnosisICD.Checked = true;
				_tbStationaereBehandlungenICD10.Enabled = true;
				_tbDiagnosis.Enabled = false;
			}
			else
			{
				_rbDiagnosisText.Checked = true;
				_tbStationaereBehandlungenICD10.Enabled = false;
				_tbDiagnosis.Enabled = true;
			}

			if (((StationaereBehandlung)Data).StationaereBehandlungenTherapieByCode)
			{
				_rbTherapyOPS.Checked = true;
				_tbStationaereBehandlungenOPS2006.Enabled = true;
				_tbTherapy.Enabled = false;
			}
			else
			{
				_rbTherapyText.Checked = true;
				_tbStationaereBehandlungenOPS2006.Enabled = false;
				_tbTherapy.Enabled = true;
			}
		}

		#region Event Handlers

		/// <summary>
		/// Handles the click on the save button and switches to the summary view.
		/// </summary>
		private void btnSpeichern_Click(object sender, EventArgs e)
		{
			CurrentViewState = ViewState.SummaryView;
		}

		/// <summary>
		/// Handles the event when the summary area is left clicked.
		/// </summary>
		private void _tbStationaereBehandlungenDatum_Click(object sender, EventArgs e)
		{
			// In the summary view, a date label whose text equals AddRecordText starts a new row;
			// any other click in the summary opens the detail view. A click in any other view
			// state returns to the summary.
			if (_ulStationaereBehandlungenDatumOut.Text == AddRecordText && CurrentViewState == ViewState.SummaryView)
			{
				CreateNewRow();
			}
			else if (CurrentViewState == ViewState.SummaryView)
			{
				CurrentViewState = ViewState.DetailView;
			}
			else
			{
				CurrentViewState = ViewState.SummaryView;
			}
		}

		/// <summary>
		/// Methode für den Abbruchknopf
		/// </summary>
		private void _btCancel_Click(object sender, EventArgs e)
		{
			CancelRow();
		}

		/// <summary>
		/// Methode die aufgerufen wird, wenn die Unterschrift aktiviert bzw. deaktiviert wird
		/// </summary>
		private void _chUnterschriftDesArztes_CheckedChanged(object sender, EventArgs e)
		{
			// Visibility is updated first; FillSignature then acts only when the box is checked.
			SetSignatureVisible();
			FillSignature();
		}

		/// <summary>
		/// Methode die aufgerufen wird, wenn eine ICD10Eingabe abgeschlossen wird
		/// </summary>
		private void _tbStationaereBehandlungenICD10In_Leave(object sender, EventArgs e)
		{
			GetPatientDiagnosis();
		}

		/// <summary>
		/// Methode die aufgerufen wird, wenn eine Therapy Eingabe abgeschlossen wird
		/// </summary>
		private void _tbStationaereBehandlungenTherapieKeyIn_Leave(object sender, EventArgs e)
		{
			GetPatientTherapy();
		}

		/// <summary>
		/// If the free-text diagnosis is empty, the mode switches without asking. Otherwise a Yes
		/// resets the diagnosis and switches. A No re-checks the text radio, so the selection again
		/// matches the free-text box, which is still enabled.
		/// </summary>
		private void _rbDiagnosisICD_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(_tbDiagnosis.Text))
			{
				_tbStationaereBehandlungenICD10.Enabled = true;
				_tbDiagnosis.Enabled = false;
			}
			else
			{
				if (DialogResult.Yes == MessageDialog.YesNo(this, SR.DiagnosisChange))
				{
					((StationaereBehandlung)Data).ResetDiagnose();
					_tbStationaereBehandlungenICD10.Enabled = true;
					_tbDiagnosis.Enabled = false;
				}
				else
				{
					_rbDiagnosisText.Checked = true;
				}
			}
		}

		/// <summary>
		/// The test reads the read-only looked-up name box, not the ICD10 code box. For example,
		/// after a failed lookup the name is null, so switching to free text happens without a
		/// prompt.
		/// </summary>
		private void _rbDiagnosisText_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(_tbStationaereBehandlungenDiagnose.Text))
			{
				_tbStationaereBehandlungenICD10.Enabled = false;
				_tbDiagnosis.Enabled = true;
			}
			else
			{
				if (DialogResult.Yes == MessageDialog.YesNo(this, SR.DiagnosisChange))
				{
					((StationaereBehandlung)Data).ResetDiagnose();
					_tbStationaereBehandlungenICD10.Enabled = false;
					_tbDiagnosis.Enabled = true;
				}
				else
				{
					_rbDiagnosisICD.Checked = true;
				}
			}
		}

		/// <summary>
		/// Mirrors _rbDiagnosisICD_Click for therapy, testing the free-text therapy box and calling
		/// ResetTherapie on Yes.
		/// </summary>
		private void _rbTherapyOPS_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(_tbTherapy.Text))
			{
				_tbStationaereBehandlungenOPS2006.Enabled = true;
				_tbTherapy.Enabled = false;
			}
			else
			{
				if (DialogResult.Yes == MessageDialog.YesNo(this, SR.TherapyChange))
				{
					((StationaereBehandlung)Data).ResetTherapie();
					_tbStationaereBehandlungenOPS2006.Enabled = true;
					_tbTherapy.Enabled = false;
				}
				else
				{
					_rbTherapyText.Checked = true;
				}
			}
		}

		/// <summary>
		/// Mirrors _rbDiagnosisText_Click: the test reads the looked-up therapy name, not the OPS
		/// code box, and a No re-checks the OPS radio.
		/// </summary>
		private void _rbTherapyText_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(_tbStationaereBehandlungenTherapie.Text))
			{
				_tbStationaereBehandlungenOPS2006.Enabled = false;
				_tbTherapy.Enabled = true;
			}
			else
			{
				if (DialogResult.Yes == MessageDialog.YesNo(this, SR.TherapyChange))
				{
					((StationaereBehandlung)Data).ResetTherapie();
					_tbStationaereBehandlungenOPS2006.Enabled = false;
					_tbTherapy.Enabled = true;
				}
				else
				{
					_rbTherapyOPS.Checked = true;
				}
			}
		}

		#endregion
	}
}
