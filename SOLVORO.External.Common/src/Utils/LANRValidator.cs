/*
 * Accepts a LANR only if it is nine digits, is not one of two rejected values, has a correct check
 * digit in position seven, and ends in a KTab value present in the Fachgruppen resource. The
 * checks run in that order and stop at the first failure.
 */
namespace SOLVORO.External.Common.Utils 
{
    using SOLVORO.External.Common.DataObjects;
    public class LANRValidator
    {
        public static bool ValidateLanr(string LANR)
        {
            if (LANR == null || LANR.Length == 0)
            {
                return false;
                }
            if (LANR.Length != 9)
            {
                return false;
            }
            for (int i = 0; i < 9; ++i)
            {
                if (!char.IsDigit(LANR[i]))
                {
                    return false;
                }
            }
            if (LANR.CompareTo("999999900") == 0 || LANR.CompareTo("888888800") == 0)
            {
                return false;
            }
            if (!IsValidPruefZiffer(LANR))
            {
                return false;
            }
            if (!IsFachGroupCodeCorrect(LANR))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// The last two digits must match some KTabValue in the resource; if the resource could not
        /// be loaded, every LANR fails here.
        /// </summary>
        private static bool IsFachGroupCodeCorrect(string LANR)
        {
            var fgs = Fachgruppenutil.GetFachgruppenFromRessource();
            string fachgruppenCode = (LANR.Length >= 9) ? LANR.Substring(7) : string.Empty;
            if (string.IsNullOrEmpty(LANR))
            {
                return false;
            }
            var singleFachgruppe = fgs.Find(delegate(FachgruppenCode fg)
            {
                return fg.KTabValue.CompareTo(fachgruppenCode) == 0;
            });
            return singleFachgruppe != null;
        }
        /// <summary>
        /// Digits one to six are weighted 4, 9, 4, 9, 4, 9, and the seventh digit must equal 10
        /// minus the sum modulo 10, or 0 when that remainder is 0. For example, 123456 gives 144,
        /// remainder 4, so the seventh digit must be 6. Numbers starting "555555" skip the check.
        /// </summary>
        private static bool IsValidPruefZiffer(string LANR)
        {
            if (LANR.StartsWith("555555"))
            {
                return true;
            }
            int pruefZifferSumme = int.Parse(LANR[0].ToString())*4 +
                    int.Parse(LANR[1].ToString())*9 +
                    int.Parse(LANR[2].ToString())*4 +
                    int.Parse(LANR[3].ToString())*9 +
                    int.Parse(LANR[4].ToString())*4 +
                    int.Parse(LANR[5].ToString())*9;
            int pruefZifferVerlgeich = 0;
            int rest = pruefZifferSumme%10;
            if (rest != 0)
            {
                pruefZifferVerlgeich = 10 - rest;
            }
            return (int.Parse(LANR[6].ToString()) == pruefZifferVerlgeich);
        }
    }
}
