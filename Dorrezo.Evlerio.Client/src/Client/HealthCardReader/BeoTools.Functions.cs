/*
 * Works out calendar quarters for the card-reader code and holds two enums. A Quarter pairs a
 * quarter index with a year. It can be made from a date or from checked values, moved forward or
 * back by whole quarters with operator +, and turned into the last second of that quarter.
 */
using System;

namespace Dorrezo.Evlerio.Client.HealthCardReader
{
    public class BeoTools
    {
        internal class Quarter
        {
            private QuarterIndex _Quarter;
            private int _Year;


            /// <summary>
            /// Leaves the index at Undefined and the year at 0, so GetEndDate on such an instance
            /// returns DateTime.MinValue.
            /// </summary>
            public Quarter()
            {
            }

            public Quarter(DateTime date)
            {
                _Year = date.Year;
                _Quarter = GetQuarterIndex(date);
            }

            public Quarter(QuarterIndex quarterIndex, int year)
            {
                // Rejects Undefined and years outside 0 to 9999, so every Quarter built here,
                // including each result of operator +, has a real index.
                if (quarterIndex == QuarterIndex.Undefined)
                {
                    throw new ArgumentException("quarterIndex");
                }
                if (year < 0 || year > 9999)
                {
                    throw new ArgumentException("year");
                }

                this._Year = year;
                this._Quarter = quarterIndex;
            }

            /// <summary>
            /// Ermittelt die Quartals Nummer (<see cref="QuarterIndex"/>) zu
            /// einem Datum 
            /// </summary>
            /// <param name="date">
            /// Datum aus dem das Quartal extrahiert werden soll
            /// </param>
            /// <returns>
            /// <see cref="QuarterIndex"/>
            /// </returns>
            public static QuarterIndex GetQuarterIndex(DateTime date)
            {
                // Integer division maps months 1 to 3 to First, 4 to 6 to Second and so on: May
                // gives (5 + 2) / 3 = 2, December gives (12 + 2) / 3 = 4.
                return (QuarterIndex)((((date.Month) + 2) / 3));
            }

            /// <summary>
            /// Gives 23:59:59 on the last day of the quarter; any other index, such as Undefined,
            /// returns DateTime.MinValue instead of throwing.
            /// </summary>
            public static DateTime GetEndDate(QuarterIndex quarter, int year)
            {
                switch (quarter)
                {
                    case QuarterIndex.First:
                        return new DateTime(year, 3, 31, 23, 59, 59);
                    case QuarterIndex.Second:
                        return new DateTime(year, 6, 30, 23, 59, 59);
                    case QuarterIndex.Third:
                        return new DateTime(year, 9, 30, 23, 59, 59);
                    case QuarterIndex.Fourth:
                        return new DateTime(year, 12, 31, 23, 59, 59);
                    default:
                        return DateTime.MinValue;
                }
            }

            public DateTime GetEndDate()
            {
                return GetEndDate(this._Quarter, this._Year);
            }


            public static Quarter operator +(Quarter q1, int quarters)
            {
                // Counting quarters as year * 4 + index turns the shift into plain integer
                // addition, and a negative count moves backwards.
                int t = ((q1._Year * 4) + (int)q1._Quarter) + quarters;
                
                int q = t % 4;
                int y = t / 4;
                // A remainder of 0 means the fourth quarter of the year before: Q3 2020 + 1 gives
                // t = 8084, q = 0, so q becomes 4 and y stays 2020. Q4 2020 + 1 gives t = 8085, q
                // = 1 and y = 2021.
                if (q == 0)
                {
                    q = 4;
                    y--;
                }
                
                // Goes through the checking constructor, so a result year outside 0 to 9999 throws
                // ArgumentException.
                return new Quarter((QuarterIndex)q, y);
            }


        } // Quarter


        //----------------------------------------------------------------------
        public enum GenderDef
        {
            Empty = 0,
            Male = 1,
            Female = 2,
            Undefined = 3,
            Divers = 4

        } // GenderDef


        //----------------------------------------------------------------------
        internal enum QuarterIndex
        {
            /// <summary>
            /// Undefined is 0, which is also the default of the _Quarter field; First to Fourth
            /// equal the quarter numbers that GetQuarterIndex and operator + cast to and from.
            /// </summary>
            Undefined = 0,
            First = 1,
            Second = 2,
            Third = 3,
            Fourth = 4

        } // QuarterIndex

    } // BeoTools

} // namespace
