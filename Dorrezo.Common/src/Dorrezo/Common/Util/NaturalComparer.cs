using System;
using System.Collections.Generic;

namespace Dorrezo.Common.Util
{
    public class NaturalComparer : IComparer<string>
    {
        /// <summary>
        /// Blank or whitespace-only strings sort before all others and are equal to each other.
        /// </summary>
        public int Compare(string s1, string s2)
        {
            if (string.IsNullOrWhiteSpace(s1) && string.IsNullOrWhiteSpace(s2)) return 0; 
            if (string.IsNullOrWhiteSpace(s1)) return -1; 
            if (string.IsNullOrWhiteSpace(s2)) return 1; 

            var len1 = s1.Length;
            var len2 = s2.Length;
            var marker1 = 0;
            var marker2 = 0;

            // Walk through two the strings with two markers.
            while (marker1 < len1 && marker2 < len2)
            {
                var ch1 = s1[marker1];
                var ch2 = s2[marker2];

                // Some buffers we can build up characters in for each chunk.
                var space1 = new char[len1];
                // The buffers are the full string length, so the unused tail stays as '\0'
                // characters and becomes part of the chunk strings.
                var loc1 = 0;

                var space2 = new char[len2];
                var loc2 = 0;

                // Walk through all following characters that are digits or
                // characters in BOTH strings starting at the appropriate marker.
                // Collect char arrays.
                do
                {
                    space1[loc1++] = ch1;
                    marker1++;

                    if(marker1 < len1)
                    {
                        ch1 = s1[marker1];
                    }
                    else
                    {
                        break;
                    }

                }
                while (char.IsDigit(ch1) == char.IsDigit(space1[0]));

                do
                {
                    space2[loc2++] = ch2;
                    marker2++;

                    if(marker2 < len2)
                    {
                        ch2 = s2[marker2];
                    }
                    else
                    {
                        break;
                    }

                }
                while (char.IsDigit(ch2) == char.IsDigit(space2[0]));

                // If we have collected numbers, compare them numerically.
                // Otherwise, if we have strings, compare them alphabetically.
                var str1 = new string(space1);
                var str2 = new string(space2);

                int result;
                if (char.IsDigit(space1[0]) && char.IsDigit(space2[0]))
                {
                    // Digit runs of any length are compared by their length without leading zeros,
                    // then digit by digit. Leading zeros are lost, so "007" equals "7".
                    var thisNumericChunk = new string(space1, 0, loc1).TrimStart('0');
                    var thatNumericChunk = new string(space2, 0, loc2).TrimStart('0');
                    result = thisNumericChunk.Length != thatNumericChunk.Length
                        ? thisNumericChunk.Length.CompareTo(thatNumericChunk.Length)
                        : Math.Sign(string.CompareOrdinal(thisNumericChunk, thatNumericChunk));
                }
                else
                {
                    // Uses culture-sensitive string comparison.
                    result = str1.CompareTo(str2);
                }

                if (result != 0)
                {
                    return result;
                }
            }

            // When every compared chunk is equal, the shorter string sorts first, for example "a1"
            // before "a1b".
            return len1 - len2;
        }
    }
}
