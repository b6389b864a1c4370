using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;
using System.Web.Services;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Dal.ContractManagement;
using Dorrezo.Evlerio.Security.S3C;
using Dorrezo.Evlerio.Security.Wrapper;
using Microsoft.Web.Services3;

namespace Dorrezo.Evlerio.Security.Server
{
    /// <summary>
    /// The server side of the "Security" proxy (IAccessControlStorage): the calls with which the
    /// client loads its World at the login, and the user administration's saves of a user, a
    /// care provider (with its numbers, qualifications and billing at the cost centers), a cost
    /// center (with its bank account, dunning levels, document texts and letter templates) and
    /// their deactivation. All come from the database (SEC_Get... procedures; the contracts and the care
    /// providers' participations from the practice's contract tables); the database holds no groups or
    /// validators yet, nor the organisation's and care providers' bank accounts and texts, so those answer empty.
    /// </summary>
    [WebService(Namespace = "http://dorrezo.de/p4m", Name = "Security")]
    [Policy("ServerPolicy")]
    public class SecurityService
    {
        /// <summary>
        /// The world as World.InitWorld reads it: table 0 the organisations, "Right" the rights,
        /// table 2 the users, and the child tables and relations the Organisation and User rows
        /// are read through.
        /// </summary>
        [WebMethod]
        public DataSet GetWorld()
        {
            DataSet world = new DataSet("World");
            using (DbContext context = new DbContext())
            {
                Fill(context, world, "SEC_GetOrganisations", "Organisation");
                Fill(context, world, "SEC_GetRights", "Right");
                Fill(context, world, "SEC_GetUsers", "User");
                Fill(context, world, "SEC_GetCareProviders", "CareProvider");
                Fill(context, world, "SEC_GetCostCenters", "CostCenter");
                Fill(context, world, "SEC_GetCostCenterUsers", "CostCenterUser");
                Fill(context, world, "SEC_GetAccountInfos", "AccountInfo");
                Fill(context, world, "SEC_GetUserGroups", "UserGroup");
                Fill(context, world, "SEC_GetCostCenterAnnexes", "CostCenterAnnex");
                Fill(context, world, "SEC_GetCostCenterAnnexCareProviders", "CostCenterAnnexCareProvider");
                Fill(context, world, "SEC_GetBankAccounts", "BankAccount");
                Fill(context, world, "SEC_GetDunningStates", "DunningState");
                Fill(context, world, "SEC_GetDocumentTexts", "DocumentText");
                Fill(context, world, "SEC_GetHFTemplates", "HFTemplate");
                Fill(context, world, "SEC_GetCareProviderQualifications", "CareProviderZusatzqualifikation");
                Fill(context, world, "SEC_GetCareProviderNumbers", "CareProviderNumber");
                Fill(context, world, "SEC_GetCareProviderASVNumbers", "CareProviderASVNumber");
                Fill(context, world, "SEC_GetCareProviderHzVICodes", "CareProviderHzVICode");
            }
            DataTable organisation = world.Tables["Organisation"];
            Child(world, "OrganisationCareprovider", organisation, "CareProvider", "OrganisationID");
            Child(world, "OrganisationUser", organisation, "User", "OrganisationID");
            Child(world, "OrganisationGroup", organisation, "Group", "OrganisationID");
            Child(world, "OrganisationCostCenter", organisation, "CostCenter", "OrganisationID");
            Child(world, "OrganisationCostCenterAnnex", organisation, "CostCenterAnnex", "OrganisationID");
            Child(world, "CareProviderCostCenterAnnex", world.Tables["CostCenterAnnex"], "CostCenterAnnexCareProvider", "CostCenterAnnexID");
            Child(world, "OrganisationInsuranceContract", organisation, "InsuranceContract", "OrganisationID");
            Child(world, "OrganisationBankAccount", organisation, "OrganisationBankAccount", "PartyID");
            Child(world, "UserGroup", world.Tables["User"], "UserGroup", "UserID");
            DataTable careProvider = world.Tables["CareProvider"];
            Child(world, "CareProviderZusatzqualifikationen", careProvider, "CareProviderZusatzqualifikation", "CareProviderID");
            Child(world, "CareProviderBankAccount", careProvider, "CareProviderBankAccount", "PartyID");
            Child(world, "CareProviderDocumentText", careProvider, "CareProviderDocumentText", "PartyID");
            Child(world, "CarePoviderCarePoviderNumber", careProvider, "CareProviderNumber", "CareProviderID");
            Child(world, "CareProviderCareProviderASVNumber", careProvider, "CareProviderASVNumber", "CareProviderID");
            Child(world, "CareProviderCareProviderHzVICode", careProvider, "CareProviderHzVICode", "CareProviderID");
            DataTable costCenter = world.Tables["CostCenter"];
            Child(world, "CostCenterAccountInfo", costCenter, "AccountInfo", "CostCenterID");
            Child(world, "CostCenterUser", costCenter, "CostCenterUser", "CostCenterID");
            Child(world, "CostCenterBankAccount", costCenter, "BankAccount", "PartyID");
            Child(world, "CostCenterDunningState", costCenter, "DunningState", "CostCenterID");
            Child(world, "CostCenterDocumentText", costCenter, "DocumentText", "PartyID");
            Child(world, "CostCenterHFTemplate", costCenter, "HFTemplate", "CostCenterID");
            return world;
        }

