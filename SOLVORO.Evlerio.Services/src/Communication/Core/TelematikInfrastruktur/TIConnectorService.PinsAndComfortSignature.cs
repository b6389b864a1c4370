/*
 * Connects the service to the connector's SOAP services for three jobs: reading insurance card
 * data, managing card PINs, and switching comfort signature on or off. Clients for the VSD, card
 * and signature services are created on first use, kept in fields, and reused by every later call
 * that needs them. The PIN and comfort-signature methods follow the same steps: check
 * initialisation, get the client, build a request whose context comes from the card handle, call
 * the connector, and turn any failure into a SoapHeaderException with a numeric code. Turning
 * comfort signature on saves a configuration row in the database under a newly generated user
 * GUID, and turning it off deletes the rows stored for that card.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Web.Services;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.Evlerio.Dal.Telematik;
using Dorrezo.Common.Data;
using Dorrezo.Common.Util;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik;
using SOLVORO.Evlerio.Services.Communication.Contract.SignatureService;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Vsd;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event;
using CardInfoType = SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event.CardInfoType;
using CardTypeType = SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event.CardTypeType;
using Result = SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card.Result;

namespace SOLVORO.Evlerio.Services.Communication.Core.TelematikInfrastruktur
{
    public partial class TIConnectorService : ITIConnectorService
    {
        /// <summary>
        /// Reads the insurance data of the card in cardInfo, using the card in smcb as the
        /// authorising card. The response is returned unchanged. Unlike the PIN methods, it has no
        /// fault handling, so connector exceptions go straight to the caller.
        /// </summary>
        public SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Vsd.ReadVSDResponse GetVSDResponseFromCurrentCards(CardInfoType cardInfo, CardInfoType smcb)
        {
            SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Vsd.ReadVSD readVSD = new SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Vsd.ReadVSD();
            // The request context is built from the insurance card's handle, not from the SMC-B
            // handle that is set as HpcHandle below.
            readVSD.Context = this.BuildVsdRequestContext(cardInfo.CardHandle);
            readVSD.EhcHandle = cardInfo.CardHandle;
            readVSD.HpcHandle = smcb.CardHandle;
            // Both flags are set, so the connector is asked to run the online check and also to
            // return the online receipt with the data.
            readVSD.PerformOnlineCheck = true;
            readVSD.ReadOnlineReceipt = true;
            // vsdSvcClient is a field, so the client created here stays in use for all later reads
            // until something else resets it.
            if (vsdSvcClient == null)
            {
                vsdSvcClient = TIServiceEndpointFactory.CreateEndpoint<VSDServicePortTypeClient, VSDServicePortType>(_connectorConfig, useRU, useTitusOrKops);

                if (vsdSvcClient == null)
                {
                    // If the factory returns no client, the read stops with code 7006 and no
                    // request is sent.
                    throw GetSHEForErrorCode("7006", "Unvollständige Angaben zum VSDService. Einlesen abgebrochen.");
                }
                // Certificate validation is hooked only right after a client is created, so a
                // cached client causes no second hook.
                this.HookServicePointManagerValidation();
            }

            return vsdSvcClient.ReadVSD(readVSD);
        }

        [WebMethod]
        public PinStatusEnum? GetPinStatus(
            String CardHandle,
            Pintype Pintyp)
        {
            // Every PIN and comfort-signature method starts with this check, before any client is
            // created or any request is built.
            AssertMinimumInitialisation();

            // cardSvcClient is shared by GetPinStatus, VerifyPin, ChangePin and UnblockPin, so
            // whichever of them runs first creates it.
            if (cardSvcClient == null)
            {
                cardSvcClient = TIServiceEndpointFactory.CreateEndpoint<CardServicePortTypeClient, CardServicePortType>(_connectorConfig, useRU, useTitusOrKops);
                if (cardSvcClient == null)
                {
                    throw GetSHEForErrorCode("7011", "Die Angaben zum CardService sind unvollständig. PIN-Status nicht ermittelbar.");
                }
                this.HookServicePointManagerValidation();
            }

            SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card.GetPinStatus getPinStatusIn =
                new GetPinStatus();
            getPinStatusIn.CardHandle = CardHandle;
            getPinStatusIn.Context = BuildCardSvcRequestContext(CardHandle);

            // Maps the enum to the connector's PIN type string: Pin_SMC_HSM gives "PIN.SMC",
            // Pin_HBA gives "PIN.CH", and any other value gives "PIN.QES". The same mapping is
            // repeated in the other three PIN methods.
            getPinStatusIn.PinTyp = Pintyp == Pintype.Pin_SMC_HSM ? "PIN.SMC" : (Pintyp == Pintype.Pin_HBA ? "PIN.CH" : "PIN.QES");
            SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card.GetPinStatusResponse getPinStatusOut = null;


            try
            {
                getPinStatusOut = cardSvcClient.GetPinStatus(getPinStatusIn);
            }
            catch (FaultException<ws.solralin.de.tel.error.v2._0.Error> fe)
            {
                System.Web.Services.Protocols.SoapHeaderException she;
                // BuildMessageforFault fills she from the connector's typed error fault. That
                // exception is thrown in place of the original FaultException.
                this.BuildMessageforFault(fe, out she);
                throw she;
            }
            catch (EndpointNotFoundException enfex)
            {
                // When the endpoint can't be reached, HandleEndpointException handles it. If that
                // handler returns normally, the method returns null rather than a status.
                HandleEndpointException(enfex);
                return null;
            }

            // A response with any result other than OK becomes error 7012, even when it carries a
            // PIN status.
            if (getPinStatusOut.Status.Result != Result.OK)
            {
                throw GetSHEForErrorCode("7012", "PIN-Status nicht ermittelbar.");
            }
            // Returns null when the connector left PinStatus unset, so callers must tell "no
            // status" apart from a real value.
            return getPinStatusOut.PinStatusSpecified ? getPinStatusOut.PinStatus : (PinStatusEnum?) null;
        }


        [WebMethod]
        public PinResultEnum? VerifyPin(
            string CardHandle,
            Pintype Pintyp, out string TriesLeft)
        {
            // Verification itself, such as a PIN entry, happens on the connector side. The request
            // carries only the card handle and PIN type.
            AssertMinimumInitialisation();

            if (cardSvcClient == null)
            {
                cardSvcClient = TIServiceEndpointFactory.CreateEndpoint<CardServicePortTypeClient, CardServicePortType>(_connectorConfig, useRU, useTitusOrKops);
                if (cardSvcClient == null)
                {
                    throw GetSHEForErrorCode("7011", "Die Angaben zum CardService sind unvollständig. PIN kann nicht verifiziert werden.");
                }
                this.HookServicePointManagerValidation();
            }

            SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card.VerifyPin verifyPinToIn =
                new VerifyPin();
            verifyPinToIn.CardHandle = CardHandle;
            verifyPinToIn.Context = BuildCardSvcRequestContext(CardHandle);

            verifyPinToIn.PinTyp = Pintyp == Pintype.Pin_SMC_HSM ? "PIN.SMC" : (Pintyp == Pintype.Pin_HBA ? "PIN.CH" : "PIN.QES");
            // TriesLeft is set to empty before the call so the out parameter is assigned even on
            // the endpoint-failure path that returns null.
            TriesLeft = string.Empty;
            SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card.PinResponseType verifyPinOut = null;

            try
            {
                verifyPinOut = cardSvcClient.VerifyPin(verifyPinToIn);
                // Copied right after a successful call, so the caller gets the remaining tries
                // even if the status check below then throws.
                TriesLeft = verifyPinOut.LeftTries;
            }
            catch (FaultException<ws.solralin.de.tel.error.v2._0.Error> fe)
            {
                System.Web.Services.Protocols.SoapHeaderException she;
                this.BuildMessageforFault(fe, out she);
                throw she;
            }
            catch (EndpointNotFoundException enfex)
            {
                HandleEndpointException(enfex);
                return null;
            }


            if (verifyPinOut.Status.Result != Result.OK)
            {
                // A non-OK result becomes code 7013. Its text comes from GetPinResultMsg. For
                // example, FAILURE with LeftTries "2" gives "Falsche PIN. Verbleibende Versuche:
                // 2".
                throw GetSHEForErrorCode("7013", GetPinResultMsg(verifyPinOut.PinResult, "Verifizieren der PIN", verifyPinOut.LeftTries));
            }

            // The value is converted to the nullable return type, so a successful call never
            // returns null.
            return verifyPinOut.PinResult;
        }

        [WebMethod]
        public PinResultEnum? ChangePin(
            string CardHandle,
            Pintype Pintyp, out string TriesLeft)
        {
            AssertMinimumInitialisation();

            if (cardSvcClient == null)
            {
                cardSvcClient = TIServiceEndpointFactory.CreateEndpoint<CardServicePortTypeClient, CardServicePortType>(_connectorConfig, useRU, useTitusOrKops);
                if (cardSvcClient == null)
                {
                    throw GetSHEForErrorCode("7011", "Die Angaben zum CardService sind unvollständig. PIN kann nicht geändert werden.");
                }
                this.HookServicePointManagerValidation();
            }

            SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card.ChangePin changePinToIn = new SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card.ChangePin();
            changePinToIn.CardHandle = CardHandle;
            changePinToIn.Context = BuildCardSvcRequestContext(CardHandle);


            changePinToIn.PinTyp = Pintyp == Pintype.Pin_SMC_HSM ? "PIN.SMC" : (Pintyp == Pintype.Pin_HBA ? "PIN.CH" : "PIN.QES");
            TriesLeft = string.Empty;
            SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card.PinResponseType changePinOut = null; 

            try
            {
                // Writes the handle and PIN type to the trace before the call. Unlike VerifyPin,
                // this method also traces its failures.
                WriteToTrace(String.Format("Aufruf ChangePin mit folgenden Parametern: CardHandle: {0}; Pintype: {1}", CardHandle, Pintyp.ToString()), true);
                changePinOut = cardSvcClient.ChangePin(changePinToIn);
                TriesLeft = changePinOut.LeftTries;
            }
            catch (FaultException<ws.solralin.de.tel.error.v2._0.Error> fe)
            {
                System.Web.Services.Protocols.SoapHeaderException she;
                // The integer code returned by BuildMessageforFault is used only in the trace line
                // below. The exception thrown is the one it built.
                int errorCode = this.BuildMessageforFault(fe, out she);
                WriteToTrace(String.Format("Fehler beim Aufruf ChangePin. Message: {0}; CustomMessage {1}; errorcode: {2}", fe.Message, she.Message, errorCode.ToString()), true);
                throw she;
            }
            catch (EndpointNotFoundException enfex)
            {
                HandleEndpointException(enfex);
                return null;
            }


            if (changePinOut.Status.Result != Result.OK)
            {
                WriteToTrace(String.Format("Result nach Aufruf ChangePin: {0}", changePinOut.Status.Result.ToString()), true);
                // Code 7014 uses the action text "Ändern der PIN". With FAILURE this gives
                // "Falsche PIN…", and ERROR_IN_NEWPIN gives the transport-PIN hint.
                throw GetSHEForErrorCode("7014", GetPinResultMsg(changePinOut.PinResult, "Ändern der PIN", changePinOut.LeftTries));
            }

            return changePinOut.PinResult;
        }

        [WebMethod]
        public PinResultEnum? UnblockPin(string CardHandle, Pintype Pintyp, bool SetNewPIN, out string TriesLeft)
        {
            AssertMinimumInitialisation();
            if (cardSvcClient == null)
            {
                cardSvcClient = TIServiceEndpointFactory.CreateEndpoint<CardServicePortTypeClient, CardServicePortType>(_connectorConfig, useRU, useTitusOrKops);
                if (cardSvcClient == null)
                {
                    throw GetSHEForErrorCode("7011", "Die Angaben zum CardService sind unvollständig. PIN kann nicht entsperrt werden.");
                }
                this.HookServicePointManagerValidation();
            }
            SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card.UnblockPin unblockPinToIn =
                new SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card.UnblockPin();
            unblockPinToIn.CardHandle = CardHandle;
            unblockPinToIn.Context = BuildCardSvcRequestContext(CardHandle);

            unblockPinToIn.PinTyp = Pintyp == Pintype.Pin_SMC_HSM ? "PIN.SMC" : (Pintyp == Pintype.Pin_HBA ? "PIN.CH" : "PIN.QES");
            // SetNewPIN is passed straight to the connector, which decides whether a new PIN is
            // set while the card is unblocked.
            unblockPinToIn.SetNewPin = SetNewPIN;
            TriesLeft = string.Empty;
            SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card.PinResponseType unblockPinOut = null;


            try
            {
                unblockPinOut = cardSvcClient.UnblockPin(unblockPinToIn);
                TriesLeft = unblockPinOut.LeftTries;
            }
            catch (FaultException<ws.solralin.de.tel.error.v2._0.Error> fe)
            {
                System.Web.Services.Protocols.SoapHeaderException she;
                int errorCode = this.BuildMessageforFault(fe, out she);
                WriteToTrace(String.Format("Fehler beim Aufruf UnblockPin. Message: {0}; CustomMessage {1}; errorcode: {2}", fe.Message, she.Message, errorCode.ToString()), true);
                throw she;
            }
            catch (EndpointNotFoundException enfex)
            {
                HandleEndpointException(enfex);
                return null;
            }


            if (unblockPinOut.Status.Result != Result.OK)
            {
                WriteToTrace(String.Format("Result nach Aufruf UnblockPin: {0}", unblockPinOut.Status.Result.ToString()), true);
                // The action text "Entsperren der PIN" matches the string GetPinResultMsg compares
                // against, so a FAILURE result here reads "Falsche PUK" instead of "Falsche PIN".
                throw GetSHEForErrorCode("7015", GetPinResultMsg(unblockPinOut.PinResult, "Entsperren der PIN", unblockPinOut.LeftTries));
            }

            return unblockPinOut.PinResult;
        }

        /// <summary>
        /// Returns Pin_HBA for SMCB, HBA and HBAVK, and Pin_SMC_HSM for every other card type. With
        /// the mapping used in the PIN methods, these become "PIN.CH" and "PIN.SMC". This method
        /// never returns a value that maps to "PIN.QES".
        /// </summary>
        internal static Pintype GetPinTypeFromCardType(CardTypeType CardType)
        {
            if (CardType == CardTypeType.SMCB ||
                CardType == CardTypeType.HBA ||
                CardType == CardTypeType.HBAVK)
            {
                return Pintype.Pin_HBA;
            }
            else
            {
                return Pintype.Pin_SMC_HSM;
            }
        }

        internal static string GetPinResultMsg(PinResultEnum resultValue, string PinAction, string TriesLeft)
        {
            // The suffix is added only when the connector reported remaining tries. A null or
            // empty TriesLeft adds nothing.
            string CurrentTries = String.IsNullOrEmpty(TriesLeft) ? String.Empty : ". Verbleibende Versuche: " + TriesLeft;

            switch (resultValue)
            {
                case PinResultEnum.ERROR:
                    return "Fehler beim " + PinAction + CurrentTries;
                case PinResultEnum.FAILURE:
                    // The check ignores case and culture, so callers must pass exactly this
                    // wording, in any case, to get the PUK message.
                    if (String.Compare(PinAction, "Entsperren der PIN", StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        return "Falsche PUK" + CurrentTries;
                    }

                    return "Falsche PIN" + CurrentTries;
                case PinResultEnum.BLOCKED:
                case PinResultEnum.FAILURE_BLOCKED:
                    // BLOCKED and FAILURE_BLOCKED share one message that points the user to the
                    // unblock key from the PIN letter.
                    return "Die Karte ist blockiert, bitte entsperren Sie sie mit dem Entsperr-Schlüssel aus Ihrem PIN-Brief" + CurrentTries;
                case PinResultEnum.ERROR_IN_NEWPIN:
                    return "Fehler beim " + PinAction + ": Sie haben die Transport-PIN eingegeben. Bitte eine neue PIN eingeben" + CurrentTries;
                default:
                    // OK and any other unlisted result give a success text with no tries suffix.
                    // For example, "Verifizieren der PIN" gives "Verifizieren der PIN erfolgreich
                    // durchgeführt".
                    return PinAction + " erfolgreich durchgeführt";
            }
        }

        /// <summary>
        /// Abfrage des Status ob Komfortsignatur eingeschaltet ist oder sich schon in der Timeout-Phase befindet
        /// </summary>
        [WebMethod]
        public bool? IsKomfortSignaturStatusEnabled(CardInfoType cardinfo)
        {
            AssertMinimumInitialisation();

            // newSignatureSvcClient is shared by all comfort-signature methods, so whichever runs
            // first creates it.
            if (newSignatureSvcClient == null)
            {
                newSignatureSvcClient = TIServiceEndpointFactory.CreateEndpoint<SignatureServicePortTypeClient, SignatureServicePortType>(_connectorConfig, useRU, useTitusOrKops);

                if (newSignatureSvcClient == null)
                {
                    throw GetSHEForErrorCode("7016", "Die Angaben zum SignatureService sind unvollständig. Komfortsignatur kann nicht aktiviert werden.");
                }
                this.HookServicePointManagerValidation();
            }

            if (newSignatureSvcClient != null)
            {
                GetSignatureMode getPinStatusIn = new GetSignatureMode();
                getPinStatusIn.CardHandle = cardinfo.CardHandle;
                getPinStatusIn.Context = this.BuildNewSignatureSvcRequestContext(cardinfo.CardHandle);

                GetSignatureModeResponse getPinStatusOut = null;

                try
                {
                    // Any exception from the signature service, including endpoint failures,
                    // becomes code 8000 carrying only the original message.
                    getPinStatusOut = newSignatureSvcClient.GetSignatureMode(getPinStatusIn);
                }
                catch (Exception exp)
                {
                    throw GetSHEForErrorCode("8000", exp.Message);
                }
                // Returns true only when comfort signature is ENABLED and the connector also
                // reports an active session. Enabled with no session returns false.
                return (getPinStatusOut.ComfortSignatureStatus == ComfortSignatureStatusEnum.ENABLED
                        && getPinStatusOut.SessionInfo != null);
            }
            return null;
        }

        /// <summary>
        /// Abfrage nach dem aktuellen Status der einstellbaren Parameter der Komfortsignatur für ein bestimmtes eingestecktes Gerät
        /// </summary>
        [WebMethod]
        public ComfortSignatureStatus GetComfortSignatureStatus(CardInfoType cardinfo)
        {

            // Returns null without contacting the connector when cardinfo is null or has no
            // handle.
            if (cardinfo != null && !String.IsNullOrEmpty(cardinfo.CardHandle))
            {
                return GetComfortSignatureStatusByHandle(cardinfo.CardHandle);
            }

            return null;
        }

        /// <summary>
        /// Abfrage nach dem aktuellen Status der einstellbaren Parameter der Komfortsignatur für ein bestimmtes eingestecktes Gerät per CardHandle
        /// </summary>
        [WebMethod]
        public ComfortSignatureStatus GetComfortSignatureStatusByHandle(string cardHandle)
        {
            AssertMinimumInitialisation();

            if (newSignatureSvcClient == null)
            {
                newSignatureSvcClient = TIServiceEndpointFactory.CreateEndpoint<SignatureServicePortTypeClient, SignatureServicePortType>(_connectorConfig, useRU, useTitusOrKops);
                if (newSignatureSvcClient == null)
                {
                    throw GetSHEForErrorCode("7016", "Die Angaben zum SignatureService sind unvollständig. Der Komfortsignaturstatus kann nicht ermittelt werden.");
                }
                this.HookServicePointManagerValidation();
            }

            // Created before the call and filled step by step, so fields whose connector values
            // can't be parsed keep their default values.
            var result = new ComfortSignatureStatus();

            if (newSignatureSvcClient != null)
            {
                GetSignatureMode getPinStatusIn = new GetSignatureMode();
                getPinStatusIn.CardHandle = cardHandle;
                getPinStatusIn.Context = this.BuildNewSignatureSvcRequestContext(cardHandle);


                GetSignatureModeResponse getPinStatusOut = null;
                try
                {
                    getPinStatusOut = newSignatureSvcClient.GetSignatureMode(getPinStatusIn);
                }
                catch (Exception exp)
                {
                    throw GetSHEForErrorCode("8000", exp.Message);
                }

                // Only ENABLED counts as enabled. Every other status sets false.
                result.IsComfortSignatureEnabled = getPinStatusOut.ComfortSignatureStatus == ComfortSignatureStatusEnum.ENABLED;

                int maxCount;

                // ComfortSignatureMax arrives as a string. For example, "250" sets 250, while a
                // missing or non-numeric value leaves MaxSignatureCount at its default.
                if (int.TryParse(getPinStatusOut.ComfortSignatureMax, out maxCount))
                {
                    result.MaxSignatureCount = maxCount;
                }

                // The timer string is passed through unparsed, unlike the counts.
                result.MaxValidity = getPinStatusOut.ComfortSignatureTimer;

                // SessionInfo is present only while a session on the card is open. That decides
                // whether the remaining values mean anything.
                if (getPinStatusOut.SessionInfo != null)
                {
                    result.HasHBASession = true;
                    int remCount;

                    if (int.TryParse(getPinStatusOut.SessionInfo.CountRemaining, out remCount))
                    {
                        // Same parsing rule as the maximum: a non-numeric CountRemaining leaves
                        // RemainingCount untouched.
                        result.RemainingCount = remCount;
                    }
                    result.RemainingValidity = getPinStatusOut.SessionInfo.TimeRemaining;
                }
                else
                {
                    result.HasHBASession = false;
                    // Without a session, -1 and "n/a" are marker values, so callers can tell "no
                    // session" apart from a real remaining count of zero.
                    result.RemainingCount = -1;
                    result.RemainingValidity = "n/a";
                }
            }
            else
            {
                return null;
            }

            return result;
        }

        /// <summary>
        /// Aktivieren oder Deaktivieren der Komfortsignatur für ein bestimmtes Gerät.
        /// Im Fehlerfall wird ein SOAPHeader mit Info geworfen!
        /// </summary>
        [WebMethod]
        public bool? SetKomfortSignaturStatus(CardInfoType CardInfo, bool setEnabled, string passwordHash)
        {
            AssertMinimumInitialisation();

            if (newSignatureSvcClient == null)
            {
                newSignatureSvcClient = TIServiceEndpointFactory.CreateEndpoint<SignatureServicePortTypeClient, SignatureServicePortType>(_connectorConfig, useRU, useTitusOrKops);
                if (newSignatureSvcClient == null)
                {
                    throw GetSHEForErrorCode("7016", "Die Angaben zum SignatureService sind unvollständig. Komfortsignatur-Status kann nicht geändert werden.");
                }
                this.HookServicePointManagerValidation();
            }

            if (newSignatureSvcClient != null)
            {

                // true sends ActivateComfortSignature and may store a configuration. false sends
                // DeactivateComfortSignature and deletes stored configurations.
                if (setEnabled)
                {
                    ActivateComfortSignature activateKS = new ActivateComfortSignature();
                    activateKS.CardHandle = CardInfo.CardHandle;
                    SOLVORO.Evlerio.Services.Communication.Contract.SignatureService.ContextType ctx = this.BuildNewSignatureSvcRequestContext(CardInfo.CardHandle);
                    // A new GUID is set as the context's UserId. The same value goes into the
                    // stored configuration below, which links the saved row to this activation.
                    ctx.UserId = Guid.NewGuid().ToString();
                    // This DbContext is disposed when the activation ends. The configuration is only stored after
                    // a successful activation.
                    using (DbContext dbContext = new DbContext())
                    {
                    TI_DataAccess dataAccess = new TI_DataAccess(dbContext);
                    // The configuration records the card's ICCSN, its handle, the generated user
                    // GUID, the local activation time and the caller's password hash. It is built
                    // before the connector call.
                    ComfortSignatureConfiguration cs = new ComfortSignatureConfiguration();
                    cs.HBAICCSN = CardInfo.Iccsn;
                    cs.SessionCardHandle = CardInfo.CardHandle;
                    cs.UserGuid = ctx.UserId;
                    cs.TimeStampAtActivation = DateTime.Now;
                    cs.UserPasswordHash = passwordHash;
                    activateKS.Context = ctx;

                    ActivateComfortSignatureResponse activateKSRes = null;
                    try
                    {
                        // Runs inside the using block, so the database context stays open during
                        // the connector call and is disposed once the method returns or throws.
                        activateKSRes = newSignatureSvcClient.ActivateComfortSignature(activateKS);
                    }
                    catch (Exception exp)
                    {

                        string errorText = null;
                        string errorCode = null;

                        // Message-Rückgabe des Konnektors beim Aktivieren der Komfortsignatur nutzen
                        if (activateKSRes != null &&
                            activateKSRes.Status != null &&
                            activateKSRes.Status.Error != null &&
                            !activateKSRes.Status.Error.Trace.IsNullOrEmpty())
                        {

                            // Diese Abfrage legt die Fehlernummer aus der Fehler-Trace als Fehlernummer fest. Da der ClientBuilder die Message
                            // anders behandelt als bei anderen Aufrufen, wird kein Fehlertext versendet. Daher wird der Text extra per
                            // Methode aus den Traces bezogen.
                            errorCode = activateKSRes.Status.Error.Trace[0].Code;
                            errorText = GetErrorMsgFromKonnektorTrace(activateKSRes.Status.Error.Trace, false);
                        }

                        // The fallback code is 7111. The message joins the stacked exception
                        // messages and any trace text with a carriage return, so it may end with
                        // "\r" when there is no trace text.
                        throw GetSHEForErrorCode(string.IsNullOrEmpty(errorCode) ? "7111" : errorCode, "Fehler beim Aktivieren der Komfortsignatur: " + exp.GetStackedExceptionMessage() + "\r" + (string.IsNullOrEmpty(errorText) ? "" : errorText));
                    }

                    // The configuration is saved only when the connector answers with
                    // CHARGEABLE_CONTEXT. Any other mode saves nothing.
                    if (activateKSRes.SignatureMode == SignatureModeEnum.CHARGEABLE_CONTEXT)
                    {
                        dataAccess.SaveComfortSignatureConfiguration(cs);
                    }

                    // The result is the same check as the save condition, so true means the
                    // configuration was stored.
                    return activateKSRes.SignatureMode == SignatureModeEnum.CHARGEABLE_CONTEXT;
                    }
                }
                else //deactivate
                {
                    DeactivateComfortSignatureResponse deactKSRes = null;
                    try
                    {
                        // The connector's deactivation call takes an array of card handles. Here
                        // it gets a one-element array with this card's handle.
                        deactKSRes = newSignatureSvcClient.DeactivateComfortSignature(new[] { CardInfo.CardHandle });
                        using (DbContext dbContext = new DbContext())
                        {
                        TI_DataAccess dataAccess = new TI_DataAccess(dbContext);
                        // Looks up configurations by both ICCSN and card handle. These are the
                        // same fields stored during activation.
                        List<ComfortSignatureConfiguration> configs = dataAccess.GetComfortSignatureConfigurationForHBA(CardInfo.Iccsn, CardInfo.CardHandle);

                        if(!configs.IsNullOrEmpty())
                        {
                            foreach(var con in configs)
                            {
                                // Each stored configuration for the card is deleted by its id.
                                // When none are found, no deletes run.
                                dataAccess.DeleteComfortSignatureConfiguration(con.ComfortSignatureConfigurationId);
                            }
                        }
                        }
                    }
                    catch (Exception exp)
                    {
                        string errorText = null;
                        string errorCode = null;

                        // Message-Rückgabe des Konnektors beim Deaktivieren der Komfortsignatur nutzen
                        if (deactKSRes != null &&
                            deactKSRes.Status != null &&
                            deactKSRes.Status.Error != null &&
                            !deactKSRes.Status.Error.Trace.IsNullOrEmpty())
                        {
                            // Diese Abfrage legt die Fehlernummer aus der Fehler-Trace als Fehlernummer fest. Da der ClientBuilder die Message
                            // anders behandelt als bei anderen Aufrufen, wird kein Fehlertext versendet. Daher wird der Text extra per
                            // Methode aus den Traces bezogen.
                            errorCode = deactKSRes.Status.Error.Trace[0].Code;
                            errorText = GetErrorMsgFromKonnektorTrace(deactKSRes.Status.Error.Trace, false);
                        }

                        // Because this try block also holds the database work, a failure while
                        // deleting configurations is reported here too, with fallback code 7112.
                        throw GetSHEForErrorCode(string.IsNullOrEmpty(errorCode) ? "7112" : errorCode, "Fehler beim Deaktivieren der Comfortsignatur: " + exp.GetStackedExceptionMessage() + "\r" + (string.IsNullOrEmpty(errorText) ? "" : errorText));
                        
                    }
                    // Returns true when the connector's status has no error object. Any reported
                    // error gives false without throwing.
                    return deactKSRes.Status.Error == null;
                }
            }

            return null;
        }

        /// <summary>
        /// Gibt für einen bestimmten HBA die dafür konfigurierten Komfortsignaturen zurück.
        /// </summary>
        [WebMethod]
        public ComfortSignatureConfiguration[] GetComfortSignatureConfigurationsForHBA(string iccsn, string cardHandle)
        {

            // Reads only from the database and never contacts the connector, so it needs no client
            // and no initialisation check.
            using (DbContext context = new DbContext())
            {
                TI_DataAccess dataAccess = new TI_DataAccess(context);
                List<ComfortSignatureConfiguration> configs = dataAccess.GetComfortSignatureConfigurationForHBA(iccsn, cardHandle);
                // When nothing is found, the method returns null rather than an empty array, so
                // callers must check for null.
                if (configs.IsNullOrEmpty()) return null;

                return configs.ToArray();
            }
        }

    }
}
