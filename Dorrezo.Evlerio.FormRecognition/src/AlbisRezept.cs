/*
 * Kassenrezept in the Albis layout. The constructor fixes where each field sits relative to the
 * main info box. Every override hands its text to the inherited standard parser unchanged.
 * GkvRezept.ExtractData later uses these positions to find page objects and sends their text
 * through the overrides.
 */
namespace Dorrezo.Evlerio.FormRecognition
{
	/*
	   Kassenrezept im Albis-Layout
	*/
	public class AlbisRezept : GkvRezept
	{
		public AlbisRezept()
		{
			// The six checkbox positions share one X and differ only in Y. Their order must match
			// GkvRezept.FlagNames, so flags[0] is read as gebührenfrei and flags[5] as
			// Arbeitsunfall.
			FormFlag[] flags = new FormFlag[6];
			flags[0] = new FormFlag(new double[] { -975d,  -95d }, new double[] { 50d, 50d });
			flags[1] = new FormFlag(new double[] { -975d,  665d }, new double[] { 50d, 50d });
			flags[2] = new FormFlag(new double[] { -975d, 1435d }, new double[] { 50d, 50d });
			flags[3] = new FormFlag(new double[] { -975d, 2495d }, new double[] { 50d, 50d });
			flags[4] = new FormFlag(new double[] { -975d, 3445d }, new double[] { 50d, 50d });
			flags[5] = new FormFlag(new double[] { -975d, 4505d }, new double[] { 50d, 50d });
			SetMainFlags(flags);

			BegrPflicht = new FormFlag(new double[] { 0d, 0d }, new double[] { 50d, 50d });

			// Entries 2 and 3 share a position, and so do entries 4 and 5, so each of these pairs
			// of patient values is read from the same text object.
			FormPos[] patientPos = new FormPos[7];
			patientPos[0] = new FormPos(new double[] {    0d, 1000d }, new double[] { 50d, 50d });
			patientPos[1] = new FormPos(new double[] {    0d, 1490d }, new double[] { 50d, 50d });
			patientPos[2] = new FormPos(new double[] {    0d, 1990d }, new double[] { 50d, 50d });
			patientPos[3] = new FormPos(new double[] {    0d, 1990d }, new double[] { 50d, 50d });
			patientPos[4] = new FormPos(new double[] {    0d, 2480d }, new double[] { 50d, 50d });
			patientPos[5] = new FormPos(new double[] {    0d, 2480d }, new double[] { 50d, 50d });
			patientPos[6] = new FormPos(new double[] { 6730d, 1490d }, new double[] { 50d, 50d });
			this.Patient = new Patient(patientPos);

			// The number fields sit on two rows, Y 3480 and Y 4470, and are told apart by X. The
			// Medistar layout instead stacks each row's fields at a single position.
			InsuranceNo         = new KassenNo(new double[] { 0d, 3480d }, new double[] { 50d, 50d });
			this.FormDate       = new FormDate(new double[] { 6380d, 4470d }, new double[] { 50d, 50d });
			this.VersichertenNo = new VersichertenNo(new double[] { 2600d, 3480d }, new double[] { 50d, 50d });
			this.VertragsarztNo = new VertragsarztNo(new double[] { 0d, 4470d }, new double[] { 50d, 50d });
			this.Status         = new Status(new double[] { 6730d, 3480d }, new double[] { 50d, 50d });
			this.VKGueltigBis   = new VKGueltigBis(new double[] { 3660d, 4470d }, new double[] { 50d, 50d });

			// Unlike the point-like fields, the drug list is given as a whole rectangle that
			// DrugField searches itself.
			Drugs = new DrugField(new BoundingBox(-1000, 5500, 11000, 8500));
		}

		/// <summary>
		/// All overrides below delegate to the standard parsers, so Albis lines need no
		/// layout-specific splitting into words.
		/// </summary>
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
			return ExtractNameStd(strs);
		}

		protected override string ExtractPatientBirthday(string strs)
		{
			return ExtractBirthdayStd(strs);
		}

		protected override string ExtractKassenNoStr(string strs)
		{
			return ExtractKassenNoStd(strs);
		}

		protected override string ExtractVersichertenNoStr(string strs)
		{
			return ExtractVersichertenNoStd(strs);
		}

		protected override string ExtractStatusStr(string strs)
		{
			return ExtractStatusStd(strs);
		}

		protected override string ExtractVertragsarztNoStr(string strs)
		{
			return ExtractVertragsarztNoStd(strs);
		}

		protected override string ExtractVKGueltigBisStr(string strs)
		{
			return ExtractVKGueltigBisStd(strs);
		}
	}
}
