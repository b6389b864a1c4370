// Plain stand-in for the HPM check module, the HZV billing interface ("Abrechnungsschnittstelle")
// that the practice runs locally and that this machine does not have. It checks nothing: it
// answers 005 HausarztPlusService's REST calls with the answers its result types read
// (Beo.HausarztPlus.HpmInformationResult, Classes.Rest.ContractParticipationResult):
//   GET /api/hpminformation: status OK, version "stand-in", no test system, no test version;
//   GET /api/latest/hzv/vertragspartner/{id}/vertragsteilnahmen: status OK, one participation
//   (Classes.Rest.ContractParticipation) per contract the VP has sent declarations for, from the
//   first declaration's day on, open-ended;
//   POST /api/latest/hzv/versichertenteilnahmen/erklaerungen (VersichertenTeilnahmeErklaerungenResult):
//   keeps the patients' declarations sent (contract, VP, Kasse IK, insurance number, day), each
//   answered with an identifier;
//   POST /api/latest/hzv/versichertenteilnahmen/pruefungen (PruefeVersichertenteilnahmeResult): per
//   request, the asked contracts for which a declaration of that IK and insurance number was kept
//   (istFremdeingeschrieben where another VP sent it);
//   GET /new/certificates/request (the vHOK order, Classes.Rest.TransferResult): status OK;
//   POST .../eav/pdferzeugung/cdadokument (Classes.Rest.PdfAusCdaDokumentResult): the CDA letter
//   sent ("CdaDokument") laid out as a PDF (title, patient, author, each section's title and text).
// Every other call gets 404, which 005 passes on as its error. It listens at the address of the
// endpoint "HPM" in the host's configuration file named as its argument, until Enter or the end
// of its input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;
using System.Xml;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace HpmCheckModule
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: HpmCheckModule.exe HOST-CONFIG-FILE (the back-end host's .exe.config)");
                return 2;
            }
            XmlDocument config = new XmlDocument();
            config.Load(args[0]);
            string address = ((XmlElement)config.SelectSingleNode("/configuration/system.serviceModel/client/endpoint[@name='HPM']")).GetAttribute("address");

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(address);
            listener.Start();
            listener.BeginGetContext(Answer, listener);
            Console.WriteLine("HPM stand-in listening at " + address);
            Console.ReadLine();
            listener.Close();
            return 0;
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
            string path = context.Request.Url.AbsolutePath;
            string json = null;
            if (path == "/api/hpminformation")
                json = "{\"status\":\"OK\",\"meldungen\":[],\"IstTestsystem\":false,\"IstTestversion\":false,\"Version\":\"stand-in\"}";
            else if (path.StartsWith("/api/latest/hzv/vertragspartner/", StringComparison.Ordinal) && path.EndsWith("/vertragsteilnahmen", StringComparison.Ordinal))
                json = VpParticipations(path.Split('/')[5]);
            else if (path == "/api/latest/hzv/versichertenteilnahmen/erklaerungen")
                json = KeepDeclarations(Body(context.Request));
            else if (path == "/api/latest/hzv/versichertenteilnahmen/pruefungen")
                json = CheckParticipations(Body(context.Request));
            else if (path == "/new/certificates/request")
                json = "{\"status\":\"OK\",\"meldungen\":[]}";
            else if (path.EndsWith("/eav/pdferzeugung/cdadokument", StringComparison.Ordinal))
                json = PdfFromCda(context.Request);

            context.Response.StatusCode = json == null ? 404 : 200;
            byte[] body = Encoding.UTF8.GetBytes(json ?? "");
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            using (Stream output = context.Response.OutputStream)
                output.Write(body, 0, body.Length);
        }

        private static readonly JavaScriptSerializer Json = new JavaScriptSerializer() { MaxJsonLength = int.MaxValue };
        // The declarations kept: contract, VP, Kasse IK, insurance number, day (kopfDatum).
        private static readonly List<string[]> Declarations = new List<string[]>();

        private static Dictionary<string, object> Body(HttpListenerRequest request)
        {
            using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
                return Json.Deserialize<Dictionary<string, object>>(reader.ReadToEnd());
        }

        private static string KeepDeclarations(Dictionary<string, object> request)
        {
            List<object> answers = new List<object>();
            lock (Declarations)
                foreach (Dictionary<string, object> declaration in (System.Collections.IEnumerable)request["teilnahmeerklaerungen"])
                {
                    Declarations.Add(new[] { (string)request["vertragsIdentifikator"], (string)request["vertragspartneridentifikator"],
                        (string)declaration["kassenIk"], (string)declaration["versichertennummer"], Convert.ToString(declaration["kopfDatum"]) });
                    answers.Add(new Dictionary<string, object> { { "patientenId", declaration["patientenId"] }, { "teilnahmeerklaerungsidentifikator", Guid.NewGuid().ToString() } });
                }
            return Json.Serialize(new Dictionary<string, object> { { "status", "OK" }, { "uebermittlungsStatus", "OK" }, { "teilnahmeerklaerungen", answers } });
        }

        private static string CheckParticipations(Dictionary<string, object> request)
        {
            List<object> results = new List<object>();
            lock (Declarations)
                foreach (Dictionary<string, object> query in (System.Collections.IEnumerable)request["teilnahmeanfragen"])
                {
                    List<object> participations = new List<object>();
                    foreach (object contract in (System.Collections.IEnumerable)query["vertragsIdentifikatoren"])
                    {
                        string[] found = Declarations.Find(d => d[0] == (string)contract && d[2] == (string)query["krankenkassenIK"] && d[3] == (string)query["versichertennummer"]);
                        if (found != null)
                            participations.Add(new Dictionary<string, object> { { "vertragsidentifikator", contract }, { "istFremdeingeschrieben", found[1] != (string)request["vertragspartneridentifikator"] } });
                    }
                    results.Add(new Dictionary<string, object> { { "patientenId", query["patientenId"] }, { "vertragsteilnahmen", participations } });
                }
            return Json.Serialize(new Dictionary<string, object> { { "status", "OK" }, { "uebermittlungsStatus", "OK" }, { "teilnahmeResultate", results } });
        }

        private static string VpParticipations(string vpId)
        {
            List<object> participations = new List<object>();
            lock (Declarations)
                foreach (string[] first in Declarations.FindAll(d => d[1] == vpId))
                    if (!participations.Exists(p => (string)((Dictionary<string, object>)p)["vertragsidentifikator"] == first[0]))
                        participations.Add(new Dictionary<string, object> { { "vertragsidentifikator", first[0] }, { "honoraranlageidentifikator", first[0] },
                            { "gueltigVon", first[4] }, { "gueltigBis", "9999-12-31T00:00:00" } });
            return Json.Serialize(new Dictionary<string, object> { { "status", "OK" }, { "meldungen", new object[0] }, { "vertragsteilnahmen", participations } });
        }

        // The answer carries no "meldungen": 005 takes the PDF only from an answer without them.
        private static string PdfFromCda(HttpListenerRequest request)
        {
            JavaScriptSerializer json = new JavaScriptSerializer() { MaxJsonLength = int.MaxValue };
            string body;
            using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            XmlDocument cda = new XmlDocument();
            cda.LoadXml((string)json.Deserialize<Dictionary<string, object>>(body)["CdaDokument"]);
            XmlNamespaceManager ns = new XmlNamespaceManager(cda.NameTable);
            ns.AddNamespace("h", "urn:hl7-org:v3");
            using (MemoryStream pdf = new MemoryStream())
            {
                Document doc = new Document(PageSize.A4, 50, 50, 50, 50);
                PdfWriter.GetInstance(doc, pdf);
                doc.Open();
                doc.Add(new Paragraph(Text(cda, "/h:ClinicalDocument/h:title", ns), FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 14)));
                doc.Add(new Paragraph("Patient: " + Text(cda, "//h:recordTarget//h:patient/h:name", ns)));
                doc.Add(new Paragraph("Arzt: " + Text(cda, "//h:author//h:assignedPerson/h:name", ns) + ", " + Text(cda, "//h:author//h:representedOrganization/h:name", ns)));
                foreach (XmlNode section in cda.SelectNodes("//h:structuredBody//h:section", ns))
                {
                    doc.Add(new Paragraph(Text(section, "h:title", ns), FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 11)));
                    XmlNode text = section.SelectSingleNode("h:text", ns);
                    XmlNodeList lines = text == null ? null : text.SelectNodes(".//h:tr|.//h:paragraph|.//h:item", ns);
                    if (lines == null || lines.Count == 0) doc.Add(new Paragraph(text == null ? "" : text.InnerText));
                    else foreach (XmlNode line in lines) doc.Add(new Paragraph(string.Join("  ", Words(line))));
                }
                doc.Close();
                return json.Serialize(new Dictionary<string, object> { { "status", "OK" }, { "erzeugtesPdf", Convert.ToBase64String(pdf.ToArray()) } });
            }
        }

        private static string Text(XmlNode node, string xpath, XmlNamespaceManager ns)
        {
            XmlNode found = node.SelectSingleNode(xpath, ns);
            return found == null ? "" : string.Join(" ", Words(found));
        }

        private static List<string> Words(XmlNode node)
        {
            List<string> words = new List<string>();
            foreach (XmlNode part in node.SelectNodes(".//text()"))
                if (part.Value.Trim().Length > 0) words.Add(part.Value.Trim());
            return words;
        }
    }
}
