using System.IO;
using iTextSharp.text.pdf;

namespace Dorrezo.Common.Cryptography
{
    public class SignatureUtilities
    {
        /// <summary>
        ///     Determines wether a PDF-A file is signed or not.
        /// </summary>
        /// <param name="pdfaFile">
        ///     PDF-A File bytes
        /// </param>
        /// <returns>
        ///     True if file is signed, false if file is not signed. Or null if file is no PDF-A, or any
        ///     other error occurs.
        /// </returns>
        public static bool? IsPDFASigned(byte[] pdfaFile)
        {
            if (pdfaFile == null || pdfaFile.Length == 0)
                return null;

            try
            {
                PdfReader reader = new PdfReader(pdfaFile);
                AcroFields pdfaFields = reader.AcroFields;

                var signedNames = pdfaFields.GetSignatureNames();

                return (signedNames.Count > 0);
            }
            catch
            {
            }

            return null;
        }
    }
}
