using System;
using System.IO;
using System.Net.Mail;
using System.Text;
using MimeKit;
using SOLVORO.Evlerio.Services.Communication.Contract;

namespace Dorrezo.Evlerio.Module.Accounting.KVDT
{
    /// <summary>
    /// Reads the accompanying file (begleitdatei.xml) of a 1-Click billing mail: a KIM mail as a
    /// MIME message or a KV-Connect mail. Null where the mail carries none.
    /// </summary>
    internal static class OneClickBegleitdateiMailExtensions
    {
        private const string BegleitdateiName = "begleitdatei.xml";

        internal static OneClickBegleitdatei GetBegleitDateiFromMail(this MimeMessage mail)
        {
            if (mail == null)
                return null;
            foreach (MimeEntity entity in mail.BodyParts)
            {
                MimePart part = entity as MimePart;
                if (part == null || part.Content == null || string.IsNullOrEmpty(part.FileName)
                    || !part.FileName.EndsWith(BegleitdateiName, StringComparison.OrdinalIgnoreCase))
                    continue;
                using (MemoryStream ms = new MemoryStream())
                {
                    part.Content.DecodeTo(ms);
                    return Parse(ms.ToArray());
                }
            }
            return null;
        }

        internal static OneClickBegleitdatei GetBegleitDateiFromMail(this KVConnectMail mail)
        {
            if (mail == null)
                return null;
            foreach (Attachment attachment in mail.Attachments)
            {
                if (string.IsNullOrEmpty(attachment.Name) || !attachment.Name.EndsWith(BegleitdateiName, StringComparison.OrdinalIgnoreCase))
                    continue;
                // The stream is rewound before and after reading, so later readers see the whole content.
                attachment.ContentStream.Position = 0;
                MemoryStream ms = new MemoryStream();
                attachment.ContentStream.CopyTo(ms);
                attachment.ContentStream.Position = 0;
                return Parse(ms.ToArray());
            }
            return null;
        }

        private static OneClickBegleitdatei Parse(byte[] content)
        {
            OneClickBegleitdatei begleitdatei = new OneClickBegleitdatei();
            begleitdatei.FromXml(new UTF8Encoding(false).GetString(content).TrimStart('\uFEFF'));
            return begleitdatei;
        }
    }
}