        [WebMethod]
        public IntegratedCareContract[] GetAllIntegratedCareContracts(bool includingRules)
        {
            // The practice's contract definitions (HA_ContractDefinition), each parsed for every KV region (0).
            List<IntegratedCareContract> contracts = new List<IntegratedCareContract>();
            foreach (DataRow row in Query("HA_GetContractDefinitions").Rows)
            {
                IntegratedCareContract contract = new IntegratedCareContract();
                contract.SetSVD((string)row["SVD"], new List<long> { 0 }, includingRules);
                contracts.Add(contract);
            }
            return contracts.ToArray();
        }

        /// <summary>The contracts as the client unpacks them: binary serialised, then gzip.</summary>
        [WebMethod]
        public byte[] GetAllIntegratedCareContractsZip(bool includingRules)
        {
            using (MemoryStream memory = new MemoryStream())
            {
                using (GZipStream gzip = new GZipStream(memory, CompressionMode.Compress))
                    new BinaryFormatter().Serialize(gzip, GetAllIntegratedCareContracts(includingRules));
                return memory.ToArray();
            }
        }

        [WebMethod]
        public AllValidators GetAllValidators()
        {
            return new AllValidators();
        }

        [WebMethod]
        public S3CDataContainer[] GetAllS3CContracts()
        {
            return S3CContracts(Query("S3C_GetContracts", "BSNR", null));
        }

        [WebMethod]
        public S3CDataContainer[] GetAllS3CContractsByBSNR(DateTime date, string bsnr)
        {
            return S3CContracts(Query("S3C_GetContracts", "BSNR", bsnr));
        }

        /// <summary>The care provider's HZV (HA_) and S3C participations not deleted, as 103 reads a participation row.</summary>
        [WebMethod]
        public CareProviderParticipation[] GetAllCareProviderParticipations(long careProviderId)
        {
            List<CareProviderParticipation> participations = new List<CareProviderParticipation>();
            using (DbContext context = new DbContext())
            using (DataTableReader reader = Query(ContractManagementConstants.SP_GetCareProviderParticipations, "CareProviderId", careProviderId).CreateDataReader())
            {
                ContractDataAccess access = new ContractDataAccess(context);
                while (reader.Read())
                {
                    CareProviderParticipation participation = access.ExtractCareProviderParticipationData(reader);
                    participation.TypeOfParticipation = (ParticipationType)Convert.ToInt32(reader["TypeOfParticipation"]);
                    participation.Group = reader["Group"] as string;
                    participations.Add(participation);
                }
            }
            return participations.ToArray();
        }

