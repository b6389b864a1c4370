using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;
using System.Web.Services;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Security.S3C;
using Dorrezo.Evlerio.Security.Wrapper;
using Microsoft.Web.Services3;

namespace Dorrezo.Evlerio.Security.Server
{
    /// <summary>
    /// The server side of the "Security" proxy (IAccessControlStorage): the calls with which the
    /// client loads its World at the login, and the user administration's saves of a user and a
    /// cost center. The organisations, users and rights come from the
    /// database (SEC_GetOrganisations, SEC_GetRights, SEC_GetUsers, SEC_GetCareProviders,
    /// SEC_GetCostCenters, SEC_GetCostCenterUsers, SEC_GetAccountInfos, SEC_GetUserGroups); the database holds no
    /// groups, contracts or validators yet, nor the
    /// care providers' and cost centers' numbers, bank accounts and document texts, so those
    /// answer empty.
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
            }
            DataTable organisation = world.Tables["Organisation"];
            Child(world, "OrganisationCareprovider", organisation, "CareProvider", "OrganisationID");
            Child(world, "OrganisationUser", organisation, "User", "OrganisationID");
            Child(world, "OrganisationGroup", organisation, "Group", "OrganisationID");
            Child(world, "OrganisationCostCenter", organisation, "CostCenter", "OrganisationID");
            Child(world, "OrganisationCostCenterAnnex", organisation, "CostCenterAnnex", "OrganisationID");
            Child(world, "OrganisationInsuranceContract", organisation, "InsuranceContract", "OrganisationID");
            Child(world, "OrganisationBankAccount", organisation, "BankAccount", "PartyID");
            Child(world, "UserGroup", world.Tables["User"], "UserGroup", "UserID");
            DataTable careProvider = world.Tables["CareProvider"];
            Child(world, "CareProviderZusatzqualifikationen", careProvider, "CareProviderZusatzqualifikation", "CareProviderID");
            Child(world, "CareProviderBankAccount", careProvider, "BankAccount", "PartyID");
            Child(world, "CareProviderDocumentText", careProvider, "DocumentText", "PartyID");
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
            return new IntegratedCareContract[0];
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
            return new S3CDataContainer[0];
        }

        [WebMethod]
        public S3CDataContainer[] GetAllS3CContractsByBSNR(DateTime date, string bsnr)
        {
            return new S3CDataContainer[0];
        }

        [WebMethod]
        public CareProviderParticipation[] GetAllCareProviderParticipations(long careProviderId)
        {
            return new CareProviderParticipation[0];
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

        private static object[] CostCenterParameters(string key, long id, CostCenterData d)
        {
            string[] stamp = d.StampLines ?? new string[0];
            return new object[] { key, id, "Name", d.Name, "Description", d.Description,
                "StampLine1", Line(stamp, 0), "StampLine2", Line(stamp, 1), "StampLine3", Line(stamp, 2), "StampLine4", Line(stamp, 3),
                "StampLine5", Line(stamp, 4), "StampLine6", Line(stamp, 5), "StampLine7", Line(stamp, 6), "StampLine8", Line(stamp, 7),
                "StampLine9", Line(stamp, 8), "BSNR", d.BSNR, "PraxisGebZahlungsVordruckPfad", d.PraxisGebZahlungsVordruckPfad,
                "KVAbrechnungsnummer", d.KVAbrechnungsnummer, "KVAbrechnungsnummerGueltigAb", d.KVAbrechnungsnummerGueltigAb,
                "BGAbrechnungsnummer", d.BGAbrechnungsnummer, "AbrechnungsArtGesetzlich", d.AbrechnungsArtGesetzlich,
                "AbrechnungsArtPrivat", d.AbrechnungsArtPrivat, "AbrechnungsArtBG", d.AbrechnungsArtBG, "AbrechnungsArtIV", d.AbrechnungsArtIV,
                "AbrechnungsArtIGEL", d.AbrechnungsArtIGEL, "IKAbrechnungsnummer", d.IKAbrechnungsnummer, "InterdisciplinaryGP", d.InterdisciplinaryGP,
                "VersorgungsauftragEBMCode", d.VersorgungsauftragEBMCode, "VersorgungsbereichEBMCode", d.VersorgungsbereichEBMCode,
                "Abrechnungsstelle", d.Abrechnungsstelle, "KVBezirk", d.KVBezirk, "Phone", d.Phone, "Fax", d.Fax, "Email", d.Email,
                "Street", d.Street, "HouseNumber", d.HouseNumber, "PostCode", d.PostCode, "City", d.City, "PostOfficeBox", d.PostOfficeBox,
                "KrankenhausIK", d.KrankenhausIK, "KrankenhausAbteilung", d.KrankenhausAbteilung, "AkrAktiv", d.AkrAktiv,
                "MakeNewDiagsAcctAble", d.MakeNewDiagsAcctable, "FileArchivePath", d.FileArchivePath };
        }

        private static object[] CostCenterUserParameters(CostCenterUserRelationData d)
        {
            return new object[] { "CostCenterID", d.CostCenterID, "UserID", d.UserID, "AbrechnungsArtGesetzlich", d.ZugriffGesetzlich,
                "AbrechnungsArtPrivat", d.ZugriffPrivat, "AbrechnungsArtBG", d.ZugriffBG, "AbrechnungsArtIV", d.ZugriffIV,
                "AbrechnungsArtIGEL", d.ZugriffIGEL };
        }

        private static string Line(string[] lines, int index)
        {
            return index < lines.Length ? lines[index] : null;
        }

        /// <summary>Runs the procedure with the given name and value pairs (a null value as NULL); its first value, if any.</summary>
        private static object Execute(string procedure, params object[] parameters)
        {
            using (DbContext context = new DbContext())
            using (DBCommandWrapper cmd = context.GetStoredProcCommandWrapper(procedure))
            {
                for (int i = 0; i < parameters.Length; i += 2)
                {
                    object value = parameters[i + 1];
                    DbType type = value is bool ? DbType.Boolean : value is long ? DbType.Int64 : value is int ? DbType.Int32
                        : value is DateTime ? DbType.DateTime : DbType.String;
                    cmd.AddInParameter((string)parameters[i], type, value);
                }
                return context.ExecuteScalar(cmd);
            }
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
