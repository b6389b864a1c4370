/*
 * Defines the MCS variant of the hospital referral form. The constructor hands four detection
 * flags to the base class through SetMainFlags, builds the patient from seven positions and sets
 * the positions of the insurance, insured-person, doctor, status, form date and validity fields.
 * Each extraction override returns the matching Std helper of the base class. Parsing therefore
 * follows the shared rules, and the variant differs only in what its constructor supplies.
 */
namespace Dorrezo.Evlerio.FormRecognition
{
	/// <remarks>
	/// MCS last revision: 25.10.2002
	/// </remarks>	
	public class McsKrankenhausEinweisung: KrankenhausEinweisung
	{
		public McsKrankenhausEinweisung():base()
		{
			// Four flags, as in the ALBIS variant of this form; McsUeberweisung uses seven.
			FormFlag [] detectionFlags=new FormFlag[4];

			detectionFlags[0]=new FormFlag(new double[] {0,0},new double[]{50,50});
			detectionFlags[1]=new FormFlag(new double[] {0,0},new double[]{50,50});
			detectionFlags[2]=new FormFlag(new double[] {0,0},new double[]{50,50});
			detectionFlags[3]=new FormFlag(new double[] {0,0},new double[]{50,50});

			SetMainFlags(detectionFlags);

			FormPos[] p=new FormPos[7];

			p[0]=new FormPos(new double[] {0,0},new double[]{50,50});
			p[1]=new FormPos(new double[] {0,0},new double[]{50,50});
			p[2]=new FormPos(new double[] {0,0},new double[]{50,50});
			p[3]=new FormPos(new double[] {0,0},new double[]{50,50});
			p[4]=new FormPos(new double[] {0,0},new double[]{50,50});
			p[5]=new FormPos(new double[] {0,0},new double[]{50,50});
			p[6]=new FormPos(new double[] {0,0},new double[]{50,50});

			Patient=new Patient(p);
		
			InsuranceNo=new KassenNo(new double[] {0,0},new double[]{50,50});
			VersichertenNo=new VersichertenNo(new double[] {0,0},new double[]{50,50});
			VertragsarztNo=new VertragsarztNo(new double[] {0,0},new double[]{50,50});
			Status=new Status(new double[] {0,0},new double[]{50,50});
			FormDate=new FormDate(new double[] {0,0},new double[]{50,50});
			VKGueltigBis=new VKGueltigBis(new double[] {0,0},new double[]{50,50});
		}


		/*
		 * Store evaluation of parsed data
		 */

		protected override string ExtractPatientStreet(string strs)
		{
			// Patient address, name and birthday parts use the standard extraction unchanged. Only
			// the field positions set in the constructor are specific to this class.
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
			// The insurance, insured-person, status, doctor and validity numbers likewise go
			// straight to the standard helpers.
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
