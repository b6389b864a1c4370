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
    /// client loads its World at the login. The organisations, users and rights come from the
    /// database (SEC_GetOrganisations, SEC_GetRights, SEC_GetUsers, SEC_GetCareProviders,
    /// SEC_GetCostCenters, SEC_GetCostCenterUsers, SEC_GetAccountInfos); the database holds no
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
