/*
 * Splits an eight-character string at fixed positions into day, month and year (two, two and four
 * characters) and parses each part. A part is left null when it is not a number or is zero.
 */
namespace Dorrezo.Evlerio.Module.Patient.PatientManagement
{
    public class Date
    {
        #region Constructors

        public Date( string date )
        {
            // The input needs at least eight characters or Substring throws. For example,
            // "05031999" gives Day 5, Month 3 and Year 1999, while "00001999" sets only Year 1999.
            string d = date.Substring(0, 2);
            string m = date.Substring(2, 2);
            string y = date.Substring(4, 4);
            
            Day   = ParseInt(d);
            Month = ParseInt(m);
            Year  = ParseInt(y);
        }

        #endregion Constructors

        #region Properties

        public int? Year { get; private set; }

		public int? Month { get; private set; }
        
		public int? Day { get; private set; }

        #endregion Properties

        #region Methods

        private static int? ParseInt(string text)
        {
            int value;

            // Zero counts like unparsable text, so a "00" part reads as unknown rather than as 0.
            if (int.TryParse(text, out value) && value != 0)
                return value;
            else
                return null;
        }
        #endregion Methods
    }

}