        /// <summary>The causes a participation ends for, which 100's cancellation dialog lists (HA_CauseOfCancellation).</summary>
        [WebMethod]
        public List<CauseOfCancellation> GetAllCauseOfCancellation()
        {
            using (DbContext context = new DbContext())
            using (DataTableReader reader = Query(ContractManagementConstants.SP_GetAllCauseOfCancellation).CreateDataReader())
                return new ContractDataAccess(context).ExtractCauseOfCancellationDataList(reader);
        }

        private static S3CDataContainer[] S3CContracts(DataTable rows)
        {
            List<S3CDataContainer> contracts = new List<S3CDataContainer>();
            foreach (DataRow row in rows.Rows)
                contracts.Add(new S3CDataContainer { ContractNumber = (string)row["ContractNumber"], ContractName = (string)row["ContractName"],
                    ContractRegionNumber = (string)row["ContractRegionNumber"], ContractValidFrom = (DateTime)row["ContractValidFrom"],
                    ContractValidUntil = (DateTime)row["ContractValidUntil"], ContractDataValidFrom = (DateTime)row["ContractDataValidFrom"],
                    ContractDataValidUntil = (DateTime)row["ContractDataValidUntil"] });
            return contracts.ToArray();
        }

        /// <summary>A user's data as the user administration saves it: the columns SEC_GetUsers reads (its Enabled is DeleteUser's).</summary>
        [WebMethod]
        public void UpdateUser(long id, UserData data)
        {
            Execute("SEC_UpdateUser", "PartyID", id, "Name", data.Name, "Password", data.Password, "Type", (int)data.Type,
                "Token", data.Token, "FirstName", data.FirstName, "LastName", data.LastName, "RightsBitMap", data.RightsBitMap);
        }

        /// <summary>A new user of the organisation, enabled; its id.</summary>
        [WebMethod]
        public long CreateUser(long organisationID, UserData data)
        {
            return Convert.ToInt64(Execute("SEC_CreateUser", "OrganisationID", organisationID, "Name", data.Name, "Password", data.Password,
                "Type", (int)data.Type, "Token", data.Token, "FirstName", data.FirstName, "LastName", data.LastName, "RightsBitMap", data.RightsBitMap));
        }

        /// <summary>The user's groups, all of them (SecUserGroup, read back as the world's "UserGroup").</summary>
        [WebMethod]
        public void SetUserGroup(long userID, long[] groupIDs)
        {
            Execute("SEC_DeleteUserGroups", "UserID", userID);
            foreach (long groupID in groupIDs ?? new long[0])
                Execute("SEC_CreateUserGroup", "UserID", userID, "GroupID", groupID);
        }

        /// <summary>A cost center's data: the columns SEC_GetCostCenters reads (its Enabled is DeleteCostCenter's).</summary>
        [WebMethod]
        public void UpdateCostCenter(long id, CostCenterData data)
        {
            Execute("SEC_UpdateCostCenter", CostCenterParameters("PartyID", id, data));
        }

        /// <summary>A new cost center of the organisation, enabled; its id.</summary>
        [WebMethod]
        public long CreateCostCenter(long organisationID, CostCenterData data)
        {
            return Convert.ToInt64(Execute("SEC_CreateCostCenter", CostCenterParameters("OrganisationID", organisationID, data)));
        }

        /// <summary>A user's access to a cost center, stored whether new or changed (038's CostCenterUserRelation.Data saves a changed one through it).</summary>
        [WebMethod]
        public void CreateCostCenterUserRelation(CostCenterUserRelationData data)
        {
            Execute("SEC_SaveCostCenterUser", CostCenterUserParameters(data));
        }

        [WebMethod]
        public void UpdateCostCenterUserRelation(CostCenterUserRelationData data)
        {
            Execute("SEC_SaveCostCenterUser", CostCenterUserParameters(data));
        }

