// Plain stand-in for the KV's KV-Connect server (the REST service behind 008's KVConnectService
// and KVConnectManagementService), which this machine does not reach: a loopback HTTPS server with
// the paths and answer formats that 008's client reads, nothing more. Accounts are opened by their
// first Basic sign-in (that password holds until changed); its login is its uid, its address
// login@kv-safenet.de. A certificate request is signed at once by the stand-in's own certificate
// authority and kept as the account's certificate; mails posted are kept, unread and untouched, in
// the mailbox of each To/Cc recipient's account and handed out until deleted. The authority
// (KVConnectServer-CA.p12 with its certificate KVConnectServer-CA.pem, made in the working folder
// at the first start) also signs the TLS certificate for "localhost"; the machine must trust it
// (Mono: cert-sync --user KVConnectServer-CA.pem). No directory, revocation lists or limits; all
// kept in memory only. It serves at the appSetting "KVConnectServerUri" of the host's configuration
// file named as its argument, until Enter or the end of its input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Text;
using System.Threading;
using System.Xml;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.X509.Extension;
using X509Certificate2 = System.Security.Cryptography.X509Certificates.X509Certificate2;
using X509KeyStorageFlags = System.Security.Cryptography.X509Certificates.X509KeyStorageFlags;

namespace KVConnectServer
{
    internal static class Program
    {
        private const string MailSeparator = "###--11223344556677889900-###";
        private const string CaFile = "KVConnectServer-CA";
        private static readonly char[] CaPassword = "KVConnectServer".ToCharArray();
        private static readonly Dictionary<string, Account> Accounts = new Dictionary<string, Account>(StringComparer.OrdinalIgnoreCase);
        private static readonly List<string> Requests = new List<string>();
        private static readonly SecureRandom Random = new SecureRandom();
        private static AsymmetricKeyParameter _CaKey;
        private static X509Certificate _Ca;
        private static Uri _Base;

        private sealed class Account
        {
            public string Login;
            public string Password;
            public DateTime PasswordLastChange = DateTime.Now;
            public X509Certificate Certificate;
            public readonly List<KeyValuePair<string, string>> Mails = new List<KeyValuePair<string, string>>();

            public string Email
            {
                get { return Login + "@kv-safenet.de"; }
            }
        }

        private sealed class Response
        {
            public int Status;
            public string Body = string.Empty;
            public string ContentType = "text/plain";
            public string Location;

            public Response(int status, string body = "", string contentType = "text/plain")
            {
                Status = status;
                Body = body;
                ContentType = contentType;
            }
        }

        private static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: KVConnectServer.exe HOST-CONFIG-FILE (the back-end host's .exe.config)");
                return 2;
            }
            XmlDocument config = new XmlDocument();
            config.Load(args[0]);
            _Base = new Uri(((XmlElement)config.SelectSingleNode("/configuration/appSettings/add[@key='KVConnectServerUri']")).GetAttribute("value"));
            LoadOrMakeAuthority();
            X509Certificate2 tls = MakeTlsCertificate(_Base.Host);
            IPAddress address = Dns.GetHostAddresses(_Base.Host).First(a => a.AddressFamily == AddressFamily.InterNetwork);
            TcpListener listener = new TcpListener(address, _Base.Port);
            listener.Start();
            new Thread(() =>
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
                    new Thread(() => Serve(client, tls)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
            Console.WriteLine("KV-Connect server stand-in: " + _Base + " (authority " + Path.GetFullPath(CaFile + ".pem") + ")");
            Console.ReadLine();
            listener.Stop();
            return 0;
        }

        private static void LoadOrMakeAuthority()
        {
            Pkcs12Store store = new Pkcs12StoreBuilder().Build();
            if (File.Exists(CaFile + ".p12"))
            {
                using (FileStream file = File.OpenRead(CaFile + ".p12"))
                    store.Load(file, CaPassword);
                _CaKey = store.GetKey("ca").Key;
                _Ca = store.GetCertificate("ca").Certificate;
                return;
            }
            AsymmetricCipherKeyPair keys = MakeKeys();
            X509Name name = new X509Name("CN=KV-Connect Stand-in CA, O=Evlerio Test");
            X509V3CertificateGenerator generator = Generator(name, name, keys.Public, DateTime.UtcNow.AddYears(10));
            generator.AddExtension(X509Extensions.BasicConstraints, true, new BasicConstraints(true));
            generator.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(KeyUsage.KeyCertSign | KeyUsage.CrlSign));
            _CaKey = keys.Private;
            _Ca = generator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", keys.Private));
            store.SetKeyEntry("ca", new AsymmetricKeyEntry(keys.Private), new[] { new X509CertificateEntry(_Ca) });
            using (FileStream file = File.Create(CaFile + ".p12"))
                store.Save(file, CaPassword, Random);
            File.WriteAllText(CaFile + ".pem", Pem(_Ca));
        }

