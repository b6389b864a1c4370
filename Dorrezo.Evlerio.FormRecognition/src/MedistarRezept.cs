/*
 * Kassenrezept in the Medistar layout, where several fields share one printed line. KassenNo,
 * VersichertenNo and Status sit at one position, and VertragsarztNo, VKGueltigBis and FormDate at
 * another. The splitter overrides cut the single text object found there at blanks and take the
 * first, middle or last part. Patient name and birthday also get custom splitting, while the
 * address parts use the standard parsers.
 */
using System;
using System.Text.RegularExpressions;

namespace Dorrezo.Evlerio.FormRecognition
{
	/*
	   Kassenrezept im Medistar-Layout
	*/
	public class MedistarRezept : GkvRezept
	{
		public MedistarRezept()
		{
			// Order must match GkvRezept.FlagNames, so flags[0] is gebührenfrei and flags[5]
			// Arbeitsunfall.
			FormFlag[] flags = new FormFlag[6];
			flags[0] = new FormFlag(new double[] { -860d, -105d }, new double[] { 50d, 50d });
			flags[1] = new FormFlag(new double[] { -860d,  605d }, new double[] { 50d, 50d });
			flags[2] = new FormFlag(new double[] { -860d, 1425d }, new double[] { 50d, 50d });
			flags[3] = new FormFlag(new double[] { -860d, 2495d }, new double[] { 50d, 50d });
			flags[4] = new FormFlag(new double[] { -860d, 3435d }, new double[] { 50d, 50d });
			flags[5] = new FormFlag(new double[] { -860d, 4385d }, new double[] { 50d, 50d });
			SetMainFlags(flags);

			BegrPflicht = new FormFlag(new double[] { 12180d, 125d }, new double[] { 50d, 50d });

			FormPos[] patientPos = new FormPos[7];
			patientPos[0] = new FormPos(new double[] { 0d,  950d }, new double[] { 50d, 50d });
			patientPos[1] = new FormPos(new double[] { 0d, 1420d }, new double[] { 50d, 50d });
			patientPos[2] = new FormPos(new double[] { 0d, 1900d }, new double[] { 50d, 50d });
			patientPos[3] = new FormPos(new double[] { 0d, 1900d }, new double[] { 50d, 50d });
			patientPos[4] = new FormPos(new double[] { 0d, 2370d }, new double[] { 50d, 50d });
			patientPos[5] = new FormPos(new double[] { 0d, 2370d }, new double[] { 50d, 50d });
			// Entry 6 shares its position with entry 1, so both values are read from the same text
			// object, just as entries 2 and 3 and entries 4 and 5 do.
			patientPos[6] = new FormPos(new double[] { 0d, 1420d }, new double[] { 50d, 50d });
			this.Patient = new Patient(patientPos);

			// Three fields share each position, so each field receives the whole line, and its
			// splitter below picks out its own word.
			InsuranceNo         = new KassenNo(new double[] { 0d, 3310d }, new double[] { 50d, 50d });
			this.FormDate       = new FormDate(new double[] { 0d, 4260d }, new double[] { 50d, 50d });
			this.VersichertenNo = new VersichertenNo(new double[] { 0d, 3310d }, new double[] { 50d, 50d });
			this.VertragsarztNo = new VertragsarztNo(new double[] { 0d, 4260d }, new double[] { 50d, 50d });
			this.Status         = new Status(new double[] { 0d, 3310d }, new double[] { 50d, 50d });
			this.VKGueltigBis   = new VKGueltigBis(new double[] { 0d, 4260d }, new double[] { 50d, 50d });

			Drugs = new DrugField(new BoundingBox(-900, 5790, 10000, 8000));
		}

		protected override string ExtractPatientStreet(string strs)
		{
			return ExtractStreetStd(strs);
		}

		protected override string ExtractPatientHouseNo(string strs)
		{
			return ExtractHouseNoStd(strs);
		}

		protected override int ExtractPatientPostcode(string strs)
		{
			return ExtractPostcodeStd(strs);
		}

		protected override string ExtractPatientCity(string strs)
		{
			return ExtractCityStd(strs);
		}

		protected override string ExtractPatientSurname(string strs)
		{
			return ExtractSurnameStd(strs);
		}

		protected override string ExtractPatientName(string strs)
		{
			return GetStringPart(strs, true);
		}

		protected override string ExtractPatientBirthday(string strs)
		{
			// Takes the last blank-separated part of the trimmed line, e.g. "Name Vorname
			// 12.03.45" gives "12.03.45". A line without a blank yields null.
			int lastBlank = strs.Trim().LastIndexOf(' ');
			if (lastBlank < 0)
				return null;
			return strs.Trim().Remove(0, lastBlank + 1).Trim();
		}

		/*
		   Zeile: Kassennr Versichertennr Status
		*/
		protected override string ExtractKassenNoStr(string strs)
		{
			// Only a line of exactly three \w+ words is split, and punctuation counts as a
			// separator in this check: "111 22-2 333" has four words and gives null. For "111 222
			// 333" the text before the first blank, "111", is returned.
			Regex words = new Regex("[\\w]+");
			int count = words.Matches(strs).Count;
			if (count == 0)
				return null;
			if (count == 3)
			{
				int firstBlank = strs.Trim().IndexOf(' ');
				if (firstBlank < 0)
					return null;
				return strs.Trim().Remove(firstBlank);
			}
			return null;
		}

		protected override string ExtractVersichertenNoStr(string strs)
		{
			// Cuts off the first word, then the last, leaving the middle: "111 222 333" becomes
			// "222 333" and then "222".
			Regex words = new Regex("[\\w]+");
			int count = words.Matches(strs).Count;
			if (count == 0)
				return null;
			if (count == 3)
			{
				int firstBlank = strs.Trim().IndexOf(' ');
				if (firstBlank < 0)
					return null;
				string rest = strs.Trim().Remove(0, firstBlank);
				int lastBlank = rest.Trim().LastIndexOf(' ');
				if (lastBlank < 0)
					return null;
				return rest.Trim().Remove(lastBlank).Trim();
			}
			return null;
		}

		protected override string ExtractStatusStr(string strs)
		{
			// Keeps the text after the last blank of the trimmed line, trimmed again: "111 222
			// 333" gives "333".
			Regex words = new Regex("[\\w]+");
			int count = words.Matches(strs).Count;
			if (count == 0)
				return null;
			if (count == 3)
			{
				int lastBlank = strs.Trim().LastIndexOf(' ');
				if (lastBlank < 0)
					return null;
				return strs.Trim().Remove(0, lastBlank).Trim();
			}
			return null;
		}

		/*
		   Zeile: Vertragsarztnr VK gueltig bis Datum
		*/
		protected override string ExtractVertragsarztNoStr(string strs)
		{
			// Returns the first word without any word-count check, e.g. "123 456 789" gives "123";
			// a line without a blank gives null.
			int firstBlank = strs.Trim().IndexOf(' ');
			if (firstBlank < 0)
				return null;
			return strs.Trim().Remove(firstBlank);
		}

		protected override string ExtractVKGueltigBisStr(string strs)
		{
			// Returns everything between the first and last blank. Four parts "A B C D" give "B
			// C", while a two-part line gives null because the remainder has no blank.
			int firstBlank = strs.Trim().IndexOf(' ');
			if (firstBlank < 0)
				return null;
			string rest = strs.Trim().Remove(0, firstBlank);
			int lastBlank = rest.Trim().LastIndexOf(' ');
			if (lastBlank < 0)
				return null;
			return rest.Trim().Remove(lastBlank).Trim();
		}
	}
}
