/*
 * Sets a Document's MimeType from a file extension and, when the document has no Type yet, fills
 * Type with a category. Image formats get "photo" and every other listed format gets "other". The
 * extension is normalised first, so dots and letter case do not matter. An extension outside the
 * listed cases leaves both properties untouched.
 */
using System;
using System.Runtime.CompilerServices;

namespace Dorrezo.Communication.LifeSensor
{
    using Dorrezo.Communication.Data;
    using Dorrezo.Communication.Sdk;
    using System.Web;
    
    /// <summary>
    /// Diese Klasse enthält ausschließlich statische Methoden für übergreifende 
    /// Funktionalität, die im LifeSensor-SDK-Block verwendet wird.
    /// </summary>
    /// 
    public class LifeSensorHelperFunctions
    {
        /// <summary>
        /// Im Falle eines Dokuments mit bekanntem Dateityp besteht die Notwendigkeit
        /// den MIME-Typ des Dokuments korrekt anzugeben. Diese Methode nimmt als
        /// erstes Argument das Dokument entgegen und als zweites die von
        /// der aufrufenden Methode angegebene Extension.
        /// </summary>
        /// 
        public static void GetMimeTypeAndTypeForDocument(Document doc, string extension)
        {
            // Replace strips every dot, not only a leading one, so ".PNG" and "png" both become
            // "png", while "tar.gz" becomes "targz" and matches nothing. ToLower follows the
            // current culture. A null extension throws here before any property is set. With no
            // default case, unknown extensions fall through silently.
            switch (extension.Replace(".", "").ToLower()
                )
            {
                case "png":
                    doc.MimeType = "image/png";
                    // A Type the caller already set is kept; only a null or empty Type is
                    // replaced, and this rule repeats in every case below.
                    if (string.IsNullOrEmpty(doc.Type))
                        doc.Type = "photo";
                    break;

                case "jpeg":
                // Both spellings of the JPEG extension share one MIME type.
                case "jpg":
                    doc.MimeType = "image/jpeg";
                    if (string.IsNullOrEmpty(doc.Type))
                        doc.Type = "photo";
                    break;

                case "gif":
                    doc.MimeType = "image/gif";
                    if (string.IsNullOrEmpty(doc.Type))
                        doc.Type = "photo";
                    break;

                // As with JPEG, both TIFF spellings map to the same MIME type.
                case "tif":
                case "tiff":
                    doc.MimeType = "image/tiff";
                    if (string.IsNullOrEmpty(doc.Type))
                        doc.Type = "photo";
                    break;

                case "bmp":
                    doc.MimeType = "image/bmp";
                    if (string.IsNullOrEmpty(doc.Type))
                        doc.Type = "photo";
                    break;

                // From this case on, the formats are not images, so an empty Type defaults to
                // "other" instead of "photo".
                case "pdf":
                    doc.MimeType = "application/pdf";
                    if (string.IsNullOrEmpty(doc.Type))
                        doc.Type = "other";
                    break;

                case "xml":
                    doc.MimeType = "text/xml";
                    if (string.IsNullOrEmpty(doc.Type))
                        doc.Type = "other";
                    break;

                // Both HTML extensions receive the same text MIME type.
                case "html":
                case "htm":
                    doc.MimeType = "text/html";
                    if (string.IsNullOrEmpty(doc.Type))
                        doc.Type = "other";
                    break;

                case "txt":
                    doc.MimeType = "text/plain";
                    if (string.IsNullOrEmpty(doc.Type))
                        doc.Type = "other";
                    break;

                case "rtf":
                    doc.MimeType = "text/rtf";
                    if (string.IsNullOrEmpty(doc.Type))
                        doc.Type = "other";
                    break;

                // These word-processing, spreadsheet and presentation extensions, in both current
                // and older forms, all receive the single MIME type set below.
                case "docx":
                case "docm":
                case "dot":
                case "doc":
                case "xlsx":
                case "xlsm":
                case "xlt":
                case "xls":
                case "pptx":
                case "pptm":
                case "pot":
                case "ppt":
                    doc.MimeType = "application/msword";
                    if (string.IsNullOrEmpty(doc.Type))
                        doc.Type = "other";
                    break;
            }
                      
        }


    }
}
