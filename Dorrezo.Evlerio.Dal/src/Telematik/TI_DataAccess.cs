using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using SignedDocumentType = Dorrezo.Evlerio.Beo.PatientManagement.SignedDocumentType;
using Dorrezo.Common.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;

namespace Dorrezo.Evlerio.Dal.Telematik
{
    /// <summary>
    /// Data access for the connector settings of the telematics infrastructure: connector
    /// configurations, contexts and profiles, the KIM account to card relations, the comfort
    /// signature settings and log, and the TI assignments. Every call goes through the stored
    /// procedures and parameter names of TI_Params on the injected DbContext.
    /// </summary>
    public class TI_DataAccess
    {
        private DbContext _Context;

        public TI_DataAccess(DbContext context)
        {
            if (context == null)
                throw new ArgumentNullException("context");
            _Context = context;
        }

        #region Connector configuration

        public ConnectorConfiguration GetConnectorConfigurationByID(long ID)
        {
            List<ConnectorConfiguration> list = ReadList(TI_Params.sp_GetConnectorConfigurationByID,
                cmd => cmd.AddInParameter(TI_Params._connectorConfigurationID, DbType.Int64, ID), ExtractConnectorConfiguration);
            return list.Count > 0 ? list[0] : null;
        }

        public List<ConnectorConfiguration> GetAllConnectorConfigurations()
        {
            return ReadList(TI_Params.sp_GetAllConnectorConfigurations, null, ExtractConnectorConfiguration);
        }

        public long SaveConnectorConfiguration(ConnectorConfiguration config)
        {
            if (config == null)
                throw new ArgumentNullException("config");

            return Save(TI_Params.sp_SaveConnectorConfiguration, cmd =>
            {
                cmd.AddInParameter(TI_Params._connectorConfigurationID, DbType.Int64, config.ConfigurationID);
                cmd.AddInParameter(TI_Params._connectorConfigurationName, DbType.String, config.ConfigurationName);
                cmd.AddInParameter(TI_Params._connectorAddress, DbType.String, config.ConnectorHostAddress);
                cmd.AddInParameter(TI_Params._connectorPort, DbType.Int32, config.ConnectorPort);
                cmd.AddInParameter(TI_Params._useSecureConnection, DbType.Boolean, config.UseSecureConnection);
                cmd.AddInParameter(TI_Params._clientAuthentificationType, DbType.Int32, (int?)config.ClientAuthentificationType);
                cmd.AddInParameter(TI_Params._basicAuthUsername, DbType.String, config.Username);
                cmd.AddInParameter(TI_Params._basicAuthPasswort, DbType.String, config.Passwort);
                cmd.AddInParameter(TI_Params._certificateStoreLocation, DbType.Int32, (int?)config.CertificateStoreLocation);
                cmd.AddInParameter(TI_Params._certificateStoreName, DbType.Int32, (int?)config.CertificateStoreName);
                cmd.AddInParameter(TI_Params._certificateThumbPrint, DbType.String, config.CertificateThumbPrint);
                cmd.AddInParameter(TI_Params._serverCertificateThumbPrint, DbType.String, config.ServerCertificateThumbPrint);
                cmd.AddInParameter(TI_Params._authCertificateFromDirectImport, DbType.Binary, config.AuthCertificateFromDirectImport);
                cmd.AddInParameter(TI_Params._relaxServerCertificateValidation, DbType.Boolean, config.RelaxServerCertificateValidation);
                cmd.AddInParameter(TI_Params._eventSvcEndpoint, DbType.String, config.EventSvcEndpoint);
                cmd.AddInParameter(TI_Params._kvkSvcEndpoint, DbType.String, config.KvkSvcEndpoint);
                cmd.AddInParameter(TI_Params._vsdSvcEndpoint, DbType.String, config.VsdSvcEndpoint);
                cmd.AddInParameter(TI_Params._cardSvcEndpoint, DbType.String, config.CardSvcEndpoint);
                cmd.AddInParameter(TI_Params._signatureSvcEndpoint, DbType.String, config.SignatureSvcEndpoint);
                cmd.AddInParameter(TI_Params._newSignatureSvcEndpoint, DbType.String, config.NewSignatureSvcEndpoint);
                cmd.AddInParameter(TI_Params._authSignatureSvcEndpoint, DbType.String, config.AuthSignatureSvcEndpoint);
                cmd.AddInParameter(TI_Params._certificateSvcEndpoint, DbType.String, config.CertificateSvcEndpoint);
                cmd.AddInParameter(TI_Params._phrSvcEndpoint, DbType.String, config.PhrSvcEndpoint);
                cmd.AddInParameter(TI_Params._nfdSvcEndpoint, DbType.String, config.NFDSvcEndpoint);
                cmd.AddInParameter(TI_Params._dpeSvcEndpoint, DbType.String, config.DPESvcEndpoint);
                cmd.AddInParameter(TI_Params._phrManagementSvcEndpoint, DbType.String, config.PhrManagementSvcEndpoint);
                cmd.AddInParameter(TI_Params._connectorProductVersion, DbType.String, config.ConnectorProductVersion);
                cmd.AddInParameter(TI_Params._connectorProductName, DbType.String, config.ConnectorProductName);
                cmd.AddInParameter(TI_Params._certificateExpiryDate, DbType.DateTime, config.CertificateExpiryDate);
            });
        }

