// Stand-in for the client of the central identity provider (IdP) of the telematics
// infrastructure, a sign-in service. Its authentication flow (discovery document, challenge
// signed by the SMC-B through the connector, encrypted key verifier, token exchange) is not part
// of this code base: GetIdPToken fails with an InvalidOperationException, which the TI connector
// service reports to its caller like any other failed sign-in.
using System;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using SOLVORO.Evlerio.Services.Communication.Contract.AuthSignatureService;
using SOLVORO.Evlerio.Services.Communication.Contract.CertificateService;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event;

namespace SOLVORO.Evlerio.Services.Communication.Core.TelematikInfrastruktur
{
    /// <summary>Client of the IdP at the given address for one application.</summary>
    public class BasicIdpClient
    {
        private readonly string _idpServerAddress;
        private readonly IdpApplication _idpType;

        public BasicIdpClient(string idpServerAddress, CertificateServicePortTypeClient certificateService, AuthSignatureServicePortTypeClient authSignatureService,
            ConnectorContext connectorContext, string userAgent, IdpApplication idpType, bool useRU)
        {
            _idpServerAddress = idpServerAddress;
            _idpType = idpType;
        }

        /// <summary>The access token for the service; not available here.</summary>
        public string GetIdPToken(string clientId, string fachdienstSubject, string baseUri, CardInfoType[] smcbCardInfos)
        {
            throw new InvalidOperationException(string.Format("Die Anmeldung am Identity Provider {0} ({1}) ist nicht verfügbar.", _idpServerAddress, _idpType));
        }
    }
}
