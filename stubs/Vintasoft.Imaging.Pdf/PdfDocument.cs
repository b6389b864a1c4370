// Stand-in for Vintasoft.Imaging.Pdf: PdfDocument, a PDF read from a stream that other documents'
// pages can be appended to and that is written back out. Reading, merging and writing go through
// iTextSharp (the PDF library the project already uses); nothing is rendered.
using System;
using System.Collections.Generic;
using System.IO;
using iTextSharp.text.pdf;

namespace Vintasoft.Imaging.Pdf
{
    public class PdfDocument : IDisposable
    {
        private readonly List<byte[]> _Parts = new List<byte[]>();

        public PdfDocument(Stream stream)
        {
            if (stream == null) throw new ArgumentNullException("stream");
            MemoryStream data = new MemoryStream();
            stream.CopyTo(data);
            byte[] bytes = data.ToArray();
            // Parse once so that content which is no PDF fails here, as it would on opening.
            PdfReader reader = new PdfReader(bytes);
            reader.Close();
            _Parts.Add(bytes);
        }

        /// <summary>Appends all pages of the given document after this document's pages.</summary>
        public void AddDocument(PdfDocument document)
        {
            if (document == null) throw new ArgumentNullException("document");
            _Parts.AddRange(document._Parts);
        }

        public void Save(Stream stream)
        {
            if (stream == null) throw new ArgumentNullException("stream");
            if (_Parts.Count == 1)
            {
                stream.Write(_Parts[0], 0, _Parts[0].Length);
                return;
            }

            MemoryStream merged = new MemoryStream();
            iTextSharp.text.Document output = new iTextSharp.text.Document();
            PdfCopy copy = new PdfCopy(output, merged);
            output.Open();
            foreach (byte[] part in _Parts)
            {
                PdfReader reader = new PdfReader(part);
                for (int page = 1; page <= reader.NumberOfPages; page++)
                {
                    copy.AddPage(copy.GetImportedPage(reader, page));
                }
                copy.FreeReader(reader);
                reader.Close();
            }
            output.Close();
            byte[] bytes = merged.ToArray();
            stream.Write(bytes, 0, bytes.Length);
        }

        public void Dispose()
        {
            _Parts.Clear();
        }
    }

    /// <summary>Opens documents for the viewer.</summary>
    public static class PdfDocumentController
    {
        public static PdfDocument OpenDocument(Stream stream)
        {
            return new PdfDocument(stream);
        }
    }
}