        public void DeleteConnectorConfiguration(long ID)
        {
            Delete(TI_Params.sp_DeleteConnectorConfiguration, TI_Params._connectorConfigurationID, ID);
        }

        #endregion

        #region Connector context

        public ConnectorContext GetConnectorContextByID(long ID)
        {
            List<ConnectorContext> list = ReadList(TI_Params.sp_GetConnectorContextByID,
                cmd => cmd.AddInParameter(TI_Params._connectorContextID, DbType.Int64, ID), ExtractConnectorContext);
            return list.Count > 0 ? list[0] : null;
        }

        public List<ConnectorContext> GetAllConnectorContexts()
        {
            return ReadList(TI_Params.sp_GetAllConnectorContexts, null, ExtractConnectorContext);
        }

        public long SaveConnectorContext(ConnectorContext context)
        {
            if (context == null)
                throw new ArgumentNullException("context");

            return Save(TI_Params.sp_SaveConnectorContext, cmd =>
            {
                cmd.AddInParameter(TI_Params._connectorContextID, DbType.Int64, context.ContextID);
                cmd.AddInParameter(TI_Params._connectorContextName, DbType.String, context.ContextName);
                cmd.AddInParameter(TI_Params._mandantID, DbType.String, context.MandantID);
                cmd.AddInParameter(TI_Params._clientSystemID, DbType.String, context.ClientSystemID);
                cmd.AddInParameter(TI_Params._workplaceID, DbType.String, context.WorkplaceID);
                cmd.AddInParameter(TI_Params._userID, DbType.String, context.UserID);
            });
        }

        public void DeleteConnectorContext(long ID)
        {
            Delete(TI_Params.sp_DeleteConnectorContext, TI_Params._connectorContextID, ID);
        }

        #endregion

        #region Connector configuration profile

        public ConnectorConfigProfile GetConnectorConfigurationProfileByID(long ID)
        {
            List<ConnectorConfigProfile> list = LoadProfileParts(ReadList(TI_Params.sp_GetConnectorConfigurationProfileByID,
                cmd => cmd.AddInParameter(TI_Params._connectorConfigurationProfileID, DbType.Int64, ID), ExtractConnectorConfigProfile));
            return list.Count > 0 ? list[0] : null;
        }

        public List<ConnectorConfigProfile> GetAllConnectorConfigurationProfiles()
        {
            return LoadProfileParts(ReadList(TI_Params.sp_GetAllConnectorConfigurationProfiles, null, ExtractConnectorConfigProfile));
        }

