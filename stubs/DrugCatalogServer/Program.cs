// Plain stand-in for the outside drug catalogue service that 001's GALRAVIOService reaches (the
// SOAP service PharmindexProService and the REST service under /rest/pharmindexv2/), which this
// machine does not have. It answers from a data file the practice gives it (format: README,
// "Stand-ins"), one record a line, fields separated by ';', '#' starts a comment:
//   CATALOG;catalogue;code;name[;upper code]   an entry of a catalogue (ATC, PACKAGENORMSIZE ...;
//                                              an ATC entry without upper code gets the code's
//                                              upper level: A10BA02 -> A10BA -> A10B -> A10 -> A)
//   PACKAGE;PZN;name;company;size;unit;norm size code;pharm form;price;ATC code;agents
//                                              agents: name:amount:unit, several joined by '+'
// SOAP (by the body's operation): getMetadata (version: the data file's date), getCatalogs (the
// catalogues of the file), getCatalogEntries (a catalogue's entries: all, its roots for the code
// "$$$ROOT$$$", the one of a code, or those whose name holds the name), getCompanies (the
// companies of the file's packages by their IDs, an ID each company name). REST GET
// /rest/pharmindexv2/FUNCTION/KEY/USER/JSON: getPackages (PZN list, name with '%'/'*' as
// wildcards from the start of the name, ATC codes each a prefix of the package's code, molecule
// IDs all or one of the package's agents, exact agent match, company; paged by page/pagesize;
// COUNT is the number of all hits), getMolecules (the agents whose name starts with the name).
// Every other call is answered with an empty result (COUNT 0): the file holds no documents,
// letters, ARV or AMR data, company addresses, price groups or indications. Access key and user name are
// taken as sent. It listens at the scheme, host and port of the endpoint "PharmindexProService" of
// the host's configuration file named as its first argument, until Enter or the end of its input;
// the data file is the second argument. Each call is written to its output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Script.Serialization;
using System.Xml;

namespace DrugCatalogServer
{
    internal static class Program
    {
        private sealed class Entry
        {
            public string Catalog, Code, Name, Upper;
        }

        private sealed class Agent
        {
            public string Name, Unit;
            public double Amount;
            public int Id;
        }

        private sealed class Package
        {
            public int Id, CompanyId;
            public string Pzn, Name, Company, Unit, NormSize, Form, Atc;
            public double Size, Price;
            public List<Agent> Agents = new List<Agent>();
        }

        private const string ServiceNamespace = "http://service.mpipro.galravio.de/";
        private static readonly List<Entry> Entries = new List<Entry>();
        private static readonly List<Package> Packages = new List<Package>();
        private static readonly Dictionary<string, int> Molecules = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, int> Companies = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        private static string Version;

        private static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: DrugCatalogServer.exe HOST-CONFIG-FILE (the back-end host's .exe.config) DATA-FILE");
                return 2;
            }
            XmlDocument config = new XmlDocument();
            config.Load(args[0]);
            Uri address = new Uri(((XmlElement)config.SelectSingleNode("/configuration/system.serviceModel/client/endpoint[@name='PharmindexProService']")).GetAttribute("address"));
            Load(args[1]);

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(address.Scheme + "://" + address.Host + ":" + address.Port + "/");
            listener.Start();
            listener.BeginGetContext(Answer, listener);
            Console.WriteLine("Drug catalogue stand-in listening at " + address.GetLeftPart(UriPartial.Authority) + "/ (" + Packages.Count + " packages, " + Entries.Count + " catalogue entries)");
            Console.ReadLine();
            listener.Close();
            return 0;
        }