        [WebMethod]
        public void DeleteCostCenterUserRelation(CostCenterUserRelationData data)
        {
            Execute("SEC_DeleteCostCenterUser", "CostCenterID", data.CostCenterID, "UserID", data.UserID);
        }

        /// <summary>A new care provider of the organisation, enabled, stored with its data; its id.</summary>
        [WebMethod]
        public long CreateCareProvider(long organisationID, CareProviderData data)
        {
            long id = Convert.ToInt64(Execute("SEC_CreateCareProvider", "OrganisationID", organisationID, "Name", data.Name, "Token", data.Token));
            UpdateCareProvider(id, data);
            return id;
        }

        /// <summary>A care provider's data: the columns SEC_GetCareProviders reads and its additional qualifications (its Enabled is DeleteCareProvider's).</summary>
        [WebMethod]
        public void UpdateCareProvider(long id, CareProviderData data)
        {
            CareProviderData d = data;
            Execute("SEC_UpdateCareProvider", WithStampLines(d.StampLine, new object[] { "PartyID", id, "Name", d.Name, "Token", d.Token, "FirstName", d.FirstName,
                "NameAffix", d.NameAffix, "Title", d.Title, "HAEV_IstMitglied", d.HAEV_IstMitglied, "HAEV_MitgliedSeit", d.HAEV_MitgliedSeit,
                "HAEV_MitgliedBis", d.HAEV_MitgliedBis, "HAEV_Mitgliedsnummer", d.HAEV_Mitgliedsnummer, "HAEV_MediID", d.HAEV_MediID,
                "VPID_H", d.VPID_H, "VPID_F", d.VPID_F, "HasQualificationSonografie", d.HasQualificationSonografie,
                "HasQualificationKleinChirurgie", d.HasQualificationKleinChirurgie, "HasQualificationPsychoSomatik", d.HasQualificationPsychoSomatik,
                "HasSupportForVERAH", d.HasSupportForVERAH, "PhysicianLetterTemplateFile", d.PhysicianLetterTemplateFile,
                "AttestationTemplateFile", d.AttestationTemplateFile, "BG_IK", d.BG_IkNr, "D_Doctor", d.D_Doctor, "H_Doctor", d.H_Doctor,
                "IDCode", d.IDCode, "OBVINORParticipation", d.OBVINORParticipation, "OBVINORDefaulteAU", d.OBVINORDefaulteAU,
                "SignaturePreference", d.SignaturePreference, "Berufsbezeichnung", d.Berufsbezeichnung,
                "IsArztInWeiterbildung", d.IsArztInWeiterbildung, "CPID_VerantwortlicherFuerAIW", d.CPID_VerantwortlicherFuerAIW,
                "IsArztInVertretung", d.IsArztInVertretung, "CPID_VerantwortlicherFuerAIV", d.CPID_VerantwortlicherFuerAIV }));
            Execute("SEC_DeleteCareProviderQualifications", "CareProviderID", id);
            foreach (string code in d.Zusatzqualifikationen ?? new string[0])
                Execute("SEC_CreateCareProviderQualification", "CareProviderID", id, "EBMFachgruppenCode", code);
        }

        /// <summary>
        /// A care provider's numbers (LANR): a deleted one is removed, a new one stored; the numbers
        /// kept, with their ids, as the client takes them back.
        /// </summary>
        [WebMethod]
        public CareProviderNumberData[] UpdateCareProviderNumbers(CareProviderNumberData[] items)
        {
            List<CareProviderNumberData> kept = new List<CareProviderNumberData>();
            foreach (CareProviderNumberData item in items ?? new CareProviderNumberData[0])
            {
                CareProviderNumberData n = item;
                if (n.Deleted)
                    Execute("SEC_DeleteCareProviderNumber", "CareProviderNumberID", n.CareProviderNumberID);
                else
                {
                    n.CareProviderNumberID = Convert.ToInt64(Execute("SEC_SaveCareProviderNumber", "CareProviderNumberID", n.CareProviderNumberID,
                        "CareProviderID", n.CareProviderID, "LANR", n.LANR));
                    kept.Add(n);
                }
            }
            return kept.ToArray();
        }

