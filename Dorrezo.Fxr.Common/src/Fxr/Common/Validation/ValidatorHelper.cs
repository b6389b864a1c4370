using System;
using System.Text.RegularExpressions;
using System.Globalization;
using Dorrezo.Common;

namespace Dorrezo.Fxr.Common.Validation
{
	/// <summary>
	///   Validator helper class which provides a serie of validation checks 
	///   which are specificaly needed by validators done in Fixed Sync.
	/// </summary>
	public static class ValidatorHelper
	{
		#region public methods

		/// <summary>
		///   Try to get a float number from a string value
		/// </summary>
		/// <param name="value">string value which should be converted</param>
		/// <param name="floatValue">float value got from the string using invariant culture info</param>
		/// <returns>true if the string could be successfully converted, else false</returns>
		public static bool TryToGetFloatValue(string value, out float floatValue)
		{
			// A dot means invariant parsing; otherwise the current culture is used, so "1,5" can
			// be 1.5 or 15 depending on the culture.
			return value.Contains(@".")
					   ? float.TryParse(value, NumberStyles.Any,
							CultureInfo.InvariantCulture.NumberFormat, out floatValue)
					   : float.TryParse(value, NumberStyles.Any,
							CultureInfo.CurrentCulture.NumberFormat, out floatValue);
		}

		/// <summary>
		///   Try to get a integer number from a string value
		/// </summary>
		/// <param name="value">string value which should be converted</param>
		/// <param name="intValue">integer value got from the string</param>
		/// <returns>true if the string could be successfully converted, else false</returns>
		public static bool TryToGetIntValue(string value, out int intValue)
		{
			// Invariant integer parsing accepts a leading sign and surrounding whitespace but no
			// thousands separators.
			return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture.NumberFormat, out intValue);
		}

		/// <summary>
		///   Check if a value contains a double value
		/// </summary>
		/// <param name="value">the value to check</param>
		/// <returns>true if value contains a float (double) value, else false</returns>
		public static bool IsFloatValue(string value)
		{
			return float.TryParse(value, NumberStyles.Any,
				CultureInfo.InvariantCulture.NumberFormat, out _) ||
                MatchPattern(value, @"^(?=.*\d)\$?[+-]?[\d,]*(\.\d*)?$");
		}

		/// <summary>
		///   Check if a value contains a boolean value
		/// </summary>
		/// <param name="value">the value to check</param>
		/// <returns>true if value contains a boolean value, else false</returns>
		public static bool IsBoolValue(string value)
		{
			return bool.TryParse(value, out _);
		}

		/// <summary>
		///   Check wether a value is contains a boolean value that is true
		/// </summary>
		/// <param name="value">the value to check</param>
		/// <returns>true if value contains a boolean value and is true, else false</returns>
		public static bool IsBoolValueTrue(string value)
		{
			bool result;
			// The second parse repeats the first and only supplies the parsed result.
			return IsBoolValue(value) && bool.TryParse(value, out result) && result;
		}

		/// <summary>
		///   Check a value against an expected value (case insensitive)
		/// </summary>
		/// <param name="value">the value to check</param>
		/// <param name="expected">expected value to compare with</param>
		/// <returns>true if the value is equal to the expected, else false</returns>
		public static bool IsExpectedValue(string value, string expected)
		{
			if (!string.IsNullOrEmpty(value))
			{
				// The comparison ignores case and uses the invariant culture.
				return string.Compare(value, expected, true, CultureInfo.InvariantCulture) == 0;
			}
			return false;
		}

		/// <summary>
		///   Check if a value contains an integer value
		/// </summary>
		/// <param name="value">the value to check</param>
		/// <returns>true if value contains a integer value, else false</returns>
		public static bool IsIntValue(string value)
		{
            return int.TryParse(value, NumberStyles.Integer,
                CultureInfo.InvariantCulture.NumberFormat, out _) ||
                MatchPattern(value, @"^\d+$");
		}

		/// <summary>
		///   Check wether a string value length is within a specified interval
		/// </summary>
		/// <param name="value">string value to check</param>
		/// <param name="lowerBound">lower end of the interval, must be greater or equal than zero</param>
		/// <param name="upperBound">upper end of the interval, must be greater or equal than zero</param>
		/// <returns>true if the value is within the interval, else false</returns>
		public static bool IsStringLengthWithinInterval(string value, int lowerBound, int upperBound)
		{
			// Null or empty always fails, whatever the lower bound is.
			if (!string.IsNullOrEmpty(value))
			{
				return value.Length >= lowerBound && value.Length <= upperBound;
			}
			return false;
		}

		/// <summary>
		///   Check whether a float value is within an from lowerBoud to upperBound given interval.
		/// </summary>
		/// <param name="value">float value to check</param>
		/// <param name="lowerBound">lower end of the interval, must be greater or equal than zero</param>
		/// <param name="upperBound">upper end of the interval, must be greater or equal than lowBound</param>
		/// <returns>true if the value is within the interval, else false</returns>
		public static bool IsWithinInterval(string value, float lowerBound, float upperBound)
		{
			if (!string.IsNullOrEmpty(value))
			{
				// An unparsable value fails as being outside the interval.
				if (TryToGetFloatValue(value, out var floatValue))
				{
					return floatValue >= lowerBound && floatValue <= upperBound;
				}
			}
			return false;
		}

		/// <summary>
		///   Check whether a int value is within a from lowerBound to upperBound given interval.
		/// </summary>
		/// <param name="value">int value to check</param>
		/// <param name="lowerBound">lower end of the interval, must be greater or equal than zero</param>
		/// <param name="upperBound">upper end of the interval, must be greater or equal than lowBound</param>
		/// <returns>true if the value is within the interval, else false</returns>
		public static bool IsWithinInterval(string value,  int lowerBound, int upperBound)
		{
			if (!string.IsNullOrEmpty(value))
			{
				// Bounds are inclusive, so 10 passes the interval 1 to 10.
				if (TryToGetIntValue(value, out var intValue))
				{
					return intValue >= lowerBound && intValue <= upperBound;
				}
			}
			return false;
		}

		/// <summary>
		///   Check wether a string value matches a given pattern
		/// </summary>
		/// <param name="value">string value to match the pattern against</param>
		/// <param name="pattern">the match pattern in .net regex style</param>
		/// <returns>true if the value matches, else false</returns>
		public static bool MatchPattern(string value, string pattern)
		{
			// An empty pattern throws before the value is checked.
			Guard.ArgumentNotNullOrEmptyString(pattern, "pattern");

			if (!string.IsNullOrEmpty(value))
			{
				// A new compiled Regex is built on every call; a malformed pattern throws
				// ArgumentException here.
				var reg = new Regex(pattern, RegexOptions.Compiled);
				var m = reg.Match(value);
				return m.Success;
			}
			return false;
		}
		#endregion
	}
}
