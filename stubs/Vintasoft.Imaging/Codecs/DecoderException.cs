// Stand-in for Vintasoft.Imaging: DecoderException, raised when a page cannot be decoded.
using System;

namespace Vintasoft.Imaging.Codecs.Decoders
{
    public class DecoderException : Exception
    {
        public DecoderException(string message) : base(message)
        {
        }
    }
}