        /// <summary>A care provider's ASV team numbers, as UpdateCareProviderNumbers stores the numbers.</summary>
        [WebMethod]
        public CareProviderASVNumberData[] SaveCareProviderASVNumbers(CareProviderASVNumberData[] items)
        {
            List<CareProviderASVNumberData> kept = new List<CareProviderASVNumberData>();
            foreach (CareProviderASVNumberData item in items ?? new CareProviderASVNumberData[0])
            {
                CareProviderASVNumberData n = item;
                if (n.Deleted)
                    Execute("SEC_DeleteCareProviderASVNumber", "ASVNumberID", n.ASVNumberID);
                else
                {
                    n.ASVNumberID = Convert.ToInt64(Execute("SEC_SaveCareProviderASVNumber", "ASVNumberID", n.ASVNumberID,
                        "CareProviderNumberID", n.CareProviderNumberID, "ASVTeamNumber", n.ASVTeamNumber, "ValidFrom", n.ValidFrom, "ValidUntil", n.ValidUntil));
                    kept.Add(n);
                }
            }
            return kept.ToArray();
        }

        /// <summary>A care provider's HzV codes (per VPID and quarter), as UpdateCareProviderNumbers stores the numbers.</summary>
        [WebMethod]
        public CareProviderHzVICodeData[] SaveCareProviderHzVICodes(CareProviderHzVICodeData[] items)
        {
            List<CareProviderHzVICodeData> kept = new List<CareProviderHzVICodeData>();
            foreach (CareProviderHzVICodeData item in items ?? new CareProviderHzVICodeData[0])
            {
                CareProviderHzVICodeData n = item;
                if (n.Deleted)
                    Execute("SEC_DeleteCareProviderHzVICode", "HzVICodeId", n.HzVICodeId);
                else
                {
                    n.HzVICodeId = Convert.ToInt64(Execute("SEC_SaveCareProviderHzVICode", "HzVICodeId", n.HzVICodeId,
                        "CareProviderNumberID", n.CareProviderNumberID, "VPID", n.VPID, "HzVICode", n.HzVICode, "Quarter", n.Quarter));
                    kept.Add(n);
                }
            }
            return kept.ToArray();
        }

        /// <summary>A care provider's billing kind at a cost center (SecAccountInfo, keyed by the three; the client keeps no id of it).</summary>
        [WebMethod]
        public long CreateAbrechnungsInfo(AbrechnungsInfoData data)
        {
            Execute("SEC_CreateAccountInfo", "CostCenterID", data.CostCenterID, "CareProviderID", data.CareProviderID, "AccountingMode", (int)data.AbrechnungsArt);
            return 0;
        }

        [WebMethod]
        public void DeleteAbrechnungsInfo(AbrechnungsInfoData abrechnungsInfo)
        {
            Execute("SEC_DeleteAccountInfo", "CostCenterID", abrechnungsInfo.CostCenterID, "CareProviderID", abrechnungsInfo.CareProviderID,
                "AccountingMode", (int)abrechnungsInfo.AbrechnungsArt);
        }

        /// <summary>Deactivates (ToDelete) or reactivates a user: its Enabled, which the reads and the login read.</summary>
        [WebMethod]
        public void DeleteUser(long id, bool ToDelete)
        {
            Execute("SEC_EnableParty", "Kind", "User", "PartyID", id, "Enabled", !ToDelete);
        }

        [WebMethod]
        public void DeleteCostCenter(long id, bool ToDelete)
        {
            Execute("SEC_EnableParty", "Kind", "CostCenter", "PartyID", id, "Enabled", !ToDelete);
        }

        [WebMethod]
        public void DeleteCareProvider(long id, bool ToDelete)
        {
            Execute("SEC_EnableParty", "Kind", "CareProvider", "PartyID", id, "Enabled", !ToDelete);
        }

