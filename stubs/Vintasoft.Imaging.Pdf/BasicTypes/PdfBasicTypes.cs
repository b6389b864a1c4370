// Stand-in for Vintasoft.Imaging.Pdf: the basic PDF objects (dictionary, name, stream) that can be
// built for a document. They stay apart from the document's content until something attaches them.
using System;
using System.Collections.Generic;

namespace Vintasoft.Imaging.Pdf.BasicTypes
{
    public abstract class PdfBasicType
    {
    }

    public class PdfName : PdfBasicType
    {
        public PdfName(string value)
        {
            Value = value;
        }

        public string Value { get; }
    }

    public class PdfDictionary : PdfBasicType
    {
        private readonly Dictionary<string, PdfBasicType> _Entries = new Dictionary<string, PdfBasicType>();

        public PdfDictionary(PdfDocument document)
        {
            if (document == null) throw new ArgumentNullException("document");
            Document = document;
        }

        public PdfDocument Document { get; }

        public PdfBasicType this[string key]
        {
            get
            {
                PdfBasicType value;
                return _Entries.TryGetValue(key, out value) ? value : null;
            }
            set { _Entries[key] = value; }
        }
    }

    public class PdfStream : PdfDictionary
    {
        public PdfStream(PdfDocument document) : base(document)
        {
        }
    }
}
