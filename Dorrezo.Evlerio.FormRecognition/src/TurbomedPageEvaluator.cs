/*
 * Chooses and fills the form object for one page. The constructor keeps the page and sets the type
 * to Unknown. ExtractData creates the class matching Type, stores it in Data, and lets it read its
 * fields relative to the estimated main box.
 */
using System;

namespace Dorrezo.Evlerio.FormRecognition
{
	/// <summary>
	/// Helper class to get field informations for turbomed
	/// forms.
	/// </summary>
	public class TurbomedPageEvaluator : MiFormPageEvaluator
	{
		public TurbomedPageEvaluator (Page pg)
		{
			this.Page = pg;
			this.Type = FormType.Unknown;
		}

		/// <summary>
		/// Extract data from a Turbomed document.
		/// </summary>
		protected override void ExtractData ()
		{
			// The main box is estimated before the switch, so this runs even when Type is None or
			// Unknown.
			BoundingBox mainbb = EstimateMainInfoField (Page);

			switch (this.Type)
			{
				case FormType.GkvRezept:
				{
					this.Data = new TurbomedRezept ();
					((TurbomedRezept)(Data)).ExtractData (mainbb, Page);
					break;
				}
				case FormType.PrivatRezept:
				{
					this.Data = new TurbomedPrivatrezept ();
					((TurbomedPrivatrezept)(this.Data)).ExtractData (mainbb, Page);
					break;
				}
				case FormType.AU:
				{
					this.Data = new TurbomedAU ();
					((TurbomedAU)(this.Data)).ExtractData (mainbb, Page);
					break;
				}
				case FormType.Ueberweisung:
				{
					this.Data = new TurbomedUeberweisung ();
					((TurbomedUeberweisung)(this.Data)).ExtractData (mainbb, Page);
					break;
				}
				case FormType.Krankenhauseinweisung:
				{
					this.Data = new TurbomedKrankenhausEinweisung ();
					((TurbomedKrankenhausEinweisung)(this.Data)).ExtractData (mainbb, Page);
					break;
				}
				// For these two types, Data is left as it was.
				case FormType.None:
				case FormType.Unknown:
					break;
			}
		}
	}
}
