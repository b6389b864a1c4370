// Plain stand-in for the KIM client module (the connector's mail gateway that 008's KIMService
// reaches through MailKit), which this machine does not have: a loopback mail server speaking the
// subset of SMTP and POP3 that KIMService calls. SMTP (EHLO/HELO, AUTH PLAIN, MAIL, RCPT, DATA,
// RSET, NOOP, QUIT) stores each mail once for every recipient's mailbox; POP3 (CAPA, USER, PASS,
// STAT, LIST, UIDL, RETR, DELE, NOOP, RSET, QUIT) hands a mailbox's mails out and removes those
// deleted when the session quits. A mailbox is the address a mail was sent to; the POP3 user name
// is the module's composed name (address#domain:port#mandant#client system#workplace), whose part
// before the first '#' names the mailbox. No TLS, no signatures or encryption, passwords are not
// checked, mails are kept in memory only. It listens at the host and ports of the appSettings
// "KIM/ClientModuleHost", "KIM/ClientModuleSmtpPort", "KIM/ClientModulePop3Port" of the host's
// configuration file named as its argument, until Enter or the end of its input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;

namespace MailServer
{
    internal static class Program
    {
        private static readonly Dictionary<string, List<byte[]>> Mailboxes = new Dictionary<string, List<byte[]>>(StringComparer.OrdinalIgnoreCase);
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        private static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: MailServer.exe HOST-CONFIG-FILE (the back-end host's .exe.config)");
                return 2;
            }
            XmlDocument config = new XmlDocument();
            config.Load(args[0]);
            Func<string, string> setting = key => ((XmlElement)config.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']")).GetAttribute("value");
            IPAddress address = Dns.GetHostAddresses(setting("KIM/ClientModuleHost")).First(a => a.AddressFamily == AddressFamily.InterNetwork);
            TcpListener smtp = new TcpListener(address, int.Parse(setting("KIM/ClientModuleSmtpPort"), CultureInfo.InvariantCulture));
            TcpListener pop3 = new TcpListener(address, int.Parse(setting("KIM/ClientModulePop3Port"), CultureInfo.InvariantCulture));
            smtp.Start();
            pop3.Start();
            Serve(smtp, Smtp);
            Serve(pop3, Pop3);
            Console.WriteLine("Mail server stand-in: SMTP " + smtp.LocalEndpoint + ", POP3 " + pop3.LocalEndpoint);
            Console.ReadLine();
            smtp.Stop();
            pop3.Stop();
            return 0;
        }