        private static X509Certificate2 MakeTlsCertificate(string host)
        {
            AsymmetricCipherKeyPair keys = MakeKeys();
            X509V3CertificateGenerator generator = Generator(_Ca.SubjectDN, new X509Name("CN=" + host), keys.Public, DateTime.UtcNow.AddYears(1));
            generator.AddExtension(X509Extensions.SubjectAlternativeName, false, new GeneralNames(new GeneralName(GeneralName.DnsName, host)));
            generator.AddExtension(X509Extensions.ExtendedKeyUsage, false, new ExtendedKeyUsage(KeyPurposeID.id_kp_serverAuth));
            X509Certificate certificate = generator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", _CaKey));
            Pkcs12Store store = new Pkcs12StoreBuilder().SetCertAlgorithm(PkcsObjectIdentifiers.PbeWithShaAnd3KeyTripleDesCbc).Build();
            store.SetKeyEntry("tls", new AsymmetricKeyEntry(keys.Private), new[] { new X509CertificateEntry(certificate), new X509CertificateEntry(_Ca) });
            using (MemoryStream pfx = new MemoryStream())
            {
                store.Save(pfx, CaPassword, Random);
                return new X509Certificate2(pfx.ToArray(), new string(CaPassword), X509KeyStorageFlags.Exportable);
            }
        }

        private static AsymmetricCipherKeyPair MakeKeys()
        {
            RsaKeyPairGenerator generator = new RsaKeyPairGenerator();
            generator.Init(new KeyGenerationParameters(Random, 2048));
            return generator.GenerateKeyPair();
        }

        private static X509V3CertificateGenerator Generator(X509Name issuer, X509Name subject, AsymmetricKeyParameter key, DateTime notAfter)
        {
            X509V3CertificateGenerator generator = new X509V3CertificateGenerator();
            generator.SetSerialNumber(new BigInteger(64, Random));
            generator.SetIssuerDN(issuer);
            generator.SetSubjectDN(subject);
            generator.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            generator.SetNotAfter(notAfter);
            generator.SetPublicKey(key);
            generator.AddExtension(X509Extensions.SubjectKeyIdentifier, false, X509ExtensionUtilities.CreateSubjectKeyIdentifier(key));
            if (_Ca != null)
                generator.AddExtension(X509Extensions.AuthorityKeyIdentifier, false, X509ExtensionUtilities.CreateAuthorityKeyIdentifier(_Ca));
            return generator;
        }

        private static string Pem(object item)
        {
            using (StringWriter writer = new StringWriter())
            {
                PemWriter pem = new PemWriter(writer);
                pem.WriteObject(item);
                pem.Writer.Flush();
                return writer.ToString();
            }
        }

        /// <summary>One request a connection (the client sends no keep-alive).</summary>
        private static void Serve(TcpClient client, X509Certificate2 tls)
        {
            using (client)
            using (SslStream ssl = new SslStream(client.GetStream()))
            {
                try
                {
                    ssl.AuthenticateAsServer(tls, false, SslProtocols.Tls12, false);
                    string[] requestLine = (ReadLine(ssl) ?? string.Empty).Split(' ');
                    Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    string line;
                    while (!string.IsNullOrEmpty(line = ReadLine(ssl)))
                    {
                        int colon = line.IndexOf(':');
                        if (colon > 0)
                            headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                    }
                    if (requestLine.Length < 2)
                        return;
                    string value;
                    if (headers.TryGetValue("Expect", out value) && value.Equals("100-continue", StringComparison.OrdinalIgnoreCase))
                        Write(ssl, "HTTP/1.1 100 Continue\r\n\r\n");
                    byte[] body = new byte[headers.TryGetValue("Content-Length", out value) ? int.Parse(value, CultureInfo.InvariantCulture) : 0];
                    for (int read = 0, n; read < body.Length; read += n)
                        if ((n = ssl.Read(body, read, body.Length - read)) == 0)
                            return;
                    Response response;
                    try
                    {
                        response = Answer(requestLine[0], requestLine[1], headers.TryGetValue("Authorization", out value) ? value : null, Encoding.UTF8.GetString(body));
                    }
                    catch (Exception ex)
                    {
                        response = new Response(500, ex.Message);
                    }
                    byte[] content = Encoding.UTF8.GetBytes(response.Body);
                    Write(ssl, "HTTP/1.1 " + response.Status + " " + ((HttpStatusCode)response.Status) + "\r\nContent-Type: " + response.ContentType
                        + (response.Location != null ? "\r\nLocation: " + response.Location : string.Empty)
                        + "\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n");
                    ssl.Write(content, 0, content.Length);
                    ssl.Flush();
                }
                catch (IOException)
                {
                }
                catch (AuthenticationException)
                {
                }
            }
        }

