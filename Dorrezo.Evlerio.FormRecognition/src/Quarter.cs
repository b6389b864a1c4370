/*
 * Holds a quarter number and two-digit year read from text, together with where the field lies on
 * a form. The location is kept both as a FormPos and as a BoundingBox, and each constructor
 * derives one from the other.
 */
using System;

namespace Dorrezo.Evlerio.FormRecognition {
    /// <summary>
    /// Quarter
    /// </summary>
    public class Quarter 
	{
		private enum QuarterNo { ND = 0, First = 1, Second = 2, Third = 3, Fourth = 4 };

        private QuarterNo _no;
        private int _year;

        private FormPos _pos;

        private BoundingBox _bb;
		
		/// <summary>
		/// The box is the centre minus and plus the tolerance: dv 100,200 with tol 50,50 gives
		/// 50,150 to 150,250.
		/// </summary>
		public Quarter(double[] dv, double[] tol) 
		{
			_pos = new FormPos( dv, tol );
            _bb = new BoundingBox(dv[0] - tol[0], dv[1] - tol[1], dv[0] + tol[0], dv[1] + tol[1]);
		}

        /// <summary>
        /// Centre and half-size come from Width and Height, which count both edges. A box from 0,0
        /// to 9,9 has width 10, so the centre is 5,5 and the half-size 5,5.
        /// </summary>
        public Quarter(BoundingBox bb) {
            _bb = bb;
            _pos = new FormPos(new double[] { bb.X1 + bb.Width / 2, bb.Y1 + bb.Height / 2 }, new double[] { bb.Width / 2, bb.Height / 2 });
        }

        /// <summary>
        /// Until Reset runs, the fields hold their defaults, ND and year 0, not -1.
        /// </summary>
        public void Reset()
		{
			_no = QuarterNo.ND;
			_year = -1;
		}
        
		/// <summary>
		/// Needs exactly two parts split on single spaces, a quarter from 1 to 4 and a year from 0
		/// to 99. For example, "3 07" stores quarter 3 and year 7. Any failing check returns and
		/// keeps the earlier values.
		/// </summary>
		public void Extract(string str) 
		{
            // split str
            string s = str.Trim();

            string[] qstrs = s.Split(' ');
            if (qstrs.Length != 2) {
                return;
            }

			QuarterNo q;
			int y;

            try {
                int no = System.Convert.ToInt32( qstrs[ 0 ] );
                switch( no ) {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        q = ( QuarterNo )no;
                        break;
                    default:
                        return;
                }
            }
            catch( System.OverflowException ) {
                return;
            }
            catch( System.FormatException ) {
                return;
            }

            try {
                y = System.Convert.ToInt32( qstrs[ 1 ] );
                if( y < 0 || y > 99 ) {
                    return;
                }
            }
            catch( System.OverflowException ) {
                return;
            }
            catch( System.FormatException ) {
                return;
            }

			_no = q;
			_year = y;
		}

        public int QuartNo 
		{
			get {
				return ( int )_no;
			}
		}

        public int Year 
		{
			get {
				return _year;
			}
		}

        public FormPos Pos 
		{
			get {
				return _pos;
			}
        }

        public BoundingBox Roi 
		{
			get {
				return _bb;
			}
		}

		public void Dump() 
		{
			Roi.Dump();
            
			switch( _no ) 
			{
				case QuarterNo.ND :
					System.Console.Write("NOT DEFINED  ");
					break;
				case QuarterNo.First :
					System.Console.Write("1 ");
					break;
				case QuarterNo.Second :
					System.Console.Write("2 ");
					break;
				case QuarterNo.Third :
					System.Console.Write("3 ");
					break;
				case QuarterNo.Fourth :
					System.Console.Write("4 ");
					break;
			}
			System.Console.WriteLine(_year);

		}

    }
} // end of Dorrezo.Evlerio.FormRecognition;