        /// <summary>
        /// Replaces the id-only configuration and context of each profile by the stored ones.
        /// </summary>
        private List<ConnectorConfigProfile> LoadProfileParts(List<ConnectorConfigProfile> profiles)
        {
            foreach (ConnectorConfigProfile p in profiles)
            {
                if (p.ConnectorConfig != null)
                    p.ConnectorConfig = GetConnectorConfigurationByID(p.ConnectorConfig.ConfigurationID);
                if (p.Context != null)
                    p.Context = GetConnectorContextByID(p.Context.ContextID);
            }
            return profiles;
        }

        /// <summary>
        /// Stores the profile with the ids of its configuration and context; both must have been
        /// saved before.
        /// </summary>
        public long SaveConnectorConfigurationProfile(ConnectorConfigProfile profile)
        {
            if (profile == null)
                throw new ArgumentNullException("profile");

            return Save(TI_Params.sp_SaveConnectorConfigurationProfile, cmd =>
            {
                cmd.AddInParameter(TI_Params._connectorConfigurationProfileID, DbType.Int64, profile.ProfileID);
                cmd.AddInParameter(TI_Params._connectorConfigurationProfileName, DbType.String, profile.ProfileName);
                cmd.AddInParameter(TI_Params._connectorConfigurationID, DbType.Int64, profile.ConnectorConfig != null ? (long?)profile.ConnectorConfig.ConfigurationID : null);
                cmd.AddInParameter(TI_Params._connectorContextID, DbType.Int64, profile.Context != null ? (long?)profile.Context.ContextID : null);
                cmd.AddInParameter(TI_Params._cardTerminalID, DbType.String, profile.CardTerminalID);
                cmd.AddInParameter(TI_Params._slotID, DbType.String, profile.SlotID);
                cmd.AddInParameter(TI_Params._primaryTerminalName, DbType.String, profile.PrimaryTerminalName);
                cmd.AddInParameter(TI_Params._secondaryCardTerminalID, DbType.String, profile.SecondaryCardTerminalID);
                cmd.AddInParameter(TI_Params._secondaryCTSlotID, DbType.String, profile.SecondaryCTSlotID);
                cmd.AddInParameter(TI_Params._secondaryTerminalName, DbType.String, profile.SecondaryTerminalName);
                cmd.AddInParameter(TI_Params._readOnlineReceiptIfPossible, DbType.Boolean, profile.ReadOnlineReceiptIfPossible);
                cmd.AddInParameter(TI_Params._vSDUpdateStrategy, DbType.Int32, (int)profile.VSDUpdateStrategy);
                cmd.AddInParameter(TI_Params._certificateExpiryDate, DbType.DateTime, profile.CertificateExpiryDate);
            });
        }

        public void DeleteConnectorConfigurationProfile(long ID)
        {
            Delete(TI_Params.sp_DeleteConnectorConfigurationProfile, TI_Params._connectorConfigurationProfileID, ID);
        }

        #endregion

        #region KIM account to card relations

        public List<KIMAccountCardRelation> Get_AllCardRelations_ForKIMAccount(long KIMAccountID, bool IsPraxisAccount)
        {
            return ReadList(TI_Params.sp_GetKIMAccountCardRelationsForKIMAccount, cmd =>
            {
                cmd.AddInParameter(TI_Params._kimAccountId, DbType.Int64, KIMAccountID);
                cmd.AddInParameter(TI_Params._isPraxisAccount, DbType.Boolean, IsPraxisAccount);
            }, ExtractKIMAccountCardRelation);
        }

        public List<KIMAccountCardRelation> Get_AllCardRelations_ForCard(string CARDICCSN)
        {
            return ReadList(TI_Params.sp_GetKIMAccountCardRelationsForCard,
                cmd => cmd.AddInParameter(TI_Params._cardICCSN, DbType.String, CARDICCSN), ExtractKIMAccountCardRelation);
        }