        private static string ReadLine(Stream stream)
        {
            List<byte> bytes = new List<byte>();
            int b;
            while ((b = stream.ReadByte()) >= 0 && b != '\n')
                bytes.Add((byte)b);
            if (b < 0 && bytes.Count == 0)
                return null;
            return Encoding.UTF8.GetString(bytes.ToArray()).TrimEnd('\r');
        }

        private static void Write(Stream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        private static Response Answer(string method, string target, string authorization, string body)
        {
            if (!target.StartsWith(_Base.AbsolutePath, StringComparison.Ordinal))
                return new Response(404);
            string query = target.Contains("?") ? target.Substring(target.IndexOf('?') + 1) : string.Empty;
            string[] path = target.Substring(_Base.AbsolutePath.Length).Split('?')[0].Split('/').Select(Uri.UnescapeDataString).ToArray();
            lock (Accounts)
            {
                Account me = SignIn(authorization);
                if (me == null)
                    return new Response(401);
                string route = method + " " + string.Join("/", path.Select((p, i) => i == 1 && path[0] != "server" ? "{}" : i == 3 ? "{}" : p));
                Account account = path.Length > 1 && (path[0] == "accounts" || path[0] == "login") && Accounts.ContainsKey(path[1]) ? Accounts[path[1]] : null;
                bool own = account == me;
                switch (route)
                {
                    case "GET server/version":
                        return new Response(200, "KV-Connect server stand-in 1.0");
                    case "GET login/{}":
                        if (account == null)
                            return new Response(404);
                        return new Response(303, new Uri(_Base, "accounts/" + Uri.EscapeDataString(account.Login)).ToString()) { Location = new Uri(_Base, "accounts/" + Uri.EscapeDataString(account.Login)).ToString() };
                    case "GET accounts/{}":
                        return !own ? new Response(403) : Xml("account", "uid", me.Login, "email", me.Email,
                            "passwordLastChange", me.PasswordLastChange.ToString("s", CultureInfo.InvariantCulture), "passwordChangeNeeded", "false");
                    case "PUT accounts/{}/password":
                        if (!own)
                            return new Response(403);
                        if (body.Length == 0)
                            return new Response(400, "Das neue Passwort ist leer.");
                        me.Password = body;
                        me.PasswordLastChange = DateTime.Now;
                        return new Response(201);
                    case "PUT csr":
                        return Sign(me, body);
                    case "GET csr/{}":
                        int number;
                        if (!int.TryParse(path[1], NumberStyles.None, CultureInfo.InvariantCulture, out number) || number < 1 || number > Requests.Count || Requests[number - 1] != me.Login)
                            return new Response(404);
                        return new Response(200, "<csr><status-entries><status-entry status=\"100\">Antrag empfangen</status-entry>"
                            + "<status-entry status=\"299\">Zertifikat ausgestellt</status-entry></status-entries></csr>", "application/xml");
                    case "GET accounts/{}/certificate":
                        return account == null || account.Certificate == null ? new Response(404) : Xml("certificate", "body", Pem(account.Certificate));
                    case "DELETE accounts/{}/certificate":
                        if (!own || me.Certificate == null)
                            return new Response(own ? 404 : 403);
                        me.Certificate = null;
                        return new Response(204);
                    case "GET certificates":
                        string email = query.StartsWith("email=", StringComparison.Ordinal) ? Uri.UnescapeDataString(query.Substring(6)) : null;
                        Account holder = Accounts.Values.FirstOrDefault(a => a.Certificate != null && string.Equals(a.Email, email, StringComparison.OrdinalIgnoreCase));
                        return holder == null ? new Response(404) : Xml("certificate", "body", Pem(holder.Certificate));
                    case "POST mails":
                        return Post(body);
                    case "GET accounts/{}/mails":
                        return !own ? new Response(403) : new Response(200, string.Join(MailSeparator, me.Mails.Select(m => m.Value)));
                    case "GET accounts/{}/mails/{}":
                    case "DELETE accounts/{}/mails/{}":
                        if (!own)
                            return new Response(403);
                        int index = me.Mails.FindIndex(m => m.Key == path[3].Trim('<', '>'));
                        if (index < 0)
                            return new Response(404);
                        string mail = me.Mails[index].Value;
                        if (method == "DELETE")
                            me.Mails.RemoveAt(index);
                        return new Response(200, method == "DELETE" ? string.Empty : mail);
                    case "GET accounts/{}/headers(short)":
                        if (!own)
                            return new Response(403);
                        StringBuilder list = new StringBuilder("<headers>");
                        foreach (KeyValuePair<string, string> mail2 in me.Mails)
                        {
                            list.Append("<header>");
                            foreach (KeyValuePair<string, string> header in Headers(mail2.Value).Where(h => new[] { "From", "To", "Cc", "Subject", "Date", "Message-ID" }.Contains(h.Key, StringComparer.OrdinalIgnoreCase)))
                                list.Append('<').Append(header.Key).Append("><![CDATA[").Append(header.Value).Append("]]></").Append(header.Key).Append('>');
                            list.Append("</header>");
                        }
                        return new Response(200, list.Append("</headers>").ToString(), "application/xml");
                }
                return new Response(404);
            }
        }

        /// <summary>The account of a Basic sign-in; a new login opens its account with that password.</summary>
        private static Account SignIn(string authorization)
        {
            if (authorization == null || !authorization.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
                return null;
            string[] credentials = Encoding.ASCII.GetString(Convert.FromBase64String(authorization.Substring(6).Trim())).Split(new[] { ':' }, 2);
            if (credentials.Length != 2 || credentials[0].Length == 0)
                return null;
            Account account;
            if (!Accounts.TryGetValue(credentials[0], out account))
                Accounts[credentials[0]] = account = new Account { Login = credentials[0], Password = credentials[1] };
            return account.Password == credentials[1] ? account : null;
        }

        /// <summary>Signs a PKCS#10 request (PEM) for the account and keeps the certificate as its own.</summary>
        private static Response Sign(Account account, string body)
        {
            Pkcs10CertificationRequest request;
            using (StringReader reader = new StringReader(body))
                request = new PemReader(reader).ReadObject() as Pkcs10CertificationRequest;
            if (request == null || !request.Verify())
                return new Response(400, "Kein gültiger Zertifikatsantrag.");
            X509V3CertificateGenerator generator = Generator(_Ca.SubjectDN, request.GetCertificationRequestInfo().Subject, request.GetPublicKey(), DateTime.UtcNow.AddYears(2));
            generator.AddExtension(X509Extensions.SubjectAlternativeName, false, new GeneralNames(new GeneralName(GeneralName.Rfc822Name, account.Email)));
            generator.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(KeyUsage.DigitalSignature | KeyUsage.NonRepudiation | KeyUsage.KeyEncipherment));
            account.Certificate = generator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", _CaKey));
            Requests.Add(account.Login);
            return new Response(201) { Location = new Uri(_Base, "csr/" + Requests.Count).ToString() };
        }

        /// <summary>Keeps the mail in the mailbox of each To and Cc recipient; 422 names unknown ones.</summary>
        private static Response Post(string mail)
        {
            Dictionary<string, string> headers = Headers(mail).GroupBy(h => h.Key, StringComparer.OrdinalIgnoreCase).ToDictionary(g => g.Key, g => string.Join(",", g.Select(h => h.Value)), StringComparer.OrdinalIgnoreCase);
            string id, receivers;
            if (!headers.TryGetValue("Message-ID", out id) || !headers.TryGetValue("To", out receivers))
                return new Response(400, "Message-ID oder Empfänger fehlt.");
            string cc;
            if (headers.TryGetValue("Cc", out cc))
                receivers += "," + cc;
            List<string> logins = receivers.Split(',').Select(r => r.Contains("<") ? r.Substring(r.IndexOf('<') + 1).TrimEnd(' ', '>') : r.Trim())
                .Where(r => r.Length > 0).Select(r => r.Split('@')[0]).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            List<string> unknown = logins.Where(l => !Accounts.ContainsKey(l)).ToList();
            if (unknown.Count > 0 || logins.Count == 0)
                return new Response(422, "[" + string.Join(", ", unknown) + "]");
            foreach (string login in logins)
                Accounts[login].Mails.Add(new KeyValuePair<string, string>(id.Trim().Trim('<', '>'), mail));
            return new Response(200, id.Trim());
        }

        private static IEnumerable<KeyValuePair<string, string>> Headers(string mail)
        {
            int end = mail.IndexOf("\r\n\r\n", StringComparison.Ordinal);
            string unfolded = (end < 0 ? mail : mail.Substring(0, end)).Replace("\r\n ", " ").Replace("\r\n\t", " ");
            foreach (string line in unfolded.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                int colon = line.IndexOf(':');
                if (colon > 0)
                    yield return new KeyValuePair<string, string>(line.Substring(0, colon).Trim(), line.Substring(colon + 1).Trim());
            }
        }

        private static Response Xml(string root, params string[] elements)
        {
            XmlDocument document = new XmlDocument();
            document.AppendChild(document.CreateElement(root));
            for (int i = 0; i < elements.Length; i += 2)
                document.DocumentElement.AppendChild(document.CreateElement(elements[i])).InnerText = elements[i + 1];
            return new Response(200, document.OuterXml, "application/xml");
        }
    }
}