        private static void Serve(TcpListener listener, Action<Session> session)
        {
            Thread thread = new Thread(() =>
            {
                while (true)
                {
                    TcpClient client;
                    try
                    {
                        client = listener.AcceptTcpClient();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    new Thread(() =>
                    {
                        using (client)
                        {
                            try
                            {
                                session(new Session(client.GetStream()));
                            }
                            catch (IOException)
                            {
                            }
                        }
                    }) { IsBackground = true }.Start();
                }
            }) { IsBackground = true };
            thread.Start();
        }

        private static void Smtp(Session s)
        {
            List<string> recipients = new List<string>();
            s.Write("220 localhost SMTP stand-in");
            string line;
            while ((line = s.ReadLine()) != null)
            {
                string verb = Verb(line);
                if (verb == "EHLO")
                    s.Write("250-localhost\r\n250-AUTH PLAIN\r\n250 8BITMIME");
                else if (verb == "HELO" || verb == "NOOP")
                    s.Write("250 OK");
                else if (verb == "AUTH")
                {
                    string[] parts = line.Split(' ');
                    if (parts.Length < 2 || !parts[1].Equals("PLAIN", StringComparison.OrdinalIgnoreCase))
                    {
                        s.Write("504 Unrecognized authentication type");
                        continue;
                    }
                    if (parts.Length < 3)
                    {
                        s.Write("334 ");
                        s.ReadLine();
                    }
                    s.Write("235 Authentication successful");
                }
                else if (verb == "MAIL" || verb == "RSET")
                {
                    recipients.Clear();
                    s.Write("250 OK");
                }
                else if (verb == "RCPT")
                {
                    int start = line.IndexOf('<'), end = line.IndexOf('>');
                    if (start < 0 || end < start)
                    {
                        s.Write("501 Syntax error in recipient");
                        continue;
                    }
                    recipients.Add(line.Substring(start + 1, end - start - 1));
                    s.Write("250 OK");
                }
                else if (verb == "DATA")
                {
                    if (recipients.Count == 0)
                    {
                        s.Write("503 No recipients");
                        continue;
                    }
                    s.Write("354 End data with <CR><LF>.<CR><LF>");
                    StringBuilder mail = new StringBuilder();
                    while ((line = s.ReadLine()) != null && line != ".")
                        mail.Append(line.StartsWith(".", StringComparison.Ordinal) ? line.Substring(1) : line).Append("\r\n");
                    byte[] content = Latin1.GetBytes(mail.ToString());
                    lock (Mailboxes)
                    {
                        foreach (string recipient in recipients)
                        {
                            if (!Mailboxes.ContainsKey(recipient))
                                Mailboxes[recipient] = new List<byte[]>();
                            Mailboxes[recipient].Add(content);
                        }
                    }
                    recipients.Clear();
                    s.Write("250 OK queued");
                }
                else if (verb == "QUIT")
                {
                    s.Write("221 Bye");
                    return;
                }
                else
                    s.Write("502 Command not implemented");
            }
        }

        private static void Pop3(Session s)
        {
            string mailbox = null;
            List<byte[]> mails = null;
            HashSet<int> deleted = new HashSet<int>();
            s.Write("+OK POP3 stand-in ready");
            string line;
            while ((line = s.ReadLine()) != null)
            {
                string verb = Verb(line);
                string argument = line.Length > verb.Length ? line.Substring(verb.Length).Trim() : string.Empty;
                int number;
                bool numbered = int.TryParse(argument, NumberStyles.None, CultureInfo.InvariantCulture, out number) && mails != null && number >= 1 && number <= mails.Count && !deleted.Contains(number - 1);
                if (verb == "CAPA")
                    s.Write("+OK\r\nUSER\r\nUIDL\r\n.");
                else if (verb == "USER")
                {
                    mailbox = argument.Split('#')[0];
                    s.Write("+OK");
                }
                else if (verb == "PASS" && mailbox != null)
                {
                    lock (Mailboxes)
                        mails = Mailboxes.ContainsKey(mailbox) ? new List<byte[]>(Mailboxes[mailbox]) : new List<byte[]>();
                    s.Write("+OK " + mails.Count + " messages");
                }
                else if (mails == null)
                    s.Write(verb == "QUIT" ? "+OK Bye" : "-ERR Not signed in");
                else if (verb == "STAT")
                    s.Write("+OK " + Live(mails, deleted).Count() + " " + Live(mails, deleted).Sum(i => mails[i].Length));
                else if ((verb == "LIST" || verb == "UIDL") && argument.Length == 0)
                {
                    StringBuilder list = new StringBuilder("+OK");
                    foreach (int i in Live(mails, deleted))
                        list.Append("\r\n").Append(i + 1).Append(' ').Append(verb == "LIST" ? mails[i].Length.ToString(CultureInfo.InvariantCulture) : Uid(mails[i]));
                    s.Write(list.Append("\r\n.").ToString());
                }
                else if ((verb == "LIST" || verb == "UIDL") && numbered)
                    s.Write("+OK " + number + " " + (verb == "LIST" ? mails[number - 1].Length.ToString(CultureInfo.InvariantCulture) : Uid(mails[number - 1])));
                else if (verb == "RETR" && numbered)
                {
                    s.Write("+OK " + mails[number - 1].Length + " octets");
                    StringBuilder text = new StringBuilder();
                    foreach (string mailLine in Latin1.GetString(mails[number - 1]).Split(new[] { "\r\n" }, StringSplitOptions.None).Reverse().SkipWhile(l => l.Length == 0).Reverse())
                        text.Append(mailLine.StartsWith(".", StringComparison.Ordinal) ? "." : string.Empty).Append(mailLine).Append("\r\n");
                    s.Write(text.Append(".").ToString());
                }
                else if (verb == "DELE" && numbered)
                {
                    deleted.Add(number - 1);
                    s.Write("+OK Deleted");
                }
                else if (verb == "NOOP")
                    s.Write("+OK");
                else if (verb == "RSET")
                {
                    deleted.Clear();
                    s.Write("+OK");
                }
                else if (verb == "QUIT")
                {
                    lock (Mailboxes)
                        if (Mailboxes.ContainsKey(mailbox))
                            foreach (int i in deleted)
                                Mailboxes[mailbox].Remove(mails[i]);
                    s.Write("+OK Bye");
                    return;
                }
                else
                    s.Write("-ERR Unknown command or message");
            }
        }

        private static IEnumerable<int> Live(List<byte[]> mails, HashSet<int> deleted)
        {
            return Enumerable.Range(0, mails.Count).Where(i => !deleted.Contains(i));
        }

        private static string Uid(byte[] mail)
        {
            return Fnv(mail).ToString("x8", CultureInfo.InvariantCulture);
        }

        private static uint Fnv(byte[] data)
        {
            uint hash = 2166136261;
            foreach (byte b in data)
                hash = (hash ^ b) * 16777619;
            return hash;
        }

        private static string Verb(string line)
        {
            int space = line.IndexOf(' ');
            return (space < 0 ? line : line.Substring(0, space)).ToUpperInvariant();
        }

        /// <summary>One connection: lines in, answers out (Latin-1, so 8-bit mail bytes pass unchanged).</summary>
        private sealed class Session
        {
            private readonly StreamReader _Reader;
            private readonly Stream _Stream;

            public Session(Stream stream)
            {
                _Stream = stream;
                _Reader = new StreamReader(stream, Latin1);
            }

            public string ReadLine()
            {
                return _Reader.ReadLine();
            }

            public void Write(string answer)
            {
                byte[] bytes = Latin1.GetBytes(answer + "\r\n");
                _Stream.Write(bytes, 0, bytes.Length);
                _Stream.Flush();
            }
        }
    }
}
