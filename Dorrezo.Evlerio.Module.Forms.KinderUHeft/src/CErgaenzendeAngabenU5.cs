/*
 * Shows four check boxes and two comment boxes, each limited to 60 characters, all bound to U5BO
 * properties. A comment box can only be edited while its own check box is ticked. The constructor
 * and each CheckedChanged handler call the matching EnableDisable method. That method sets
 * ReadOnly and a grey or white background from the check box's current Checked state.
 */
using System;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public partial class CErgaenzendeAngabenU5 : Mutterpass.UI.ErrorProviderControl
	{
		#region Konstruktion und Destruktion

		public CErgaenzendeAngabenU5()
		{
			InitializeComponent();
			// Sets the start state once controls exist, before any handler has fired.
			EnableDisableElternUnzufrieden();
			EnableDisableFrueherkennung();
		}
		#endregion

		#region Zusätzliche Anweisungen im Konstruktor

		/// <summary>
		/// Text already entered is kept when the box turns read-only; editing is blocked but the
		/// value is not cleared.
		/// </summary>
		private void EnableDisableElternUnzufrieden()
		{
			if(!this._chU5BodyElternUnzufrieden.Checked)
			{
				this._tbU5BodyKommentarZuElternUnzufrieden.ReadOnly = true;
				this._tbU5BodyKommentarZuElternUnzufrieden.BackColor = System.Drawing.Color.WhiteSmoke;
			}
			else
			{
				this._tbU5BodyKommentarZuElternUnzufrieden.ReadOnly = false;
				this._tbU5BodyKommentarZuElternUnzufrieden.BackColor = System.Drawing.Color.White;
			}
		}

		private void EnableDisableFrueherkennung()
		{
			if(!this._chU5BodyFrueherkennungsuntersuchung.Checked)
			{
				this._tbU5BodyKommentarFrueherkennung.ReadOnly = true;
				this._tbU5BodyKommentarFrueherkennung.BackColor = System.Drawing.Color.WhiteSmoke;
			}
			else
			{
				this._tbU5BodyKommentarFrueherkennung.ReadOnly = false;
				this._tbU5BodyKommentarFrueherkennung.BackColor = System.Drawing.Color.White;
			}
		}

		private void _chU5BodyElternUnzufrieden_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableDisableElternUnzufrieden();
		}

		private void _chU5BodyFrueherkennungsuntersuchung_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableDisableFrueherkennung();
		}
		#endregion
	}
}
