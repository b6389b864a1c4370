using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Web.Services;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event;
using certServices = SOLVORO.Evlerio.Services.Communication.Contract.CertificateService;

namespace SOLVORO.Evlerio.Services.Communication.Core.TelematikInfrastruktur
{
    /// <summary>
    /// The connector state of the service (configuration, context, user, environment flags and the
    /// port clients made from them) and the card and terminal queries of the event service.
    /// </summary>
    public partial class TIConnectorService
    {
        private ConnectorConfiguration _connectorConfig;
        private ConnectorContext _connectorContext;
        private long _currentUserID;
        private bool useRU;
        private bool useTitusOrKops;

        private EventServicePortTypeClient eventSvcClient;
        private SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card.CardServicePortTypeClient cardSvcClient;
        private SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Vsd.VSDServicePortTypeClient vsdSvcClient;
        private SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Kvk.KVKServicePortTypeClient kvkSvcClient;
        private certServices.CertificateServicePortTypeClient certSvcClient;
        private SOLVORO.Evlerio.Services.Communication.Contract.SignatureService.SignatureServicePortTypeClient newSignatureSvcClient;
        private SOLVORO.Evlerio.Services.Communication.Contract.AuthSignatureService.AuthSignatureServicePortTypeClient authSigSvcClient;

        [WebMethod]
        public bool SetConnectorConfiguration(ConnectorConfiguration connConfiguration)
        {
            _connectorConfig = connConfiguration;
            ResetClients();
            return connConfiguration != null && connConfiguration.AssertMinimalSettings();
        }

        [WebMethod]
        public ConnectorConfiguration GetConnectorConfiguration()
        {
            return _connectorConfig;
        }

        [WebMethod]
        public bool SetConnectorContext(ConnectorContext connContext)
        {
            _connectorContext = connContext;
            return connContext != null && connContext.AssertMinimalSettings();
        }

        [WebMethod]
        public ConnectorContext GetConnectorContext()
        {
            return _connectorContext;
        }

        [WebMethod]
        public bool SetCurrentUserId(long userId)
        {
            _currentUserID = userId;
            return true;
        }

        [WebMethod]
        public long GetCurrentUserId()
        {
            return _currentUserID;
        }

        /// <summary>Marks the connector as one of the reference environment (RU).</summary>
        [WebMethod]
        public bool KonnektorIsInRU(bool IsRU)
        {
            if (useRU != IsRU)
            {
                useRU = IsRU;
                ResetClients();
            }
            return useRU;
        }

        /// <summary>Marks the connector as a test or simulation connector (TITUS, KoPS).</summary>
        [WebMethod]
        public bool KonnektorIsEmulation(bool IsEmulation)
        {
            if (useTitusOrKops != IsEmulation)
            {
                useTitusOrKops = IsEmulation;
                ResetClients();
            }
            return useTitusOrKops;
        }

        /// <summary>The card terminals the connector reports as connected.</summary>
        [WebMethod]
        public List<CardTerminalInfoType> GetConnectedCardTerminals()
        {
            AssertMinimumInitialisation();
            EnsureEventClient();
            GetCardTerminals request = new GetCardTerminals();
            request.Context = BuildEventRequestContext(null);
            GetCardTerminalsResponse response = eventSvcClient.GetCardTerminals(request);
            if (response == null || response.CardTerminals == null)
            {
                return new List<CardTerminalInfoType>();
            }
            return response.CardTerminals.Where(terminal => terminal.Connected).ToList();
        }

        /// <summary>The cards in the given terminal, of the given type only if one is given.</summary>
        [WebMethod]
        public List<CardInfoType> GetCardInfosForTerminal(string TerminalID, CardTypeType? Kartentyp)
        {
            AssertMinimumInitialisation();
            EnsureEventClient();
            GetCards request = new GetCards();
            request.Context = BuildEventRequestContext(null);
            request.CtId = TerminalID;
            if (Kartentyp.HasValue)
            {
                request.CardType = Kartentyp.Value;
                request.CardTypeSpecified = true;
            }
            GetCardsResponse response = eventSvcClient.GetCards(request);
            if (response == null || response.Cards == null)
            {
                return new List<CardInfoType>();
            }
            return new List<CardInfoType>(response.Cards);
        }

        /// <summary>The cards of service providers (HBA, SMC-B) in the given terminal.</summary>
        [WebMethod]
        public List<CardInfoType> GetLECardInfosForTerminal(string TerminalID)
        {
            return GetCardInfosForTerminal(TerminalID, null).Where(card => IsLECard(card.CardType, false)).ToList();
        }

