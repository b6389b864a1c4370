/*
 * A property bag that pairs an output file's destination encoding, given in three forms, with its
 * file extension; it holds no logic.
 */
using System.Text;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    internal class ADTFileParams
    {
        public string DestEncodingInFileName { get; set; }
        public ADTDestinationEncodings DestEncodingType { get; set; }
        public System.Text.Encoding DestEncoding { get; set; }
        public string FileExtension { get; set; }
    }
}
