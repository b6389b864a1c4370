/*
 * Defines where the ALBIS variant of the hospital referral form places its fields. The constructor
 * hands detection flags to the base class through SetMainFlags, builds the patient from seven
 * positions and sets the positions of the insurance, insured-person, doctor, status and date
 * fields. Every extraction override passes its string straight to the matching Std helper of the
 * base class. The variant therefore shares the parsing rules and differs only in coordinates.
 */
namespace Dorrezo.Evlerio.FormRecognition
{
	/// <remarks>
	/// ALBIS last revision: 13.11.2002
	/// </remarks>
	public class AlbisKrankenhausEinweisung: KrankenhausEinweisung
	{
		public AlbisKrankenhausEinweisung():base()
		{
			// The four flags sit at the corners of one rectangle, with x 9655 or 12725 and y 1495
			// or 2495. Each flag gets the same 50 by 50 second array.
			FormFlag[] detectionFlags=new FormFlag[4];

			detectionFlags[0]=new FormFlag(new double[] {9655,1495},new double[]{50,50});
			detectionFlags[1]=new FormFlag(new double[] {12725,1495},new double[]{50,50});
			detectionFlags[2]=new FormFlag(new double[] {9655,2495},new double[]{50,50});
			detectionFlags[3]=new FormFlag(new double[] {12725,2495},new double[]{50,50});

			SetMainFlags(detectionFlags);

			// Slots 2 and 3 share (0,1990), and slots 4 and 5 share (0,2480), so each pair is read
			// from one position. Slot 6 lies on the same row as slot 1, at x 6730.
			FormPos[] p=new FormPos[7];

			p[0]=new FormPos(new double[] {0,1000},new double[]{50,50});
			p[1]=new FormPos(new double[] {0,1490},new double[]{50,50});
			p[2]=new FormPos(new double[] {0,1990},new double[]{50,50});
			p[3]=new FormPos(new double[] {0,1990},new double[]{50,50});
			p[4]=new FormPos(new double[] {0,2480},new double[]{50,50});
			p[5]=new FormPos(new double[] {0,2480},new double[]{50,50});
			p[6]=new FormPos(new double[] {6730,1490},new double[]{50,50});

			Patient=new Patient(p);
		
			// The insurance number, insured-person number and status share row 3480. The doctor
			// number, validity date and form date share row 4470.
			InsuranceNo=new KassenNo(new double[] {0,3480},new double[]{50,50});
			VersichertenNo=new VersichertenNo(new double[] {2600,3480},new double[]{50,50});
			VertragsarztNo=new VertragsarztNo(new double[] {0,4470},new double[]{50,50});
			Status=new Status(new double[] {6730,3480},new double[]{50,50});
			FormDate=new FormDate(new double[] {6380,4470},new double[]{50,50});
			VKGueltigBis=new VKGueltigBis(new double[] {3660,4470},new double[]{50,50});
		}

		/*
		 * Store evaluation of parsed data
		 */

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
		/*
		 * =================================================================
		 * insurance no and so on
		 * =================================================================
		 */
		protected override string ExtractKassenNoStr(string strs)
		{
			// The number fields, like the patient fields above, use the base class's standard
			// rules unchanged.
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