        public long SaveKIMAccountCardRelation(KIMAccountCardRelation relation)
        {
            if (relation == null)
                throw new ArgumentNullException("relation");

            return Save(TI_Params.sp_SaveKIMAccountCardRelation, cmd =>
            {
                cmd.AddInParameter(TI_Params._accountCardRelationId, DbType.Int64, relation.RelationId);
                cmd.AddInParameter(TI_Params._kimAccountId, DbType.Int64, relation.KIMAccountId);
                cmd.AddInParameter(TI_Params._isPraxisAccount, DbType.Boolean, relation.IsPraxisAccount);
                cmd.AddInParameter(TI_Params._cardICCSN, DbType.String, relation.Card_ICCSN);
                cmd.AddInParameter(TI_Params._displayName, DbType.String, relation.DisplayName);
            });
        }

        public void DeleteKIMAccountCardRelation(long ID)
        {
            Delete(TI_Params.sp_DeleteKIMAccountCardRelation, TI_Params._accountCardRelationId, ID);
        }

        #endregion

        #region Comfort signature

        /// <summary>
        /// The comfort signature settings of a health professional card, by its ICCSN, by the card
        /// handle of its session, or both; a filter left null or empty does not restrict.
        /// </summary>
        public List<ComfortSignatureConfiguration> GetComfortSignatureConfigurationForHBA(string HBA_ICCSN, string cardHandle)
        {
            return ReadList(TI_Params.sp_GetComfortSignatureSettingsForHBA, cmd =>
            {
                if (!String.IsNullOrEmpty(HBA_ICCSN))
                    cmd.AddInParameter(TI_Params._hBAICCSN, DbType.String, HBA_ICCSN);
                if (!String.IsNullOrEmpty(cardHandle))
                    cmd.AddInParameter(TI_Params._cardHandle, DbType.String, cardHandle);
            }, ExtractComfortSignatureConfiguration);
        }

        public long SaveComfortSignatureConfiguration(ComfortSignatureConfiguration config)
        {
            if (config == null)
                throw new ArgumentNullException("config");

            return Save(TI_Params.sp_SaveComfortSignatureSettings, cmd =>
            {
                cmd.AddInParameter(TI_Params._comfortSignatureID, DbType.Int64, config.ComfortSignatureConfigurationId);
                cmd.AddInParameter(TI_Params._cardHandle, DbType.String, config.SessionCardHandle);
                cmd.AddInParameter(TI_Params._userGUID, DbType.String, config.UserGuid);
                cmd.AddInParameter(TI_Params._hBAICCSN, DbType.String, config.HBAICCSN);
                cmd.AddInParameter(TI_Params._timestampActivation, DbType.DateTime, config.TimeStampAtActivation);
                cmd.AddInParameter(TI_Params._userPassword, DbType.String, config.UserPasswordHash);
            });
        }

        public void DeleteComfortSignatureConfiguration(long ID)
        {
            Delete(TI_Params.sp_DeleteComfortSignatureSettings, TI_Params._comfortSignatureID, ID);
        }

        public List<ComfortSignatureLogEntry> GetAllComfortSignatureLogEntries()
        {
            return ReadList(TI_Params.sp_GetAllComfortSignatureLogEntries, null, ExtractComfortSignatureLogEntry);
        }

        /// <summary>
        /// Log entries by id, card and document type; a null id, an empty ICCSN and
        /// SignedDocumentType.Unknown do not restrict.
        /// </summary>
        public List<ComfortSignatureLogEntry> GetComfortSignatureLogEntriesByFilter(long? ComfortSignatureLogID, string HBA_ICCSN, SignedDocumentType documentType)
        {
            return ReadList(TI_Params.sp_GetComfortSignatureLogEntriesByFilter, cmd =>
            {
                if (ComfortSignatureLogID.HasValue)
                    cmd.AddInParameter(TI_Params._cslComfortSignatureLogID, DbType.Int64, ComfortSignatureLogID.Value);
                if (!String.IsNullOrEmpty(HBA_ICCSN))
                    cmd.AddInParameter(TI_Params._hBAICCSN, DbType.String, HBA_ICCSN);
                if (documentType != SignedDocumentType.Unknown)
                    cmd.AddInParameter(TI_Params._cslSignedDocumentType, DbType.Int32, (int)documentType);
            }, ExtractComfortSignatureLogEntry);
        }

