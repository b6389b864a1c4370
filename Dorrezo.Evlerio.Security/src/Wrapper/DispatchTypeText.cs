using System;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    /// <summary>
    /// Provides methods for the conversion from DispatchType to String and vice versa.
    /// </summary>
    public class DispatchTypeText
    {
        /// <summary>
        /// Converts DispatchType to String.
        /// </summary>
        /// <param name="t">The dispatch type to convert.</param>
        /// <returns>The converted dispatch type as a string.</returns>
        public static String GetText(DispatchType t)
        {
            // Any unlisted value gives an empty string, and GetType maps an empty string to Both,
            // so such a value does not survive the round trip.
            switch (t)
            {
                case DispatchType.Online:
                    return "El. Versand";
                case DispatchType.Offline:
                    return "Belegdruck";
                case DispatchType.Both:
                    return "El. Versand / Belegdruck";
                default:
                    return String.Empty;
            }
        }
        /// <summary>
        /// Converts String to DispatchType.
        /// </summary>
        /// <param name="t">The text to convert.</param>
        /// <returns>The converted dispatch type.</returns>
        public static DispatchType GetType(String t)
        {
            // Matching is exact and case-sensitive; null or unknown text defaults to Both rather
            // than failing.
            switch (t)
            {
                case "El. Versand":
                    return DispatchType.Online;
                case "Belegdruck":
                    return DispatchType.Offline;
                case "El. Versand / Belegdruck":
                    return DispatchType.Both;
                default:
                    return DispatchType.Both;
            }
        }
    }
}
