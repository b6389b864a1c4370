using System;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// The dates from which new DMP documentation rules apply (each the first day of a quarter) and
    /// the checks whether a date or a documentation falls before one. A check without a date judges
    /// today; a missing date counts as today; a documentation is judged by its CompareDate (its
    /// signature date, else its creation date, else today).
    /// </summary>
    public static class DmpUtilities
    {
        private static DateTime QuarterStart(int year, int quarter)
        {
            return new DateTime(year, 3 * (quarter - 1) + 1, 1);
        }

        private static bool IsBefore(DateTime? checkDate, int year, int quarter)
        {
            return (checkDate ?? DateTime.Today).Date < QuarterStart(year, quarter);
        }

        private static bool IsBefore(DmpDocumentation doc, int year, int quarter)
        {
            return IsBefore(doc.CompareDate, year, quarter);
        }

        public static bool IsPreQ32015()
        {
            return IsBefore((DateTime?)null, 2015, 3);
        }

        public static bool IsPreQ32015(DateTime? checkDate)
        {
            return IsBefore(checkDate, 2015, 3);
        }

        public static bool IsPreQ32017()
        {
            return IsBefore((DateTime?)null, 2017, 3);
        }

        public static bool IsPreQ32017(DateTime? checkDate)
        {
            return IsBefore(checkDate, 2017, 3);
        }

        public static bool IsPreQ12018()
        {
            return IsBefore((DateTime?)null, 2018, 1);
        }

        public static bool IsPreQ12018(DateTime? checkDate)
        {
            return IsBefore(checkDate, 2018, 1);
        }

        public static bool IsPreQ22018()
        {
            return IsBefore((DateTime?)null, 2018, 2);
        }

        public static bool IsPreQ22018(DateTime? checkDate)
        {
            return IsBefore(checkDate, 2018, 2);
        }

        public static bool IsPreQ22021()
        {
            return IsBefore((DateTime?)null, 2021, 2);
        }

        public static bool IsPreQ22021(DateTime? checkDate)
        {
            return IsBefore(checkDate, 2021, 2);
        }

        public static bool IsDocumentationPreQ42018(DmpDocumentation doc)
        {
            return IsBefore(doc, 2018, 4);
        }

        public static bool IsDocumentationPreQ12019(DmpDocumentation doc)
        {
            return IsBefore(doc, 2019, 1);
        }

        public static bool IsDocumentationPreQ22019(DmpDocumentation doc)
        {
            return IsBefore(doc, 2019, 2);
        }

        public static bool IsDocumentationPreQ22021(DmpDocumentation doc)
        {
            return IsBefore(doc, 2021, 2);
        }

        public static bool IsDocumentationPreQ32021(DmpDocumentation doc)
        {
            return IsBefore(doc, 2021, 3);
        }

        public static bool IsDocumentationPreQ22023(DmpDocumentation doc)
        {
            return IsBefore(doc, 2023, 2);
        }

        public static bool IsDocumentationPreQ42023(DmpDocumentation doc)
        {
            return IsBefore(doc, 2023, 4);
        }

        public static bool IsDocumentationPreQ22024(DmpDocumentation doc)
        {
            return IsBefore(doc, 2024, 2);
        }

        public static bool IsDocumentationPreQ42024(DmpDocumentation doc)
        {
            return IsBefore(doc, 2024, 4);
        }

        public static bool IsDocumentationPreQ42026(DmpDocumentation doc)
        {
            return IsBefore(doc, 2026, 4);
        }
    }
}
