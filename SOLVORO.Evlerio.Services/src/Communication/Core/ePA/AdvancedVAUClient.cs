// Stand-in for the ePA record system's VAU client (the encrypted channel into the record
// system's trusted environment, a server of the telematics infrastructure). The VAU protocol
// itself is not part of this code base: the handshake reports that no channel could be opened,
// so the ePA service marks the record system as not reachable, and every call that needs an open
// channel fails with an InvalidOperationException.
using System;
using System.Net;
using System.Threading.Tasks;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using SOLVORO.Evlerio.Services.Communication.Contract;
using SOLVORO.Evlerio.Services.Communication.Contract.ePA;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event;
using SOLVORO.Evlerio.Services.Communication.Core.TelematikInfrastruktur;

namespace SOLVORO.Evlerio.Services.Communication.Core.ePA
{
    /// <summary>
    /// Result of one HTTP request through the VAU channel: status code and response text.
    /// </summary>
    public class HttpRequestResult
    {
        public HttpStatusCode Code { get; set; }

        public string Content { get; set; }

        public override string ToString()
        {
            return string.Format("{0} ({1}): {2}", (int)Code, Code, Content);
        }
    }

    /// <summary>
    /// Client of one record system's VAU for the given user agent, environment (RU or PU) and
    /// SMC-B.
    /// </summary>
    public class AdvancedVAUClient
    {
        private readonly string _userAgent;
        private readonly AktenSystem _aktenSystem;
        private readonly bool _isRU;
        private readonly string _smcbIccsn;
        private readonly bool _verbose;
        private bool _isOpen;

        public AdvancedVAUClient(string userAgent, AktenSystem aktenSystem, bool isRU, string smcbIccsn, bool verbose)
        {
            _userAgent = userAgent;
            _aktenSystem = aktenSystem;
            _isRU = isRU;
            _smcbIccsn = smcbIccsn;
            _verbose = verbose;
        }

        /// <summary>Opens the VAU channel; false when it cannot be opened.</summary>
        public Task<bool> DoVAUHandshake()
        {
            _isOpen = false;
            if (_verbose)
            {
                System.Diagnostics.Trace.TraceInformation("VAU {0} ({1}, SMC-B {2}): kein VAU-Kanal verfügbar.", _aktenSystem, _isRU ? "RU" : "PU", _smcbIccsn);
            }
            return Task.FromResult(_isOpen);
        }

        public Task<string> GetVAUStatus()
        {
            return Task.FromResult(RequireOpen<string>());
        }

        public Task<string> GetNonce()
        {
            return Task.FromResult(RequireOpen<string>());
        }

        public Task<string> SendAuthorizationRequestSC()
        {
            return Task.FromResult(RequireOpen<string>());
        }

        public HttpRequestResult GetIdPToken(TIConnectorService ticSvc, ePAContainer cont, CardInfoType smcb)
        {
            return RequireOpen<HttpRequestResult>();
        }

        public Task<string> SendAuthCode(TIConnectorService ticSvc, ePAContainer cont, CardInfoType smcb)
        {
            return Task.FromResult(RequireOpen<string>());
        }

        public Task<DateTime> SetEntitlement(TIConnectorService ticSvc, ePAContainer cont, CardInfoType smcb, string checksum)
        {
            return Task.FromResult(RequireOpen<DateTime>());
        }

        public Task<string> GetDocumentReference(string memberShipId, string requestId)
        {
            return Task.FromResult(RequireOpen<string>());
        }

        public Task<string> RetrieveSpecificDocumentFromEPA(string memberShipId, string requestId, string identifier, string fileExtension)
        {
            return Task.FromResult(RequireOpen<string>());
        }

        public Task<string> GetMedication(string memberShipId)
        {
            return Task.FromResult(RequireOpen<string>());
        }

        public Task<bool> Upload_ePA_Document(ePAContainer cont, string requestId)
        {
            return Task.FromResult(RequireOpen<bool>());
        }

        private T RequireOpen<T>()
        {
            throw new InvalidOperationException(string.Format("Kein VAU-Kanal zum Aktensystem {0} ({1}) geöffnet (User-Agent {2}).", _aktenSystem, _isRU ? "RU" : "PU", _userAgent));
        }
    }
}
