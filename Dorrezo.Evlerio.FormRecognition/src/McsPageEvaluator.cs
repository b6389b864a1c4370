/*
 * Extracts data for one page once its form type is known. ExtractData estimates the main
 * information field, creates the MCS form object for the type and lets it read the page relative
 * to that field. Any type outside the five listed cases, including the Unknown set by the
 * constructor, leaves Data untouched.
 */
using System;

namespace Dorrezo.Evlerio.FormRecognition
{
	/// <summary>
	/// Evlerio Page analyser.
	/// </summary>
	public class McsPageEvaluator: MiFormPageEvaluator
	{

		public McsPageEvaluator(Page pg)
		{
			Page=pg;
			Type=FormType.Unknown;
		}

		protected override void ExtractData()
		{
			BoundingBox mbb=EstimateMainInfoField(Page);

			switch(Type)
				{
					case FormType.GkvRezept:
						Data = new McsRezept();
						((McsRezept)(Data)).ExtractData(mbb, Page);
						break;
					case FormType.PrivatRezept:
						Data = new McsPrivatrezept();
						((McsPrivatrezept)(Data)).ExtractData(mbb, Page);
						break;
					case FormType.AU:
						Data = new McsAU();
						((McsAU)(Data)).ExtractData(mbb, Page);
						break;
					case FormType.Ueberweisung:
						Data = new McsUeberweisung();
						((McsUeberweisung)(Data)).ExtractData(mbb, Page);
						break;
					case FormType.Krankenhauseinweisung:
						Data = new McsKrankenhausEinweisung();
						((McsKrankenhausEinweisung)(Data)).ExtractData(mbb, Page);
						break;
					default:
						break;
				}
		}

	}

}
