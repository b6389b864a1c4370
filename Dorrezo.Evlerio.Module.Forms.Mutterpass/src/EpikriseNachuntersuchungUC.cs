namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
	using System;
	using System.Windows.Forms;
	using Dorrezo.Evlerio.Beo.MutterKindPaket;
	using Dorrezo.Evlerio.Client.Services;
	using Dorrezo.Evlerio.Client.UI;
	// The module's own strings; the client services' SR would hide them here.
	using SR = Dorrezo.Evlerio.Module.Forms.Mutterpass.SR;

	public partial class EpikriseNachuntersuchungUC : ErrorProviderControl
	{
		private EpikriseZweiteUntersuchungMutter Data;

		/// <summary>
		/// Initializes a new instance of the <see cref="EpikriseNachuntersuchungUC"/> class.
		/// </summary>		
		public EpikriseNachuntersuchungUC()
		{
			this.InitializeComponent();

			// Set after InitializeComponent, so the editor rejects dates after today.
			this._dtpZweituntersuchungDate.MaxDate = DateTime.Today;
			UserControlUtil.RenewMaxDateOnEnter(this._dtpZweituntersuchungDate);
		}

		/// <summary>
		/// Initializes the view.
		/// </summary>
		/// <param name="pMutterpass">The mutterpass.</param>
		public void InitView(MutterpassDocument pMutterpass)
		{
			this.Data = pMutterpass.EpikriseZweiteUntersuchungMutterInstance;

			// The radio buttons are not bound to Checked, so the selection and which therapy box
			// is editable are set here from the loaded record.
			if (this.Data.ZweituntersuchungTherapieByCode)
			{
				this._rbTherapyOPS.Checked = true;
				this._tbZweituntersuchungTherapieOps.Enabled = true;
				this._tbTherapie.Enabled = false;
			}
			else
			{
				this._rbTherapyText.Checked = true;
				this._tbZweituntersuchungTherapieOps.Enabled = false;
				this._tbTherapie.Enabled = true;
			}
		}

		/// <summary>
		/// Gets the patient therapy.
		/// </summary>
		private void GetPatientTherapy()
		{
			var diagnosisService = ServiceManager.GetService<IDiagnosisService>();
			// The code is trimmed in the box before lookup, so a key typed with spaces is matched
			// and stored without them.
			this._tbZweituntersuchungTherapieOps.Text = this._tbZweituntersuchungTherapieOps.Text.Trim();

			if (!string.IsNullOrEmpty(this._tbZweituntersuchungTherapieOps.Text))
			{
				var ops = diagnosisService.GetOpsByKey(this._tbZweituntersuchungTherapieOps.Text);

				if (ops != null)
				{
					this.Data.ZweituntersuchungTherapieText = ops.Name;
				}
				else
				{
					// An unknown code clears both code and name in the bound data, so no stale
					// name remains beside an invalid key.
					this.Data.ZweituntersuchungTherapieOps = string.Empty;
					this.Data.ZweituntersuchungTherapieText = string.Empty;

					MessageDialog.ShowError(SR.Error_NoMatch_OPS2006);
				}
			}
			else
			{
				// An empty code also clears the name that an earlier lookup filled in.
				this.Data.ZweituntersuchungTherapieText = string.Empty;
			}
		}

		/// <summary>
		/// Handles the Leave event of the _tbZweituntersuchungTherapieOps control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void _tbZweituntersuchungTherapieOps_Leave(object sender, EventArgs e)
		{
			this.GetPatientTherapy();
		}

		/// <summary>
		/// Handles the Click event of the _rbTherapyOPS control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void _rbTherapyOPS_Click(object sender, EventArgs e)
		{
			// Switching back to a code asks for confirmation only when free text exists; on Yes
			// ResetTherapie clears the stored therapy, on No the text option is re-checked so the
			// radio state matches the enabled box.
			if (string.IsNullOrEmpty(this._tbTherapie.Text))
			{
				this._tbZweituntersuchungTherapieOps.Enabled = true;
				this._tbTherapie.Enabled = false;
			}
			else
			{
				if (DialogResult.Yes == MessageDialog.YesNo(this, SR.TherapyChange))
				{
					this.Data.ResetTherapie();
					this._tbZweituntersuchungTherapieOps.Enabled = true;
					this._tbTherapie.Enabled = false;
				}
				else
				{
					this._rbTherapyText.Checked = true;
				}
			}
		}

		/// <summary>
		/// Handles the Click event of the _rbTherapyText control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void _rbTherapyText_Click(object sender, EventArgs e)
		{
			// The check reads the looked-up OPS name rather than the code box, so a code that
			// found no match (name cleared) switches to free text without asking.
			if (string.IsNullOrEmpty(this._tbZweituntersuchungTherapieText.Text))
			{
				this._tbZweituntersuchungTherapieOps.Enabled = false;
				this._tbTherapie.Enabled = true;
			}
			else
			{
				if (DialogResult.Yes == MessageDialog.YesNo(this, SR.TherapyChange))
				{
					this.Data.ResetTherapie();
					this._tbZweituntersuchungTherapieOps.Enabled = false;
					this._tbTherapie.Enabled = true;
				}
				else
				{
					this._rbTherapyOPS.Checked = true;
				}
			}
		}
	}
}