        public long SaveComfortSignatureLogEntry(ComfortSignatureLogEntry entry)
        {
            if (entry == null)
                throw new ArgumentNullException("entry");

            return Save(TI_Params.sp_SaveComfortSignatureLogEntry, cmd =>
            {
                cmd.AddInParameter(TI_Params._cslComfortSignatureLogID, DbType.Int64, entry.ComfortSignatureLogID);
                cmd.AddInParameter(TI_Params._hBAICCSN, DbType.String, entry.HBAICCSN);
                cmd.AddInParameter(TI_Params._cslSignedDocumentType, DbType.Int32, (int)entry.SignedDocumentType);
                cmd.AddInParameter(TI_Params._cslDetails, DbType.String, entry.Details);
                cmd.AddInParameter(TI_Params._cslTimestampSignature, DbType.DateTime, entry.TimestampSignature);
                cmd.AddInParameter(TI_Params._cslUserID, DbType.String, entry.UserId);
            });
        }

        public void DeleteComfortSignatureLogEntry(long ID)
        {
            Delete(TI_Params.sp_DeleteComfortSignatureLogEntry, TI_Params._cslComfortSignatureLogID, ID);
        }

        #endregion

        #region TI assignments

        public long SaveTIAssignment(TIAssignment assignment)
        {
            if (assignment == null)
                throw new ArgumentNullException("assignment");

            return Save(TI_Params.sp_SaveTIAssignment, cmd =>
            {
                cmd.AddInParameter(TI_Params._tIAssignmentID, DbType.Int64, assignment.TIAssignmentID);
                cmd.AddInParameter(TI_Params._tIAssignmentSubject, DbType.Int32, (int)assignment.Subject);
                cmd.AddInParameter(TI_Params._cardICCSN_HBA, DbType.String, assignment.CardICCSN_HBA);
                cmd.AddInParameter(TI_Params._cardICCSN_SMCB, DbType.String, assignment.CardICCSN_SMCB);
                cmd.AddInParameter(TI_Params._workstationName, DbType.String, assignment.WorkstationName);
                cmd.AddInParameter(TI_Params._careProviderId, DbType.Int64, assignment.CareProviderID);
                cmd.AddInParameter(TI_Params._costCenterId, DbType.Int64, assignment.CostCenterID);
                cmd.AddInParameter(TI_Params._userID, DbType.Int64, assignment.UserID);
                cmd.AddInParameter(TI_Params._connectorContextID, DbType.Int64, assignment.Context != null ? (long?)assignment.Context.ContextID : null);
            });
        }

        public void DeleteTIAssignment(long TIAssignmentId)
        {
            Delete(TI_Params.sp_DeleteTIAssignment, TI_Params._tIAssignmentID, TIAssignmentId);
        }

        /// <summary>
        /// The assignments the filter selects (it carries no criteria, so all of them), each with
        /// its connector context, read once the assignments are read.
        /// </summary>
        public TIAssignment[] GetTIAssignments(TIAssignmentFilters filters)
        {
            List<KeyValuePair<TIAssignment, long?>> rows = ReadList(TI_Params.sp_GetTIAssignmentByFilter, null,
                r => new KeyValuePair<TIAssignment, long?>(ExtractTIAssignment(r), GetLong(r, TI_Params._connectorContextID)));
            TIAssignment[] result = new TIAssignment[rows.Count];
            for (int i = 0; i < rows.Count; i++)
            {
                result[i] = rows[i].Key;
                if (rows[i].Value.HasValue)
                    result[i].Context = GetConnectorContextByID(rows[i].Value.Value);
            }
            return result;
        }

