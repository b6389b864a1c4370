using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
	/// <summary>
	/// This class implements the tabpage 'Anamnese Allgemein' of the Mutterpass.
	/// The class contains all UI design required for the page as well as a specific
	/// mechanism for displaying untersuchungsstatus defaults.
	/// </summary>
	public partial class AnamneseAllgemeinUC : ErrorProviderControl
	{
		#region Constructor -----------------------------------------------------

		/// <summary>
		/// Constructor, needed for designer.
		/// </summary>
		public AnamneseAllgemeinUC()
		{
			// This constructor sets no data source, so the designer bindings stay on the type
			// placeholder and no entity values are shown. Only the defaults button is wired here.
			InitializeComponent();
			// Connect the untersuchungsstatus-defaults event.
			untersuchungsstatusUC._btgbUntersuchungsstatusStandardwerte.Click += new System.EventHandler(this._btgbUntersuchungsstatusStandardwerte_Click);
		}

		/// <summary>
		/// Constructor for use with the Mutterpass document.
		/// </summary>
		/// <param name="doc">The doc to use.</param>
		public AnamneseAllgemeinUC(MutterpassDocument doc)
		{
			// This must run first. It creates every control and binding that the following lines
			// use.
			InitializeComponent();
			// Set the data source of the bindingsource to be the entity.
			this._bsAnamneseAllgemein.DataSource = doc.AnamneseAllgemeinInstance;
			// Set the errorproviders datasource to the bindingsource.
			this._errorProvider.DataSource = this._bsAnamneseAllgemein;
			// Connect the untersuchungsstatus-defaults event.
			this.untersuchungsstatusUC._btgbUntersuchungsstatusStandardwerte.Click += new System.EventHandler(this._btgbUntersuchungsstatusStandardwerte_Click);
			// Create bindings for radiobuttons that are not normal checkboxs (and hince must be dealt with specifically).
			this.untersuchungsstatusUC._rbUntersuchungsstatusAuswahlMit.DataBindings.Add("Checked", doc.AnamneseAllgemeinInstance, "AnamneseAllgemeinUntersuchungsstatusMit");
			// These three radio buttons are bound directly to the entity, not through
			// _bsAnamneseAllgemein. They will not follow a later change of the binding source's
			// DataSource. Each is a separate bool property, so the entity must keep at most one of
			// them true.
			this.untersuchungsstatusUC._rbUntersuchungsstatusAuswahlOhne.DataBindings.Add("Checked", doc.AnamneseAllgemeinInstance, "AnamneseAllgemeinUntersuchungsstatusOhne");
			this.untersuchungsstatusUC._rbUntersuchungsstatusAuswahlOffen.DataBindings.Add("Checked", doc.AnamneseAllgemeinInstance, "AnamneseAllgemeinUntersuchungsstatusOffen");
			// Set the enabled/disabled state of the controls that are enabled by a checkbox
			// this way if the data reloads after being "zuruckgesetzt".
			SetFamiliaereBelastungEnabled();
			// These calls are needed even though each checkbox has a CheckedChanged handler. If a
			// loaded value equals the control's initial unchecked state, no CheckedChanged event
			// fires, and the text box would otherwise keep its designer default of enabled.
			SetFruehereEigeneErkrankungEnabled();
			SetAllergienEnabled();
			SetKomplikationEntbindungEnabled();
			SetKomplikationenPostPartumEnabled();
			SetZustandNachUterusoperationEnabled();
			SetAndereBesonderheitenEnabled();
		}

		#endregion

		#region Events ----------------------------------------------------------

		/// <summary>
		/// Event handler which will set the default untersuchungsstatus values when the relevant button is clicked.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event args.</param>
		private void _btgbUntersuchungsstatusStandardwerte_Click(object sender, System.EventArgs e)
		{
			// Turn off checkstate change events on the entity, as we'll be setting a whole load of them to false.
			((AnamneseAllgemein)this._bsAnamneseAllgemein.DataSource).IsCheckActive = false;
			
			// Set the values.
			((AnamneseAllgemein)this._bsAnamneseAllgemein.DataSource).SetAnamneseAllgemeinDefaults();
			
			// Turn back on the checkstate change events.
			((AnamneseAllgemein)this._bsAnamneseAllgemein.DataSource).IsCheckActive = true;
		}

		/// <summary>
		/// Event handler which will enable or disable text boxes that are only enabled if their checkbox is checked.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event args.</param>
		private void _chAnamneseFamiliaereBelastung_CheckedChanged(object sender, System.EventArgs e)
		{			
			// Only seven items have a free-text field, and only their checkboxes are wired to
			// handlers like this one. Adding a text field to another item needs a new handler and
			// a new Set*Enabled method, plus a call to that method in the document constructor.
			SetFamiliaereBelastungEnabled();
		}

		/// <summary>
		/// Event handler which will enable or disable text boxes that are only enabled if their checkbox is checked.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event args.</param>
		private void _chAnamneseFruehereEigeneErkrankung_CheckedChanged(object sender, System.EventArgs e)
		{			
			SetFruehereEigeneErkrankungEnabled();
		}

		/// <summary>
		/// Event handler which will enable or disable text boxes that are only enabled if their checkbox is checked.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event args.</param>
		private void _chAnamneseAllergien_CheckedChanged(object sender, System.EventArgs e)
		{			
			SetAllergienEnabled();
		}

		/// <summary>
		/// Event handler which will enable or disable text boxes that are only enabled if their checkbox is checked.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event args.</param>
		private void _chAnamneseKomplikationEntbindung_CheckedChanged(object sender, System.EventArgs e)
		{			
			SetKomplikationEntbindungEnabled();
		}

		/// <summary>
		/// Event handler which will enable or disable text boxes that are only enabled if their checkbox is checked.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event args.</param>
		private void _chAnamneseKomplikationenPostPartum_CheckedChanged(object sender, System.EventArgs e)
		{			
			SetKomplikationenPostPartumEnabled();
		}

		/// <summary>
		/// Event handler which will enable or disable text boxes that are only enabled if their checkbox is checked.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event args.</param>
		private void _chAnamneseZustandNachUterusoperation_CheckedChanged(object sender, System.EventArgs e)
		{			
			SetZustandNachUterusoperationEnabled();
		}

		/// <summary>
		/// Event handler which will enable or disable text boxes that are only enabled if their checkbox is checked.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event args.</param>
		private void _chAnamneseAndereBesonderheiten_CheckedChanged(object sender, System.EventArgs e)
		{			
			SetAndereBesonderheitenEnabled();
		}

		#endregion

		#region Private Functions -----------------------------------------------

		/// <summary>
		/// Called to enable or disable textboxes depending on its checkbox is checked.
		/// </summary>
		private void SetFamiliaereBelastungEnabled()
		{			
			// Only CheckState.Checked enables the field; Unchecked and Indeterminate both disable
			// it. Disabling leaves the text in place, so it stays bound and stays stored in the
			// entity.
			if (CheckState.Checked == this._chAnamneseFamiliaereBelastung.CheckState)
			{
				this._tbAnamneseAndereFamiliaereBelastung.Enabled = true;
			}
			else
			{
				this._tbAnamneseAndereFamiliaereBelastung.Enabled = false;
			}
		}

		/// <summary>
		/// Called to enable or disable textboxes depending on its checkbox is checked.
		/// </summary>
		private void SetFruehereEigeneErkrankungEnabled()
		{			
			// Same rule as the family-history field: only Checked enables it, and any existing
			// text is kept while the field is disabled.
			if (CheckState.Checked == this._chAnamneseFruehereEigeneErkrankung.CheckState)
			{
				this._tbAnamneseFruehereEigeneErkrankungArt.Enabled = true;
			}
			else
			{
				this._tbAnamneseFruehereEigeneErkrankungArt.Enabled = false;
			}
		}

		/// <summary>
		/// Called to enable or disable textboxes depending on its checkbox is checked.
		/// </summary>
		private void SetAllergienEnabled()
		{			
			// Same rule: only Checked enables the allergy text, and any existing text is kept
			// while it is disabled.
			if (CheckState.Checked == this._chAnamneseAllergien.CheckState)
			{
				this._tbAnamneseAllergienArt.Enabled = true;
			}
			else
			{
				this._tbAnamneseAllergienArt.Enabled = false;
			}
		}

		/// <summary>
		/// Called to enable or disable textboxes depending on its checkbox is checked.
		/// </summary>
		private void SetKomplikationEntbindungEnabled()
		{			
			// Same rule for the delivery-complication text: only Checked enables it, and any
			// existing text is kept.
			if (CheckState.Checked == this._chAnamneseKomplikationEntbindung.CheckState)
			{
				this._tbAnamneseKomplikationEntbindungText.Enabled = true;
			}
			else
			{
				this._tbAnamneseKomplikationEntbindungText.Enabled = false;
			}
		}

		/// <summary>
		/// Called to enable or disable textboxes depending on its checkbox is checked.
		/// </summary>
		private void SetKomplikationenPostPartumEnabled()
		{			
			// Same rule for the post-partum text: only Checked enables it, and any existing text
			// is kept.
			if (CheckState.Checked == this._chAnamneseKomplikationenPostPartum.CheckState)
			{
				this._tbAnamneseKomplikationenPostPartumText.Enabled = true;
			}
			else
			{
				this._tbAnamneseKomplikationenPostPartumText.Enabled = false;
			}
		}

		/// <summary>
		/// Called to enable or disable textboxes depending on its checkbox is checked.
		/// </summary>
		private void SetZustandNachUterusoperationEnabled()
		{			
			// Same rule for the uterine-operation text: only Checked enables it, and any existing
			// text is kept.
			if (CheckState.Checked == this._chAnamneseZustandNachUterusoperation.CheckState)
			{
				this._tbAnamneseZustandNachUterusoperationText.Enabled = true;
			}
			else
			{
				this._tbAnamneseZustandNachUterusoperationText.Enabled = false;
			}
		}

		/// <summary>
		/// Called to enable or disable textboxes depending on its checkbox is checked.
		/// </summary>
		private void SetAndereBesonderheitenEnabled()
		{			
			// Same rule for the other-particulars text: only Checked enables it, and any existing
			// text is kept.
			if (CheckState.Checked == this._chAnamneseAndereBesonderheiten.CheckState)
			{
				this._tbAnamneseAndereBesonderheitenArt.Enabled = true;
			}
			else
			{
				this._tbAnamneseAndereBesonderheitenArt.Enabled = false;
			}
		}

		#endregion
	}
}