        private static void Load(string file)
        {
            Version = File.GetLastWriteTime(file).ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            foreach (string raw in File.ReadAllLines(file, Encoding.UTF8))
            {
                string line = raw.Split('#')[0].Trim();
                if (line.Length == 0)
                    continue;
                string[] f = line.Split(';').Select(s => s.Trim()).ToArray();
                if (f[0] == "CATALOG" && f.Length >= 4)
                {
                    string upper = f.Length > 4 ? f[4] : "";
                    if (upper.Length == 0 && f[1] == "ATC")
                        upper = f[2].Length == 7 ? f[2].Substring(0, 5) : f[2].Length == 3 ? f[2].Substring(0, 1) : f[2].Length > 3 ? f[2].Substring(0, f[2].Length - 1) : "";
                    Entries.Add(new Entry { Catalog = f[1], Code = f[2], Name = f[3], Upper = upper });
                }
                else if (f[0] == "PACKAGE" && f.Length >= 11)
                {
                    Package p = new Package
                    {
                        Id = Packages.Count + 1, Pzn = f[1], Name = f[2], Company = f[3], Size = Number(f[4]), Unit = f[5],
                        NormSize = f[6], Form = f[7], Price = Number(f[8]), Atc = f[9],
                    };
                    if (!Companies.ContainsKey(p.Company))
                        Companies.Add(p.Company, Companies.Count + 1);
                    p.CompanyId = Companies[p.Company];
                    foreach (string agent in f[10].Split(new[] { '+' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        string[] a = agent.Split(':');
                        if (!Molecules.ContainsKey(a[0].Trim()))
                            Molecules.Add(a[0].Trim(), Molecules.Count + 1);
                        p.Agents.Add(new Agent { Name = a[0].Trim(), Amount = a.Length > 1 ? Number(a[1]) : 0, Unit = a.Length > 2 ? a[2].Trim() : "", Id = Molecules[a[0].Trim()] });
                    }
                    Packages.Add(p);
                }
                else
                    throw new FormatException("data file line not understood: " + raw);
            }
        }

        private static double Number(string text)
        {
            return string.IsNullOrEmpty(text) ? 0 : double.Parse(text.Replace(',', '.'), CultureInfo.InvariantCulture);
        }

        private static void Answer(IAsyncResult call)
        {
            HttpListener listener = (HttpListener)call.AsyncState;
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(call);
                listener.BeginGetContext(Answer, listener);
            }
            catch (Exception)
            {
                return; // closed
            }
            string body;
            string type;
            try
            {
                if (context.Request.HttpMethod == "POST")
                {
                    XmlDocument request = new XmlDocument();
                    request.Load(context.Request.InputStream);
                    body = Soap(request);
                    type = "text/xml; charset=utf-8";
                }
                else
                {
                    body = Rest(context.Request.RawUrl);
                    type = "application/json; charset=utf-8";
                }
                context.Response.StatusCode = body == null ? 404 : 200;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                body = e.Message;
                type = "text/plain; charset=utf-8";
                context.Response.StatusCode = 500;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(body ?? "");
            context.Response.ContentType = type;
            context.Response.ContentLength64 = bytes.Length;
            using (Stream output = context.Response.OutputStream)
                output.Write(bytes, 0, bytes.Length);
        }

        // SOAP 1.1 of the basicHttpBinding: the wrapper element names the operation; the answer is
        // its ...Response wrapper holding the unqualified "return" element.
        private static string Soap(XmlDocument request)
        {
            XmlElement operation = request.DocumentElement.ChildNodes.OfType<XmlElement>().First(e => e.LocalName == "Body").ChildNodes.OfType<XmlElement>().First();
            Console.WriteLine("SOAP " + operation.OuterXml);
            Func<string, string> value = name => operation.ChildNodes.OfType<XmlElement>().Where(e => e.LocalName == name).Select(e => e.InnerText).FirstOrDefault() ?? "";
            StringBuilder result = new StringBuilder();
            int count = 0;
            switch (operation.LocalName)
            {
                case "getMetadata":
                    result.Append("<METADATA><VERSION>").Append(Version).Append("</VERSION></METADATA>");
                    count = 1;
                    break;
                case "getCatalogs":
                    foreach (string catalog in Entries.Select(e => e.Catalog).Distinct())
                    {
                        result.Append("<CATALOG><NAME_SHORT>").Append(SecurityElement.Escape(catalog)).Append("</NAME_SHORT></CATALOG>");
                        count++;
                    }
                    break;
                case "getCatalogEntries":
                    string code = value("code"), name = value("name");
                    foreach (Entry e in Entries.Where(e => e.Catalog == value("catalogshortname")))
                    {
                        if (code == "$$$ROOT$$$" ? e.Upper.Length > 0 : code.Length > 0 && e.Code != code)
                            continue;
                        if (name.Length > 0 && e.Name.IndexOf(name, StringComparison.OrdinalIgnoreCase) < 0)
                            continue;
                        result.Append("<CATALOGENTRY><CODE>").Append(SecurityElement.Escape(e.Code)).Append("</CODE><NAME>").Append(SecurityElement.Escape(e.Name))
                              .Append("</NAME>").Append(e.Upper.Length > 0 ? "<UPPERCODE>" + SecurityElement.Escape(e.Upper) + "</UPPERCODE>" : "").Append("</CATALOGENTRY>");
                        count++;
                    }
                    break;
                case "getCompanies":
                    List<string> ids = operation.ChildNodes.OfType<XmlElement>().Where(e => e.LocalName == "companyid_orlist").Select(e => e.InnerText).ToList();
                    foreach (KeyValuePair<string, int> company in Companies.Where(c => c.Key.Length > 0 && ids.Contains(c.Value.ToString(CultureInfo.InvariantCulture))))
                    {
                        result.Append("<COMPANY><ID>").Append(company.Value).Append("</ID><NAME>").Append(SecurityElement.Escape(company.Key)).Append("</NAME></COMPANY>");
                        count++;
                    }
                    break;
            }
            return "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><r:" + operation.LocalName + "Response xmlns:r=\"" + ServiceNamespace + "\"><return>"
                   + "<STATUS><code>0</code></STATUS><COUNT>" + count + "</COUNT>" + result + "</return></r:" + operation.LocalName + "Response></s:Body></s:Envelope>";
        }

        private static string Rest(string rawUrl)
        {
            string[] parts = rawUrl.Split('?')[0].Split('/');
            // "", "rest", "pharmindexv2", function, key, user[, json]
            if (parts.Length < 6 || parts[1] != "rest" || parts[2] != "pharmindexv2")
                return null;
            JavaScriptSerializer json = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
            Dictionary<string, object> request = parts.Length > 6 ? json.Deserialize<Dictionary<string, object>>(HttpUtility.UrlDecode(parts[6])) : new Dictionary<string, object>();
            Console.WriteLine("REST " + parts[3] + " " + (parts.Length > 6 ? HttpUtility.UrlDecode(parts[6]) : ""));
            Dictionary<string, object> result = new Dictionary<string, object> { { "STATUS", new Dictionary<string, object> { { "code", 0 } } } };
            int count = 0;
            switch (parts[3])
            {
                case "getPackages":
                    List<Package> hits = Packages.Where(p => Matches(p, request)).OrderBy(p => p.Name, StringComparer.OrdinalIgnoreCase).ToList();
                    count = hits.Count;
                    int size = Int(request, "pagesize"), page = Math.Max(1, Int(request, "page"));
                    if (size > 0)
                        hits = hits.Skip((page - 1) * size).Take(size).ToList();
                    result["PPACKAGE"] = hits.Select(ToJson).ToArray();
                    break;
                case "getMolecules":
                    string name = request.ContainsKey("name") ? (string)request["name"] : "";
                    object[] molecules = Molecules.Where(m => m.Key.StartsWith(name, StringComparison.OrdinalIgnoreCase))
                                                  .Select(m => (object)new Dictionary<string, object> { { "ID", m.Value }, { "NAME", m.Key } }).ToArray();
                    count = molecules.Length;
                    result["MOLECULE"] = molecules;
                    break;
            }
            result["COUNT"] = count;
            result["COUNTSpecified"] = true;
            return json.Serialize(result);
        }

        private static int Int(Dictionary<string, object> request, string key)
        {
            return request.ContainsKey(key) ? Convert.ToInt32(request[key], CultureInfo.InvariantCulture) : 0;
        }

        private static List<string> List(Dictionary<string, object> request, string key)
        {
            return request.ContainsKey(key) && request[key] is IEnumerable list ? list.Cast<object>().Select(o => Convert.ToString(o, CultureInfo.InvariantCulture)).ToList() : null;
        }

        private static bool Matches(Package p, Dictionary<string, object> request)
        {
            List<string> pzns = List(request, "pzn_orlist");
            if (pzns != null && !pzns.Contains(p.Pzn))
                return false;
            if (request.ContainsKey("name"))
            {
                string pattern = "^" + string.Join(".*", ((string)request["name"]).Split('%', '*').Select(Regex.Escape));
                if (!Regex.IsMatch(p.Name, pattern, RegexOptions.IgnoreCase))
                    return false;
            }
            List<string> atcs = List(request, "atccode_andlist");
            if (atcs != null && !atcs.All(a => p.Atc.StartsWith(a, StringComparison.OrdinalIgnoreCase)))
                return false;
            List<string> all = List(request, "moleculeid_andlist");
            if (all != null && !all.All(id => p.Agents.Any(a => a.Id.ToString(CultureInfo.InvariantCulture) == id)))
                return false;
            List<string> any = List(request, "moleculeid_orlist");
            if (any != null && !any.Any(id => p.Agents.Any(a => a.Id.ToString(CultureInfo.InvariantCulture) == id)))
                return false;
            if (request.ContainsKey("exactActiveMoleculeMatch") && (bool)request["exactActiveMoleculeMatch"] && p.Agents.Count != (any ?? all ?? new List<string>()).Count)
                return false;
            if (request.ContainsKey("companyname") && p.Company.IndexOf((string)request["companyname"], StringComparison.OrdinalIgnoreCase) < 0)
                return false;
            // No price groups, indications or insurances' data in the file: such a search finds nothing.
            if (request.ContainsKey("pricecomparisongroupid") || request.ContainsKey("pricecomparisonpzn") || request.ContainsKey("icd_orlist"))
                return false;
            return true;
        }

        private static Dictionary<string, object> ToJson(Package p)
        {
            Entry atc = Entries.FirstOrDefault(e => e.Catalog == "ATC" && e.Code == p.Atc);
            Dictionary<string, object> item = new Dictionary<string, object>
            {
                { "ATCCODE_LIST", p.Atc.Length == 0 ? new object[0] : new object[] { new Dictionary<string, object> { { "CODE", p.Atc }, { "NAME", atc == null ? p.Atc : atc.Name } } } },
                { "COMPOSITIONELEMENTS_LIST", p.Agents.Select(a => (object)new Dictionary<string, object> { { "MOLECULENAME", a.Name }, { "MOLECULETYPECODE", "A" }, { "MASSFROM", a.Amount }, { "MOLECULEUNITCODE", a.Unit } }).ToArray() },
            };
            return new Dictionary<string, object>
            {
                { "ID", p.Id }, { "IDSpecified", true }, { "PZN", p.Pzn }, { "NAME", p.Name }, { "NAME_IFA", p.Name }, { "NAME_RECIPE", p.Name },
                { "PRODUCTID", p.Id }, { "PRODUCTIDSpecified", true }, { "PRODUCT", new Dictionary<string, object> { { "ID", p.Id }, { "IDSpecified", true }, { "NAME", p.Name } } },
                { "COMPANYNAME", p.Company }, { "COMPANYID", p.CompanyId }, { "COMPANYIDSpecified", p.Company.Length > 0 }, { "SIZE_AMOUNT", p.Size }, { "SIZE_UNITCODE", p.Unit }, { "SIZE_NORMSIZECODE", p.NormSize },
                { "PHARMFORMCODE_IFA", p.Form }, { "PRICE_PHARMACYSALE", p.Price }, { "PRICE_PHARMACYSALESpecified", p.Price > 0 },
                { "CONTAINER_LIST", new object[] { new Dictionary<string, object> { { "ITEM_LIST", new object[] { item } } } } },
            };
        }
    }
}
