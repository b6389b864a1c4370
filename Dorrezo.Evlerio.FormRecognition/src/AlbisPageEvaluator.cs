/*
 * Picks the Albis-layout form class that matches the page's form type and runs its extraction
 * against the main info box estimated for the page. Type starts as Unknown, so it must be set
 * before ExtractData for any data to appear. An unhandled type takes the default branch and leaves
 * Data unassigned.
 */
using System;

namespace Dorrezo.Evlerio.FormRecognition
{
	/*
	   Auswertung einer Albis-Seite je nach Formulartyp
	*/
	public class AlbisPageEvaluator : MiFormPageEvaluator
	{
		public AlbisPageEvaluator(Page pg)
		{
			this.Page = pg;
			Type = FormType.Unknown;
		}

		protected override void ExtractData()
		{
			BoundingBox mbb = EstimateMainInfoField(this.Page);

			switch (Type)
			{
				case FormType.GkvRezept:
					Data = new AlbisRezept();
					((AlbisRezept)Data).ExtractData(mbb, this.Page);
					break;
				case FormType.PrivatRezept:
					Data = new AlbisPrivatrezept();
					((AlbisPrivatrezept)Data).ExtractData(mbb, this.Page);
					break;
				case FormType.AU:
					Data = new AlbisAU();
					((AlbisAU)Data).ExtractData(mbb, this.Page);
					break;
				case FormType.Ueberweisung:
					Data = new AlbisUeberweisung();
					((AlbisUeberweisung)Data).ExtractData(mbb, this.Page);
					break;
				case FormType.Krankenhauseinweisung:
					Data = new AlbisKrankenhausEinweisung();
					((AlbisKrankenhausEinweisung)Data).ExtractData(mbb, this.Page);
					break;
				default:
					break;
			}
		}
	}
}
