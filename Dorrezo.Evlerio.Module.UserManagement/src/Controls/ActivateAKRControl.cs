using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.UserManagement.Controls
{
	/// <summary>
	/// A control to (de)activate AKR at a costcenter.
	/// </summary>
	[ToolboxItem(false)]
	public partial class ActivateAKRControl : System.Windows.Forms.UserControl
	{
		Dorrezo.Evlerio.Security.CostCenterData _costCenterData;
		private BackgroundWorker tmpWorker;

		/// <summary>
		/// -1 marks an unset cost center. RefreshAKRStatus disables the control for any ID of 0 or
		/// less.
		/// </summary>
		long _costCenterID = -1;

		#region Konstruktoren

		public ActivateAKRControl()
		{
			InitializeComponent();
			RefreshAKRStatus();
		}

		public ActivateAKRControl(Dorrezo.Evlerio.Security.CostCenterData myCostCenterData, long costCenterID)
		{
			InitializeComponent();
			_costCenterData = myCostCenterData;
			_costCenterID = costCenterID;
			RefreshAKRStatus();
		}
		#endregion

		#region events
		/// <summary>
		/// The user updates the current state of AKR at a costcenter.
		/// </summary>
		public event ProgressChangedEventHandler ResetProgressChanged;

		/// <summary>
		/// The resetprocess has been completed.
		/// </summary>
		public event EventHandler ResetCompleted;

		#endregion

		#region Properties
		/// <summary>
		/// Gets the actual CostCenterData that is loaded for this control. Normally this can be loaded or set during runtime.
		/// </summary>
		[Browsable(false)]
		public CostCenterData OwnCostCenterData
		{
			get
			{
				return _costCenterData;
			}
			set
			{
				// Each setter refreshes the state, so the control stays disabled until both the
				// data and the ID are valid.
				_costCenterData = value;
				RefreshAKRStatus();
			}
		}
		/// <summary>
		/// Identification (ID) of the current CostCenter. This ID is needed for Database Calls
		/// </summary>
		/// <remarks>Normally this is loaded or set during runtime.</remarks>
		[Browsable(false)]
		public long CostCenterID
		{
			get
			{
				return _costCenterID;
			}
			set
			{
				_costCenterID = value;
				RefreshAKRStatus();
			}
		}
		#endregion

		/// <summary>
		/// Keeps the checkboxes within the control in sync with the currently selected cost center.
		/// </summary>
		/// <returns>Returns true, if the checkboxes are enabled, otherwise false. (ex. data are wrong)</returns>
		private bool RefreshAKRStatus()
		{
			// Default data with an empty name, or an ID of 0 or less, counts as no cost center.
			if ((_costCenterData.Equals(CostCenterData.Default) && _costCenterData.Name == string.Empty) || _costCenterID <= 0)
			{
				Enabled = false;
				return false;
			}
			else
				Enabled = true;

			bool akrActive = _costCenterData.AkrAktiv;
			// Buttons react only from the fixed quarter on. Activate is offered only while the
			// guidelines are inactive, and Deactivate only while they are active.
			bool akrCheck = this.CheckAKRQuarter();
			btnActivate.Enabled = akrCheck && !akrActive;
			btnDeactivate.Enabled = akrCheck && akrActive;
			chkMakeNewDiagsAcctable.Enabled = akrCheck;

			// The checkbox is reloaded from the stored flag on every refresh.
			if (_costCenterData.MakeNewDiagsAcctable)
				chkMakeNewDiagsAcctable.CheckState = CheckState.Checked;
			else
				chkMakeNewDiagsAcctable.CheckState = CheckState.Unchecked;
			if (akrActive)
			{
				lblStatus.Image = SR.GreenCheckMarkBig;
				lblStatus.Text = "AKR sind aktiv";
			}
			else
			{
				lblStatus.Image = SR.ExclamationMarkBig;
				lblStatus.Text = "AKR sind NICHT aktiv";
			}

			this.Invalidate();
			return true;
		}

		/// <summary>
		/// AKR can only be changed from the first quarter of 2011 on.
		/// </summary>
		/// <returns>true, if check is ok</returns>
		private bool CheckAKRQuarter()
		{
			// Today's quarter is compared with the fixed quarter below. Earlier quarters give
			// false; that quarter and later ones give true.
			Quarter currentQuarter = new Quarter(System.DateTime.Today);
			Quarter firstQuarter2011 = new Quarter(QuarterIndex.First, 2011);

			return (currentQuarter.CompareTo(firstQuarter2011) >= 0);
		}

		/// <summary>
		/// Activate AKR at the current cost center (i.e. switch new dauerdiGno flag ans store status to database).
		/// Reset for all patients may be started.
		/// </summary>
		/// <returns>true if AKR was activated</returns>
		private bool ActivateAKR()
		{
			if (MessageDialog.YesNo(this, SR.AKR_Activate) == DialogResult.Yes)
			{
				_costCenterData.AkrAktiv = true;
				_costCenterData.MakeNewDiagsAcctable = chkMakeNewDiagsAcctable.Checked;

				// The reset starts only if saving reports success, and it is started with false.
				// The method returns true after a Yes even when the reset does not start.
				if (SaveCostCenterData())
					ResetAllPermDiagnoses(false);

				return true;
			}
			return false;
		}

		/// <summary>
		/// Does the work to reset dauer/akut diags.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tmpWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// Only a bool argument does work. A null or non-bool argument ends the run at once.
			bool? addAllToACCTABLES = e.Argument as bool?;

			if (addAllToACCTABLES != null)
			{
				using (Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService pMS = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
				{
					long[] pids = pMS.GetPatientIdListByCostCenter(_costCenterID);
					int amntPIDs = pids.Length;

					// With no patients, no progress is reported, but RunWorkerCompleted still
					// fires.
					if (amntPIDs > 0)
					{
						int count = 0;
						using (Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses.IDiagnosesService dS = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses.IDiagnosesService>())
						{
							foreach (long pid in pids)
							{
								try
								{
									// An ArgumentException for one patient skips only that
									// patient. Any other exception ends the run early.
									dS.ResetAllPermanentDiagnosesForPatient(pid, (bool)addAllToACCTABLES);
								}
								catch (ArgumentException)
								{
									//patient is deleted => do nothing 
								}

								count++;
								// The float division keeps fractions. For example, 3 of 7 patients
								// gives 0.4286 * 100 = 42.86, which is truncated to 42. The last
								// patient gives 100.
								int percentage = (int)(((float)count / (float)amntPIDs) * 100);
								tmpWorker.ReportProgress(percentage);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Called when tmpWorker finishes.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tmpWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// ResetCompleted is raised before the progress controls are hidden.
			if (ResetCompleted != null)
				ResetCompleted(sender, new EventArgs());
			lblProgress.Visible = false;
			pbReset.Visible = false;
			this.Invalidate();
			if (e.Error != null)
				MessageDialog.ShowWarning(this, "Der Resetvorgang wurde mit einem Fehler abgebrochen: " + e.Error.Message);
		}

		/// <summary>
		/// Called when tmpWorker reports new progress.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tmpWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			if (ResetProgressChanged != null)
				ResetProgressChanged(sender, e);
			if (pbReset.Visible)
			{
				// The value is clamped to the bar's maximum, so a report above it cannot throw.
				if (e.ProgressPercentage <= pbReset.Maximum)
					pbReset.Value = e.ProgressPercentage;
				else
					pbReset.Value = pbReset.Maximum;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Deactivate AKR at the current cost center (i.e. store status to database). 
		/// No reset for all patients will be started.
		/// </summary>
		/// <returns>true if AKR was deactivated</returns>
		private bool DeactivateAKR()
		{
			if (MessageDialog.YesNo(this, SR.AKR_Deactivate) == DialogResult.Yes)
			{
				_costCenterData.AkrAktiv = false;
				_costCenterData.MakeNewDiagsAcctable = chkMakeNewDiagsAcctable.Checked;
				// Deactivating starts no reset, and the save result is not checked.
				SaveCostCenterData();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Store changes to database.
		/// </summary>
		/// <returns>True if save was successful, otherwise false.</returns>
		private bool SaveCostCenterData()
		{
			// Throws when the cost center cannot be found. Assigning Data is the storing step, and
			// the method otherwise always returns true.
			CostCenter cC = CostCenter.FindByID(_costCenterID);

			if (cC == null)
				throw new Exception("Der aktuelle Mandant kann nicht ermittelt werden. Speichern der AKR-Deaktivierung kann nicht durchgeführt werden.");

			cC.Data = _costCenterData;
			return true;
		}

		/// <summary>
		/// Reset all permanent/acute diagnoses for all patients of the current costcenter.
		/// </summary>
		private void ResetAllPermDiagnoses(bool acctableState)
		{
			// One worker is created and reused. A start while it is busy shows a warning instead
			// of a second RunWorkerAsync, which would throw.
			InitBackgroundworker();
			if (!tmpWorker.IsBusy)
			{
				lblProgress.Visible = true;
				pbReset.Visible = true;
				Invalidate();

				tmpWorker.RunWorkerAsync(acctableState);
			}
			else
				MessageDialog.ShowWarning(this, "Es läuft bereits ein Resetvorgang. Sie können einen zweiten Vorgang erst starten, wenn dieser abgeschlossen ist. Bitte gedulden Sie sich solange.");
		}

		/// <summary>
		/// Initialization procedure for bg thread.
		/// </summary>
		private void InitBackgroundworker()
		{
			if (tmpWorker == null)
			{
				tmpWorker = new BackgroundWorker();
				tmpWorker.WorkerReportsProgress = true;
				// Without cancellation, a reset runs to the end once it has started.
				tmpWorker.WorkerSupportsCancellation = false;
				tmpWorker.ProgressChanged += new ProgressChangedEventHandler(tmpWorker_ProgressChanged);
				tmpWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(tmpWorker_RunWorkerCompleted);
				tmpWorker.DoWork += new DoWorkEventHandler(tmpWorker_DoWork);
			}
		}

		private void btnActivate_Click(object sender, EventArgs e)
		{
			ActivateAKR();
			// The refresh runs even after a No, so the buttons always match the stored state.
			RefreshAKRStatus();
		}

		private void btnDeactivate_Click(object sender, EventArgs e)
		{
			DeactivateAKR();
			RefreshAKRStatus();
		}

		private void chkMakeNewDiagsAcctable_Click(object sender, EventArgs e)
		{
			// The checkbox is saved on its own, independently of the buttons.
			_costCenterData.MakeNewDiagsAcctable = chkMakeNewDiagsAcctable.Checked;
			SaveCostCenterData();
		}
	}
}
