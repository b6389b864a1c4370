using System;
using System.Collections.Generic;

namespace Bellanix.Lib
{
    /// <summary>
    /// An inclusive page range. Unset, it runs from 1 to int.MaxValue, so a caller caps To at its
    /// page count.
    /// </summary>
    public class Range
    {
        private int from = 1;
        private int to = int.MaxValue;

        public int From
        {
            get { return from; }
            set { from = value; }
        }

        public int To
        {
            get { return to; }
            set { to = value; }
        }

        /// <summary>
        /// Reads "[from][-][to]": "3" is page 3 alone, "2-5" pages 2 to 5, "-5" pages 1 to 5 and
        /// "3-" page 3 to the end. A bound that is left out keeps its default.
        /// </summary>
        public void ParseRange(string range)
        {
            string s = (range ?? "").Trim();
            int dash = s.IndexOf('-');
            if (dash < 0)
            {
                if (s.Length > 0)
                {
                    from = Conversions.AsInteger(s);
                    to = from;
                }
                return;
            }
            string first = s.Substring(0, dash).Trim();
            string last = s.Substring(dash + 1).Trim();
            if (first.Length > 0) from = Conversions.AsInteger(first);
            if (last.Length > 0) to = Conversions.AsInteger(last);
        }

        /// <summary>
        /// The page numbers From to To in ascending order; empty when From lies above To.
        /// </summary>
        public int[] Values
        {
            get
            {
                List<int> values = new List<int>();
                for (long i = from; i <= to; i++)
                {
                    values.Add((int)i);
                }
                return values.ToArray();
            }
        }
    }
}
