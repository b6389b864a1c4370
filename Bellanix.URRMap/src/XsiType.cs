using System;

namespace Bellanix.URRMap
{
    public class XsiType
    {
        public const string XMLNS_XSI_URI = "http://www.w3.org/2001/XMLSchema-instance";

        /// <summary>
        /// Unknown names are logged and mapped to BELLANIX_UNKNOWN instead of throwing; names are
        /// matched case-sensitively.
        /// </summary>
        public static XSI_TYPE ToXsiType(string xsitype)
        {
            try
            {
                return (XSI_TYPE) Enum.Parse(typeof(XSI_TYPE), xsitype);
            }
            catch (System.ArgumentException ex)
            {
                Console.WriteLine("URRMap.Decoder-Problem: Unknown XSI:TYPE \"{0}\"", xsitype);
                Console.WriteLine(ex.StackTrace);
                return XSI_TYPE.BELLANIX_UNKNOWN;
            }
        }

    }
}
