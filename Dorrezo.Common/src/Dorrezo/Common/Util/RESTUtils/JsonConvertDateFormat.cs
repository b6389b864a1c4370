namespace Dorrezo.Common.Util.RESTUtils
{
    /// <summary>
    /// Chooses how DateTime values are written when serialising to JSON.
    /// </summary>
    public enum JsonConvertDateFormat
    {
        /// <summary>
        /// ISO 8601 date format style
        /// </summary>
        ISO_8601,
        /// <summary>
        /// Java Script style date and time
        /// </summary>
        JavaScriptDateTime,
        /// <summary>
        /// The serializer's own handling of dates
        /// </summary>
        DefaultFormat,
        /// <summary>
        /// xsd:dateTime text without offset (yyyy-MM-ddTHH:mm:ss)
        /// </summary>
        xmlDateTimeString
    }
}
