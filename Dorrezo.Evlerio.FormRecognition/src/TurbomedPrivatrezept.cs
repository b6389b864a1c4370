namespace Dorrezo.Evlerio.FormRecognition
{
	/// <summary>
	/// Turbomed privatrezept.
	/// </summary>
	public class TurbomedPrivatrezept : Privatrezept
	{
		/// <summary>
		/// Offsets and tolerances are in page units relative to the main info box; a zero offset
		/// with equal tolerance matches only objects near the box origin.
		/// </summary>
		public TurbomedPrivatrezept () 
		{
			FormFlag[] mflags = new FormFlag[1];
			mflags[0] = new FormFlag (new double[] { -535, 3700 }, new double[] { 50, 50 });
			SetMainFlags (mflags);

			FormPos[] patpos = new FormPos[7];
			patpos[0] = new FormPos (new double[] { 0, 740 }, new double[] { 50, 50 }); // vorname
			patpos[1] = new FormPos (new double[] { 0, 1240 }, new double[] { 50, 50 }); // nachname
			patpos[2] = new FormPos (new double[] { 0, 1740 }, new double[] { 50, 50 }); // geb. datum
			// Postcode shares the birthday row, and city shares the street row; the part readers
			// split each line.
			patpos[3] = new FormPos (new double[] { 0, 1740 }, new double[] { 50, 50 }); // PLZ
			patpos[4] = new FormPos (new double[] { 0, 2240 }, new double[] { 50, 50 }); // ORT
			patpos[5] = new FormPos (new double[] { 0, 2240 }, new double[] { 50, 50 }); // strasse + hausnr
			patpos[6] = new FormPos (new double[] { 6690, 1240 }, new double[] { 50, 50 }); // geschlecht
			Patient = new Patient (patpos);

			FormDate = new FormDate (new double[] { 6340, 4420 }, new double[] { 50, 50 });
			// These three fields sit at the origin offset for this layout, so they only match
			// objects there.
			VersicherungsNo = new KassenNo (new double[] { 0, 0 }, new double[] { 50, 50 });
			PersonenNo = new VersichertenNo (new double[] { 0, 0 }, new double[] { 50, 50 });
			KarteGueltigBis = new VKGueltigBis (new double[] { 0, 0 }, new double[] { 50, 50 });
			// The drug area is a fixed box, not a tolerance window; the negative X1 reaches left
			// of the main box.
			Drugs = new DrugField (new BoundingBox (-600, 5600, 11000, 8800));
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
		/// Extract patients versichertennummer.
		/// </summary>
		protected override string ExtractVersicherungsNoStr (string strs)
		{
			return ExtractVersicherungsNoStd (strs);
		}

		/// <summary>
		/// Extract patients versicherung.
		/// </summary>
		protected override string ExtractPersonenNoStr (string strs)
		{
			return ExtractPersonenNoStd (strs);
		}

		/// <summary>
		/// Extract patients versichertenkarte.
		/// </summary>
		protected override string ExtractKarteGueltigBisStr (string strs)
		{
			return ExtractKarteGueltigBisStd (strs);
		}
	}
}
