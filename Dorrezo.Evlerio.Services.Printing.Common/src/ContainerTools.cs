/*
 * Converts objects to and from binary and XML text, and copies objects by sending them through one
 * of these forms and back. The binary path uses BinaryFormatter: SerializeObjectToBytes writes an
 * object graph and DeserializeObjectFromBytes reads it back. SerializeObjectToString turns those
 * bytes into text. The XML path uses an XmlSerializer built for the object's runtime type (or a
 * given type) over UTF-8 text. CloneObjectXml and CloneObjectBin each chain one pair of these
 * methods. DeserializePointFromXml reads the x and y values by plain string scanning, and all
 * members are static with no shared state.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Services.Printing.Common
{
    /// <summary>
    /// Hilfsklasse, um Container zu bearbeiten.
    /// </summary>
    public abstract class ContainerTools
    {
        /// <summary>
        /// Serialisiert das übergebene Objekt in einen byte-Array.
        /// </summary>
        /// <param name="objectToSerialize">Zu serialisierendes Objekt.</param>
        /// <returns></returns>
        public static byte[] SerializeObjectToBytes(object objectToSerialize)
        {
            if (objectToSerialize == null)
            {
                // A null input yields null, not an empty array.
                return null;
            }
            var actBF = new BinaryFormatter();
            using (var actMemStream = new MemoryStream())
            {
                actBF.Serialize(actMemStream, objectToSerialize);
                // ToArray copies only the bytes written, so the result has exactly the serialized
                // length.
                return actMemStream.ToArray();
            }
        }

        /// <summary>
        /// Serialisiert das übergebene Objekt in einen String.
        /// </summary>
        /// <param name="objectToSerialize">Zu serialisierendes Objekt.</param>
        /// <returns></returns>
        public static string SerializeObjectToString(object objectToSerialize)
        {
            var bytes = SerializeObjectToBytes(objectToSerialize);
            // ISO-8859-1 maps every byte 0–255 to one char of the same value, so the string has
            // one char per byte and no byte is replaced or merged.
            return bytes == null ? null : Encoding.GetEncoding("iso-8859-1").GetString(bytes);
        }

        /// <summary>
        /// Serializes the object to XML.
        /// </summary>
        /// <param name="objectToSerialize">To serialize.</param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Mobility", "CA1502:AvoidExcessiveComplexity")]
        public static string SerializeObjectToXml(object objectToSerialize)
        {
            if (objectToSerialize == null)
            {
                // Null yields an empty string, which DeserializeObjectFromXml treats as "no
                // object" and answers with null.
                return string.Empty;
            }

            using (var memStream = new MemoryStream())
            {
                try
                {
                    // The serializer is built for the runtime type, so a derived object is written
                    // with its own members, not those of a declared base type.
                    var xmlSerialize = new XmlSerializer(objectToSerialize.GetType());
                    xmlSerialize.Serialize(memStream, objectToSerialize);
                }
                catch (Exception e)
                {
                    // Any failure, including an unserializable type, is rethrown with the resource
                    // message and the original exception kept as the inner exception.
                    throw new Exception(string.Format(SR.XmlSerializationFailedException, e.Message), e);
                }

                // GetBuffer returns the whole internal buffer, which can be longer than the data
                // written; its unused tail is zero bytes.
                var encodedString = Encoding.UTF8.GetString(memStream.GetBuffer());
                // Strips those zero bytes, so only the written XML remains.
                encodedString = encodedString.TrimEnd(new[] { '\0' });
                return encodedString;
            }
        }

        /// <summary>
        /// Deserialisiert das übergebene Objekt aus einem XMLstring.
        /// </summary>
        /// <param name="xmlString">Zu deserialisierendes Objekt als XML.</param>
        /// <param name="type">Die Type.</param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Mobility", "CA1502:AvoidExcessiveComplexity")]
        public static object DeserializeObjectFromXml(string xmlString, Type type)
        {
            if (string.IsNullOrEmpty(xmlString))
            {
                // A null or empty string yields null; it never reaches the serializer.
                return null;
            }

            using (var memStream = new MemoryStream())
            {
                var xmlSerializer = new XmlSerializer(type);
                var data = Encoding.UTF8.GetBytes(xmlString);
                memStream.Write(data, 0, data.Length);
                memStream.Flush();
                // Write leaves the position at the end; without this reset the reader would start
                // at the end and find no XML to read.
                memStream.Position = 0;

                using (var xmlReader = new XmlTextReader(memStream))
                {
                    // A document that contains a DTD raises an XmlException. With no resolver,
                    // external resources are not loaded, and insignificant whitespace is not
                    // reported.
                    xmlReader.DtdProcessing = DtdProcessing.Prohibit;
                    xmlReader.XmlResolver = null;
                    xmlReader.WhitespaceHandling = WhitespaceHandling.Significant;
                    xmlReader.Normalization = true;

                    return xmlSerializer.Deserialize(xmlReader);
                }
            }
        }

        /// <summary>
        /// Deserialisiert das übergebene Objekt aus einem XMLstring.
        /// </summary>
        /// <param name="xmlString">Zu deserialisierendes Objekt als XML.</param>
        /// <typeparam name="T">Da serializable Objekt.</typeparam>
        /// <returns></returns>
        public static T DeserializeObjectFromXml<T>(string xmlString)
        {
            // Empty input gives null cast to T.
            return (T)DeserializeObjectFromXml(xmlString, typeof(T));
        }

        /// <summary>
        /// Deserializes the point from XML.
        /// </summary>
        /// <param name="xmlString">The XML string.</param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Mobility", "CA1502:AvoidExcessiveComplexity")]
        public static Point DeserializePointFromXml(string xmlString)
        {
            if (string.IsNullOrEmpty(xmlString))
            {
                // A null or empty string gives the origin point.
                return new Point(0, 0);
            }

            const int numOfPropsToParse = 2;

            // Both begin tags are three characters long, which is what the fixed startPos + 3
            // offset below relies on. Tags are matched ignoring case.
            string[] beginTagNames = { "<x>", "<y>" };
            string[] endTagNames = { "</x>", "</y>" };

            var result = new int[numOfPropsToParse];

            for (var idx = 0; idx < numOfPropsToParse; idx++)
            {
                var startPos = xmlString.IndexOf(beginTagNames[idx], 0, StringComparison.InvariantCultureIgnoreCase);
                var endPos = startPos >= 0
                    ? xmlString.IndexOf(endTagNames[idx], startPos, StringComparison.InvariantCultureIgnoreCase)
                    : startPos;

                // A missing begin tag, or an end tag not found after it, gives empty text and so
                // the value 0.
                var digitChars = (endPos > startPos ? xmlString.Substring(startPos + 3, endPos - startPos - 3) : string.Empty).ToCharArray();

                // The sign comes only from a leading minus after trimming; the minus itself is
                // then dropped with the other non-digits.
                var isNegative = new string(digitChars).Trim().StartsWith("-", StringComparison.Ordinal);

                var digitCount = digitChars.Length;

                // Every non-digit is blanked to '\0' and left out of the count, so "1.5" reads as
                // 15.
                for (var digitIdx = 0; digitIdx < digitChars.Length; digitIdx++)
                {
                    var ch = digitChars[digitIdx];
                    if (ch < '0' || ch > '9')
                    {
                        digitChars[digitIdx] = '\0';
                        digitCount--;
                    }
                }

                char[] digits = new char[digitCount];

                // Copies the digits in reverse, so index 0 holds the ones digit. For "<x>-12</x>":
                // digitChars is '\0','1','2', digitCount starts at 2, '1' goes to digits[1] and
                // '2' to digits[0].
                for (var digitIdx = 0; digitIdx < digitChars.Length && digitCount >= 0; digitIdx++)
                {
                    var digitChar = digitChars[digitIdx];

                    if (digitChar != 0)
                    {
                        digitCount--;

                        digits[digitCount] = digitChar;
                    }
                }

                var suppValue = 0;
                for (var digitIdx = 0; digitIdx < digits.Length; digitIdx++)
                {
                    var digit = digits[digitIdx];

                    // Index i is weighted by 10^i, so digits '2','1' give 2·1 + 1·10 = 12, and the
                    // minus sign makes it −12.
                    suppValue += (int)Math.Pow(10, digitIdx) * (digit - '0');
                }

                result[idx] = isNegative ? -suppValue : suppValue;
            }

            return new Point(result[0], result[1]);
        }

        /// <summary>
        /// Clones the specified object to clone.
        /// </summary>
        /// <typeparam name="T">The type for the returned object.</typeparam>
        /// <param name="objectToClone">The object to clone.</param>
        /// <returns></returns>
        public static T CloneObjectXml<T>(object objectToClone)
        {
            var xml = SerializeObjectToXml(objectToClone);
            // Both steps use XmlSerializer, so only members it can write are copied; a null source
            // becomes an empty string and returns null.
            return DeserializeObjectFromXml<T>(xml);
        }

        public static T CloneObjectBin<T>(object objectToClone)
        {
            if (objectToClone == null)
            {
                // Unlike the other members, null here throws instead of returning null.
                throw new ArgumentNullException("objectToClone");
            }
            // The serialize-then-deserialize round trip yields a new object graph with no
            // references shared with the source.
            var data = SerializeObjectToBytes(objectToClone);
            var cObject = DeserializeObjectFromBytes(data);
            return (T)cObject;
        }

        /// <summary>
        /// Deserialisiert das übergebene Object aus einem byte-Array.
        /// </summary>
        /// <param name="bytesToDeserialize">Zu deserialisierendes Array.</param>
        /// <returns></returns>
        public static object DeserializeObjectFromBytes(byte[] bytesToDeserialize)
        {
            if (bytesToDeserialize == null || bytesToDeserialize.Length == 0)
            {
                // Null or empty input yields null, matching SerializeObjectToBytes for null.
                return null;
            }
            using (var actMemStream = new MemoryStream())
            {
                var actBF = new BinaryFormatter();
                actMemStream.Write(bytesToDeserialize, 0, bytesToDeserialize.Length);
                actMemStream.Flush();

                // Writing moved the position to the end, so it is reset before the formatter
                // reads.
                actMemStream.Position = 0;
                return actBF.Deserialize(actMemStream);
            }
        }
    }
}
