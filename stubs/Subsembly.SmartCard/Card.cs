// Stand-in for Subsembly.SmartCard: hex helpers, command and response APDUs (ISO/IEC 7816-4 short
// form) and BER-TLV data objects, written from the calls in 098's health-card readers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Subsembly.SmartCard
{
    public static class CardHex
    {
        public static string FromByteArray(byte[] bytes)
        {
            if (bytes == null)
                return string.Empty;
            StringBuilder sb = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
                sb.Append(b.ToString("X2", CultureInfo.InvariantCulture));
            return sb.ToString();
        }

        /// <summary>The low 16 bits as four hex digits, e.g. 0x9000 gives "9000".</summary>
        public static string FromWord(int word)
        {
            return (word & 0xFFFF).ToString("X4", CultureInfo.InvariantCulture);
        }

        public static byte[] ToByteArray(string hex)
        {
            if (hex == null)
                throw new ArgumentNullException("hex");
            hex = hex.Replace(" ", string.Empty);
            if (hex.Length % 2 != 0)
                throw new ArgumentException("Odd number of hex digits.", "hex");
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = byte.Parse(hex.Substring(i * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return bytes;
        }
    }

    /// <summary>A command APDU: CLA INS P1 P2 [Lc data] [Le].</summary>
    public class CardCommandAPDU
    {
        private readonly byte _Cla, _Ins, _P1, _P2;
        private readonly byte[] _Data;
        private readonly int _Le = -1;

        public CardCommandAPDU(byte cla, byte ins, byte p1, byte p2)
        {
            _Cla = cla; _Ins = ins; _P1 = p1; _P2 = p2;
        }

        /// <param name="le">Expected response length; 0 asks for up to 256 bytes.</param>
        public CardCommandAPDU(byte cla, byte ins, byte p1, byte p2, int le)
            : this(cla, ins, p1, p2)
        {
            _Le = le;
        }

        public CardCommandAPDU(byte cla, byte ins, byte p1, byte p2, byte[] data)
            : this(cla, ins, p1, p2)
        {
            _Data = data;
        }

        public CardCommandAPDU(byte cla, byte ins, byte p1, byte p2, byte[] data, int le)
            : this(cla, ins, p1, p2, data)
        {
            _Le = le;
        }

        public byte[] GenerateBytes()
        {
            List<byte> bytes = new List<byte> { _Cla, _Ins, _P1, _P2 };
            if (_Data != null && _Data.Length > 0)
            {
                if (_Data.Length > 255)
                    throw new InvalidOperationException("Command data longer than 255 bytes.");
                bytes.Add((byte)_Data.Length);
                bytes.AddRange(_Data);
            }
            if (_Le >= 0)
                bytes.Add((byte)(_Le & 0xFF));
            return bytes.ToArray();
        }
    }

    /// <summary>A response APDU: data followed by the status word SW1 SW2.</summary>
    public class CardResponseAPDU
    {
        private readonly byte[] _Data;
        private readonly int _SW;

        private CardResponseAPDU(byte[] data, int sw)
        {
            _Data = data;
            _SW = sw;
        }

        public static CardResponseAPDU ParseBytes(byte[] bytes)
        {
            if (bytes == null || bytes.Length < 2)
                throw new ArgumentException("A response APDU holds at least the two status bytes.", "bytes");
            byte[] data = new byte[bytes.Length - 2];
            Array.Copy(bytes, data, data.Length);
            return new CardResponseAPDU(data, (bytes[bytes.Length - 2] << 8) | bytes[bytes.Length - 1]);
        }

        public int SW { get { return _SW; } }

        public byte SW1 { get { return (byte)(_SW >> 8); } }

        public byte[] GetData() { return (byte[])_Data.Clone(); }

        /// <summary>90xx and 61xx complete normally.</summary>
        public bool IsSuccessful { get { return SW1 == 0x90 || SW1 == 0x61; } }

        /// <summary>64xx to 6Fxx report an execution or checking error.</summary>
        public bool IsError { get { return SW1 >= 0x64 && SW1 <= 0x6F; } }
    }

    /// <summary>A BER-TLV data object.</summary>
    public class CardDataObject
    {
        public CardDataObject(int tag, byte[] value)
        {
            Tag = tag;
            Value = value ?? new byte[0];
        }

        public int Tag { get; private set; }

        public byte[] Value { get; private set; }

        public int Length { get { return Value.Length; } }

        public string GetStringValue(Encoding encoding)
        {
            return encoding.GetString(Value);
        }

        /// <summary>Reads the first data object of the bytes (multi-byte tags and lengths allowed).</summary>
        public static CardDataObject Parse(byte[] bytes)
        {
            int offset = 0;
            return Read(bytes, ref offset, false);
        }

        internal static CardDataObject Read(byte[] bytes, ref int offset, bool simple)
        {
            if (bytes == null || offset >= bytes.Length)
                return null;

            int tag = bytes[offset++];
            if (!simple && (tag & 0x1F) == 0x1F)
            {
                do
                {
                    tag = (tag << 8) | bytes[offset];
                } while ((bytes[offset++] & 0x80) != 0);
            }

            int length = bytes[offset++];
            if (simple)
            {
                if (length == 0xFF)
                {
                    length = (bytes[offset] << 8) | bytes[offset + 1];
                    offset += 2;
                }
            }
            else if ((length & 0x80) != 0)
            {
                int count = length & 0x7F;
                length = 0;
                for (int i = 0; i < count; i++)
                    length = (length << 8) | bytes[offset++];
            }

            length = Math.Min(length, bytes.Length - offset);
            byte[] value = new byte[length];
            Array.Copy(bytes, offset, value, 0, length);
            offset += length;
            return new CardDataObject(tag, value);
        }
    }

    /// <summary>A sequence of data objects.</summary>
    public class CardDataObjectList : List<CardDataObject>
    {
        /// <summary>Appends the objects of a SIMPLE-TLV sequence (one-byte tags, FF-escaped lengths).</summary>
        public void ParseSimple(byte[] bytes)
        {
            int offset = 0;
            while (bytes != null && offset < bytes.Length)
            {
                // Padding bytes (00 or FF) between objects carry no tag.
                if (bytes[offset] == 0x00 || bytes[offset] == 0xFF)
                {
                    offset++;
                    continue;
                }
                Add(CardDataObject.Read(bytes, ref offset, true));
            }
        }

        /// <summary>The first object with the tag; with recursive, constructed objects are searched too.</summary>
        public CardDataObject Find(int tag, bool recursive)
        {
            foreach (CardDataObject obj in this)
            {
                if (obj.Tag == tag)
                    return obj;
                if (recursive && (obj.Tag & 0x20) != 0)
                {
                    CardDataObjectList inner = new CardDataObjectList();
                    int offset = 0;
                    while (offset < obj.Value.Length)
                        inner.Add(CardDataObject.Read(obj.Value, ref offset, false));
                    CardDataObject found = inner.Find(tag, true);
                    if (found != null)
                        return found;
                }
            }
            return null;
        }
    }
}
