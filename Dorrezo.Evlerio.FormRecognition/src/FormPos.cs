using System;

namespace Dorrezo.Evlerio.FormRecognition
{
	/// <summary>
	/// A target position with a symmetric tolerance window; both arrays are expected to hold at
	/// least two values.
	/// </summary>
	public class FormPos
	{
		// 2-Element array
		private double[] _dv;
		// 2-Element array
		private double[] _dvtol;

		public FormPos (double[] dv, double[] tol)
		{
			_dv = dv;
			_dvtol = tol;
		}

		public bool Fits (double[] pos)
		{
			// Only a 2-element position is tested; anything else never fits.
			if (pos == null || pos.Length != 2)
				return false;

			double x1 = (_dv[0] - _dvtol[0]);
			double x2 = (_dv[0] + _dvtol[0]);

			double y1 = (_dv[1] - _dvtol[1]);
			double y2 = (_dv[1] + _dvtol[1]);

			// Bounds are inclusive, e.g. 740 with tolerance 50 accepts 690 through 790.
			if (pos[0] < x1 || pos[0] > x2)
				return false;
			if (pos[1] < y1 || pos[1] > y2)
				return false;

			return true;
		}

		public void Dump ()
		{
			Console.Write (_dv[0]+"/"+_dv[1]+" +-"+_dvtol[0]+"/"+_dvtol[1]);
		}

		/// <summary>
		/// Get absolute vector length and direction
		/// angle.
		/// </summary>
		/// <returns>Array of two double: [0] is length, [1] is angle</returns>
		public double[] GetDvAbsDir ()
		{
			if (_dv == null)
				return null;

			// calculat angle
			double[] s = new double[] {-1, 0};
			double[] da = new double[2];
			// A zero vector gives length 0, a division by zero and a NaN angle.
			da[0] = Math.Sqrt (_dv[0]*_dv[0] + _dv[1]*_dv[1]);
			// Cosine of the angle against the direction (-1, 0), e.g. (-3, 4) gives 3/5 = 0.6,
			// about 53.13 degrees.
			da[1] = ( _dv[0]*s[0] ) / da[0];
			// Acos gives 0 to 180 degrees, so vectors mirrored across the X axis get the same
			// angle.
			da[1] = (Math.Acos (da[1])*180.0) / 3.141592653589793; // rad to degree

			return da;
		}

		/// <summary>
		/// Get absolute vector length and direction
		/// angle.
		/// </summary>
		/// <param name="dv">2d vector as double[2]</param>
		/// <returns>Array of two double: [0] is length, [1] is angle</returns>
		public static double[] GetDvAbsDir (double[] dv)
		{
			if (dv == null || dv.Length != 2)
				return null;

			// calculat angle
			double[] s = new double[] {-1, 0};
			double[] da = new double[2];
			da[0] = Math.Sqrt (dv[0]*dv[0] + dv[1]*dv[1]);
			da[1] = ( dv[0]*s[0] ) / da[0];
			da[1] = (Math.Acos (da[1])*180.0) / 3.141592653589793; // rad to degree

			return da;
		}

		/// <summary>
		/// Calculate distance to a given position.
		/// Works only if both are positions on the
		/// same page.
		/// </summary>
		/// <param name="pos2">other position</param>
		public double GetDistance (FormPos pos2)
		{
			// Both positions must have offsets measured from the same origin for this to mean
			// anything.
			double xd = _dv[0] - pos2._dv[0];
			double yd = _dv[1] - pos2._dv[1];

			return Math.Sqrt (xd*xd + yd*yd);
		}
	}
}
