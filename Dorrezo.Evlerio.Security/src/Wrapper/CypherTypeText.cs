using System;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    /// <summary>
    /// Provides methods for the conversion from CypherType to String and vice versa.
    /// </summary>
    public class CypherTypeText
    {
        /// <summary>
        /// Converts CypherType to String.
        /// </summary>
        /// <param name="t">The cypher type to convert.</param>
        /// <returns>The converted cypher type as a string.</returns>
        public static String GetText(CypherType t)
        {
            // Any type without its own case, including Undefined and combined flags, is shown as
            // "Leistung".
            switch (t)
            {
                case CypherType.Blankoziffer:
                    return "Blankoziffer";
                case CypherType.DMPZiffer:
                    return "DMP-Ziffer";
                case CypherType.Impfziffer:
                    return "Impfziffer";
                case CypherType.Informationsziffer:
                    return "Informationsziffer";
                case CypherType.Leistung:
                    return "Leistung";
                // The text contains a non-ASCII character and must stay in the same encoding as
                // the matching case in GetType.
                case CypherType.Praxisgebühr:
                    return "Praxisgebühr";
                case CypherType.VorEinschreibeLeistung:
                    return "VorEinschreibeLeistung";
                default:
                    return "Leistung";
            }
        }
        /// <summary>
        /// Converts String to CypherType.
        /// </summary>
        /// <param name="t">The text to convert.</param>
        /// <returns>The converted cypher type.</returns>
        public static CypherType GetType(String t)
        {
            // Matching is exact and case-sensitive. Unknown, empty or null text falls back to
            // Leistung, so GetType(GetText(x)) returns Leistung for any unnamed type.
            switch (t)
            {
                case "Blankoziffer":
                    return CypherType.Blankoziffer;
                case "DMP-Ziffer":
                    return CypherType.DMPZiffer;
                case "Impfziffer":
                    return CypherType.Impfziffer;
                case "Informationsziffer":
                    return CypherType.Informationsziffer;
                case "Leistung":
                    return CypherType.Leistung;
                case "Praxisgebühr":
                    return CypherType.Praxisgebühr;
                case "VorEinschreibeLeistung":
                    return CypherType.VorEinschreibeLeistung;
                default:
                    return CypherType.Leistung;
            }
        }
    }
}
