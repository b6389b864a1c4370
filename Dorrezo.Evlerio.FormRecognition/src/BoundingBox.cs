using System;

namespace Dorrezo.Evlerio.FormRecognition {
    /// <summary>
    /// the BoundingBox
    /// </summary>
    public class BoundingBox 
	{
        private double _x1;
        private double _y1;
        private double _x2;
        private double _y2;

		/// <summary>
		/// On malformed input, the box keeps whatever ExtractBBVals has set and only a message is
		/// printed; no exception reaches the caller.
		/// </summary>
		public BoundingBox( string bvals ) 
		{
			if( !ExtractBBVals( bvals ) ) {
                System.Console.WriteLine( "error while extracting the bb values" );
			}
		}

        public BoundingBox(int x1, int y1, int x2, int y2)
        {
            _x1 = x1;
            _y1 = y1;
            _x2 = x2;
            _y2 = y2;
        }

        public BoundingBox(double x1, double y1, double x2, double y2) {
            _x1 = x1;
            _y1 = y1;
            _x2 = x2;
            _y2 = y2;
        }

		/// <summary>
		/// Expects exactly four comma-separated integers "x1,y1,x2,y2"; coordinates are set to -1
		/// first, so a wrong count leaves all four at -1.
		/// </summary>
		private bool ExtractBBVals( string bvals ) 
		{
            string[] strs = bvals.Split( ',' );
            _x1 = -1;
            _y1 = -1;
            _x2 = -1;
            _y2 = -1;

			if( strs.Length != 4 ) 
			{
				return false;
			}

			try 
			{
                _x1 = System.Convert.ToInt32( strs[ 0 ] ); 
                _y1 = System.Convert.ToInt32( strs[ 1 ] ); 
                _x2 = System.Convert.ToInt32( strs[ 2 ] ); 
                _y2 = System.Convert.ToInt32( strs[ 3 ] ); 
			} 
			catch( Exception ) 
			{
				return false;
			}
			return true;
        }

        /// <summary>
        /// check whether the provided bb overlaps with this one
        /// </summary>
        /// <returns></returns>
		public bool Overlap( BoundingBox bb ) 
		{
			double tly = Y1;
			double oly = bb.Y1;
			double bry = Y2;
			double oby = bb.Y2;
			double brx = X2;
			double orx = bb.X2;
			double tlx = X1;
			double olx = bb.X1;
			
			bool over = true;

			if( tly > oby || oly > bry ) {	// check upper left y coordinate of bb
					// with lower right y coordinate of obb and vice versa
				over = false;
			}
			else	{
				if( brx < olx || orx < tlx ) {	// check lower right x coordinate of bb 
						// with upper left x coordinate of obb and vice versa
					over = false;
				}
			}

			return over;
		}
 
        public enum DispOrigin { ULToUL, ULToCenter, CenterToCenter };

        /// <summary>
        /// Returns bb2's reference point minus this box's: UL to UL, bb2 centre to this UL, or
        /// centre to centre. The centres use (X2 - X1) / 2 without the +1 of Width.
        /// </summary>
        public double[] CalcDisplacement(BoundingBox bb2, DispOrigin origin) {
            double[] disp = new double[2];
            // calc displacement of fmbb to lbb

            switch (origin) {
                case DispOrigin.ULToUL : // lbb upper left x corner to fmbb upper left x corner
                    disp[0] = bb2.X1 - X1;
                    // lbb upper left y corner to fmbb upper left y corner
                    disp[1] = bb2.Y1 - Y1;
                    break;
                case DispOrigin.ULToCenter :
                    disp[0] = bb2.X1 + (bb2.X2 - bb2.X1) / 2 - X1;
                    disp[1] = bb2.Y1 + (bb2.Y2 - bb2.Y1) / 2 - Y1;
                    break;
                case DispOrigin.CenterToCenter :
                    disp[0] = bb2.X1 + (bb2.X2 - bb2.X1) / 2 - (X1 + (X2 - X1) / 2);
                    disp[1] = bb2.Y1 + (bb2.Y2 - bb2.Y1) / 2 - (Y1 + (Y2 - Y1) / 2);
                    break;
            }

            return disp;
        }

        public double X1 {
			get {
				return _x1;
			}
			set {
				_x1 = value;
			}
        }

        public double Y1 {
			get {
				return _y1;
			}
			set {
				_y1 = value;
			}
        }

        public double X2 {
			get {
				return _x2;
			}
			set {
				_x2 = value;
			}
        }

        public double Y2 {
			get {
				return _y2;
			}
			set {
				_y2 = value;
			}
        }

        /// <summary>
        /// Inclusive pixel count, e.g. X1 0 and X2 9 give 10.
        /// </summary>
        public double Width {
            get {
                return (_x2 - _x1 + 1);
            }
        }

        public double Height {
            get {
                return (_y2 - _y1 + 1);
            }
        }

        /// <summary>
        /// print the bounding box coordinates to stdout
        /// </summary>
        public void Dump() {
			System.Console.WriteLine( "BB: " 
					+ X1 + ", " + Y1 + "; "
					+ X2 + ", " + Y2 );
        }
    }
} // end of Dorrezo.Evlerio.FormRecognition;