        #endregion

        #region Extraction

        private ConnectorConfiguration ExtractConnectorConfiguration(IDataRecord r)
        {
            ConnectorConfiguration c = new ConnectorConfiguration();
            c.ConfigurationID = Convert.ToInt64(r[TI_Params._connectorConfigurationID], CultureInfo.InvariantCulture);
            c.ConfigurationName = Get<string>(r, TI_Params._connectorConfigurationName);
            c.ConnectorHostAddress = Get<string>(r, TI_Params._connectorAddress);
            c.ConnectorPort = Convert.ToInt32(Get<object>(r, TI_Params._connectorPort) ?? 0, CultureInfo.InvariantCulture);
            c.UseSecureConnection = GetBool(r, TI_Params._useSecureConnection) ?? false;
            c.ClientAuthentificationType = (HttpClientCredentialType?)GetInt(r, TI_Params._clientAuthentificationType);
            c.Username = Get<string>(r, TI_Params._basicAuthUsername);
            c.Passwort = Get<string>(r, TI_Params._basicAuthPasswort);
            c.CertificateStoreLocation = (StoreLocation?)GetInt(r, TI_Params._certificateStoreLocation);
            c.CertificateStoreName = (StoreName?)GetInt(r, TI_Params._certificateStoreName);
            c.CertificateThumbPrint = Get<string>(r, TI_Params._certificateThumbPrint);
            c.ServerCertificateThumbPrint = Get<string>(r, TI_Params._serverCertificateThumbPrint);
            c.AuthCertificateFromDirectImport = Get<byte[]>(r, TI_Params._authCertificateFromDirectImport);
            c.RelaxServerCertificateValidation = GetBool(r, TI_Params._relaxServerCertificateValidation);
            c.EventSvcEndpoint = Get<string>(r, TI_Params._eventSvcEndpoint);
            c.KvkSvcEndpoint = Get<string>(r, TI_Params._kvkSvcEndpoint);
            c.VsdSvcEndpoint = Get<string>(r, TI_Params._vsdSvcEndpoint);
            c.CardSvcEndpoint = Get<string>(r, TI_Params._cardSvcEndpoint);
            c.SignatureSvcEndpoint = Get<string>(r, TI_Params._signatureSvcEndpoint);
            c.NewSignatureSvcEndpoint = Get<string>(r, TI_Params._newSignatureSvcEndpoint);
            c.AuthSignatureSvcEndpoint = Get<string>(r, TI_Params._authSignatureSvcEndpoint);
            c.CertificateSvcEndpoint = Get<string>(r, TI_Params._certificateSvcEndpoint);
            c.PhrSvcEndpoint = Get<string>(r, TI_Params._phrSvcEndpoint);
            c.NFDSvcEndpoint = Get<string>(r, TI_Params._nfdSvcEndpoint);
            c.DPESvcEndpoint = Get<string>(r, TI_Params._dpeSvcEndpoint);
            c.PhrManagementSvcEndpoint = Get<string>(r, TI_Params._phrManagementSvcEndpoint);
            c.ConnectorProductVersion = Get<string>(r, TI_Params._connectorProductVersion);
            c.ConnectorProductName = Get<string>(r, TI_Params._connectorProductName);
            c.CertificateExpiryDate = GetDate(r, TI_Params._certificateExpiryDate);
            return c;
        }

        private ConnectorContext ExtractConnectorContext(IDataRecord r)
        {
            ConnectorContext c = new ConnectorContext();
            c.ContextID = Convert.ToInt64(r[TI_Params._connectorContextID], CultureInfo.InvariantCulture);
            c.ContextName = Get<string>(r, TI_Params._connectorContextName);
            c.MandantID = Get<string>(r, TI_Params._mandantID);
            c.ClientSystemID = Get<string>(r, TI_Params._clientSystemID);
            c.WorkplaceID = Get<string>(r, TI_Params._workplaceID);
            c.UserID = Get<string>(r, TI_Params._userID);
            return c;
        }

