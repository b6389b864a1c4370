/*
 * Defines the MCS variant of the referral form. Its constructor gives the base class seven
 * detection flags, seven patient positions, point positions for the number, status and date
 * fields, and bounding boxes for the AU end date, operation date, quarter and sex fields. Each
 * extraction override hands its string to the matching Std helper of the base class, so the
 * variant keeps the shared parsing rules.
 */
namespace Dorrezo.Evlerio.FormRecognition
{
	/// <remarks>
	/// MCS last revision: 25.10.2002
	/// </remarks>
	public class McsUeberweisung: Ueberweisung
	{
		public McsUeberweisung():base()
		{
			// Three flags lie on row 105 (x 10175, 12175 and 16675), one sits at (10175,1195) and
			// three lie on row 3065 (x 10175, 13845 and 16795).
			FormFlag[] detectionFlags=new FormFlag[7];

			detectionFlags[0]=new FormFlag(new double[] {10175,105},new double[]{50,50});
			detectionFlags[1]=new FormFlag(new double[] {12175,105},new double[]{50,50});
			detectionFlags[2]=new FormFlag(new double[] {16675,105},new double[]{50,50});
			detectionFlags[3]=new FormFlag(new double[] {10175,1195},new double[]{50,50});
			detectionFlags[4]=new FormFlag(new double[] {10175,3065},new double[]{50,50});
			detectionFlags[5]=new FormFlag(new double[] {13845,3065},new double[]{50,50});
			detectionFlags[6]=new FormFlag(new double[] {16795,3065},new double[]{50,50});


			SetMainFlags(detectionFlags);

			FormPos[] p=new FormPos[7];

			// As in the other variants, slots 2 and 3 share a position, here (0,1750), and slots 4
			// and 5 share (0,2370).
			p[0]=new FormPos(new double[] {0,830},new double[]{50,50});
			p[1]=new FormPos(new double[] {0,1290},new double[]{50,50});
			p[2]=new FormPos(new double[] {0,1750},new double[]{50,50});
			p[3]=new FormPos(new double[] {0,1750},new double[]{50,50});
			p[4]=new FormPos(new double[] {0,2370},new double[]{50,50});
			p[5]=new FormPos(new double[] {0,2370},new double[]{50,50});
			p[6]=new FormPos(new double[] {6620,1290},new double[]{50,50});

			Patient=new Patient(p);
		
			InsuranceNo=new KassenNo(new double[] {0,3290},new double[]{50,50});
			VersichertenNo=new VersichertenNo(new double[] {2370,3290},new double[]{50,50});
			VertragsarztNo=new VertragsarztNo(new double[] {0,4370},new double[]{50,50});
			Status=new Status(new double[] {6370,3290},new double[]{50,50});
			FormDate=new FormDate(new double[] {6370,4370},new double[]{50,50});
			VKGueltigBis=new VKGueltigBis(new double[] {0,0},new double[]{50,50});
			// These four fields take a box rather than a point and tolerance. The quarter box runs
			// from y -150 to 350, so it reaches above y 0.
			AUBis=new FormDate(new BoundingBox(15700,800,17350,1350));
			OPDate=new FormDate(new BoundingBox(0,0,0,0));
			Quarter=new Quarter(new BoundingBox(20750,-150,22300,350));
			Sex = new Sex(new BoundingBox(0, 0, 0, 0));
		}

		/*
		 * Store evaluation of parsed data
		 */

		protected override string ExtractPatientStreet(string strs)
		{
			// Patient and number fields use the standard extraction unchanged.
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