        /// <summary>
        /// The cards of service providers (HBA, SMC-B) in all terminals of the connector, with the
        /// terminals' own SMC-KT cards if asked for.
        /// </summary>
        [WebMethod]
        public List<CardInfoType> GetAllReachableLECardInfos(bool includeSMCKT = false)
        {
            return GetCardInfosForTerminal(null, null).Where(card => IsLECard(card.CardType, includeSMCKT)).ToList();
        }

        [WebMethod]
        public CertificateExpiryInfo[] GetCertificateExpiryDates(bool getHumanreadableCardTypes = false)
        {
            return GetCertificateExpiryDates(getHumanreadableCardTypes, false);
        }

        /// <summary>
        /// The expiry dates of the certificates of all cards the connector reaches. With
        /// postErrorIfNeeded a failing connector call is traced and gives null; otherwise it is
        /// thrown.
        /// </summary>
        public CertificateExpiryInfo[] GetCertificateExpiryDates(bool getHumanreadableCardTypes = false, bool postErrorIfNeeded = false)
        {
            try
            {
                AssertMinimumInitialisation();
                if (certSvcClient == null)
                {
                    certSvcClient = TIServiceEndpointFactory.CreateEndpoint<certServices.CertificateServicePortTypeClient, certServices.CertificateServicePortType>(_connectorConfig, useRU, useTitusOrKops);
                    if (certSvcClient == null)
                    {
                        throw GetSHEForErrorCode("7021", "Die Angaben zum CertificateService sind unvollständig. Vorgang abgebrochen.");
                    }
                    HookServicePointManagerValidation();
                }

                certServices.CheckCertificateExpiration request = new certServices.CheckCertificateExpiration();
                request.Context = BuildCertificateSvcRequestContext();
                certServices.CheckCertificateExpirationResponse response = certSvcClient.CheckCertificateExpiration(request);
                if (response == null || response.CertificateExpiration == null)
                {
                    return new CertificateExpiryInfo[0];
                }

                Dictionary<string, CardTypeType> cardTypes = new Dictionary<string, CardTypeType>();
                if (getHumanreadableCardTypes)
                {
                    foreach (CardInfoType card in GetCardInfosForTerminal(null, null))
                    {
                        cardTypes[card.CardHandle] = card.CardType;
                    }
                }

                List<CertificateExpiryInfo> result = new List<CertificateExpiryInfo>();
                foreach (certServices.CertificateExpirationType expiration in response.CertificateExpiration)
                {
                    CertificateExpiryInfo info = new CertificateExpiryInfo();
                    info.CardTerminalId = expiration.CtID;
                    info.CardHandle = expiration.CardHandle;
                    info.ICCSN = expiration.ICCSN;
                    info.SubjectCommonName = expiration.subject_commonName;
                    info.CertificateSerialNumber = expiration.serialNumber;
                    info.ExpiryDate = expiration.validity;
                    info.KonnektorIP = _connectorConfig.ConnectorHostAddress;
                    CardTypeType cardType;
                    if (expiration.CardHandle != null && cardTypes.TryGetValue(expiration.CardHandle, out cardType))
                    {
                        info.CardTypeInfo = cardType.ToString();
                    }
                    result.Add(info);
                }
                return result.ToArray();
            }
            catch (Exception ex) when (postErrorIfNeeded)
            {
                WriteToTrace("Fehler beim Abrufen der Zertifikatslaufzeiten: " + ex.Message, true);
                return null;
            }
        }

        private static bool IsLECard(CardTypeType cardType, bool includeSMCKT)
        {
            switch (cardType)
            {
                case CardTypeType.HBA:
                case CardTypeType.HBAqSig:
                case CardTypeType.HBAx:
                case CardTypeType.SMCB:
                case CardTypeType.HSMB:
                case CardTypeType.SMB:
                    return true;
                case CardTypeType.SMCKT:
                    return includeSMCKT;
                default:
                    return false;
            }
        }

        private void EnsureEventClient()
        {
            if (eventSvcClient == null)
            {
                eventSvcClient = TIServiceEndpointFactory.CreateEndpoint<EventServicePortTypeClient, EventServicePortType>(_connectorConfig, useRU, useTitusOrKops);
                if (eventSvcClient == null)
                {
                    throw GetSHEForErrorCode("7002", "Die Angaben zum eventService sind unvollständig. Vorgang abgebrochen.");
                }
                HookServicePointManagerValidation();
            }
        }

        /// <summary>Drops the port clients, so the next call builds them from the current settings.</summary>
        private void ResetClients()
        {
            eventSvcClient = null;
            cardSvcClient = null;
            vsdSvcClient = null;
            kvkSvcClient = null;
            certSvcClient = null;
            newSignatureSvcClient = null;
            authSigSvcClient = null;
        }
    }
}