        /// <summary>A cost center's bank account (069's private billing page; SecBankAccount, PartyID its cost center); its id.</summary>
        [WebMethod]
        public long CreateBankAccountWithPartyID(BankAccountData data)
        {
            return Convert.ToInt64(Execute("SEC_CreateBankAccount", BankAccountParameters(data)));
        }

        [WebMethod]
        public void UpdateBankAccount(BankAccountData data)
        {
            Execute("SEC_UpdateBankAccount", BankAccountParameters(data));
        }

        [WebMethod]
        public bool DeleteBankAccount(BankAccountData data)
        {
            Execute("SEC_DeleteBankAccount", "BankAccountID", data.BankAccountID);
            return true;
        }

        /// <summary>A cost center's dunning level (DunningState, which the invoices read too); its id.</summary>
        [WebMethod]
        public long CreateDunningState(DunningStateData data)
        {
            return Convert.ToInt64(Execute("SEC_SaveDunningState", "DunningStateID", 0L, "CostCenterID", data.OwnerPartyID, "State", data.State,
                "Description", data.Description, "PeriodDays", data.PeriodDays, "Charge", data.Charge));
        }

        [WebMethod]
        public void UpdateDunningState(DunningStateData data)
        {
            Execute("SEC_SaveDunningState", "DunningStateID", data.DunningStateID, "CostCenterID", data.OwnerPartyID, "State", data.State,
                "Description", data.Description, "PeriodDays", data.PeriodDays, "Charge", data.Charge);
        }

        /// <summary>Marks the level deleted: it stays for the invoices that name it.</summary>
        [WebMethod]
        public bool DeleteDunningState(DunningStateData data)
        {
            Execute("SEC_DeleteDunningState", "DunningStateID", data.DunningStateID);
            return true;
        }

        /// <summary>A cost center's document text (an invoice's or a dunning level's letter texts; SecDocumentText); its id.</summary>
        [WebMethod]
        public long CreateDocumentText(DocumentTextData data)
        {
            data.DocumentTextID = 0;
            return Convert.ToInt64(Execute("SEC_SaveDocumentText", DocumentTextParameters(data)));
        }

        [WebMethod]
        public void UpdateDocumentText(DocumentTextData data)
        {
            Execute("SEC_SaveDocumentText", DocumentTextParameters(data));
        }

        [WebMethod]
        public bool DeleteDocumentText(DocumentTextData data)
        {
            Execute("SEC_DeleteDocumentText", "DocumentTextID", data.DocumentTextID);
            return true;
        }

        /// <summary>A cost center's letter head or foot template (TextData of the template's text type); the data with its id.</summary>
        [WebMethod]
        public HeaderFooterTemplateData CreateHFTemplate(HeaderFooterTemplateData data)
        {
            data.HeaderId = 0;
            return UpdateHFTemplate(data);
        }

        [WebMethod]
        public HeaderFooterTemplateData UpdateHFTemplate(HeaderFooterTemplateData data)
        {
            data.HeaderId = Convert.ToInt64(Execute("SEC_SaveHFTemplate", "TextDataId", data.HeaderId, "CostCenterId", data.OwnerPartyID,
                "TextTypeId", (int)data.Type, "Short", data.Short, "Description", data.Description, "DataBin", data.HeaderFooter));
            return data;
        }

        [WebMethod]
        public bool DeleteHFTemplate(HeaderFooterTemplateData data)
        {
            Execute("SEC_DeleteHFTemplate", "TextDataId", data.HeaderId);
            return true;
        }

        /// <summary>A new annex (Nebenbetriebsstätte) of the calling user's organisation, enabled; its id.</summary>
        [WebMethod]
        public long CreateCostCenterAnnex(CostCenterAnnexData data)
        {
            return Convert.ToInt64(Execute("SEC_SaveCostCenterAnnex", AnnexParameters(0, World.Instance.CurrentUser.Organisation.ID, data)));
        }

