/*
 * Holds the mapping names that the Pdf417 and DataMatrix parsers compare against in CanHandle and
 * pass to Parse.
 */
using Dorrezo.Common;
using Dorrezo.Fxr.Common.Util;
using System.Xml.XPath;
using System.Xml.Serialization;

namespace Dorrezo.Fxr.Elements.ModelBuilder {
    public sealed class BarcodeTypeNames {
        public BarcodeTypeNames() {}

        public static string Pdf417 = "Pdf417";
        public static string DataMatrix =  "DataMatrix";
    }
}
