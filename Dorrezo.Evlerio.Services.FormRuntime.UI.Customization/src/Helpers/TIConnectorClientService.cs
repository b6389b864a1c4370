/*
 * Client-side wrapper around the server's TI connector service, which it fetches lazily from the
 * service manager and keeps in a field. It holds one connector profile, and
 * InitServerInstanceIfNecessary pushes that profile's configuration and context to the service
 * before most calls. Query methods return null, 0 or nothing when the service cannot be reached.
 * Methods that go through AssertMinimumInitialisation throw instead when no usable profile or
 * service exists. PIN and signing calls also catch SOAP header faults, show them in a message box
 * and return null. TryToInitializeConfigAndContext fills a missing profile from the stored TI
 * assignments or connector profiles.
 */
using IPatientManagementService = Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common.Services;
using Dorrezo.Common.Util;
using SOLVORO.Evlerio.Services.Communication.Contract;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card;
using Dorrezo.Common.DataContainer;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Helpers
{
    public class TIConnectorClientService : ITIConnectorClientService
    {
        /// <summary>
        /// Fetched once by InitServerInstanceIfNecessary and reused for every later call on this
        /// object.
        /// </summary>
        private SOLVORO.Evlerio.Services.Communication.Contract.Telematik.ITIConnectorService _connectorSvcInstance = null;
        /// <summary>
        /// Sent to the service through KonnektorIsEmulation on every InitServerInstanceIfNecessary
        /// call and read through UsingConnectorEmulation.
        /// </summary>
        private bool useTitusOrKops;
        /// <summary>
        /// Sent to the service through KonnektorIsInRU on every InitServerInstanceIfNecessary call
        /// and read through UsingRU.
        /// </summary>
        private bool useRU;

        /// <summary>
        /// The profile whose ConnectorConfig and Context are pushed to the service; null until set
        /// by a constructor, the ConnectionConfig setter or TryToInitializeConfigAndContext.
        /// </summary>
        private ConnectorConfigProfile _connectionConfig = null;

        /// <summary>
        /// Fetches the service without pushing configuration, because no profile exists yet at this
        /// point.
        /// </summary>
        public TIConnectorClientService()
        {
            InitServerInstanceIfNecessary(false);
        }

        /// <summary>
        /// this() runs first, so the profile is only stored here; it reaches the service on the
        /// next InitServerInstanceIfNecessary(true).
        /// </summary>
        public TIConnectorClientService(ConnectorConfigProfile connectionProfile) : this()
        {
            _connectionConfig = connectionProfile;
        }

        /// <summary>
        /// Wraps the given context and configuration in an unsaved profile, marked by ProfileID -1.
        /// </summary>
        public TIConnectorClientService(ConnectorContext connectorContext, ConnectorConfiguration connectorConfig) : this()
        {
            _connectionConfig = new ConnectorConfigProfile();
            _connectionConfig.Context = connectorContext;
            _connectionConfig.ConnectorConfig = connectorConfig;
            _connectionConfig.ProfileID = -1;
            _connectionConfig.ProfileName = "Dummy";
        }

        private void LoadSettingsForTestEnv()
        {

        }

        /// <summary>
        /// Returns true when a service instance is available. The service is fetched only while the
        /// field is null, but the emulation and RU flags are sent again on every call. With
        /// initConfigAndContext true and a profile present, the profile's configuration and context
        /// are (re)sent.
        /// </summary>
        private bool InitServerInstanceIfNecessary(bool initConfigAndContext = true)
        {
            LoadSettingsForTestEnv();
            if (_connectorSvcInstance == null)
            {
                _connectorSvcInstance = Dorrezo.Common.Services.ServiceManager.GetService<SOLVORO.Evlerio.Services.Communication.Contract.Telematik.ITIConnectorService>();

                // Only on the call that first obtains the service; later calls rely on the
                // comparison below to push the profile.
                if (_connectorSvcInstance != null && initConfigAndContext && _connectionConfig != null)
                {
                    _connectorSvcInstance.SetConnectorConfiguration(_connectionConfig.ConnectorConfig);
                    _connectorSvcInstance.SetConnectorContext(_connectionConfig.Context);
                }
            }
            if (_connectorSvcInstance != null)
            {
                _connectorSvcInstance.KonnektorIsEmulation(useTitusOrKops);
                _connectorSvcInstance.KonnektorIsInRU(useRU);

                if (initConfigAndContext && _connectionConfig != null)
                {
                    var config = _connectorSvcInstance.GetConnectorConfiguration();
                    // Re-sends whenever the service holds no configuration or one that differs
                    // from this profile's, so the service follows this object's profile on each
                    // call.
                    if (config == null || config != _connectionConfig.ConnectorConfig)
                        _connectorSvcInstance.SetConnectorConfiguration(_connectionConfig.ConnectorConfig);
                    var context = _connectorSvcInstance.GetConnectorContext();
                    // Same rule for the context: a null or differing context is replaced by the
                    // profile's.
                    if (context == null || context != _connectionConfig.Context)
                        _connectorSvcInstance.SetConnectorContext(_connectionConfig.Context);
                }
                return true;
            }
            return false;
        }

        public ConnectorConfigProfile ConnectionConfig
        {
            get
            {
                return _connectionConfig;
            }
            set
            {
                // Assigning the profile immediately pushes it to the service; a null value is
                // stored, and then only the flags are sent.
                _connectionConfig = value;
                InitServerInstanceIfNecessary(true);
            }
        }

        public bool UsingRU
        {
            get
            {
                return useRU;
            }
        }

        public bool UsingConnectorEmulation
        {
            get
            {
                return useTitusOrKops;
            }
        }

        /// <summary>
        /// False without a profile or a context; otherwise the context's own AssertMinimalSettings
        /// decides.
        /// </summary>
        private bool AssertMinimalSettings()
        {
            if (_connectionConfig == null)
                return false;

            return this.ConnectionConfig.Context != null && this.ConnectionConfig.Context.AssertMinimalSettings();
        }

        private void AssertMinimumInitialisation()
        {
            // The settings are checked before the service, so a missing connection is reported
            // even when the service is also down.
            if (!AssertMinimalSettings())
                throw new Exception("Keine Angaben zur Konnektorverbindung. Bitte legen Sie zuerst eine Verbindung an!");

            if (!InitServerInstanceIfNecessary(true))
                throw new Exception("Der Konnektordienst des Servers ist nicht verfügbar.");
        }

        /// <summary>
        /// Initialisiert die Konnektor-Verbindungsparameter, wenn sie bislang noch nicht lokal gesetzt sind.
        /// </summary>
        /// <param name="CareProviderID">Behandlungskreis-ID = Betriebsstätte</param>
        public bool TryToInitializeConfigAndContext(long? CostCenterBaseID, long? CareProviderID, long? userID = null)
        {
            // Only searches when the profile, its configuration or its context is missing; a
            // complete profile is left as it is and true is returned.
            if (ConnectionConfig == null || ConnectionConfig.ConnectorConfig == null || ConnectionConfig.Context == null)
            {
                // BEO -- aktuelle Verbindungskonfiguration ermitteln

                ConnectorConfigProfile implicitProfilestored = null;
                // Reading assignments needs no profile (GetAssignmentsByFilter initialises without
                // config), which is what makes this lookup possible before a profile exists.
                var assignments = this.GetAssignmentsByFilter(new TIAssignmentFilters());
                if (!assignments.IsNullOrEmpty())
                {
                    // A positive CostCenterBaseID wins; otherwise the user's selected cost center
                    // is used (its AnnexID for an annex, else its ID); with neither, -1 is passed.
                    long checkForThisCostCenterID = -1;
                    if (CostCenterBaseID != null && CostCenterBaseID > 0)
                        checkForThisCostCenterID = CostCenterBaseID.Value;
                    else
                    {
                        var um = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>();
                        if (um != null)
                        {
                            var costCenter = um.GetSelectedCostCenter();
                            if (costCenter != null)
                            {
                                if (costCenter is Dorrezo.Evlerio.Security.CostCenterAnnex)
                                    checkForThisCostCenterID = ((Dorrezo.Evlerio.Security.CostCenterAnnex)costCenter).AnnexID;
                                else
                                    checkForThisCostCenterID = costCenter.ID;
                            }
                        }
                    }

                    // Missing or non-positive user and care provider ids become -1; for example
                    // userID 0 and CareProviderID 17 pass -1 and 17.
                    TIAssignment best =
                        TIAssignmentUtil.GetBestSuitedAssignment(AppRuntime.GetWorkStationName(),
                                                                  userID == null || userID.Value <= 0 ? -1 : userID.Value,
                                                                  CareProviderID == null || CareProviderID <= 0 ? -1 : CareProviderID.Value,
                                                                  checkForThisCostCenterID,
                                                                  assignments);

                    if (best != null)
                    {
                        // The new profile is given only the assignment's Context.
                        implicitProfilestored = new ConnectorConfigProfile();
                        implicitProfilestored.Context = best.Context;
                    }
                }
                else
                {
                    // With no assignments at all, the first stored connector profile from the
                    // server is used.
                    var cp = ConnectorReaderProfiles;
                    if (!cp.IsNullOrEmpty())
                        implicitProfilestored = cp[0];
                }

                // Fails when nothing was found or the found profile has no context.
                if (implicitProfilestored == null || implicitProfilestored.Context == null)
                    return false;
                else
                    this.ConnectionConfig = implicitProfilestored;
            }
            return true;

        }

        /// <summary>
        /// liefert alle konfigurierten Profile vom rufeden Client-Benutzer aus
        /// Setzt alle Profile des Clients neu vom Server, der (Management-)Client braucht das vor jedem Client-Zugriff
        /// </summary>
        public static List<ConnectorConfigProfile> ConnectorReaderProfiles
        {
            get
            {
                // Each read queries the server again; the result is null rather than an empty list
                // when no profiles are stored.
                List<ConnectorConfigProfile> connectorReaderProfiles = null;

                using (var svcLegacy = Dorrezo.Common.Services.ServiceManager.GetService<IPatientManagementService>())
                {
                    var allConnectorProfiles = svcLegacy.GetAllConnectorConfigurationProfiles();
                    if (allConnectorProfiles != null && allConnectorProfiles.Length > 0)
                        connectorReaderProfiles = new List<ConnectorConfigProfile>(allConnectorProfiles);
                }
                return connectorReaderProfiles;

            }
            set
            {
                // A null list saves nothing.
                if (value == null)
                    return;
                using (var svcLegacy = Dorrezo.Common.Services.ServiceManager.GetService<IPatientManagementService>())
                {
                    foreach (var cp in value)
                    {
                        var id = svcLegacy.SaveConnectorConfigurationProfile(cp);
                        // Profiles that have no id yet (ProfileID 0 or below) take the id the
                        // server returns on save; profiles that already have one keep it.
                        if (cp.ProfileID <= 0)
                            cp.ProfileID = id;
                    }
                }

            }
        }

        /// <summary>
        /// This and the query methods below push the profile first and return null when the service
        /// is unavailable, otherwise they return the service's answer as it is.
        /// </summary>
        public List<CardInfoType> GetCardInfosForTerminal(string TerminalID, CardTypeType? Kartentyp)
        {
            if (!InitServerInstanceIfNecessary(true))
                return null;
            return _connectorSvcInstance.GetCardInfosForTerminal(TerminalID, Kartentyp);
        }
        public List<CardInfoType> GetLECardInfosForTerminal(string TerminalID)
        {
            if (!InitServerInstanceIfNecessary(true))
                return null;
            return _connectorSvcInstance.GetLECardInfosForTerminal(TerminalID);
        }
        public List<CardInfoType> GetAllReachableLECardInfos(bool includeSMCKT = false)
        {
            if (!InitServerInstanceIfNecessary(true))
                return null;
            return _connectorSvcInstance.GetAllReachableLECardInfos(includeSMCKT);
        }

        public List<CardTerminalInfoType> GetConnectedCardTerminals()
        {
            if (!InitServerInstanceIfNecessary(true))
                return null;
            return _connectorSvcInstance.GetConnectedCardTerminals();
        }

        public ConnectorOperationState GetConnectorOperationState(bool refreshEndpoints)
        {
            if (!InitServerInstanceIfNecessary(true))
                return null;
            return _connectorSvcInstance.GetConnectorOperationState(refreshEndpoints);
        }

        /// <summary>
        /// GetConnectorCatalog() liefert fast alles (VPNTI, SICCT, AllCalls, Certs, real user), wenn online
        /// </summary>
        public ConnectorCatalogInfo TestConnectorConnection()
        {
            if (!InitServerInstanceIfNecessary(true))
                return null;
            return _connectorSvcInstance.TestConnectorConnection();
        }

        /// <summary>
        /// GetConnectorMetadata() vermeindet richterisigerweise (bei RU) das GetSAK(!)
        /// In RU: Gibt die Karten mit zurück
        /// </summary>
        /// <returns>enthällt offline Verbindungsdetails</returns>
        public ConnectorMetadata GetConnectorMetadata(bool UpdateConfig)
        {
            if (!InitServerInstanceIfNecessary(true))
                return null;
            return _connectorSvcInstance.GetConnectorMetadata(UpdateConfig);
        }

        public List<CardCertificateStatus> VerifyCardCertificates(SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event.CardInfoType cardInfos)
        {
            if (!InitServerInstanceIfNecessary(true))
                return null;
            return _connectorSvcInstance.VerifyCardCertificates(cardInfos);
        }

        private void ParseAndShowError(SoapHeaderException she)
        {
            // The text comes from the stacked exception messages; the title is "Fehler" plus the
            // fault code name with "ICIE_" removed, so a code named "ICIE_X" gives the title
            // "Fehler X".
            string text = Dorrezo.Common.Util.ExceptionExtensions.GetStackedExceptionMessage(she);
            var faultNameTrunc = she.Code.Name.Replace("ICIE_", String.Empty);

            MessageBox.Show(text, String.Format("Fehler {0}", faultNameTrunc), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        //
        //**************** PIN ****************
        //

        public PinStatusEnum? GetPinStatus(string CardHandle, Pintype Pintyp)
        {
            // Runs outside the try, so a missing profile or service throws to the caller; only
            // SOAP header faults are shown and turned into null.
            AssertMinimumInitialisation();
            try
            {

                return _connectorSvcInstance.GetPinStatus(CardHandle, Pintyp);

            }
            catch (SoapHeaderException sh)
            {
                ParseAndShowError(sh);
                return null;
            }

        }

        /// <summary>Verifies (unlocks) the card's PIN at the card terminal; null after a connector fault, which is shown.</summary>
        public PinResultEnum? VerifyPin(string CardHandle, Pintype Pintyp, out string TriesLeft)
        {
            AssertMinimumInitialisation();
            // The out value has to be assigned on the fault path too, because the call below may
            // throw before it sets TriesLeft.
            TriesLeft = null;
            try
            {
                return _connectorSvcInstance.VerifyPin(CardHandle, Pintyp, out TriesLeft);
            }
            catch (SoapHeaderException sh)
            {
                ParseAndShowError(sh);
                return null;
            }
        }

        /// <summary>Changes (or first sets) the card's PIN at the card terminal; null after a connector fault, which is shown.</summary>
        public PinResultEnum? ChangePin(string CardHandle, Pintype Pintyp, out string TriesLeft)
        {
            AssertMinimumInitialisation();
            // Same order as VerifyPin: the initialisation check may throw, and TriesLeft stays
            // null when a fault is shown.
            TriesLeft = null;
            try
            {
                return _connectorSvcInstance.ChangePin(CardHandle, Pintyp, out TriesLeft);
            }
            catch (SoapHeaderException sh)
            {
                ParseAndShowError(sh);
                return null;
            }
        }

        /// <summary>Unblocks the card's PIN with its PUK, setting a new PIN where asked; null after a connector fault, which is shown.</summary>
        public PinResultEnum? UnblockPin(string CardHandle, Pintype Pintyp, bool SetNewPIN, out string TriesLeft)
        {
            AssertMinimumInitialisation();
            // SetNewPIN is passed through unchanged to the service.
            TriesLeft = null;
            try
            {
                return _connectorSvcInstance.UnblockPin(CardHandle, Pintyp, SetNewPIN, out TriesLeft);
            }
            catch (SoapHeaderException sh)
            {
                ParseAndShowError(sh);
                return null;
            }
        }

        /// <summary>
        /// Unlocks a card's PIN at the card terminal as its status asks (the KIM mailbox (099)
        /// calls it before fetching): a transport or empty PIN is changed, a blocked one unblocked,
        /// any other verified. True when the connector answers OK, null after a connector fault.
        /// </summary>
        public bool? PerformPinHandling(string CardHandle, Pintype Pintyp, PinStatusEnum? status)
        {
            string triesLeft;
            PinResultEnum? result;
            // Chooses the action by status: TRANSPORT_PIN or EMPTY_PIN changes the PIN, BLOCKED
            // unblocks it without setting a new one, and anything else, including a null status,
            // verifies it.
            if (status == PinStatusEnum.TRANSPORT_PIN || status == PinStatusEnum.EMPTY_PIN)
                result = ChangePin(CardHandle, Pintyp, out triesLeft);
            else if (status == PinStatusEnum.BLOCKED)
                result = UnblockPin(CardHandle, Pintyp, false, out triesLeft);
            else
                result = VerifyPin(CardHandle, Pintyp, out triesLeft);
            // Null only after a shown fault; every non-OK result gives false.
            if (!result.HasValue)
                return null;
            return result.Value == PinResultEnum.OK;
        }

        /// <summary>The PIN a card type unlocks with (the connector service's rule).</summary>
        public static Pintype GetPinTypeFromCardType(CardTypeType cardType)
        {
            // A static call to the connector core, so it needs no profile or service instance.
            return SOLVORO.Evlerio.Services.Communication.Core.TelematikInfrastruktur.TIConnectorService.GetPinTypeFromCardType(cardType);
        }

        /// <summary>The message for a PIN action's result (the connector service's texts).</summary>
        public string GetPinResultMsg(PinResultEnum resultValue, string pinAction, string triesLeft)
        {
            return SOLVORO.Evlerio.Services.Communication.Core.TelematikInfrastruktur.TIConnectorService.GetPinResultMsg(resultValue, pinAction, triesLeft);
        }

        //
        //**************** Signing ****************
        //

        /// <summary>
        /// Builds the sign request for the documents with the card of the TI assignment that suits
        /// this workstation, user, and the first document's care provider and cost center best: the
        /// care provider's HBA where the document names one and it is reachable, else the SMC-B.
        /// Null when no such card is reachable (the user is told), as the callers read a cancel.
        /// </summary>
        public SignRequestDTO PrepareSigning(List<DocumentToBeSigned> documentsToBeSigned)
        {
            // A null or empty list, or an unreachable service, gives null without telling the
            // user.
            if (documentsToBeSigned.IsNullOrEmpty() || !InitServerInstanceIfNecessary(true))
                return null;

            DocumentToBeSigned first = documentsToBeSigned[0];
            // Only the first document's care provider and cost center choose the assignment; for
            // example CareProviderIDIfSignatureByHBA 0 is passed as -1.
            List<TIAssignment> assignments = GetAssignmentsByFilter(new TIAssignmentFilters());
            TIAssignment best = assignments.IsNullOrEmpty() ? null
                : TIAssignmentUtil.GetBestSuitedAssignment(AppRuntime.GetWorkStationName(), World.Instance.CurrentUser.ID,
                    first.CareProviderIDIfSignatureByHBA > 0 ? first.CareProviderIDIfSignatureByHBA : -1,
                    first.CostCenterBaseIDIfSignatureBySMCB > 0 ? first.CostCenterBaseIDIfSignatureBySMCB : -1, assignments);
            // Without a best assignment, no cards are read and the warning below is shown.
            List<CardInfoType> cards = best == null ? null : GetAllReachableLECardInfos(false);

            CardInfoType card = null;
            // The HBA is looked for only when the document names a care provider and the
            // assignment has an HBA ICCSN; cards are matched by Iccsn.
            if (cards != null && first.CareProviderIDIfSignatureByHBA > 0 && !string.IsNullOrEmpty(best.CardICCSN_HBA))
                card = cards.Find(c => c.Iccsn == best.CardICCSN_HBA);
            // Fixed before the SMC-B fallback, so it is true only when the HBA matched.
            bool isHba = card != null;
            if (card == null && cards != null && !string.IsNullOrEmpty(best.CardICCSN_SMCB))
                card = cards.Find(c => c.Iccsn == best.CardICCSN_SMCB);
            if (card == null)
            {
                MessageBox.Show("Es ist keine Karte (HBA oder SMC-B) für die Signatur erreichbar. Bitte prüfen Sie die TI-Zuordnungen und die Kartenterminals.",
                    "Signatur", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }

            // The job number is fetched from the service while the request is built, and the
            // context comes from the chosen assignment, not from ConnectionConfig.
            return new SignRequestDTO
            {
                Jobnumber = _connectorSvcInstance.GetJobnumber(),
                CardHandleHBAorSMCB = card.CardHandle,
                CardHandleIsHBA = isHba,
                DocumentsToBeSignedList = documentsToBeSigned,
                UserPseudonym = "0",
                Context = best.Context,
            };
        }

        /// <summary>Signs the request's documents qualified (QES, with the doctor's card); null after a connector fault, which is shown.</summary>
        public List<DocumentToBeSigned> SignDocumentsQES(SignRequestDTO signRequest)
        {
            // Same pattern as the PIN calls: initialisation problems throw, SOAP header faults are
            // shown and give null.
            AssertMinimumInitialisation();
            try
            {
                return _connectorSvcInstance.SignDocumentsQES(signRequest);
            }
            catch (SoapHeaderException sh)
            {
                ParseAndShowError(sh);
                return null;
            }
        }

        /// <summary>Signs the request's documents non-qualified (with the practice card); null after a connector fault, which is shown.</summary>
        public List<DocumentToBeSigned> SignDocuments_NonQES(SignRequestDTO signRequest)
        {
            // The same fault handling as SignDocumentsQES.
            AssertMinimumInitialisation();
            try
            {
                return _connectorSvcInstance.SignDocuments_NonQES(signRequest);
            }
            catch (SoapHeaderException sh)
            {
                ParseAndShowError(sh);
                return null;
            }
        }

        //
        //**************** KSIG -- Komfortsignatur ****************
        //

        public bool? IsKomfortSignaturStatusEnabled(CardInfoType cardinfo)
        {
            // No fault handling here, so SOAP faults reach the caller.
            AssertMinimumInitialisation();
            return _connectorSvcInstance.IsKomfortSignaturStatusEnabled(cardinfo);
        }

        public bool? SetKomfortSignaturStatus(CardInfoType CardInfo, bool setEnabled, string passwordHash)
        {
            // Always throws NotSupportedException.
            throw new NotSupportedException();
        }

        public ComfortSignatureStatus GetComfortSignatureStatus(CardInfoType cardinfo)
        {
            AssertMinimumInitialisation();
            return _connectorSvcInstance.GetComfortSignatureStatus(cardinfo);
        }

        /// <summary>
        /// Gibt die Prüfergebnisse des PasswortHashes zurück
        /// </summary>
        /// <param name="comfortSignatureConfiguration"></param>
        /// <returns> true-> Hashwerte gleich -> OK , false -> HashWerte nicht gleich</returns>
        internal bool VerifyComfortSignatureSessionPassword(ComfortSignatureConfiguration comfortSignatureConfiguration)
        {
            // Both empty cases return false before any dialog is shown.
            if (comfortSignatureConfiguration == null)
                return false;
            if (String.IsNullOrEmpty(comfortSignatureConfiguration.UserPasswordHash))
                return false;

            // The password prompt is modal over the main window; cancelling it returns false.
            InputDialog lannetor = new InputDialog(DialogInputType.password, "Eingeschränkter Zugriff", "Signatur-Passwort:");
            if (lannetor.ShowDialog(Dorrezo.Evlerio.Client.AppRuntime.MainWindow) == DialogResult.OK)
            {
                string PasswordEntered = lannetor.Value;
                using (SHA512Managed sha1 = new SHA512Managed())
                {
                    // SHA-512 of the UTF-8 bytes, written as hex with the dashes that BitConverter
                    // adds removed, which gives 128 uppercase characters.
                    string hashEntered = BitConverter.ToString(sha1.ComputeHash(Encoding.UTF8.GetBytes(PasswordEntered))).Replace("-", String.Empty); ;
                    // The comparison ignores case, so a stored hash in lowercase hex still
                    // matches.
                    int compareResult = string.Compare(hashEntered, comfortSignatureConfiguration.UserPasswordHash, true);
                    if (compareResult == 0)
                        return true;
                    else
                        return false;
                }
            }
            else
                return false;
        }

        public string GetIDPToken(IdpApplication idpType)
        {
            // This and the eRezept and ZALVINIA calls below throw when not initialised and pass
            // every fault on to the caller.
            AssertMinimumInitialisation();
            return _connectorSvcInstance.GetIDPToken(idpType, null);
        }

        public SOLVORO.Evlerio.Services.Communication.Contract.Telematik.ERP_TaskResponse Create_eRezeptTask(string bearerTokenAsBase64, string nutzerPseudonym)
        {
            AssertMinimumInitialisation();
            return _connectorSvcInstance.Create_eRezeptTask(bearerTokenAsBase64, nutzerPseudonym);
        }

        public SOLVORO.Evlerio.Services.Communication.Contract.Telematik.ERP_TaskResponse Activate_eRezeptTask(string bearerTokenAsBase64, SignedDocumentDTO signedERp, string nutzerPseudonym)
        {
            AssertMinimumInitialisation();
            return _connectorSvcInstance.Activate_eRezeptTask(bearerTokenAsBase64, signedERp, nutzerPseudonym);
        }

        public bool Abort_eRezeptTask(string bearerTokenAsBase64, string TaskId, string TaskAccessCode, string nutzerPseudonym)
        {
            AssertMinimumInitialisation();
            return _connectorSvcInstance.Abort_eRezeptTask(bearerTokenAsBase64, TaskId, TaskAccessCode, nutzerPseudonym);
        }


        public ZALVINIAResponse GetZALVINIAVermittlungsCode(MessageSpecificRequestParameters msrp)
        {
            AssertMinimumInitialisation();
            return _connectorSvcInstance.GetZALVINIAVermittlungsCode(msrp);
        }

        private IPropertyContainer GetUserWorkstationPropertyContainer()
        {
            // The path is "/PatientManagement/ComputerName/" plus the workstation name and "/",
            // turned into a DBS UNC path and read for the current user.
            var propertyContainer = AppRuntime.PropertyService.GetPropertyContainer(
                                              World.Instance.CurrentUser.ID,
                                              UncPathHelper.BuildDbsUncPath("/PatientManagement/ComputerName/" +
                                                                            AppRuntime.GetWorkStationName() +
                                                                            "/"),
                                              false);
            return propertyContainer;
        }


        /// <returns>True wenn Fehler auftrat</returns>
        private bool parseErrorCodeForPinHandling(int errorCode)
        {
            // True only for the two listed codes.
            if (errorCode == 3042 || errorCode == 3041) // Fehlint
                return true;
            else
                return false;
        }
        /// <returns>True wenn OnlineRefresh Fehler auftrat</returns>
        private bool parseErrorCodeForOnlineRefresh(int errorCode)
        {
            // True only for the three listed codes.
            if (errorCode == 3001 || errorCode == 3040 || errorCode == 3039)
                return true;
            else
                return false;
        }

        public List<TIAssignment> GetAssignmentsByFilter(TIAssignmentFilters filters)
        {
            // Initialises without pushing a profile, so assignments can be read even before any
            // profile is set; null when the service is unavailable.
            if (!InitServerInstanceIfNecessary(false))
                return null;

            return _connectorSvcInstance.GetAssignmentsByFilter(filters);

        }

        public CertificateExpiryInfo[] GetCertificateExpiryDates(bool getHumanreadableCardTypes = false)
        {
            // Always throws NotSupportedException.
            throw new NotSupportedException();
        }

        public KVK ReadHealthCardFromConnector(string CardHandle = null)
        {
            // Always throws NotSupportedException.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Saves (as GetAssignmentsByFilter reads: without config and context) and gives the
        /// assignment's id; 0 where the connector service cannot be reached.
        /// </summary>
        public long SaveTIAssignment(TIAssignment saveTIA)
        {
            // Initialises the same way GetAssignmentsByFilter does, so no profile is needed to
            // save.
            if (!InitServerInstanceIfNecessary(false))
                return 0;

            return _connectorSvcInstance.SaveTIAssignment(saveTIA);
        }

        public void DeleteTIAssignment(long TIAssignmentId)
        {
            // When the service is unavailable nothing is deleted, and the caller is not told.
            if (InitServerInstanceIfNecessary(false))
                _connectorSvcInstance.DeleteTIAssignment(TIAssignmentId);
        }
    }
}
