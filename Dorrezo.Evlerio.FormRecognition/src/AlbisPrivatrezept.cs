using System;

namespace Dorrezo.Evlerio.FormRecognition
{
	/// <summary>
	/// Albis privatrezept.
	/// </summary>
	public class AlbisPrivatrezept : Privatrezept
	{
		public AlbisPrivatrezept () 
		{
			FormFlag[] mflags = new FormFlag[1];
			// One main flag, left of the main box.
			mflags[0] = new FormFlag (new double[] { -675, 2445 }, new double[] { 50, 50 });
			SetMainFlags (mflags);

			FormPos[] patpos = new FormPos[7];
			// The first-name, surname and birthday values come out of one combined field in this
			// layout, split by the part readers below.
			patpos[0] = new FormPos (new double[] { 0, 0 }, new double[] { 50, 50 }); // vorname
			patpos[1] = new FormPos (new double[] { 0, 490 }, new double[] { 50, 50 }); // nachname
			patpos[2] = new FormPos (new double[] { 0, 990 }, new double[] { 50, 50 }); // geb. datum
			patpos[3] = new FormPos (new double[] { 0, 990 }, new double[] { 50, 50 }); // PLZ
			patpos[4] = new FormPos (new double[] { 0, 1480 }, new double[] { 50, 50 }); // ORT
			patpos[5] = new FormPos (new double[] { 0, 1480 }, new double[] { 50, 50 }); // strasse + hausnr
			// Sex shares the surname position here.
			patpos[6] = new FormPos (new double[] { 0, 490 }, new double[] { 50, 50 }); // geschlecht
			Patient = new Patient (patpos);

			FormDate = new FormDate (new double[] { 0, 3470 }, new double[] { 50, 50 });
			PersonenNo = new VersichertenNo (new double[] { 0, 2480 }, new double[] { 50, 50 });
			VersicherungsNo = new KassenNo (new double[] { 0, 0 }, new double[] { 50, 50 });
			KarteGueltigBis = new VKGueltigBis (new double[] { 0, 0 }, new double[] { 50, 50 });
			// Drug area starts higher than in the Turbomed layout and reaches further left.
			Drugs = new DrugField (new BoundingBox (-700, 4550, 11000, 8800));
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
			// for Albis .14 erkennung is name and nachname in one field
			return GetStringPart (strs, true);
		}
		
		/// <summary>
		/// Extract patients birthday.
		/// </summary>
		protected override string ExtractPatientBirthday (string strs)
		{
			// Albis .14 hat Vorname, Nachname, geb. Datum in einem Feld

			// Look for the last space:
			int sidx = strs.Trim().LastIndexOf (' ');
			
			// A single word without spaces yields no birthday.
			if (sidx < 0)
				return null;

			// remove stuff until (including) that space
			string birthday = strs.Trim().Remove (0, sidx+1);
			birthday = birthday.Trim ();
			return birthday;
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
