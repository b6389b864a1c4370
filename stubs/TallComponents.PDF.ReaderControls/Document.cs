// Stand-in for the TallComponents viewer document: Open reads the whole PDF stream and checks
// its "%PDF" header.
using System;
using System.IO;

namespace TallComponents.PDF.ReaderControls
{
    public class Document
    {
        private byte[] _Data = new byte[0];

        public long Length
        {
            get { return _Data.LongLength; }
        }

        public void Open(Stream stream)
        {
            if (stream == null)
                throw new ArgumentNullException("stream");
            MemoryStream copy = new MemoryStream();
            stream.CopyTo(copy);
            byte[] data = copy.ToArray();
            if (data.Length < 4 || data[0] != '%' || data[1] != 'P' || data[2] != 'D' || data[3] != 'F')
                throw new InvalidDataException("The stream holds no PDF document.");
            _Data = data;
        }
    }
}
