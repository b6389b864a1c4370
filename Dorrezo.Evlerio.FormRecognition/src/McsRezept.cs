/*
 * Sets up the positions for one prescription form type on top of GkvRezept and supplies its field
 * parsers. The constructor fixes six main flags, the BegrPflicht flag, seven patient positions,
 * the number, status and date fields, and a drug box. Most Extract overrides pass straight to the
 * base's Std helpers, while the first name and birthday are parsed here.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.FormRecognition {
    public class McsRezept : GkvRezept 
	{

        public McsRezept( ) 
		{
            // The six main flags all sit at X = -575, left of the origin, stepping down in Y from
            // 105 to 4735.
            FormFlag[] ff1 = new FormFlag[6];
            ff1[0] = new FormFlag(new double[] { -575, 105 }, new double[] { 50, 50 });
            ff1[1] = new FormFlag(new double[] { -575, 815 }, new double[] { 50, 50 });
            ff1[2] = new FormFlag(new double[] { -575, 1645 }, new double[] { 50, 50 });
            ff1[3] = new FormFlag(new double[] { -575, 2605 }, new double[] { 50, 50 });
            ff1[4] = new FormFlag(new double[] { -575, 3645 }, new double[] { 50, 50 });
            ff1[5] = new FormFlag(new double[] { -575, 4735 }, new double[] { 50, 50 });
            SetMainFlags(ff1);

            this.BegrPflicht = new FormFlag( new double[] { 12425, 235 }, new double[] { 50, 50 });
            // Entry 6 repeats the coordinate of entry 1, and entries 2/3 and 4/5 also share
            // coordinates.
            FormPos[] fp = new FormPos[ 7 ];
            fp[ 0 ] = new FormPos( new double[]{ 0, 1000 }, new double[]{ 50, 50 } );
            fp[ 1 ] = new FormPos( new double[]{ 0, 1500 }, new double[]{ 50, 50 } );
            fp[ 2 ] = new FormPos( new double[]{ 0, 2000 }, new double[]{ 50, 50 } );
            fp[ 3 ] = new FormPos( new double[]{ 0, 2000 }, new double[]{ 50, 50 } );
            fp[ 4 ] = new FormPos( new double[]{ 0, 2500 }, new double[]{ 50, 50 } );
            fp[ 5 ] = new FormPos( new double[]{ 0, 2500 }, new double[]{ 50, 50 } );
            fp[ 6 ] = new FormPos( new double[]{ 0, 1500 }, new double[]{ 50, 50 } );
            Patient = new Patient( fp );
            // InsuranceNo, VersichertenNo and Status share the point 0,3500, and FormDate and
            // VertragsarztNo share 0,4500.
            InsuranceNo = new KassenNo(new double[] {0, 3500}, new double[] {50, 50});
            FormDate = new FormDate(new double[] {0, 4500}, new double[] {50, 50});
            VersichertenNo = new VersichertenNo(new double[] {0, 3500}, new double[] {50, 50});
            VertragsarztNo = new VertragsarztNo(new double[] {0, 4500}, new double[] {50, 50});
            Status = new Status(new double[] {0, 3500}, new double[] {50, 50});
            this.VKGueltigBis = new VKGueltigBis( new double[]{ 0, 0 }, new double[]{ 50, 50 } );
            // The drug box uses the int BoundingBox constructor and starts at X = -600, just left
            // of the main flags' column.
            Drugs = new DrugField(new BoundingBox(-600, 6100, 11000, 8600));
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
            // Unlike the other forms, the first name comes from GetStringPart with true rather
            // than from ExtractNameStd.
            return GetStringPart( strs, true );
        }

        /// <summary>
        /// Takes whatever follows the last space of the trimmed text. For "A B 12.03.45" the last
        /// space is at index 3, so Remove(0, 4) leaves "12.03.45". Text with no space yields null.
        /// </summary>
        protected override string ExtractPatientBirthday(string strs) 
		{
            int pos = strs.Trim( ).LastIndexOf( ' ' );
            if( pos < 0 ) {
                return null;
            }
            return strs.Trim( ).Remove( 0, pos + 1 ).Trim();
        }

        protected override string ExtractKassenNoStr(string strs) 
		{
			return ExtractKassenNoStd( strs );
        }

        protected override string ExtractVersichertenNoStr(string strs) 
		{
			return ExtractVersichertenNoStd( strs );
        }

        protected override string ExtractStatusStr(string strs) 
		{
			return ExtractStatusStd( strs );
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
