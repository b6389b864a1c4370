/*
 * Holds three eGK version triples, each a major, minor and revision number, and derives an
 * eGKGeneration from them. ParseByteblock fills the triples from three 5-byte blocks, and
 * ParseVersionString fills them from text. GetCardGeneration then compares the stored triples with
 * fixed reference versions through CompareTo. ParseSingleByteBlock works on one block alone, fills
 * only triple 0 and picks the generation from it directly. All parsing methods write the same
 * fields, so the last call wins.
 */
using System;
using System.Collections.Generic;
using Subsembly.SmartCard;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Client.HealthCardReader
{
    public class eGKVersionInfo : IComparable<eGKVersionInfo>
    {
        /// <summary>
        /// Triple 0; the fields ending in 1 and 2 hold the second and third triples in the same
        /// layout.
        /// </summary>
        private int _majorVersion0;

        private int _minorVersion0;

        private int _revision0;

        private int _majorVersion1;

        private int _minorVersion1;

        private int _revision1;

        private int _majorVersion2;

        private int _minorVersion2;

        private int _revision2;

        /// <summary>
        /// Each property reads and writes its field directly; CompareTo reads another instance's
        /// major numbers through them.
        /// </summary>
        public int Revision2
        {
            get { return _revision2; }
            set { _revision2 = value; }
        }

        public int MinorVersion2
        {
            get { return _minorVersion2; }
            set { _minorVersion2 = value; }
        }

        public int MajorVersion2
        {
            get { return _majorVersion2; }
            set { _majorVersion2 = value; }
        }

        public int Revision1
        {
            get { return _revision1; }
            set { _revision1 = value; }
        }

        public int MinorVersion1
        {
            get { return _minorVersion1; }
            set { _minorVersion1 = value; }
        }

        public int MajorVersion1
        {
            get { return _majorVersion1; }
            set { _majorVersion1 = value; }
        }

        public int Revision0
        {
            get { return _revision0; }
            set { _revision0 = value; }
        }

        public int MinorVersion0
        {
            get { return _minorVersion0; }
            set { _minorVersion0 = value; }
        }

        public int MajorVersion0
        {
            get { return _majorVersion0; }
            set { _majorVersion0 = value; }
        }

        /// <summary>
        ///   Gibt die Generation einer Versicherungskarte anhand des Rückgabewerts des Kommandos ICC_SELECT_FILE "EF-Version2" an.
        /// </summary>
        /// <param name="_versionBlock">Rückgabewert von ICC_SELECT_FILE "EF-Version2"</param>
        /// <returns>Generation der eGK</returns>
        public eGKGeneration ParseSingleByteBlock(byte[] _versionBlock)
        {
            // Exactly five bytes are needed because the hex text must be ten characters long for
            // the substrings below.
            if (_versionBlock.Length != 5)
                throw new ArgumentException("Die Versionsblöcke haben ein ungültiges Format", "_versionBlock");
            // Example: a hex text of 0050020003 gives major 5 from "005", minor 2 from "002" and
            // revision 3 from "0003". The hex digits are parsed as decimal, so a part containing A
            // to F fails TryParse, which leaves that field at 0.
            string byteBlock = CardHex.FromByteArray(_versionBlock);
            Int32.TryParse(byteBlock.Substring(0, 3), out _majorVersion0);
            Int32.TryParse(byteBlock.Substring(3, 3), out _minorVersion0);
            Int32.TryParse(byteBlock.Substring(6, 4), out _revision0);

            // The checks run in order: 5.1.x is G1plus, and 2.7.0 is a test card. Anything from
            // 5.2.0 upward, such as 5.3.1 or 6.0.0, is G2, and 1.0.x is eGK_PKV. All else, such as
            // 4.0.0 or 5.0.9, is G0_or_older.
            if (_majorVersion0 == 5 && _minorVersion0 == 1 && _revision0 >= 0)
                return eGKGeneration.G1plus;

            if (_majorVersion0 == 2 && _minorVersion0 == 7 && _revision0 == 0)
                return eGKGeneration.G1TestCard;

            if (_majorVersion0 > 5 ||
                (_majorVersion0 == 5 && _minorVersion0 > 2) ||
                (_majorVersion0 == 5 && _minorVersion0 == 2 && _revision0 >= 0))
                return eGKGeneration.G2;

            if (_majorVersion0 == 1 && _minorVersion0 == 0 && _revision0 >= 0)
                return eGKGeneration.eGK_PKV;

            return eGKGeneration.G0_or_older;
        }

        /// <summary>
        ///   Liest die Versionsinformationen aus einem Byteblock aus.
        /// </summary>
        /// <param name = "versionBlocks">Das zurückgegebene Byte-Array von "VersionsInformation"</param>
        public void ParseByteblock(List<byte[]> versionBlocks)
        {
            // The block count and every block length are checked before any field is written, so a
            // rejected input leaves the stored triples unchanged.
            if (versionBlocks == null)
                throw new ArgumentNullException("versionBlocks");

            if (versionBlocks.Count != 3)
                throw new ArgumentException("Der Versionsblock hat eine Länge !=3", "versionBlocks");

            foreach (var byteBlock in versionBlocks)
            {
                if (byteBlock.Length != 5)
                    throw new ArgumentException("Die Versionsblöcke haben ein ungültiges Format", "byteBlock");
            }
            // Each block is split as in ParseSingleByteBlock: three digits major, three minor,
            // four revision.
            string version0 = CardHex.FromByteArray(versionBlocks[0]);
            Int32.TryParse(version0.Substring(0, 3), out _majorVersion0);
            Int32.TryParse(version0.Substring(3, 3), out _minorVersion0);
            Int32.TryParse(version0.Substring(6, 4), out _revision0);
            string version1 = CardHex.FromByteArray(versionBlocks[1]);
            Int32.TryParse(version1.Substring(0, 3), out _majorVersion1);
            Int32.TryParse(version1.Substring(3, 3), out _minorVersion1);
            Int32.TryParse(version1.Substring(6, 4), out _revision1);
            string version2 = CardHex.FromByteArray(versionBlocks[2]);
            Int32.TryParse(version2.Substring(0, 3), out _majorVersion2);
            Int32.TryParse(version2.Substring(3, 3), out _minorVersion2);
            Int32.TryParse(version2.Substring(6, 4), out _revision2);
            Trace.Write(DateTime.Now.ToLongTimeString());
            Trace.Write(": ");
            Trace.WriteLine(String.Format("HCR.Read_EF_Version: Versionstrings: {0}//{1}//{2})", version0, version1,
                                          version2));
        }


        /// <summary>
        ///   Ermittelt die Versicherungskarten Generation anhand der eingelesenen Versionsinformationen
        /// </summary>
        /// <returns>eGKGeneration</returns>
        public eGKGeneration GetCardGeneration()
        {
            // Builds four reference instances from text on every call; this instance is compared
            // against them below.
            eGKVersionInfo version1 = new eGKVersionInfo();
            version1.ParseVersionString("2.0.0//2.0.0//1.6.0");
            eGKVersionInfo version2 = new eGKVersionInfo();
            version2.ParseVersionString("3.0.0//3.0.0//3.0.2");
            eGKVersionInfo version3 = new eGKVersionInfo();
            version3.ParseVersionString("3.0.0//3.0.1//3.0.3");
            eGKVersionInfo version4 = new eGKVersionInfo();
            version4.ParseVersionString("4.0.0//4.0.0//4.0.0");
            // Order matters: anything below 2.0.0//2.0.0//1.6.0 is G0_or_older before any equality
            // test runs.
            if (CompareTo(version1) < 0)
                return eGKGeneration.G0_or_older;

            if (CompareTo(version4) == 0)
                return eGKGeneration.G2;

            // Exactly 3.0.0//3.0.1//3.0.3 is G1plus, and anything above the 4.0.0 reference is
            // unknown. All remaining versions are G1. For example, 3.0.0//3.0.0//3.0.2 is above
            // the first reference, below 4.0.0 and not equal to 3.0.0//3.0.1//3.0.3, so it yields
            // G1.
            if (CompareTo(version3) == 0)
                return eGKGeneration.G1plus;

            else if (CompareTo(version4) == 1)
                return eGKGeneration.unknown;
            else
                return eGKGeneration.G1;
        }

        public void ParseVersionString(string versionString)
        {
            // The text must hold three dot-separated triples joined by "//", such as
            // "3.0.0//3.0.1//3.0.3". Null or empty throws ArgumentNullException; any other shape
            // throws ArgumentException.
            if (string.IsNullOrEmpty(versionString))
                throw new ArgumentNullException("versionString");
            if (!versionString.Contains("//"))
                throw new ArgumentException(
                    "Der Versionsstring hat ein ungültiges Format (benötigtes Format: x.x.x/x.x.x/x.x.x)",
                    "versionString");
            string[] versions = versionString.Split(new string[] {"//"}, StringSplitOptions.None);
            if (versions.Length != 3)
                throw new ArgumentException(
                    "Der Versionsstring hat ein ungültiges Format (benötigtes Format: x.x.x/x.x.x/x.x.x)",
                    "versionString");
            string[] v0 = versions[0].Split(new char[] {'.'});
            string[] v1 = versions[1].Split(new char[] {'.'});
            string[] v2 = versions[2].Split(new char[] {'.'});
            if (v0.Length != 3 || v1.Length != 3 || v2.Length != 3)
                throw new ArgumentException(
                    "Der Versionsstring hat ein ungültiges Format (benötigtes Format: x.x.x/x.x.x/x.x.x)",
                    "versionString");
            // Non-numeric parts are not rejected: TryParse sets the field to 0, so a first triple
            // of "3.x.0" is stored as 3.0.0.
            Int32.TryParse(v0[0], out _majorVersion0);
            Int32.TryParse(v0[1], out _minorVersion0);
            Int32.TryParse(v0[2], out _revision0);
            Int32.TryParse(v1[0], out _majorVersion1);
            Int32.TryParse(v1[1], out _minorVersion1);
            Int32.TryParse(v1[2], out _revision1);
            Int32.TryParse(v2[0], out _majorVersion2);
            Int32.TryParse(v2[1], out _minorVersion2);
            Int32.TryParse(v2[2], out _revision2);
        }

        #region Implementation of IComparable<eGKVersionInfo>

        /// <summary>
        /// Compares each triple on its own by major, then minor, then revision, giving -1, 0 or 1
        /// per triple. A null other throws NullReferenceException because its properties are read
        /// directly.
        /// </summary>
        public int CompareTo(eGKVersionInfo other)
        {
            int rv_result0 = 0;
            int rv_result1 = 0;
            int rv_result2 = 0;

            if (_majorVersion0 < other.MajorVersion0 || (_majorVersion0 == other.MajorVersion0 && _minorVersion0 < other._minorVersion0) || (_majorVersion0 == other.MajorVersion0 && _minorVersion0 == other._minorVersion0 && _revision0 < other._revision0))
                rv_result0 = -1;
            else if (_majorVersion0 > other.MajorVersion0 || (_majorVersion0 == other.MajorVersion0 && _minorVersion0 > other._minorVersion0) || (_majorVersion0 == other.MajorVersion0 && _minorVersion0 == other._minorVersion0 && _revision0 > other._revision0))
                rv_result0 = 1;

            if (_majorVersion1 < other.MajorVersion1 || (_majorVersion1 == other.MajorVersion1 && _minorVersion1 < other._minorVersion1) || (_majorVersion1 == other.MajorVersion1 && _minorVersion1 == other._minorVersion1 && _revision1 < other._revision1))
                rv_result1 = -1;
            else if (_majorVersion1 > other.MajorVersion1 || (_majorVersion1 == other.MajorVersion1 && _minorVersion1 > other._minorVersion1) || (_majorVersion1 == other.MajorVersion1 && _minorVersion1 == other._minorVersion1 && _revision1 > other._revision1))
                rv_result1 = 1;

            if (_majorVersion2 < other.MajorVersion2 || (_majorVersion2 == other.MajorVersion2 && _minorVersion2 < other._minorVersion2) || (_majorVersion2 == other.MajorVersion2 && _minorVersion2 == other._minorVersion2 && _revision2 < other._revision2))
                rv_result2 = -1;
            else if (_majorVersion2 > other.MajorVersion2 || (_majorVersion2 == other.MajorVersion2 && _minorVersion2 > other._minorVersion2) || (_majorVersion2 == other.MajorVersion2 && _minorVersion2 == other._minorVersion2 && _revision2 > other._revision2))
                rv_result2 = 1;


            // When the triples point in both directions, the third triple decides, or the second
            // if the third is equal. For example, 5.0.0//1.0.0//2.0.0 against 4.0.0//4.0.0//1.0.0
            // gives 1, -1 and 1, so the result is 1.
            bool anyLower = rv_result0 == -1 || rv_result1 == -1 || rv_result2 == -1;
            bool anyHigher = rv_result0 == 1 || rv_result1 == 1 || rv_result2 == 1;

            // Otherwise all results are 0 or share one sign, and the bitwise OR returns that sign.
            // For example, 0|1|1 is 1, and -1|0|-1 stays -1 because -1 has every bit set.
            if (anyLower && anyHigher)
            {
                return(rv_result2 != 0 ? rv_result2 : rv_result1);
            }
            else
              return rv_result0 | rv_result1 | rv_result2;
        }

        #endregion
    }
}
