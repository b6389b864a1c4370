/*
 * Edits one BVBLHMPrescription in a dialog. The constructor stores the passed item, or
 * InitControls creates a new one for the current patient and selected cost center. It then loads
 * today's remedy base and form data, copies the item into the controls and focuses the start date.
 * On OK the control values are written back into that same item object before the base handler
 * runs. The select button replaces the diagnosis group and remedies from a sub-dialog, and a
 * five-digit numeric VKNR shows the matching card's KVName.
 */
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Remedy;
using Dorrezo.Evlerio.Beo.RemedyData;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.Module.Patient.Phr.Dialogs
{
	public partial class LannetorBVBLHMPrescription : DialogBase
	{
		#region Properties

		/// <summary>
		/// Holds the caller's object, or one created by InitItem; the dialog changes this object in
		/// place rather than a copy, so the caller sees the edits through it.
		/// </summary>
		private BVBLHMPrescription _Item;
		public BVBLHMPrescription Item
		{
			get { return _Item; }
			set { _Item = value; }
		}
		#endregion

		#region Private properties

		private Dorrezo.Evlerio.Client.Services.IHeilmittelService _HmService;
		private Dorrezo.Evlerio.Client.Services.IPatientRecordService _PhrService;
		private Dorrezo.Evlerio.Client.Services.IUserManagementService _UmService;

		/// <summary>
		/// Resolved from ServiceManager on first access and cached; a missing service raises an
		/// exception instead of yielding null.
		/// </summary>
		private IHeilmittelService HmService
		{
			get
			{
				if (_HmService == null)
				{
                    _HmService = ServiceManager.GetService<IHeilmittelService>();
					if (_HmService == null)
					{
						throw new Exception("HeilmittelService not found");
					}
				}
				return _HmService;
			}
		}

        private Dorrezo.Evlerio.Client.Services.IPatientRecordService PhrService
		{
			get
			{
				if (_PhrService == null)
				{
                    _PhrService = ServiceManager.GetService<IPatientRecordService>();
					if (_PhrService == null)
					{
                        throw new Exception("PatientRecordService not found");
					}
				}
				return _PhrService;
			}
		}

        private Dorrezo.Evlerio.Client.Services.IUserManagementService UmService
		{
			get
			{
				if (_UmService == null)
				{
                    _UmService = ServiceManager.GetService<IUserManagementService>();
					if (_UmService == null)
					{
                        throw new Exception("UserManagementService not found");
					}
				}
				return _UmService;
			}
		}

		/// <summary>
		/// Set only when the constructor finds a heilmittel service; otherwise both stay null.
		/// </summary>
		private Dorrezo.Evlerio.Beo.Remedy.sdhm_stammdaten _RemedyBaseData = null;
		private Dorrezo.Evlerio.Beo.RemedyData.sdhma_stammdaten _RemedyFormularData = null;

		#endregion Private properties

		#region Construction and Destructon
		public LannetorBVBLHMPrescription(BVBLHMPrescription item)
			: base()
		{
			InitializeComponent();

			_Item = item;
            // Looked up directly rather than through HmService, so a missing service leaves the
            // remedy data null instead of throwing.
            IHeilmittelService srcAppComponent = ServiceManager.GetService<IHeilmittelService>();
            if ((object)srcAppComponent != null)
            {
                _RemedyBaseData = (Dorrezo.Evlerio.Beo.Remedy.sdhm_stammdaten)srcAppComponent.GetRemedyBaseData(DateTime.Today);
                _RemedyFormularData = (Dorrezo.Evlerio.Beo.RemedyData.sdhma_stammdaten)srcAppComponent.GetRemedyFormularData(DateTime.Today);
            }
			// Must follow InitializeComponent, because it writes into the controls created there.
			InitControls();

			SetInitialFocus();
		}
		#endregion Construction and Destructon

		#region Private methods

		private void InitControls()
		{
			if (_Item == null)
			{
				InitItem();
			}

			if (_Item != null)
			{
				// Restricts the start date to the last two years, e.g. on 2024-06-10 to 2022-06-10
				// through 2024-06-10; DateTimePicker throws ArgumentOutOfRangeException if the
				// assigned ValidFrom falls outside that range.
				dtpValidFrom.MaxDate = DateTime.Today;
				dtpValidFrom.MinDate = DateTime.Today.AddYears(-2);
				dtpValidFrom.Value = _Item.ValidFrom;
				dtpValidUntil.MinDate = DateTime.Today.AddYears(-2);
				// DateTime.MinValue, meaning unset, and indefinite validity both leave the picker
				// at its current date.
				if (_Item.ValidUntil > DateTime.MinValue && !_Item.IsValidIndefinitely)
				{
					dtpValidUntil.Value = _Item.ValidUntil;
				}
				
				tbComment.Text = _Item.Comment;
				tbDG.Text = _Item.DiagnosisGroup;
				tbICDCode.Text = _Item.ICDCode;
				tbICDCode2.Text = _Item.SecondaryICDCode;
				// Mono's ListBox selects the bound list's current row on every data source change and
				// throws where SelectionMode is None (.NET selects nothing there), so the list is bound
				// with selection on and left without selection again.
				lbRemedy.SelectionMode = SelectionMode.One;
				lbRemedy.DataSource = _Item.Remedies;
				lbRemedy.SelectionMode = SelectionMode.None;
				// Raises TextChanged, so a prefilled VKNR already shows its card name when the
				// dialog opens.
				tbVKNR.Text = _Item.VKNR;
				// When true, this raises CheckedChanged, which sets ValidUntil to 31.12.9999 and
				// the picker to today.
				cbValidUntilEternity.Checked = _Item.IsValidIndefinitely;
			}
		}

		private void InitItem()
		{
			if (_Item == null)
			{
				// Without a current patient, no item is created and _Item stays null.
				if (PhrService != null && PhrService.CurrentPatient != null && UmService != null)
				{
					_Item = new BVBLHMPrescription();
					_Item.PatientId = PhrService.CurrentPatient.PatientID;
					_Item.CostCenterId = UmService.GetSelectedCostCenter().ID;
					_Item.ValidFrom = DateTime.Today;
                    
                    // ggf. VKNR per Default vorbelegen
                    KVK kvk = PhrService.CurrentPatient.GetLatestKvk();
                    // Prefills the VKNR from the patient's latest card, if the patient has one.
                    if ( kvk != null )
                    {
                        _Item.VKNR = kvk.VKNR;
                    }
				}
			}
		}

		protected override void OnOkButtonClick(System.ComponentModel.CancelEventArgs e)
		{
			string ErrorText = string.Empty;

            
			if (!string.IsNullOrEmpty(ErrorText))
			{
				MessageDialog.ShowError(this, ErrorText);
				e.Cancel = true;
			}
			else
			{
				if (_Item == null)
				{
					InitItem();
				}

				_Item.ValidFrom = dtpValidFrom.Value;
				// A checked box stores 31.12.9999 as the open end; otherwise the picker's date is
				// used.
				_Item.ValidUntil = cbValidUntilEternity.Checked ? new DateTime(9999, 12, 31) : dtpValidUntil.Value;
				_Item.Comment = tbComment.Text;
				_Item.DiagnosisGroup = tbDG.Text;
				_Item.ICDCode = tbICDCode.Text;
				_Item.SecondaryICDCode = tbICDCode2.Text;
				// Builds a fresh List<string> from the displayed items' ToString values, separate
				// from the list the box is bound to.
				_Item.Remedies = new List<string>();
				foreach (object remedy in this.lbRemedy.Items)
				{
					_Item.Remedies.Add(remedy.ToString());
				}
				_Item.VKNR = tbVKNR.Text;
				
				// Runs only after the item has been written, so readers of Item after OK see the
				// edited values.
				base.OnOkButtonClick(e);
			}
		}
		
		private void SetInitialFocus()
		{
			dtpValidFrom.Select();
		}

		#endregion Private methods

		private void btnSelectDGAndHM_Click(object sender, EventArgs e)
		{
			// Group and remedies change only when the sub-dialog returns OK; they go into _Item at
			// once, not when this dialog's OK is pressed.
			using (LannetorAddDGAndHM AddDGAndHM = new LannetorAddDGAndHM())
			if (AddDGAndHM.ShowDialog(AppRuntime.MainWindow) == DialogResult.OK)
			{
				_Item.DiagnosisGroup = AddDGAndHM.DG;
				tbDG.Text = _Item.DiagnosisGroup;
				_Item.Remedies = AddDGAndHM.Remedies;
				// Rebinding to the new list makes the list box show the sub-dialog's remedies.
				// Bound with selection on for Mono, as in InitControls.
				lbRemedy.SelectionMode = SelectionMode.One;
				lbRemedy.DataSource = _Item.Remedies;
				lbRemedy.SelectionMode = SelectionMode.None;
			}
		}

		/// <summary>
		/// Unchecking does nothing here; on OK, ValidUntil is read from the picker again.
		/// </summary>
		private void cbValidUntilEternity_CheckedChanged(object sender, EventArgs e)
		{
			if (cbValidUntilEternity.Checked)
			{
                // Bei Nichtablauf erhöht sich das Datum auf den 31.12.9999.
                _Item.ValidUntil = new DateTime(9999, 12, 31);
                dtpValidUntil.Value = DateTime.Today;
			}
        }

        private void tbVKNR_TextChanged(object sender, EventArgs e)
        {
            // Only a text of exactly five characters that passes IsNumeric(false) triggers a
            // lookup, e.g. "12345"; "1234" or "12a45" clears the label.
            if ( !String.IsNullOrEmpty(tbVKNR.Text) && tbVKNR.Text.Length == 5 && tbVKNR.Text.IsNumeric(false))
            {
                KVK[] kvks = PhrService.CurrentPatient.KVKs;
                if( !kvks.IsNullOrEmpty() )
                {
                    // Uses an exact string.Equals comparison; the first matching card supplies the
                    // name shown.
                    var kvkWithMatch = kvks.Where(kvk => kvk.VKNR.Equals(tbVKNR.Text));
                    if(!kvkWithMatch.IsNullOrEmpty())
                    {
                        lblKassenInfo.Text = kvkWithMatch.First().KVName;
                    }
                    else
                    {
                        lblKassenInfo.Text = String.Empty;
                    }
                }
                else
                {
                    lblKassenInfo.Text = String.Empty;
                }
            }
            else
            {
                lblKassenInfo.Text = String.Empty;
            }
        }
    }
}
