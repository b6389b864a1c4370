/*
 * Describes the layout of one form type for the AU base. The constructor places six main flags,
 * seven patient positions, the number, status and date fields, three date boxes and a diagnosis
 * box at fixed form coordinates. Each Extract override hands its text to the matching Std helper
 * of the base.
 */
namespace Dorrezo.Evlerio.FormRecognition {
    public class McsAU : AU 
	{
        /// <summary>
        /// defines the rois
        /// </summary>
        public McsAU() 
		{

            // Six main flags, each given the same 50,50 pair as second argument, are passed to
            // SetMainFlags as one array.
            FormFlag[] ff1 = new FormFlag[6];
			ff1[ 0] = new FormFlag( new double[]{ 135, 6235 }, new double[]{ 50, 50 } );
			ff1[ 1] = new FormFlag( new double[]{ 5345, 6235 }, new double[]{ 50, 50 } );
			ff1[ 2] = new FormFlag( new double[]{ 135, 7195 }, new double[]{ 50, 50 } );
			ff1[ 3] = new FormFlag( new double[]{ 5345, 7195 }, new double[]{ 50, 50 } );
			ff1[ 4] = new FormFlag( new double[]{ 10295, 12155 }, new double[]{ 50, 50 } );
			ff1[ 5] = new FormFlag( new double[]{ 10295, 13115 }, new double[]{ 50, 50 } );
            SetMainFlags(ff1);
            // Seven patient positions in array order. Entries 2 and 3 share one coordinate, as do
            // entries 4 and 5, so each of those pairs points at the same spot.
            FormPos[] fp = new FormPos[7];
            fp[0] = new FormPos(new double[] { 0, 920 }, new double[] { 50, 50 });
            fp[1] = new FormPos(new double[] { 0, 1420 }, new double[] { 50, 50 });
            fp[2] = new FormPos(new double[] { 0, 1880 }, new double[] { 50, 50 });
            fp[3] = new FormPos(new double[] { 0, 1880 }, new double[] { 50, 50 });
            fp[4] = new FormPos(new double[] { 0, 2460 }, new double[] { 50, 50 });
            fp[5] = new FormPos(new double[] { 0, 2460 }, new double[] { 50, 50 });
            fp[6] = new FormPos(new double[] { 6620, 1420 }, new double[] { 50, 50 });
            this.Patient = new Patient(fp);
            this.InsuranceNo = new KassenNo(new double[] { 0, 3420 }, new double[] { 50, 50 });
            this.VersichertenNo = new VersichertenNo(new double[] { 2370, 3420 }, new double[] { 50, 50 });
            this.VertragsarztNo = new VertragsarztNo(new double[] { 0, 4460 }, new double[] { 50, 50 });
            this.Status = new Status(new double[] { 6370, 3420 }, new double[] { 50, 50 });
            this.FormDate = new FormDate(new double[] { 6370, 4460 }, new double[] { 50, 50 });
            this.VKGueltigBis = new VKGueltigBis(new double[] { 0, 0 }, new double[] { 50, 50 });
            // The three AU dates and the diagnosis use the BoundingBox constructor instead of a
            // point with a tolerance. The date boxes share X from 6700 to 8350 and differ only in
            // their Y range, each 500 high.
            AUSeit = new FormDate(new BoundingBox(6700, 7900, 8350, 8400));
            AUBis = new FormDate(new BoundingBox(6700, 8950, 8350, 9450));
            AUFestgestellt = new FormDate(new BoundingBox(6700, 9900, 8350, 10400));
            // The diagnosis box spans 2960 to 6080 in X and 11920 to 17100 in Y, much taller than
            // the date boxes.
            this.Diagnose = new Diagnose(new BoundingBox(2960, 11920, 6080, 17100));

		}
        /// <summary>
        /// Every patient and number override in this class passes its text unchanged to the base's
        /// Std helper for the same field.
        /// </summary>
        protected override string ExtractPatientStreet(string strs) 
		{
            return ExtractStreetStd( strs );
        }

        protected override string ExtractPatientHouseNo(string strs) 
		{
			return ExtractHouseNoStd( strs );
        }

        protected override int ExtractPatientPostcode(string strs) 
		{
			return ExtractPostcodeStd( strs );
        }

        protected override string ExtractPatientCity(string strs) 
		{
			return ExtractCityStd( strs );
        }

        protected override string ExtractPatientSurname(string strs) 
		{
			return ExtractSurnameStd( strs );
        }

        protected override string ExtractPatientName(string strs) 
		{
			return ExtractNameStd( strs );
        }

        protected override string ExtractPatientBirthday(string strs) 
		{
			return ExtractBirthdayStd( strs );
        }

        protected override string ExtractKassenNoStr(string strs) 
		{
			return ExtractKassenNoStd( strs );
        }

        protected override string ExtractStatusStr(string strs) 
		{
			return ExtractStatusStd( strs );
        }

        protected override string ExtractVersichertenNoStr(string strs) 
		{
			return ExtractVersichertenNoStd( strs );
        }

        protected override string ExtractVertragsarztNoStr(string strs) 
		{
			return ExtractVertragsarztNoStd( strs );
        }

        protected override string ExtractVKGueltigBisStr(string strs) 
		{
			return ExtractVKGueltigBisStd( strs );
        }
    }
} // end of Dorrezo.Evlerio.FormRecognition;