        /// <summary>
        /// A profile row carries the ids of its configuration and context.
        /// </summary>
        private ConnectorConfigProfile ExtractConnectorConfigProfile(IDataRecord r)
        {
            ConnectorConfigProfile p = new ConnectorConfigProfile();
            p.ProfileID = Convert.ToInt64(r[TI_Params._connectorConfigurationProfileID], CultureInfo.InvariantCulture);
            p.ProfileName = Get<string>(r, TI_Params._connectorConfigurationProfileName);
            p.CardTerminalID = Get<string>(r, TI_Params._cardTerminalID);
            p.SlotID = Get<string>(r, TI_Params._slotID);
            p.PrimaryTerminalName = Get<string>(r, TI_Params._primaryTerminalName);
            p.SecondaryCardTerminalID = Get<string>(r, TI_Params._secondaryCardTerminalID);
            p.SecondaryCTSlotID = Get<string>(r, TI_Params._secondaryCTSlotID);
            p.SecondaryTerminalName = Get<string>(r, TI_Params._secondaryTerminalName);
            p.ReadOnlineReceiptIfPossible = GetBool(r, TI_Params._readOnlineReceiptIfPossible);
            p.VSDUpdateStrategy = (VSDUpdateStrategy)(GetInt(r, TI_Params._vSDUpdateStrategy) ?? 0);
            p.CertificateExpiryDate = GetDate(r, TI_Params._certificateExpiryDate);

            // Only the ids here; LoadProfileParts reads the rows once this reader is closed.
            long? configurationId = GetLong(r, TI_Params._connectorConfigurationID);
            long? contextId = GetLong(r, TI_Params._connectorContextID);
            if (configurationId.HasValue)
                p.ConnectorConfig = new ConnectorConfiguration { ConfigurationID = configurationId.Value };
            if (contextId.HasValue)
                p.Context = new ConnectorContext { ContextID = contextId.Value };
            return p;
        }

        private KIMAccountCardRelation ExtractKIMAccountCardRelation(IDataRecord r)
        {
            KIMAccountCardRelation k = new KIMAccountCardRelation();
            k.RelationId = Convert.ToInt64(r[TI_Params._accountCardRelationId], CultureInfo.InvariantCulture);
            k.KIMAccountId = GetLong(r, TI_Params._kimAccountId) ?? 0;
            k.IsPraxisAccount = GetBool(r, TI_Params._isPraxisAccount) ?? false;
            k.Card_ICCSN = Get<string>(r, TI_Params._cardICCSN);
            k.DisplayName = Get<string>(r, TI_Params._displayName);
            return k;
        }

        private ComfortSignatureConfiguration ExtractComfortSignatureConfiguration(IDataRecord r)
        {
            ComfortSignatureConfiguration c = new ComfortSignatureConfiguration();
            c.ComfortSignatureConfigurationId = Convert.ToInt64(r[TI_Params._comfortSignatureID], CultureInfo.InvariantCulture);
            c.SessionCardHandle = Get<string>(r, TI_Params._cardHandle);
            c.UserGuid = Get<string>(r, TI_Params._userGUID);
            c.HBAICCSN = Get<string>(r, TI_Params._hBAICCSN);
            c.TimeStampAtActivation = GetDate(r, TI_Params._timestampActivation) ?? DateTime.MinValue;
            c.UserPasswordHash = Get<string>(r, TI_Params._userPassword);
            return c;
        }

