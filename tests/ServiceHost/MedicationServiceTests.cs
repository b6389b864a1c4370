using System;
using System.Linq;
using System.Web.Services.Protocols;
using Dorrezo.Evlerio.Beo.Medication;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.Legacy.Contract.Medication;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>083's medication proxy against the host's Medication service (103's MedicationDatabaseAccess) and MariaDB.</summary>
    public class MedicationServiceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;

        public MedicationServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        private static MedicationCategoryEntry Entry(long categoryID, string pcn)
        {
            return new MedicationCategoryEntry { MedicationCategoryID = categoryID, EntryData = new PharmaceuticalOccurence { PharmaceuticalCentralNumber = pcn, LongName = "Mittel " + pcn } };
        }

        [Fact]
        public void AUsersCategoryTreeKeepsItsDrugsUntilItIsDeletedDeep()
        {
            long userID = 900000000 + new Random().Next(100000000);
            using (MedicationServiceProxy proxy = _Host.Address(new MedicationServiceProxy(), "Medication"))
            {
                MedicationCategory root = proxy.CreateMedicationCategory(new MedicationCategory { CategoryName = "Herz", UserID = userID });
                MedicationCategory child = proxy.CreateMedicationCategory(new MedicationCategory { CategoryName = "Blutdruck", UserID = userID, ParentMedicationCategory = root });
                proxy.CreateMedicationCategoryEntry(Entry(child.MedicationCategoryID.Value, "01234567"));
                proxy.CreateMedicationCategoryEntry(Entry(child.MedicationCategoryID.Value, "07654321"));

                MedicationCategory tree = proxy.FindMedicationCategoriesByEvlerioUserID(userID).Single();
                Assert.Equal("Herz", tree.CategoryName);
                Assert.Equal(child.MedicationCategoryID, tree.ChildMedicationCategories.Single().MedicationCategoryID);

                MedicationCategoryEntry[] entries = proxy.FindMedicationCategoryEntriesByCategoryID(child.MedicationCategoryID.Value);
                Assert.Equal(new[] { "01234567", "07654321" }, entries.Select(e => ((PharmaceuticalOccurence)e.EntryData).PharmaceuticalCentralNumber));
                Assert.True(proxy.CheckMedicationCategoryEntryExists(child.MedicationCategoryID.Value, "07654321"));
                Assert.False(proxy.CheckMedicationCategoryEntryExists(root.MedicationCategoryID.Value, "07654321"));

                proxy.DeleteMedicationCategory(tree, true);
                Assert.Empty(proxy.FindMedicationCategoriesByEvlerioUserID(userID));
                Assert.Empty(proxy.FindMedicationCategoryEntriesByCategoryID(child.MedicationCategoryID.Value));
            }
        }

        /// <summary>A patient's saved prescriptions: the form instances of the prescription templates, not other forms.</summary>
        [Fact]
        public void APatientsPrescriptionsAreItsFormsOfPrescriptionTemplates()
        {
            long patient = 800000000 + new Random().Next(1, 99999999);
            string template = "KVRezept " + patient, other = "Attest " + patient;
            RoundRobinServiceTests.Run("INSERT INTO FormTemplate (Name) VALUES ('" + template + "'), ('" + other + "');"
                + "INSERT INTO FormInstance (FormTemplateID, PatientID, Description, CreationDate) SELECT t.FormTemplateID, " + patient + ", CONCAT(t.Name, ' ', n.n), NOW()"
                + " FROM FormTemplate t JOIN (SELECT 1 AS n UNION ALL SELECT 2) n WHERE t.Name IN ('" + template + "', '" + other + "')");
            try
            {
                using (MedicationServiceProxy proxy = _Host.Address(new MedicationServiceProxy(), "Medication"))
                {
                    var prescriptions = proxy.FindPrescriptionsByPatientID(patient).Dictionary.Values;
                    Assert.Equal(new[] { template + " 1", template + " 2" }, prescriptions.Select(p => p.FormularInstanceDescription).OrderBy(d => d));
                    Assert.All(prescriptions, p => Assert.Equal(template, p.FormularTemplateName));
                    Assert.Empty(proxy.FindPrescriptionsByPatientID(patient + 1).Dictionary);
                }
            }
            finally
            {
                RoundRobinServiceTests.Run("DELETE FROM FormInstance WHERE PatientID = " + patient + "; DELETE FROM FormTemplate WHERE Name IN ('" + template + "', '" + other + "')");
            }
        }

        /// <summary>The medication search's 'Patient' tab asks 106's prescription service for a patient's prescriptions: their
        /// packages with a PCN are catalogue drugs, the kind a chosen prescription's drugs are looked up by (typed 0, all were dropped).</summary>
        [Fact]
        public void APatientsPrescriptionsListTheirCatalogueDrugs()
        {
            long patient = 800000000 + new Random().Next(1, 99999999);
            string guid = Guid.NewGuid().ToString();
            RoundRobinServiceTests.Run("INSERT INTO MedicamentPrescription (MedicamentPrescriptionGUID, Type, CostCenterID, PatientID, Description, CreatedDate)"
                + " VALUES ('" + guid + "', 1, 1, " + patient + ", 'Kassenrezept', NOW());"
                + "INSERT INTO MedicamentPrescriptionPackage (MedicamentPrescriptionPackageGUID, MedicamentPrescriptionGUID, PrescriptionIndex, PCN, PackageName, PackageType)"
                + " VALUES (UUID(), '" + guid + "', 1, '04455661', 'Metohand', 1), (UUID(), '" + guid + "', 2, '05566772', 'Ibuhand', 1)");
            try
            {
                using (MedicamentPrescriptionServiceProxy proxy = _Host.Address(new MedicamentPrescriptionServiceProxy(), "Medication.Prescription"))
                {
                    Prescription prescription = proxy.GetPresciptionInfoByPatient(1, patient, 1).Single();
                    Assert.Equal(new[] { "04455661", "05566772" }, prescription.Medicaments.Select(m => m.Package.PCN));
                    Assert.All(prescription.Medicaments, m => Assert.Equal(PrescriptionPackageType.DrugWithCatalog, m.Package.Type));
                    Assert.Empty(proxy.GetPresciptionInfoByPatient(1, patient + 1, 1));
                    Assert.Empty(proxy.GetPackagePZNByPatient(1, patient + 1, 1));
                }
            }
            finally
            {
                RoundRobinServiceTests.Run("DELETE FROM MedicamentPrescriptionPackage WHERE MedicamentPrescriptionGUID = '" + guid + "';"
                    + "DELETE FROM MedicamentPrescription WHERE MedicamentPrescriptionGUID = '" + guid + "'");
            }
        }

        /// <summary>The aid search's 'Patient' tab asks for a patient's aid prescriptions by filter (MP_GetMedicamentPrescriptions).</summary>
        [Fact]
        public void APatientWithoutPrescriptionsHasNoAidPrescriptions()
        {
            long patient = 800000000 + new Random().Next(1, 99999999);
            using (MedicamentPrescriptionServiceProxy proxy = _Host.Address(new MedicamentPrescriptionServiceProxy(), "Medication.Prescription"))
            {
                GetFormularPrescriptionsResponse response = proxy.GetPrescriptionsByPatientID(new GetPrescriptionsByPatientIDRequest
                {
                    PatientId = patient, PackageTypes = new[] { PrescriptionPackageType.Auxiliary }, RequestDeleted = false, TypeOfPrescription = TypeOfPrescription.Aid
                });
                Assert.True(response.IsSuccessful);
                Assert.Empty(response.Prescriptions ?? new GetFormularPrescriptionResponse[0]);
            }
        }

        [Fact]
        public void MissingArgumentsComeBackAsFaults()
        {
            using (MedicationServiceProxy proxy = _Host.Address(new MedicationServiceProxy(), "Medication"))
            {
                Assert.Throws<SoapException>(() => proxy.CheckMedicationCategoryEntryExists(1, null));
                Assert.Throws<SoapException>(() => proxy.CreateMedicationCategory(null));
            }
        }
    }
}
