/*
 * Pulls a document title out of a PDF by scanning the raw file as text for XMP metadata, without
 * parsing the PDF structure.
 */
using System;
using System.IO;
using System.Xml.XPath;
using Vintasoft.Imaging.Pdf;


namespace Dorrezo.Evlerio.Module.General.PdfHandling
{
    internal static class PdfFileHandler
    {
        internal static string GetMetaDataTitle(string fileName)
        {
            const string StartTag = "<dc:title>";
            const string TitleTag = "<rdf:li xml:lang=\"x-default\">";
            const string EndTag = "</rdf:li>";

            string retVal = null;
            StreamReader streamReader = new StreamReader(fileName);
            string metadata;

            try
            {
                metadata = streamReader.ReadToEnd();
                // The title element has to appear after the first character, because a match at
                // index 0 is treated as missing and leads to a null result.
                int startIndex = metadata.IndexOf(StartTag);
                if (startIndex > 0)
                {
                    int endIndex = metadata.IndexOf(EndTag, startIndex);
                    if (endIndex > 0)
                    {
                        // Narrows to the span from the title element up to its first closing
                        // list-item tag, so for <dc:title><rdf:Alt><rdf:li
                        // xml:lang="x-default">Report</rdf:li> the text after the default-language
                        // tag is Report.
                        metadata = metadata.Substring(startIndex, endIndex - startIndex);
                        if (!string.IsNullOrEmpty(metadata))
                        {
                            int titleIndex = metadata.IndexOf(TitleTag);
                            if (titleIndex > 0)
                            {
                                retVal = metadata.Substring(titleIndex + TitleTag.Length);
                            }
                        }
                    }
                }
            }
            catch
            {
                // A read or search failure returns an empty string, while a title that is not
                // found returns null.
                return string.Empty;
            }
            finally
            {
                streamReader.Close();
            }
            return retVal;
        }
    }
}