        private ComfortSignatureLogEntry ExtractComfortSignatureLogEntry(IDataRecord r)
        {
            ComfortSignatureLogEntry e = new ComfortSignatureLogEntry();
            e.ComfortSignatureLogID = Convert.ToInt64(r[TI_Params._cslComfortSignatureLogID], CultureInfo.InvariantCulture);
            e.HBAICCSN = Get<string>(r, TI_Params._hBAICCSN);
            e.SignedDocumentType = (SignedDocumentType)(GetInt(r, TI_Params._cslSignedDocumentType) ?? 0);
            e.Details = Get<string>(r, TI_Params._cslDetails);
            e.TimestampSignature = GetDate(r, TI_Params._cslTimestampSignature) ?? DateTime.MinValue;
            e.UserId = Get<string>(r, TI_Params._cslUserID);
            return e;
        }

        /// <summary>
        /// An assignment row holds the columns SaveTIAssignment writes.
        /// </summary>
        private TIAssignment ExtractTIAssignment(IDataRecord r)
        {
            TIAssignment a = new TIAssignment();
            a.TIAssignmentID = Convert.ToInt64(r[TI_Params._tIAssignmentID], CultureInfo.InvariantCulture);
            a.Subject = (TIAssignmentSubject)(GetInt(r, TI_Params._tIAssignmentSubject) ?? 0);
            a.CardICCSN_HBA = Get<string>(r, TI_Params._cardICCSN_HBA);
            a.CardICCSN_SMCB = Get<string>(r, TI_Params._cardICCSN_SMCB);
            a.WorkstationName = Get<string>(r, TI_Params._workstationName);
            a.CareProviderID = GetLong(r, TI_Params._careProviderId) ?? 0;
            a.CostCenterID = GetLong(r, TI_Params._costCenterId) ?? 0;
            a.UserID = GetLong(r, TI_Params._userID) ?? 0;
            return a;
        }

        #endregion

        #region Helpers

        private List<T> ReadList<T>(string procedure, Action<DBCommandWrapper> addParameters, Func<IDataRecord, T> extract)
        {
            List<T> result = new List<T>();
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper(procedure))
            {
                if (addParameters != null)
                    addParameters(cmd);
                using (IDataReader reader = _Context.ExecuteReader(cmd))
                {
                    while (reader.Read())
                        result.Add(extract(reader));
                }
            }
            return result;
        }

        /// <summary>
        /// Runs a save procedure; its scalar result is the id of the saved row.
        /// </summary>
        private long Save(string procedure, Action<DBCommandWrapper> addParameters)
        {
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper(procedure))
            {
                addParameters(cmd);
                return Convert.ToInt64(_Context.ExecuteScalar(cmd), CultureInfo.InvariantCulture);
            }
        }

        private void Delete(string procedure, string idParameter, long id)
        {
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper(procedure))
            {
                cmd.AddInParameter(idParameter, DbType.Int64, id);
                _Context.ExecuteNonQuery(cmd);
            }
        }

        private static T Get<T>(IDataRecord r, string column) where T : class
        {
            int i = IndexOf(r, column);
            return i < 0 || r.IsDBNull(i) ? null : r.GetValue(i) as T;
        }

        private static int? GetInt(IDataRecord r, string column)
        {
            object v = Get<object>(r, column);
            return v == null ? (int?)null : Convert.ToInt32(v, CultureInfo.InvariantCulture);
        }

        private static long? GetLong(IDataRecord r, string column)
        {
            object v = Get<object>(r, column);
            return v == null ? (long?)null : Convert.ToInt64(v, CultureInfo.InvariantCulture);
        }

        private static bool? GetBool(IDataRecord r, string column)
        {
            object v = Get<object>(r, column);
            return v == null ? (bool?)null : Convert.ToBoolean(v, CultureInfo.InvariantCulture);
        }

        private static DateTime? GetDate(IDataRecord r, string column)
        {
            object v = Get<object>(r, column);
            return v == null ? (DateTime?)null : Convert.ToDateTime(v, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Index of a column, or -1 when the procedure does not return it.
        /// </summary>
        private static int IndexOf(IDataRecord r, string column)
        {
            for (int i = 0; i < r.FieldCount; i++)
            {
                if (String.Equals(r.GetName(i), column, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        #endregion
    }
}
