/*
 * Validates a nine-digit LANR in stages: basic shape checks, then a fixed set of dummy numbers
 * that pass outright, then a weighted checksum over the first six digits and a check of the last
 * two digits. Failures come back as combined status flags plus one message line each.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Dorrezo.Common.Diagnostics;
using StringBuilder = System.Text.StringBuilder;

namespace Dorrezo.Common.Util
{
    public class LANRValidator
    {
        /// <summary>
        /// Matches nine characters: six 5s, any two digits, and a final digit from 1 to 9.
        /// </summary>
        private static Regex _rxASVDummyMatch = new Regex(@"^555555\d\d[1-9]$", RegexOptions.Compiled);
        private static Regex _rxFGCodeMatch = new Regex(@"^\d\d$", RegexOptions.Compiled);

        /// <summary>
        /// True only when no flag at all is set; the messages are discarded.
        /// </summary>
        public static bool Validate(string LANR)
        {
            string errorMessages;
            LANRValidationStatus lanrStatus = ValidateLANR(LANR, out errorMessages);
            return lanrStatus == LANRValidationStatus.LANRValid;
        }


        public static LANRValidationStatus ValidateLANR(string lanr, out string errorMessages)
        {
            LANRValidationStatus flags = LANRValidationStatus.LANRValid;
            errorMessages = string.Empty;
            StringBuilder sb = new System.Text.StringBuilder();

		    // A basic error returns at once with a single message, so the checksum and
		    // last-two-digit checks only run on nine-digit numeric input.
		    validateBasics(lanr, ref flags, out var errorMessageBasics);
            if (flags != LANRValidationStatus.LANRValid)
            {
                errorMessages = errorMessageBasics;
                return flags;
            }

           // Dummy numbers skip the checksum and last-two-digit checks entirely.
           if (isValidDummy(lanr))
            {
                return LANRValidationStatus.LANRValid;
            }

            if (!HasValidChecksum(lanr))
            {
                sb.AppendLine(SR.LANRValidationInvalidChecksum);
                flags |= LANRValidationStatus.LANRValidationInvalidChecksum;
            }

            // The last two digits must not be "00". This failure and a checksum failure can both
            // be set in one result.
            string fg = lanr.Substring(7);
            if (fg == "00" || !_rxFGCodeMatch.IsMatch(fg))
            {
                sb.AppendLine(SR.LANRValidationInvalidFGCode);
                flags |= LANRValidationStatus.LANRValidationInvalidFGCode;
            }

            errorMessages = sb.ToString();
            return flags;
        }

        private static bool isValidDummy(string lanr)
        {
            if (_rxASVDummyMatch.IsMatch(lanr))
            {
                return true;
            }

            if (string.Compare(lanr, @"999999900", StringComparison.Ordinal) == 0 ||
                string.Compare(lanr, @"111111100", StringComparison.Ordinal) == 0 ||
                string.Compare(lanr, @"222222200", StringComparison.Ordinal) == 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks stop at the first failure, in this order: null or empty, length other than 9, any
        /// non-digit, then the one rejected dummy value. flags is only ORed, never cleared.
        /// </summary>
        private static void validateBasics(string lanr, ref LANRValidationStatus flags, out string errorMessages)
        {
            errorMessages = string.Empty;
            if (string.IsNullOrEmpty(lanr))
            {
                errorMessages = SR.LANRValidationValueIsEmptyOrNotNumeric;
                flags |= LANRValidationStatus.LANRValidationValueIsEmptyOrNotNumeric;
            }
            else if (!(lanr.Length == 9))
            {
                errorMessages = SR.LANRValidationInvalidLength;
                flags |= LANRValidationStatus.LANRValidationInvalidLength;
            }
            else if (!lanr.All(char.IsDigit))
            {
                errorMessages = SR.LANRValidationValueIsEmptyOrNotNumeric;
                flags |= LANRValidationStatus.LANRValidationValueIsEmptyOrNotNumeric;
            }
            else if (string.Compare(lanr, @"888888800", StringComparison.Ordinal) == 0)
                {
                errorMessages = SR.LANRValidationValueIsDummyValue;
                flags |= LANRValidationStatus.LANRValidationValueIsDummyValue;
            }
        }

        /// <summary>
        /// Works like ValidateLANR without the last-two-digit check: basic failures give false,
        /// dummies give true, and otherwise the checksum decides.
        /// </summary>
        public static bool ValidateLANRChecksum(string LANR)
        {
            string errorMessages;
            var flags = LANRValidationStatus.LANRValid;
            validateBasics(LANR, ref flags, out errorMessages);

            if (flags != LANRValidationStatus.LANRValid)
            {
                return false;
            }

            if (isValidDummy(LANR))
            {
                return true;
            }

            return HasValidChecksum(LANR);
        }

        /// <summary>
        /// Digits one to six are weighted 4, 9, 4, 9, 4, 9. The seventh digit must equal 10 minus
        /// the last digit of the sum, or 0 when that digit is 0. Example: 123456 gives
        /// 4+18+12+36+20+54 = 144 and 10 - 4 = 6, so 1234566 passes.
        /// </summary>
        private static bool HasValidChecksum(string LANR)
        {
            int Pruefziffer = int.Parse(LANR.Substring(6, 1));
            int Summanden = Convert.ToInt32(LANR[0].ToString()) * 4 +
                            Convert.ToInt32(LANR[1].ToString()) * 9 +
                            Convert.ToInt32(LANR[2].ToString()) * 4 +
                            Convert.ToInt32(LANR[3].ToString()) * 9 +
                            Convert.ToInt32(LANR[4].ToString()) * 4 +
                            Convert.ToInt32(LANR[5].ToString()) * 9;

            int result;

            int modulo = Summanden % 10;

            if (modulo == 0)
                result = 0;
            else
            {
                result = 10 - modulo;
            }

            if (result == Pruefziffer)
            {
                return true;
            }

            return false;
        }
    }
}
