namespace Dorrezo.Evlerio.FormRecognition
{
	/// <summary>
	/// Turbomed Krankenhauseinweisung
	/// </summary>
	public class TurbomedKrankenhausEinweisung : KrankenhausEinweisung
	{
		public TurbomedKrankenhausEinweisung ()
		{
			// Four checkbox flags in a 2x2 grid; the second sits 60 units higher than its
			// neighbour, within the 60 tolerance.
			FormFlag[] fflags = new FormFlag[4];
			fflags[0] = new FormFlag (new double[] {10075, 1765}, new double[] {60, 60});
			fflags[1] = new FormFlag (new double[] {13095, 1705}, new double[] {60, 60});
			fflags[2] = new FormFlag (new double[] {10075, 2725}, new double[] {60, 60});
			fflags[3] = new FormFlag (new double[] {13065, 2725}, new double[] {60, 60});
			SetMainFlags (fflags);
			
			FormPos[] patpos = new FormPos[7];
			patpos[0] = new FormPos (new double[] { 0, 750 }, new double[] { 50, 50 }); // vorname
			patpos[1] = new FormPos (new double[] { 0, 1250 }, new double[] { 50, 50 }); // nachname
			// This vector has three entries; FormPos keeps it as given and Fits reads only the
			// first two.
			patpos[2] = new FormPos (new double[] { 0, 1750, 0 }, new double[] { 50, 50 }); // geb. datum
			patpos[3] = new FormPos (new double[] { 0, 1750 }, new double[] { 50, 50 }); // PLZ
			patpos[4] = new FormPos (new double[] { 0, 2250 }, new double[] { 50, 50 }); // ORT
			patpos[5] = new FormPos (new double[] { 0, 2250 }, new double[] { 50, 50 }); // strasse + hausnr
			patpos[6] = new FormPos (new double[] { 6690, 1250 }, new double[] { 50, 50 }); // geschlecht
			Patient = new Patient (patpos);

			InsuranceNo = new KassenNo (new double[] { 0, 3370 }, new double[] { 50, 50 });
			// Zero offsets here match only objects at the main box origin.
			VersichertenNo = new VersichertenNo (new double[] { 0, 0 }, new double[] { 50, 50 });
			VertragsarztNo = new VertragsarztNo (new double[] { 0, 4430 }, new double[] {50, 50});
			Status = new Status (new double[] { 6410, 3370 }, new double[] { 50, 50 });
			// Date and physician number share one row at 4430.
			FormDate = new FormDate (new double[] { 6340, 4430 }, new double[] {50, 50});
			VKGueltigBis = new VKGueltigBis (new double[] {0, 0}, new double[] {50, 50});
		}

		/// <summary>
		/// Extract patients street name.
		/// </summary>
		protected override string ExtractPatientStreet (string strs)
		{
			return ExtractStreetStd (strs);
		}
		
		/// <summary>
		/// Extract patients house number.
		/// </summary>
		protected override string ExtractPatientHouseNo (string strs)
		{
			return ExtractHouseNoStd (strs);
		}
		
		/// <summary>
		/// Extract patients postcode.
		/// </summary>
		protected override int ExtractPatientPostcode (string strs)
		{
			return ExtractPostcodeStd (strs);
		}
		
		/// <summary>
		/// Extract patients city.
		/// </summary>
		protected override string ExtractPatientCity (string strs)
		{
			return ExtractCityStd (strs);
		}
		
		/// <summary>
		/// Extract patients surname.
		/// </summary>
		protected override string ExtractPatientSurname (string strs)
		{
			return ExtractSurnameStd (strs);
		}
		
		/// <summary>
		/// Extract patients name.
		/// </summary>
		protected override string ExtractPatientName (string strs)
		{
			return ExtractNameStd (strs);
		}
		
		/// <summary>
		/// Extract patients birthday.
		/// </summary>
		protected override string ExtractPatientBirthday (string strs)
		{
			return ExtractBirthdayStd (strs);
		}

		/// <summary>
		/// Extract patients kassennummer.
		/// </summary>
		protected override string ExtractKassenNoStr (string strs)
		{
			return ExtractKassenNoStd (strs);
		}

		/// <summary>
		/// Extract patients versichertennummer.
		/// </summary>
		protected override string ExtractVersichertenNoStr (string strs)
		{
			return ExtractVersichertenNoStd (strs);
		}

		/// <summary>
		/// Extract status.
		/// </summary>
		protected override string ExtractStatusStr (string strs)
		{
			return ExtractStatusStd (strs);
		}

		/// <summary>
		/// Extract vertragsarztnummer.
		/// </summary>
		protected override string ExtractVertragsarztNoStr (string strs)
		{
			return ExtractVertragsarztNoStd (strs);
		}

		/// <summary>
		/// Extract vk gueltig bis.
		/// </summary>
		protected override string ExtractVKGueltigBisStr (string strs)
		{
			return ExtractVKGueltigBisStd (strs);
		}
	}
}