        /// <summary>An annex's data: the columns SEC_GetCostCenterAnnexes reads (its Enabled is DeleteUndeleteCostCenterAnnex's).</summary>
        [WebMethod]
        public void UpdateCostCenterAnnex(long AnnexId, CostCenterAnnexData data)
        {
            Execute("SEC_SaveCostCenterAnnex", AnnexParameters(AnnexId, 0, data));
        }

        [WebMethod]
        public void DeleteUndeleteCostCenterAnnex(long AnnexId, bool SetDisabled)
        {
            Execute("SEC_EnableParty", "Kind", "CostCenterAnnex", "PartyID", AnnexId, "Enabled", !SetDisabled);
        }

        /// <summary>A care provider working at an annex (SecCostCenterAnnexCareProvider).</summary>
        [WebMethod]
        public void CreateCostCenterAnnexCareProviderRelation(CostCenterAnnexCareProviderRelationData data)
        {
            Execute("SEC_CreateCostCenterAnnexCareProvider", "CostCenterAnnexID", data.CostCenterAnnexID, "CareProviderID", data.CareProviderID);
        }

        [WebMethod]
        public void DeleteCostCenterAnnexCareProviderRelation(CostCenterAnnexCareProviderRelationData data)
        {
            Execute("SEC_DeleteCostCenterAnnexCareProvider", "CostCenterAnnexID", data.CostCenterAnnexID, "CareProviderID", data.CareProviderID);
        }

        private static object[] AnnexParameters(long id, long organisationID, CostCenterAnnexData d)
        {
            return WithStampLines(d.StampLines, new object[] { "PartyID", id, "OrganisationID", organisationID, "Name", d.Name },
                "NBSNR", d.NBSNR, "Phone", d.Phone, "Fax", d.Fax, "Email", d.Email, "Street", d.Street,
                "HouseNumber", d.HouseNumber, "PostCode", d.PostCode, "City", d.City, "PostOfficeBox", d.PostOfficeBox,
                "CostCenter_ID", d.CostCenterid);
        }

        private static object[] BankAccountParameters(BankAccountData d)
        {
            return new object[] { "BankAccountID", d.BankAccountID, "PartyID", d.OwnerPartyID, "AccountOwner", d.AccountOwner,
                "AccountNumber", d.AccountNumber, "BLZ", d.BLZ, "BankName", d.BankName, "IBAN", d.IBAN, "BIC", d.BIC,
                "Description", d.Description, "AccountingMode", (int)d.AccountingMode };
        }

        private static object[] DocumentTextParameters(DocumentTextData d)
        {
            return new object[] { "DocumentTextID", d.DocumentTextID, "PartyID", d.OwnerPartyID, "DunningStateID", d.DunningStateId,
                "DocumentType", (int)d.DocType, "Header", d.Header, "Salutation", d.Salutation, "StartText", d.StartText,
                "DueText", d.DueText, "EndText", d.EndText, "Greetings", d.Greetings, "Footer", d.Footer };
        }

        private static object[] CostCenterParameters(string key, long id, CostCenterData d)
        {
            return WithStampLines(d.StampLines, new object[] { key, id, "Name", d.Name, "Description", d.Description },
                "BSNR", d.BSNR, "PraxisGebZahlungsVordruckPfad", d.PraxisGebZahlungsVordruckPfad,
                "KVAbrechnungsnummer", d.KVAbrechnungsnummer, "KVAbrechnungsnummerGueltigAb", d.KVAbrechnungsnummerGueltigAb,
                "BGAbrechnungsnummer", d.BGAbrechnungsnummer, "AbrechnungsArtGesetzlich", d.AbrechnungsArtGesetzlich,
                "AbrechnungsArtPrivat", d.AbrechnungsArtPrivat, "AbrechnungsArtBG", d.AbrechnungsArtBG, "AbrechnungsArtIV", d.AbrechnungsArtIV,
                "AbrechnungsArtIGEL", d.AbrechnungsArtIGEL, "IKAbrechnungsnummer", d.IKAbrechnungsnummer, "InterdisciplinaryGP", d.InterdisciplinaryGP,
                "VersorgungsauftragEBMCode", d.VersorgungsauftragEBMCode, "VersorgungsbereichEBMCode", d.VersorgungsbereichEBMCode,
                "Abrechnungsstelle", d.Abrechnungsstelle, "KVBezirk", d.KVBezirk, "Phone", d.Phone, "Fax", d.Fax, "Email", d.Email,
                "Street", d.Street, "HouseNumber", d.HouseNumber, "PostCode", d.PostCode, "City", d.City, "PostOfficeBox", d.PostOfficeBox,
                "KrankenhausIK", d.KrankenhausIK, "KrankenhausAbteilung", d.KrankenhausAbteilung, "AkrAktiv", d.AkrAktiv,
                "MakeNewDiagsAcctAble", d.MakeNewDiagsAcctable, "FileArchivePath", d.FileArchivePath);
        }

