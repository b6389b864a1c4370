/*
 * Configures a private prescription layout on top of Privatrezept: one main flag, seven patient
 * positions, the date, insurance, person and card fields, and a drug box, all given at the origin
 * with the 50,50 pair. Every Extract override forwards to the base's Std helper for that field.
 */
namespace Dorrezo.Evlerio.FormRecognition {
    public class MedistarPrivatrezept : Privatrezept 
	{

        public MedistarPrivatrezept( ) 
		{
            // A single main flag, so SetMainFlags receives a one-element array.
            FormFlag[] ff1 = new FormFlag[1];
            ff1[0] = new FormFlag( new double[] { 0, 0 }, new double[] { 50, 50 } );
            SetMainFlags(ff1); 

            FormPos[] fp = new FormPos[ 7 ];
            fp[ 0 ] = new FormPos( new double[]{ 0, 0 }, new double[]{ 50, 50 } );
            fp[ 1 ] = new FormPos( new double[]{ 0, 0 }, new double[]{ 50, 50 } );
            fp[ 2 ] = new FormPos( new double[]{ 0, 0 }, new double[]{ 50, 50 } );
            fp[ 3 ] = new FormPos( new double[]{ 0, 0 }, new double[]{ 50, 50 } );
            fp[ 4 ] = new FormPos( new double[]{ 0, 0 }, new double[]{ 50, 50 } );
            fp[ 5 ] = new FormPos( new double[]{ 0, 0 }, new double[]{ 50, 50 } );
            fp[ 6 ] = new FormPos( new double[]{ 0, 0 }, new double[]{ 50, 50 } );
            this.Patient = new Patient( fp );
            this.FormDate = new FormDate(new double[] {0, 0}, new double[] {50, 50});
            // The private-form fields reuse the statutory field types: VersicherungsNo is a
            // KassenNo, PersonenNo a VersichertenNo and KarteGueltigBis a VKGueltigBis.
            this.VersicherungsNo = new KassenNo(new double[] {0, 0}, new double[] {50, 50});
            this.PersonenNo = new VersichertenNo(new double[] {0, 0}, new double[] {50, 50});
            this.KarteGueltigBis = new VKGueltigBis(new double[] {0, 0}, new double[] {50, 50});
            // The drug box is zero-sized at the origin, yet through BoundingBox.Width and Height
            // it still measures 1 by 1.
            this.Drugs = new DrugField( new BoundingBox( 0, 0, 0, 0 ) );
        }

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

        /// <summary>
        /// These three overrides cover the private-form fields in place of the KassenNo,
        /// VersichertenNo and VKGueltigBis parsers used by the other forms.
        /// </summary>
        protected override string ExtractVersicherungsNoStr(string strs) 
		{
			return ExtractVersicherungsNoStd( strs );
        }

        protected override string ExtractPersonenNoStr(string strs) 
		{
			return ExtractPersonenNoStd( strs );
        }
        
        protected override string ExtractKarteGueltigBisStr(string strs) 
		{
			return ExtractKarteGueltigBisStd( strs );
        }
    }
} // end of Dorrezo.Evlerio.FormRecognition;
