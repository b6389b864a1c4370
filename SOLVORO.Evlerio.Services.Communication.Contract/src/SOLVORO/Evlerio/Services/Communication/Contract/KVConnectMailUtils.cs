/*
 * Converts between Content-Transfer-Encoding header text and the TransferEncoding enum, and
 * decodes quoted-printable text into a string. Only base64, 7bit and quoted-printable are
 * recognised; everything else maps to Unknown or "unknown".
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Mime;

namespace SOLVORO.Evlerio.Services.Communication.Contract
{
    public class KVConnectMailUtils
    {
        public static TransferEncoding ParseTransferEnc(string EncodingValue)
        {
            TransferEncoding _enc;            
            if (string.IsNullOrEmpty(EncodingValue))
            {
                _enc = TransferEncoding.Unknown;
            }
            else
            {
                // Matching is case-insensitive, so "BASE64" also gives Base64, while values such
                // as "8bit" fall to Unknown.
                switch (EncodingValue.ToLower())
                {
                    case "base64":
                        _enc = TransferEncoding.Base64;
                        break;
                    case "7bit":
                        _enc = TransferEncoding.SevenBit;
                        break;
                    case "quoted-printable":
                        _enc = TransferEncoding.QuotedPrintable;
                        break;
                    default:
                        _enc = TransferEncoding.Unknown;
                        break;
                }
            }
            return _enc;
        }

        public static string TransferEncodingToString(TransferEncoding EncodingValue)
        {
            switch (EncodingValue)
            {
                case TransferEncoding.Base64: return "base64";
                case TransferEncoding.QuotedPrintable: return "quoted-printable";
                case TransferEncoding.SevenBit: return "7bit";
                // "unknown" parses back to Unknown through the default case of ParseTransferEnc.
                default: return "unknown";
            }
        }

        public static string DecodeQuotedPrintable(string input, Encoding encoding)
        {
            int i = 0;
            // Bytes are collected first and decoded with the given encoding only at the end, so a
            // multi-byte character spread over several escapes comes out whole. For example,
            // "=C3=A4" with UTF-8 gives "ä".
            List<byte> bl = new List<byte>();
            while (i < input.Length)
            {
                // A soft line break "=\r\n", "=\n" or a trailing "=" is dropped without output.
                if (input[i] == '=' && (i + 1 == input.Length || (input[i + 1] == '\r' && (i + 2 == input.Length || input[i + 2] == '\n'))))
                {
                    // Skipping three also covers a trailing "=" or "=\r" at the very end, because
                    // the index then passes the length and the loop stops.
                    i += 3;
                }
                else if (input[i] == '=' && input[i + 1] == '\n')
                {
                    i += 2;
                }
                else if (input[i] == '=')
                {
                    string s = input;
                    s = s.Substring(i + 1, 2);
                    // The two hex digits after "=" give one byte, e.g. "=3D" yields 0x3D.
                    int ix = Convert.ToInt32(s, 16);
                    byte b = Convert.ToByte(ix);
                    bl.Add(b);
                    i = i + 3;
                }
                else
                {
                    // Plain characters are stored as their low byte.
                    bl.Add((byte)input[i]);
                    i++;
                }
            }
            return encoding.GetString(bl.ToArray());
        }
    }
}