        private static object[] CostCenterUserParameters(CostCenterUserRelationData d)
        {
            return new object[] { "CostCenterID", d.CostCenterID, "UserID", d.UserID, "AbrechnungsArtGesetzlich", d.ZugriffGesetzlich,
                "AbrechnungsArtPrivat", d.ZugriffPrivat, "AbrechnungsArtBG", d.ZugriffBG, "AbrechnungsArtIV", d.ZugriffIV,
                "AbrechnungsArtIGEL", d.ZugriffIGEL };
        }

        /// <summary>The value pairs before, the nine pairs StampLine1..9 of the stamp lines (a missing line as NULL), then the pairs after.</summary>
        private static object[] WithStampLines(string[] lines, object[] before, params object[] after)
        {
            List<object> parameters = new List<object>(before);
            for (int i = 0; i < 9; i++)
                parameters.AddRange(new object[] { "StampLine" + (i + 1), lines != null && i < lines.Length ? lines[i] : null });
            parameters.AddRange(after);
            return parameters.ToArray();
        }

        /// <summary>Runs the procedure with the given name and value pairs (a null value as NULL); its first value, if any.</summary>
        private static object Execute(string procedure, params object[] parameters)
        {
            using (DbContext context = new DbContext())
            using (DBCommandWrapper cmd = Command(context, procedure, parameters))
                return context.ExecuteScalar(cmd);
        }

        /// <summary>Runs the procedure as Execute does; its first result table.</summary>
        private static DataTable Query(string procedure, params object[] parameters)
        {
            using (DbContext context = new DbContext())
            using (DBCommandWrapper cmd = Command(context, procedure, parameters))
                return context.ExecuteDataSet(cmd).Tables[0];
        }

        private static DBCommandWrapper Command(DbContext context, string procedure, object[] parameters)
        {
            DBCommandWrapper cmd = context.GetStoredProcCommandWrapper(procedure);
            for (int i = 0; i < parameters.Length; i += 2)
            {
                object value = parameters[i + 1];
                DbType type = value is bool ? DbType.Boolean : value is long ? DbType.Int64 : value is int ? DbType.Int32
                    : value is DateTime ? DbType.DateTime : value is double ? DbType.Double : value is byte[] ? DbType.Binary : DbType.String;
                cmd.AddInParameter((string)parameters[i], type, value);
            }
            return cmd;
        }

        private static void Fill(DbContext context, DataSet world, string procedure, string table)
        {
            using (DBCommandWrapper cmd = context.GetStoredProcCommandWrapper(procedure))
            {
                DataTable result = context.ExecuteDataSet(cmd).Tables[0].Copy();
                result.TableName = table;
                world.Tables.Add(result);
            }
        }

        /// <summary>The child table (created with its key column when the database has none) and its relation.</summary>
        private static void Child(DataSet world, string relation, DataTable parent, string table, string column)
        {
            DataTable child = world.Tables[table];
            if (child == null)
            {
                child = world.Tables.Add(table);
                child.Columns.Add(column, typeof(long));
            }
            world.Relations.Add(relation, parent.Columns[0], child.Columns[column], false);
        }
    }
}
