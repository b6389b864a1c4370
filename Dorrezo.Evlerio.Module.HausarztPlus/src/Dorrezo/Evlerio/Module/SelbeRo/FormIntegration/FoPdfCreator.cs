/*
 * Renders an XSL-FO XmlDocument into PDF bytes with the ibex4 engine, after the constructor has
 * passed a runtime key from the embedded SR.xmlpdf XML to ibex4 licensing. GeneratePdf first moves
 * each fo:external-graphic's inline image into the FODocument as a named image and points its src
 * at that name. It then serializes the FO document, renders it with EXSLT date and string
 * extensions, and copies the output into the _pdf field through CreatePdfByteArray. The returned
 * array is that field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using System.Xml.XPath;
using Dorrezo.Common;
using System.Collections;
using ibex4;

namespace Dorrezo.Evlerio.Module.SelbeRo.FormIntegration
{
    /// <summary>
    /// Erzeugen PDF mit Formatierungsobjekte bzw. FO.
    /// </summary>
    public class FoPdfCreator: IDisposable
    {
        #region private Felder
        /// <summary>
        /// Holds the last rendered PDF; GeneratePdf returns this same array instance and Dispose
        /// only drops the reference.
        /// </summary>
        private byte[] _pdf;
        #endregion

        /// <summary>
        /// Ctor.
        /// </summary>
        public FoPdfCreator()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(SR.xmlpdf);
            // The key is applied only when the first license element carries a runtimekey
            // attribute; otherwise construction completes without setting one.
            XmlNode license = doc.GetElementsByTagName("license")[0];
            if (license != null && license.Attributes != null && license.Attributes["runtimekey"] != null)
            {
                ibex4.licensing.Generator.setRuntimeKey(license.Attributes["runtimekey"].Value);
            }
        }

        /// <summary>
        /// Den PDF erzeugen.
        /// </summary>
        /// <param name="foDocument"></param>
        /// <returns></returns>
        public byte[] GeneratePdf(XmlDocument foDocument)
        {
            FODocument doc = new FODocument();

            Guard.ArgumentNotNull(foDocument, "foDocument");
            try
            {
                // Ermitteln alle externe Grafikknoten
                var nodes = foDocument.GetElementsByTagName("fo:external-graphic");
                
                // Gives names unique within one call: a document with three graphics registers
                // image1, image2 and image3.
                var counter = 1;
                // Jede Grafikelement bearbeiten: den verwendeten Element inklusiv
                // der Grafik-Element dem Dokument zuweisen
                foreach (XmlNode node in nodes)
                {
                    string imageName = string.Format("image{0}", counter++);
                    // Decoding must come before the next line, which overwrites the src value that
                    // GetImage reads.
                    byte[] img = GetImage(node);
                    // src now names the image registered on the next line, so the renderer takes
                    // those bytes instead of the inline data.
                    if (node.Attributes != null && node.Attributes["src"] != null) node.Attributes["src"].Value = string.Format("url(data:application/ibex-image,{0})", imageName);
                    doc.addNamedImage(imageName, img);
                }
                // Erstmal die eingesetzten XSLT Extension-Objekte definieren
                Hashtable userObjects = new Hashtable 
                                        {
                                            {"http://exslt.org/dates-and-times", new Mvp.Xml.Exslt.ExsltDatesAndTimes()},
                                            {"http://exslt.org/strings", new Mvp.Xml.Exslt.ExsltStrings()}
                                        };
                var output = new MemoryStream();

                using (Stream fdocstream = new MemoryStream())
                {
                    //1. Dokument im Stream speichern
                    foDocument.Save(fdocstream);
                    // Save leaves the stream at its end; without rewinding, generate would read no
                    // input.
                    fdocstream.Position = 0;
                    //2. Generieren das Output als PDF
                    doc.generate(fdocstream, null, output, false, userObjects);
                }
                output.Position = 0;
                CreatePdfByteArray(output);
                output.Close();
            }
            catch (Exception ex)
            {
                // Failures from decoding, saving or rendering surface as InvalidOperationException
                // with the original kept as inner exception.
                throw new InvalidOperationException(ex.Message,ex);
            }
            return _pdf;
        }

        /// <summary>
        /// Base-64-decodierten Grafik vom XML-Knoten holen.
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private static byte[] GetImage(XmlNode node)
        {
            byte[] retVal = null;
            // Im img-Knoten gib’s ein src-Tag, das den Base64-kodierten Graphic enthält
            if (node.Attributes != null && node.Attributes["src"] != null) 
                // Den Tag finden und Base64-Code extrahieren
                retVal = Convert.FromBase64String(node.Attributes["src"].Value.Remove(0,22));
            return retVal;
        }
        /// <summary>
        /// Preparing PDF byte array
        /// </summary>
        /// <param name="stream"></param>
        private void CreatePdfByteArray(Stream stream)
        {
            // Starts with a 4096-byte buffer, doubles it whenever it fills, and trims to the bytes
            // read. For 5000 bytes: 4096 fill the buffer, ReadByte returns byte 4097, the buffer
            // grows to 8192 with it at index 4096, the other 903 follow, and _pdf is a 5000-byte
            // copy. An empty stream gives a zero-length array.
            int offset = 0;
            int totalCount = 1024 * 4;
            byte[] buffer = new byte[totalCount];
            int bytesRead;

            while ((bytesRead = stream.Read(buffer, offset, totalCount - offset)) > 0)
            {
                offset += bytesRead;
                if (totalCount == offset)
                {
                    // With the buffer full, the next Read would ask for zero bytes and end the
                    // loop, so one byte is probed to tell end of stream from more data.
                    var b = stream.ReadByte();
                    if (b == -1)
                    {
                        _pdf = buffer;
                        break;
                    }
                    totalCount = totalCount * 2;
                    var buffer2 = new byte[totalCount];
                    Array.Copy(buffer, buffer2, buffer.Length);
                    buffer2[offset] = (byte) b;
                    offset = offset + 1;
                    buffer = buffer2;
                }
            }
            _pdf = new byte[offset];
            Array.Copy(buffer, _pdf, offset);
        }
        /// <summary>
        /// Objektle beseitigen.
        /// </summary>
        public void Dispose()
        {
            _pdf = null;
        }
    }
}
