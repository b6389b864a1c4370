/*
 * Proxies a card connector's SOAP and HTTP services into web methods that query connector status,
 * test the connection, read service-catalogue metadata, read and verify card certificates, read
 * KVK and eGK data, and get a VSD checksum. Each service client (event, certificate, KVK, VSD) is
 * created on first use from _connectorConfig with the useRU and useTitusOrKops flags, cached in a
 * field of the partial class, and followed by one HookServicePointManagerValidation call. A call
 * then builds a request context and sends the request. Connector faults go through
 * BuildMessageforFault and unreachable endpoints through HandleEndpointException, and responses
 * are mapped into DataContainer types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Text;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using PublicKey = System.Security.Cryptography.X509Certificates.PublicKey;
using Dorrezo.Common;
using Dorrezo.Common.Util;
using Dorrezo.Common.Services;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Microsoft.Web.Services3;
using SOLVORO.Evlerio.Services.Communication.Contract;
using SOLVORO.Evlerio.Services.Communication.Contract.CertificateService;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Kvk;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Vsd;
using ws.solralin.de.tel.error.v2._0;
using eventServices = SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event;
using kvkServices = SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Kvk;
using vsdServices = SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Vsd;
using certServices = SOLVORO.Evlerio.Services.Communication.Contract.CertificateService;
using Error = ws.solralin.de.tel.error.v2._0.Error;

namespace SOLVORO.Evlerio.Services.Communication.Core.TelematikInfrastruktur
{
    /// <summary>
    /// Service to proxy TI services
    /// </summary>
    [WebService(Name = "TIConnectorService", Namespace = "http://connector.example/p4m")]
    public partial class TIConnectorService : ITIConnectorService
    {
        #region WebMethods

        /// <summary>
        /// Liefert den Status des Konnektors und Diensten.
        /// </summary>
        /// <returns>Liefert ein DataContainer ConnectorOperationState mit dem Ergebnis von GetResourceInformation.</returns>
        [WebMethod]
        public ConnectorOperationState GetConnectorOperationState(bool refreshEndpoints)
        {
            // When the minimal connector settings are missing, the method returns null without
            // contacting the connector, so callers must treat null as "not configured or not
            // answered".
            if (!AssertMinimalSettings())
            {
                return null;
            }

            // The event client is built once and kept in the field, so later calls reuse it; the
            // validation hook is only installed when a client is first created here.
            if (eventSvcClient == null)
            {
                eventSvcClient = TIServiceEndpointFactory.CreateEndpoint<eventServices.EventServicePortTypeClient, eventServices.EventServicePortType>(_connectorConfig, useRU, useTitusOrKops);
                if (eventSvcClient == null)
                {
                    throw GetSHEForErrorCode("7002", "Die Angaben zum eventService sind unvollständig. Vorgang abgebrochen.");
                }
                HookServicePointManagerValidation();
            }

            // Expiry dates are read before the connector is queried, with postErrorIfNeeded set;
            // they only reach the caller if GetResourceInformation later returns a response.
            CertificateExpiryInfo[] expiryDates = GetCertificateExpiryDates(postErrorIfNeeded: true);

            // Only the refresh itself matters here; neither the returned catalogue info nor the
            // strategy-changed flag is used by this method.
            if (refreshEndpoints)
            {
                bool isStrategyChanged = false;
                this.RefreshEndpoints(false, out isStrategyChanged);
            }

            eventServices.GetResourceInformation request = new eventServices.GetResourceInformation();
            // No card handle is passed because GetResourceInformation here names no card.
            request.Context = BuildEventRequestContext(null);
            eventServices.GetResourceInformationResponse resp = null;

            try
            {
                resp = eventSvcClient.GetResourceInformation(request);
            }
            catch (FaultException<Error> faultException)
            {
                // The fault is turned into a SoapHeaderException but not thrown; this method
                // reports a connector fault as a null result, unlike the read methods below which
                // rethrow it.
                SoapHeaderException shex;
                BuildMessageforFault(faultException, out shex);
                return null;
            }
            catch (EndpointNotFoundException enfEx)
            {
                // An unreachable connector endpoint is handed to HandleEndpointException; if that
                // returns, the caller again gets null.
                HandleEndpointException(enfEx);
                return null;
            }

            if (resp != null)
            {
                // Only the Online value counts as online; every other connection status of either
                // VPN maps to false.
                bool vpnTIIsOnline = resp.Connector.VPNTIStatus.ConnectionStatus == ConnectorVPNTIStatusConnectionStatus.Online;
                bool vpnSISIsOnline = resp.Connector.VPNSISStatus.ConnectionStatus == ConnectorVPNSISStatusConnectionStatus.Online;
                OperatingState state = resp.Connector.OperatingState;

                ConnectorOperationState result = new ConnectorOperationState();
                result.CertificateExpiryDates = new List<CertificateExpiryInfo>();
                // A null expiry array still yields an empty list, so CertificateExpiryDates on the
                // result is never null.
                if (expiryDates != null)
                {
                    result.CertificateExpiryDates.AddRange(expiryDates);
                }
                result.VPN_SIS_IsOnline = vpnSISIsOnline;
                result.VPN_TI_IsOnline = vpnTIIsOnline;

                List<string> error_List = new List<string>();
                List<string> warning_List = new List<string>();
                List<string> info_List = new List<string>();
                // With no ErrorState entries the three message lists are returned empty rather
                // than null.
                if (state.ErrorState != null)
                {
                    foreach (ErrorState errorItem in state.ErrorState)
                    {
                        // Only entries whose Value is true are collected; entries with Value false
                        // are ignored whatever their severity.
                        if (errorItem.Value)
                        {
                            // Fatal and Error share the Errors list, Warning and Info get their
                            // own, and any other severity is dropped. Example: {Fatal,true,"A"},
                            // {Warning,false,"B"}, {Info,true,"C"} gives Errors ["A"], Warnings []
                            // and InfoMessages ["C"].
                            if (errorItem.Severity == ErrorStateSeverity.Fatal || errorItem.Severity == ErrorStateSeverity.Error)
                                error_List.Add(errorItem.ErrorCondition);
                            if (errorItem.Severity == ErrorStateSeverity.Warning)
                                warning_List.Add(errorItem.ErrorCondition);
                            if (errorItem.Severity == ErrorStateSeverity.Info)
                                info_List.Add(errorItem.ErrorCondition);
                        }
                    }
                }
                result.Errors = error_List;
                result.Warnings = warning_List;
                result.InfoMessages = info_List;
                return result;
            }
            // A null response without an exception also gives null.
            return null;
        }

        /// <summary>
        /// WebMethods testet die Verbindung zum Konnektor indem
        /// ein GetResourceInformation aufgerufen wird.
        /// </summary>
        /// <returns>Ein ConnectorCatalogInfo mit Informationen zu Versionsnummern und dergleichen.</returns>
        [WebMethod]
        public ConnectorCatalogInfo TestConnectorConnection()
        {
            bool isStrategyChanged = false;
            // The connection test is the endpoint refresh itself; its catalogue info, built
            // without the strategy flag, is what the caller receives.
            ConnectorCatalogInfo ret = RefreshEndpoints(false, out isStrategyChanged);

            if (invalidServerCertificate != null)
            {
                // When a server certificate was stored in invalidServerCertificate, its raw bytes
                // are attached so the caller can see which certificate failed validation.
                ret.InvalidServerCertificateIfPresent = invalidServerCertificate.GetRawCertData();
            }

            return ret;
        }

        /// <summary>
        /// Liest vom Konnektor die Metadaten aus dem Dienstverzeichnis aus.
        /// </summary>
        /// <param name="UpdateConfig">Gibt an, ob bei geänderten Produktinformationen des Konnektors
        /// die Konnektor-Konfiguration gespeichert werden soll.</param>
        /// <returns>Die Metadaten des Konnektors; null wenn die Mindesteinstellungen fehlen oder keine Metadaten gelesen wurden.</returns>
        [WebMethod]
        public ConnectorMetadata GetConnectorMetadata(bool UpdateConfig)
        {
            ConnectorMetadata connMetaData = null;
            if (!AssertMinimalSettings())
            {
                return null;
            }

            // The catalogue is fetched over plain HTTP rather than through one of the SOAP
            // clients.
            HttpWebRequest req = CreateCatalogRequest();

            // HttpWebRequest.GetResponse throws a WebException for error status codes, so most
            // failures leave this method as exceptions; the OK check covers any other status that
            // is returned normally.
            HttpWebResponse httpResp = req.GetResponse() as HttpWebResponse;
            if (httpResp != null && httpResp.StatusCode == HttpStatusCode.OK)
            {
                // The catalogue is parsed straight from the response stream, so the response may
                // only be closed after ParseConnectorServiceCatalogue has read it.
                var reader = System.Xml.XmlReader.Create(httpResp.GetResponseStream());
                var catInfo = ParseConnectorServiceCatalogue(reader);
                httpResp.Close();

                if (catInfo != null)
                {
                    connMetaData = catInfo.MetadataInformation;
                }

                // The request is aborted only on the OK path, after the response has been closed.
                req.Abort();
            }

            if (connMetaData != null)
            {
                // Only non-empty catalogue values overwrite the in-memory configuration; an empty
                // product version or name keeps the stored one.
                if (!String.IsNullOrEmpty(connMetaData.ConnectorProductVersion))
                {
                    _connectorConfig.ConnectorProductVersion = connMetaData.ConnectorProductVersion;
                }
                if (!String.IsNullOrEmpty(connMetaData.ConnectorProductName))
                {
                    _connectorConfig.ConnectorProductName = connMetaData.ConnectorProductName;
                }
                string currentProductVersion = _connectorConfig.ConnectorProductVersion;
                string currentProductName = _connectorConfig.ConnectorProductName;

                // Persisting is only considered for a configuration with a positive
                // ConfigurationID and when the caller passed UpdateConfig.
                if (_connectorConfig.ConfigurationID > 0)
                {
                    if (UpdateConfig)
                    {
                        if ((!String.IsNullOrEmpty(connMetaData.ConnectorProductVersion) && (String.IsNullOrEmpty(currentProductVersion) || String.Compare(currentProductVersion, connMetaData.ConnectorProductVersion, true) != 0)) ||
                           (!String.IsNullOrEmpty(connMetaData.ConnectorProductName) && (String.IsNullOrEmpty(currentProductName) || String.Compare(currentProductName, connMetaData.ConnectorProductName, true) != 0)))
                        {
                            try
                            {
                                // A failed save is traced and swallowed: the metadata is still
                                // returned and _connectorConfig keeps the new values in memory.
                                ServiceManager.GetService<IPatientManagementService>()
                                              .SaveConnectorConfiguration(_connectorConfig);
                            }
                            catch (Exception ex)
                            {
                                WriteToTrace("Fehler beim Speichern der Konnektor-Konfiguration: " + ex.Message, true);
                            }
                        }
                    }
                }
            }
            return connMetaData;
        }

        /// <summary>
        /// Prüft die Zertifikate auf der übergebenen Karte.
        /// </summary>
        /// <param name="cardInfos">Klasse <see cref="CardInfoType"/> mit Informationen zu der Karte,
        /// deren Zertifikate überprüft werden sollen.</param>
        /// <returns>Liste mit <see cref="CardCertificateStatus"/>-Klassen.</returns>
        [WebMethod]
        public List<CardCertificateStatus> VerifyCardCertificates(CardInfoType cardInfos)
        {
            // Unlike AssertMinimalSettings in the methods above, the result of this check is not
            // inspected here.
            AssertMinimumInitialisation();

            List<CardCertificateStatus> retVal = new List<CardCertificateStatus>();

            if (certSvcClient == null)
            {
                // The certificate client is created and cached on first use, like the other
                // clients; if the factory returns null, error 7021 is raised.
                certSvcClient = TIServiceEndpointFactory.CreateEndpoint<CertificateServicePortTypeClient, CertificateServicePortType>(_connectorConfig, useRU, useTitusOrKops);
                if (certSvcClient == null)
                {
                    throw GetSHEForErrorCode("7021", "Die Angaben zum CertificateService sind unvollständig. Vorgang abgebrochen.");
                }
                HookServicePointManagerValidation();
            }

            // One context carrying the card handle is reused for the read request and for every
            // VerifyCertificate call in the loop below.
            certServices.ContextType context = BuildCertificateSvcRequestContext(cardInfos.CardHandle);

            ReadCardCertificate request = new ReadCardCertificate();
            // The card type decides which certificate references are requested, e.g. an SMC-B asks
            // for C_AUT, C_ENC and C_SIG.
            request.CertRefList = GetRefListFromCardInfoType(cardInfos.CardType);
            request.CardHandle = cardInfos.CardHandle;
            request.Context = context;
            ReadCardCertificateResponse response = null;

            try
            {
                // ECC is leading
                request.Crypt = certServices.CryptType.ECC;
                request.CryptSpecified = true;
                // Any exception from the ECC read, not only a connector fault, leads to a second
                // attempt with RSA on the same request object.
                response = certSvcClient.ReadCardCertificate(request);
            }
            catch
            {
                try
                {
                    // Try RSA
                    request.Crypt = certServices.CryptType.RSA;
                    request.CryptSpecified = true;
                    // If the RSA attempt also fails, a plain Exception carrying only the RSA
                    // message is thrown; the ECC error is not passed on.
                    response = certSvcClient.ReadCardCertificate(request);
                }
                catch (Exception eRSA)
                {
                    // throw on last exception
                    throw new Exception(eRSA.Message);
                }
            }

            if (response != null)
            {
                if (response.Status != null)
                {
                    // A connector error in the read status aborts the whole method with 7032 and
                    // the message taken from the connector trace.
                    if (response.Status.Error != null)
                    {
                        throw GetSHEForErrorCode("7032", "Das Zertifikat konnte nicht von der Karte gelesen werden: " +
                            GetErrorMsgFromKonnektorTrace(response.Status.Error.Trace, false));
                    }

                    // The No_Data start value is always replaced: Found when the read result is
                    // OK, otherwise Other_Error, and this value is shared by every certificate
                    // entry.
                    CardCertificateResultType resultType = CardCertificateResultType.No_Data;
                    if (response.Status.Result == certServices.Result.OK)
                        resultType = CardCertificateResultType.Found;
                    else
                        resultType = CardCertificateResultType.Other_Error;

                    // Each returned certificate gets its own status entry and its own
                    // VerifyCertificate call, so an eGK with three references costs one read and
                    // up to three verify requests.
                    if (!response.X509DataInfoList.IsNullOrEmpty())
                    {
                        foreach (var x509CertData in response.X509DataInfoList)
                        {
                            CardCertificateStatus singleCertStatus = new CardCertificateStatus();
                            singleCertStatus.ResultType = resultType;

                            // Card references outside AUT, ENC, SIG and QES are reported as
                            // Unknown rather than rejected.
                            switch (x509CertData.CertRef)
                            {
                                case ReadCardCertificateCertRef.C_AUT:
                                    singleCertStatus.ZertifikatsTyp = CardCertificateType.AUT;
                                    break;
                                case ReadCardCertificateCertRef.C_ENC:
                                    singleCertStatus.ZertifikatsTyp = CardCertificateType.ENC;
                                    break;
                                case ReadCardCertificateCertRef.C_SIG:
                                    singleCertStatus.ZertifikatsTyp = CardCertificateType.SIG;
                                    break;
                                case ReadCardCertificateCertRef.C_QES:
                                    singleCertStatus.ZertifikatsTyp = CardCertificateType.QES;
                                    break;
                                default:
                                    singleCertStatus.ZertifikatsTyp = CardCertificateType.Unknown;
                                    break;
                            }

                            byte[] certFromKonnektor = x509CertData.X509Data.X509Certificate;
                            VerifyCertificate request2 = new VerifyCertificate();
                            request2.Context = context;
                            // Certificates are checked against the current local time, so a
                            // certificate whose validity has just ended is reported as expired.
                            request2.VerificationTime = DateTime.Now;
                            request2.VerificationTimeSpecified = true;
                            request2.X509Certificate = certFromKonnektor;
                            VerifyCertificateResponse resp2 = certSvcClient.VerifyCertificate(request2);

                            if (resp2 != null)
                            {
                                // An error status from any verification aborts the method with
                                // 7032, so entries already collected for earlier certificates are
                                // not returned.
                                if (resp2.Status.Error != null)
                                {
                                    singleCertStatus.VerifyType = CardCertificateVerifyResultType.Other_error;
                                    throw GetSHEForErrorCode("7032", "Das Zertifikat konnte nicht verifiziert werden: " +
                                        GetErrorMsgFromKonnektorTrace(resp2.Status.Error.Trace, false));
                                }
                                else
                                {
                                    if (response.Status.Result == certServices.Result.OK)
                                        singleCertStatus.VerifyType = CardCertificateVerifyResultType.Valid;
                                    else
                                        singleCertStatus.VerifyType = CardCertificateVerifyResultType.Invalid;

                                    // An error inside VerificationStatus does not abort; it marks
                                    // only this entry as Other_error/OtherError and uses the
                                    // connector trace as Details.
                                    if (resp2.VerificationStatus.Error != null)
                                    {
                                        singleCertStatus.VerifyType = CardCertificateVerifyResultType.Other_error;
                                        singleCertStatus.VerificationStatus = CardCertificateVerificationStatus.OtherError;
                                        singleCertStatus.Details = GetErrorMsgFromKonnektorTrace(resp2.VerificationStatus.Error.Trace, false);
                                    }
                                    else
                                    {
                                        // Only Correct, CertificateNotYetValid and
                                        // CertificateExpired are mapped explicitly; every other
                                        // verification result becomes Unknown.
                                        switch (resp2.VerificationStatus.VerificationResult)
                                        {
                                            case certServices.VerificationResultType.Correct:
                                                singleCertStatus.VerificationStatus = CardCertificateVerificationStatus.Correct;
                                                break;
                                            case certServices.VerificationResultType.CertificateNotYetValid:
                                                singleCertStatus.VerificationStatus =
                                                    CardCertificateVerificationStatus.CertificateNotYetValid;
                                                break;
                                            case certServices.VerificationResultType.CertificateExpired:
                                                singleCertStatus.VerificationStatus = CardCertificateVerificationStatus.CertificateExpired;
                                                break;
                                            default:
                                                singleCertStatus.VerificationStatus = CardCertificateVerificationStatus.Unknown;
                                                break;
                                        }
                                        // Details lists the certificate's roles joined by ", ",
                                        // e.g. two roles "A" and "B" give "A, B".
                                        singleCertStatus.Details = resp2.RoleList.ToContentString(", ");
                                    }
                                    retVal.Add(singleCertStatus);
                                }
                            }
                            else
                            {
                                // A missing verify response still yields an entry for this
                                // certificate type: found on the card, but Invalid with Unknown
                                // verification status.
                                CardCertificateStatus singleCertStatus2 = new CardCertificateStatus();
                                singleCertStatus2.ZertifikatsTyp = singleCertStatus.ZertifikatsTyp;
                                singleCertStatus2.Details = "Beim Verifizieren des Zertifikats wurden keine Ergebnisse zurückgegeben";
                                singleCertStatus2.ResultType = CardCertificateResultType.Found;
                                singleCertStatus2.VerifyType = CardCertificateVerifyResultType.Invalid;
                                singleCertStatus2.VerificationStatus = CardCertificateVerificationStatus.Unknown;
                                retVal.Add(singleCertStatus2);
                            }
                        }
                    }
                    else
                    {
                        // An OK or failed read without certificate data yields a single
                        // placeholder entry of type Unknown that was not checked.
                        CardCertificateStatus singleCertStatus = new CardCertificateStatus();
                        singleCertStatus.ZertifikatsTyp = CardCertificateType.Unknown;
                        singleCertStatus.Details = "Beim Lesen der Zertifikate wurden keine Zertifikatsdaten zurückgegeben";
                        singleCertStatus.ResultType = CardCertificateResultType.Other_Error;
                        singleCertStatus.VerifyType = CardCertificateVerifyResultType.No_Check;
                        singleCertStatus.VerificationStatus = CardCertificateVerificationStatus.Unknown;
                        retVal.Add(singleCertStatus);
                    }
                }
                else
                {
                    // A response without a status yields the same kind of placeholder entry, with
                    // its own Details text.
                    CardCertificateStatus singleCertStatus = new CardCertificateStatus();
                    singleCertStatus.ZertifikatsTyp = CardCertificateType.Unknown;
                    singleCertStatus.Details = "Beim Lesen der Zertifikate wurde kein Status zurückgegeben";
                    singleCertStatus.ResultType = CardCertificateResultType.Other_Error;
                    singleCertStatus.VerifyType = CardCertificateVerifyResultType.No_Check;
                    singleCertStatus.VerificationStatus = CardCertificateVerificationStatus.Unknown;
                    retVal.Add(singleCertStatus);
                }
            }
            else
            {
                // A null read response is reported as No_Data instead of an error.
                CardCertificateStatus singleCertStatus = new CardCertificateStatus();
                singleCertStatus.ZertifikatsTyp = CardCertificateType.Unknown;
                singleCertStatus.Details = "Es konnte kein Zertifikat von der Karte gelesen werden";
                singleCertStatus.ResultType = CardCertificateResultType.No_Data;
                singleCertStatus.VerifyType = CardCertificateVerifyResultType.No_Check;
                singleCertStatus.VerificationStatus = CardCertificateVerificationStatus.Unknown;
                retVal.Add(singleCertStatus);
            }

            // When the method returns normally the list is never empty: each path above adds at
            // least one entry or throws.
            return retVal;
        }

        /// <summary>
        /// Liefert ein Array der zu ermittelnden Zertifikats-Referenzen für den übergebenen Kartentyp.
        /// </summary>
        private certServices.ReadCardCertificateCertRef[] GetRefListFromCardInfoType(CardTypeType cardType)
        {
            // eGK and all HBA variants request AUT, ENC and QES; SMC-B, HSMB and SMB request AUT,
            // ENC and SIG; every other type, KVK included, requests only C_AUT.
            List<certServices.ReadCardCertificateCertRef> retVal = new List<certServices.ReadCardCertificateCertRef>();

            switch (cardType)
            {
                case CardTypeType.EGK:
                    retVal.Add(certServices.ReadCardCertificateCertRef.C_AUT);
                    retVal.Add(certServices.ReadCardCertificateCertRef.C_ENC);
                    retVal.Add(certServices.ReadCardCertificateCertRef.C_QES);
                    break;
                case CardTypeType.HBAqSig:
                case CardTypeType.HBA:
                case CardTypeType.HBAx:
                    retVal.Add(certServices.ReadCardCertificateCertRef.C_AUT);
                    retVal.Add(certServices.ReadCardCertificateCertRef.C_ENC);
                    retVal.Add(certServices.ReadCardCertificateCertRef.C_QES);
                    break;
                case CardTypeType.SMCB:
                case CardTypeType.HSMB:
                case CardTypeType.SMB:
                    retVal.Add(certServices.ReadCardCertificateCertRef.C_AUT);
                    retVal.Add(certServices.ReadCardCertificateCertRef.C_ENC);
                    retVal.Add(certServices.ReadCardCertificateCertRef.C_SIG);
                    break;
                default:
                    retVal.Add(certServices.ReadCardCertificateCertRef.C_AUT);
                    break;
            }

            return retVal.ToArray();
        }

        /// <summary>
        /// Liest die kVK einer health card vom Konnektor ein.
        /// </summary>
        [WebMethod]
        public byte[] ReadKVKFromConnector(CardInfoType CardInfo)
        {
            // Null is passed for both online flags and for the SMC-B, since a KVK read uses
            // neither.
            AssertAndTraceReadHealthCardParameters(null, null, CardInfo, null);

            // Only KVK cards are accepted here; eGK cards go through ReadEGKFromConnector, which
            // rejects KVK.
            if (CardInfo.CardType != CardTypeType.KVK)
            {
                throw GetSHEForErrorCode("7008", "Die einzulesende Karte ist keine KVK. Einlesen aufgrund fehlender Zusatzparameter abgebrochen.");
            }

            // The connector context is required before any client is built, and its absence is
            // raised as 7025.
            if (_connectorContext == null)
            {
                throw GetSHEForErrorCode("7025", "Kein gültiger Konnektor-Kontext verfügbar.");
            }

            if (kvkSvcClient == null)
            {
                // The KVK client is created and cached on first use; if the factory returns null,
                // error 7009 is raised.
                kvkSvcClient = TIServiceEndpointFactory.CreateEndpoint<kvkServices.KVKServicePortTypeClient, kvkServices.KVKServicePortType>(_connectorConfig, useRU, useTitusOrKops);
                if (kvkSvcClient == null)
                {
                    throw GetSHEForErrorCode("7009", "Die Angaben zum KvKService sind unvollständig. Einlesen abgebrochen.");
                }
                HookServicePointManagerValidation();
            }

            ReadKVK request = new ReadKVK();
            request.Context = BuildKvkRequestContext(CardInfo.CardHandle);
            // The same card handle identifies the card in the context and as the KVK handle.
            request.KVKHandle = CardInfo.CardHandle;
            ReadKVKResponse resp = null;
            WriteToTrace("KVK wird vom Konnektor eingelesen...", true);

            try
            {
                resp = kvkSvcClient.ReadKVK(request);
                // A non-empty KVK byte array is returned unchanged; a null response or empty data
                // is raised as 7005 with the "no VK found" message.
                if (resp != null && !resp.KVK.IsNullOrEmpty())
                {
                    WriteToTrace("KVK erfolgreich gelesen...", true);
                    return resp.KVK;
                }
                WriteToTrace("KVK NICHT erfolgreich gelesen (Objekte leer), Fehlermeldung folgt.", true);
                throw GetSHEForErrorCode("7005", SR.NoVKFound);
            }
            catch (FaultException<Error> faultEx)
            {
                // The fault message and the inner exception message, or "n/a", are traced before
                // the fault is converted and rethrown, so the trace keeps the raw connector text.
                WriteToTrace(string.Format("Fehler beim Einlesen: {0} \r\nInner Exception: {1}",
                    faultEx.Message, faultEx.InnerException == null ? "n/a" : faultEx.InnerException.Message), true);

                SoapHeaderException shex;
                BuildMessageforFault(faultEx, out shex);
                throw shex;
            }
            catch (EndpointNotFoundException enfEx)
            {
                // An unreachable endpoint gives null here instead of an exception, so callers must
                // check for null.
                HandleEndpointException(enfEx);
                return null;
            }
        }

        /// <summary>
        /// Liest den Prüfsummen eine VSDM eines bestimmten
        /// Versicherten ein. Falls nicht in der lokalen DB zu finden,
        /// holt es sie von der eGK.
        /// </summary>
        public string GetChecksumVSD(string versichertennummer, TIConnectorService ticSvc, CardInfoType smcb)
        {
            // Stored test records for the insurance number are looked up for the current time;
            // only when none exist, or the stored one is too old, is the card read.
            eGKVSDMData[] data = GetPruefungsnachweiseForInsuranceNumber(versichertennummer, DateTime.Now);

            if (data.IsNullOrEmpty())
            {
                // With no stored records, the checksum comes from a live read of the eGK found in
                // the connected terminals.
                return GetChecksumFromCard(ticSvc, smcb);
            }
            else
            {
                // The best stored container is chosen by VSDMDataUtil; if none qualifies, null is
                // returned without reading the card.
                eGKVSDMData info = VSDMDataUtil.GetBestVSDMDataContainerFromList(new List<eGKVSDMData>(data), DateTime.Now, true);
                if (info != null)
                {
                    // Prüfung: ist die VSD bereits mehr wie 19 Minuten vor der VSD-Gültigkeit gelesen worden, so kann sie bereits abgelaufen sein
                    if (info.TimeStampVSDUpdate < DateTime.Now.AddMinutes(-19))
                    {
                        // Reached when the stored timestamp is more than 19 minutes old: at 10:30
                        // a stamp of 10:05 lies before 10:11, so the card is read again.
                        return GetChecksumFromCard(ticSvc, smcb);
                    }
                    else
                    {
                        // A stamp of 10:20 at 10:30 is recent enough, and the stored checksum is
                        // returned without a connector call.
                        return info.CheckSumVSDUpdate;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Reads the card's VSD through the ticSvc instance passed in, not through this instance,
        /// then decompresses the Prüfungsnachweis and takes its PZ element as the checksum.
        /// </summary>
        private string GetChecksumFromCard(TIConnectorService ticSvc, CardInfoType smcb)
        {
            CardInfoType finding = FindEGKInConnectedTerminals();
            if (finding != null)
            {
                ReadVSDResponse resp = ticSvc.GetVSDResponseFromCurrentCards(finding, smcb);
                // The test record is decoded as ISO-8859-15, the same encoding
                // ReadEGKFromConnector uses for all VSD blocks.
                Encoding enc = Encoding.GetEncoding("iso-8859-15");
                XDocument xdoc = XDocument.Parse(DecompressXmlFile(resp.Pruefungsnachweis,
                    enc));
                XNamespace nspace = "http://ws.solralin.de/fa/vsdm/pnw/v1.0";
                // Element looks only at direct children of the root in the given namespace; a
                // missing PZ element makes the result null rather than throwing.
                var item = xdoc.Root.Element(nspace + "PZ");
                return item?.Value;
            }
            else
            {
                // Having no eGK in any connected terminal is reported as an ArgumentException, not
                // as a connector error code.
                throw new ArgumentException("Kann keine eGK in den angeschlossenen Kartenterminals finden!");
            }
        }


        /// <summary>
        /// Liest die Daten aus der Karte über den Konnektor aus.
        /// </summary>
        /// <param name="forcePerformOnlineUpdate">Gibt an, ob ein Onlineabgleich stattfinden soll (wenn Pin gesteckt ist).</param>
        /// <param name="forceReadOnlineReceipt">Gibt an, ob ein Onlinebeleg erzeugt werden soll (wenn Pin gesteckt ist).</param>
        /// <param name="CardInfo">
        /// <see cref="CardInfoType"/>-Klasse mit Informationen zu der Karte, die ausgelesen werden soll.
        /// </param>
        /// <param name="smcb">
        /// <see cref="CardInfoType"/>-Klasse mit Informationen zu der SMC-B-Karte,
        /// die wenn nötig für das Signieren des Onlinebelegs verwendet werden soll.
        /// </param>
        /// <param name="defaultUpdateStrategy">OnlineUpdate Strategie</param>
        /// <returns><see cref="eGKRawData"/>-Klasse mit ausgelesenen Informationen.</returns>
        [WebMethod]
        public eGKRawData ReadEGKFromConnector(bool forcePerformOnlineUpdate, bool forceReadOnlineReceipt, CardInfoType CardInfo,
            CardInfoType smcb, VSDUpdateStrategy defaultUpdateStrategy, bool? ReadOnlineReceiptIfPossible)
        {
            // The SMC-B is dereferenced later for HpcHandle, so smcb must not be null for this
            // method.
            AssertAndTraceReadHealthCardParameters(forcePerformOnlineUpdate, forceReadOnlineReceipt, CardInfo, smcb);

            if (CardInfo.CardType == CardTypeType.KVK)
            {
                throw GetSHEForErrorCode("7009", "Die einzulesende Karte ist eine KVK. Einlesen abgebrochen.");
            }

            WriteToTrace("eGK wird vom Konnektor eingelesen...", true);

            // With the Auto strategy an online check is forced when no stored test record exists
            // for the insurance number or none qualifies as best; otherwise the caller's flag
            // stands.
            if (defaultUpdateStrategy == VSDUpdateStrategy.Auto)
            {
                var insuranceNumber = CardInfo.Kvnr;
                eGKVSDMData[] data = GetPruefungsnachweiseForInsuranceNumber(insuranceNumber, DateTime.Now);
                if (data.IsNullOrEmpty())
                {
                    // Offline VSDM Data
                    forcePerformOnlineUpdate = true;
                }
                else
                {
                    eGKVSDMData info = VSDMDataUtil.GetBestVSDMDataContainerFromList(new List<eGKVSDMData>(data),
                        DateTime.Now, true);

                    if (info == null)
                    {
                        forcePerformOnlineUpdate = true;
                    }
                }
            }

            // The VSD client is created and cached on first use; if the factory returns null,
            // error 7006 is raised.
            if (vsdSvcClient == null)
            {
                vsdSvcClient = TIServiceEndpointFactory.CreateEndpoint<vsdServices.VSDServicePortTypeClient, vsdServices.VSDServicePortType>(_connectorConfig, useRU, useTitusOrKops);
                if (vsdSvcClient == null)
                {
                    throw GetSHEForErrorCode("7006", "Unvollständige Angaben zum VSDService. Einlesen abgebrochen.");
                }
                HookServicePointManagerValidation();
            }

            ReadVSD request = new ReadVSD();
            request.Context = BuildVsdRequestContext(CardInfo.CardHandle);
            request.EhcHandle = CardInfo.CardHandle;
            // The SMC-B handle is sent as the HPC handle that signs the online receipt.
            request.HpcHandle = smcb.CardHandle;
            // The online check runs when it was forced, including by the Auto decision above, or
            // when the strategy is Always.
            request.PerformOnlineCheck = forcePerformOnlineUpdate || defaultUpdateStrategy == VSDUpdateStrategy.Always;
            // A receipt is requested whenever the online check runs, or when either receipt flag
            // asks for one; a null ReadOnlineReceiptIfPossible counts as false. Example: Auto with
            // a valid stored record and all flags false or null gives false for both.
            request.ReadOnlineReceipt = request.PerformOnlineCheck || (ReadOnlineReceiptIfPossible.HasValue && ReadOnlineReceiptIfPossible.Value) || forceReadOnlineReceipt;

            WriteToTrace(string.Format("Auswertung der Einstellungen: OnlineUpdate der Karte erzwingen: {0}; VSD-Prüfungsnachweis auslesen {1}", request.PerformOnlineCheck.ToString(), request.ReadOnlineReceipt.ToString()), true);

            ReadVSDResponse resp = null;
            try
            {
                resp = vsdSvcClient.ReadVSD(request);
            }
            catch (FaultException<Error> faultEx)
            {
                // The raw fault text is traced, and the fault is converted and thrown as a
                // SoapHeaderException, so eGK read errors reach the caller.
                WriteToTrace(string.Format("Fehler beim Einlesen: {0} \r\nInner Exception: {1}",
                    faultEx.Message, faultEx.InnerException == null ? "n/a" : faultEx.InnerException.Message), true);
                SoapHeaderException shex;
                BuildMessageforFault(faultEx, out shex);
                throw shex;
            }
            catch (EndpointNotFoundException enfEx)
            {
                // If HandleEndpointException returns, resp stays null and the check below raises
                // 7010.
                HandleEndpointException(enfEx);
            }

            if (resp == null)
            {
                throw GetSHEForErrorCode("7010", "Einlesen der eGK nicht erfolgreich; Daten sind leer.");
            }

            eGKRawData rd = new eGKRawData();

            // VSD status fields are optional; without them the version, status and timestamp keep
            // their defaults.
            if (resp.VSD_Status != null)
            {
                rd.VSDVersion = resp.VSD_Status.Version;
                rd.VSDStatus = resp.VSD_Status.Status;
                rd.VSDTimestamp = resp.VSD_Status.Timestamp;
            }

            // The three insurance data blocks are always decompressed with ISO-8859-15; the test
            // record is only decompressed when the connector sent one, otherwise VSDPruefnachweis
            // stays unset.
            Encoding enc = Encoding.GetEncoding("iso-8859-15");
            rd.AllgemeineVersichertenDaten = DecompressXmlFile(resp.AllgemeineVersicherungsdaten, enc);
            rd.GeschuetzteVersichertenDaten = DecompressXmlFile(resp.GeschuetzteVersichertendaten, enc);
            rd.PersoenlicheVersichertenDaten = DecompressXmlFile(resp.PersoenlicheVersichertendaten, enc);

            if (resp.Pruefungsnachweis != null)
            {
                rd.VSDPruefnachweis = DecompressXmlFile(resp.Pruefungsnachweis, enc);
            }

            return rd;
        }

        #endregion WebMethods
    }
}
