// Plain stand-in for the HPM check module, the HZV billing interface ("Abrechnungsschnittstelle")
// that the practice runs locally and that this machine does not have. It checks nothing: it
// answers 005 HausarztPlusService's REST calls with the answers its result types read
// (Beo.HausarztPlus.HpmInformationResult, Classes.Rest.ContractParticipationResult):
//   GET /api/hpminformation: status OK, version "stand-in", no test system, no test version;
//   GET /api/latest/hzv/vertragspartner/{id}/vertragsteilnahmen: status OK, no participations;
//   GET /new/certificates/request (the vHOK order, Classes.Rest.TransferResult): status OK.
// Every other call gets 404, which 005 passes on as its error. It listens at the address of the
// endpoint "HPM" in the host's configuration file named as its argument, until Enter or the end
// of its input.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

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
                json = "{\"status\":\"OK\",\"meldungen\":[],\"vertragsteilnahmen\":[]}";
            else if (path == "/new/certificates/request")
                json = "{\"status\":\"OK\",\"meldungen\":[]}";

            context.Response.StatusCode = json == null ? 404 : 200;
            byte[] body = Encoding.UTF8.GetBytes(json ?? "");
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            using (Stream output = context.Response.OutputStream)
                output.Write(body, 0, body.Length);
        }
    }
}
