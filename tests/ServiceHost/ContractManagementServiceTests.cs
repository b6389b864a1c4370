using System;
using System.Linq;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>083's proxy against the host's ContractManagementService (103 ContractDataAccess) and MariaDB.</summary>
    public class ContractManagementServiceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;
        private readonly long _CareProvider = -(700000000 + new Random().Next(1, 99999999));
        private readonly long _CostCenter = -(700000000 + new Random().Next(1, 99999999));
        private readonly long _Patient = 700000000 + new Random().Next(1, 99999999);

        public ContractManagementServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        private ContractManagementServiceProxy Proxy()
        {
            return _Host.Address(new ContractManagementServiceProxy(), "ContractManagementService");
        }

        [Fact]
        public void PatientsEnrolUnderACareProviderAndAreActiveDeclinedOrDeleted()
        {
            try
            {
                using (ContractManagementServiceProxy proxy = Proxy())
                {
                    long hzv = proxy.CreateCareProviderParticipation(new CareProviderParticipation { CareProviderId = _CareProvider, CostCenterID = _CostCenter, IdentifyingContractName = "AWH_01", LANR = "123456789", ParticipationFrom = DateTime.Today.AddYears(-1) });
                    long current = proxy.CreatePatientParticipation(new PatientParticipation { PatientId = _Patient, IdentifyingContractName = "AWH_01", CareProviderParticipationID = hzv, ParticipationFrom = DateTime.Today.AddDays(-1), ParticipationInfo = ParticipationInfoType.Patient });
                    PatientParticipation future = new PatientParticipation { PatientId = _Patient, IdentifyingContractName = "AWH_01", CareProviderParticipationID = hzv, ParticipationRequested = DateTime.Today };
                    future.PatientParticipationId = proxy.CreatePatientParticipation(future);

                    PatientParticipation[] all = proxy.GetAllPatientParticipations(_Patient, null, _CostCenter);
                    Assert.Equal(new[] { current, future.PatientParticipationId }, all.Select(p => p.PatientParticipationId).OrderBy(i => i).ToArray());
                    Assert.All(all, p => Assert.Equal(new object[] { _CareProvider, ParticipationType.MedicalCare }, new object[] { p.CareProviderId, p.TypeOfParticipation }));
                    Assert.Equal(ParticipationInfoType.Patient, proxy.GetPatientParticipation(current).ParticipationInfo);
                    Assert.Equal(current, proxy.GetPatientParticipationsActiveAtSpecificTime(_Patient, _CostCenter, DateTime.Now).Single().PatientParticipationId);
                    Assert.True(proxy.CheckPatientParticipationExistance(hzv));

                    // The one requested starts today; the current one is declined.
                    proxy.ActivatePatientParticipations(new[] { future.PatientParticipationId }, DateTime.Today);
                    proxy.DeclinePatientParticipations(new[] { current }, DateTime.Today);
                    Assert.Equal(future.PatientParticipationId, proxy.GetPatientParticipationsActiveAtSpecificTime(_Patient, _CostCenter, DateTime.Now).Single().PatientParticipationId);
                    future = proxy.GetPatientParticipation(future.PatientParticipationId);
                    future.ParticipationUntil = DateTime.Today.AddDays(-1);
                    proxy.UpdatePatientParticipation(future);
                    Assert.Empty(proxy.GetPatientParticipationsActiveAtSpecificTime(_Patient, _CostCenter, DateTime.Now) ?? new PatientParticipation[0]);

                    proxy.DeletePatientParticipation(current, null);
                    proxy.DeletePatientParticipation(future.PatientParticipationId, DateTime.Today);
                    Assert.False(proxy.ExistPatientParticipation(_Patient, null, _CostCenter));
                    Assert.NotNull(proxy.GetPatientParticipation(current).Deleted);
                }
            }
            finally
            {
                Cleanup();
            }
        }

        [Fact]
        public void ContractPartnerParticipationsAreListedBesideTheCareContracts()
        {
            try
            {
                using (ContractManagementServiceProxy proxy = Proxy())
                {
                    CareProviderParticipation partner = new CareProviderParticipation { CareProviderId = _CareProvider, CostCenterID = _CostCenter, IdentifyingContractName = "S3C_DIAB", Group = "A" };
                    partner.CareProviderParticipationId = proxy.CreateS3CCareProviderParticipation(partner);
                    partner.ParticipationUntil = DateTime.Today.AddYears(1);
                    proxy.UpdateS3CCareProviderParticipation(partner);
                    long first = proxy.CreateS3CPatientParticipation(new PatientParticipation { PatientId = _Patient, IdentifyingContractName = "S3C_DIAB", CareProviderParticipationID = partner.CareProviderParticipationId });
                    long second = proxy.CreateS3CPatientParticipation(new PatientParticipation { PatientId = _Patient, IdentifyingContractName = "S3C_DIAB", CareProviderParticipationID = partner.CareProviderParticipationId });

                    proxy.ActivateS3CPatientParticipations(new[] { first, second }, DateTime.Today);
                    PatientParticipation[] active = proxy.GetPatientParticipationsActiveAtSpecificTime(_Patient, _CostCenter, DateTime.Now);
                    Assert.Equal(new[] { first, second }, active.Select(p => p.PatientParticipationId).ToArray());
                    Assert.All(active, p => Assert.Equal(ParticipationType.ContractPartner, p.TypeOfParticipation));

                    proxy.DeclineS3CPatientParticipations(new[] { first }, DateTime.Today);
                    proxy.DeleteS3CPatientParticipation(second, null);
                    Assert.Empty(proxy.GetPatientParticipationsActiveAtSpecificTime(_Patient, _CostCenter, DateTime.Now) ?? new PatientParticipation[0]);
                    Assert.Equal(first, proxy.GetAllPatientParticipations(_Patient, null, _CostCenter).Single().PatientParticipationId);
                }
            }
            finally
            {
                Cleanup();
            }
        }

        [Fact]
        public void ACareProvidersContractDocumentsAreFoundByContractAndReplaced()
        {
            try
            {
                using (ContractManagementServiceProxy proxy = Proxy())
                {
                    long hzv = proxy.CreateCareProviderParticipation(new CareProviderParticipation { CareProviderId = _CareProvider, CostCenterID = _CostCenter, IdentifyingContractName = "AWH_01" });
                    long fav = proxy.CreateCareProviderParticipation(new CareProviderParticipation { CareProviderId = _CareProvider, CostCenterID = _CostCenter, IdentifyingContractName = "VALRODEX_FA_NPPP_BW" });
                    proxy.CreateCareProviderDocument(new CareProviderDocument { CareProviderId = _CareProvider, CareProviderParticipationID = hzv, IdentifyingContractName = "AWH_01", IcfName = "TE_HZV", IcfValidFrom = DateTime.Today, DynFormRowId = 11 });
                    proxy.CreateCareProviderDocument(new CareProviderDocument { CareProviderId = _CareProvider, CareProviderParticipationID = hzv, IdentifyingContractName = "AWH_01", IcfName = "TE_DATENSCHUTZ", IcfValidFrom = DateTime.Today });
                    proxy.CreateCareProviderDocument(new CareProviderDocument { CareProviderId = _CareProvider, CareProviderParticipationID = fav, IdentifyingContractName = "VALRODEX_FA_NPPP_BW", IcfName = "TE_FAV", IcfValidFrom = DateTime.Today });

                    Assert.Equal(3, proxy.GetAllCareProviderDocuments(_CareProvider, null, null).Length);
                    CareProviderDocument[] hzvDocuments = proxy.GetAllCareProviderDocuments(_CareProvider, "AWH_01", null);
                    Assert.Equal(new[] { "TE_HZV", "TE_DATENSCHUTZ" }, hzvDocuments.Select(d => d.IcfName).ToArray());
                    Assert.Equal(new long?[] { 11, null }, hzvDocuments.Select(d => d.DynFormRowId).ToArray());

                    // The form of a document is replaced under its participation and ICF name.
                    proxy.UpdateCareProviderDocument(new CareProviderDocument { CareProviderParticipationID = hzv, IcfName = "TE_DATENSCHUTZ", IcfValidFrom = DateTime.Today, DynFormRowId = 12, CreationDate = DateTime.Today });
                    Assert.Equal(12, proxy.GetAllCareProviderDocuments(_CareProvider, null, hzv)[1].DynFormRowId);

                    proxy.DeleteCareProviderDocuments(hzv);
                    Assert.Equal("TE_FAV", proxy.GetAllCareProviderDocuments(_CareProvider, null, null).Single().IcfName);
                }
            }
            finally
            {
                Cleanup();
            }
        }

        /// <summary>
        /// A doctor's HZV and S3C participations, written as 100's views write them, are read back as
        /// the client's World reads them, through the Security service.
        /// </summary>
        [Fact]
        public void ACareProvidersParticipationsAreReadBackForTheWorld()
        {
            try
            {
                using (ContractManagementServiceProxy proxy = Proxy())
                {
                    long hzv = proxy.CreateCareProviderParticipation(new CareProviderParticipation { CareProviderId = _CareProvider, CostCenterID = _CostCenter, IdentifyingContractName = "AWH_01", FeeAnnexIdentifyingName = "AWH_01_HA", ParticipationFrom = DateTime.Today });
                    long s3c = proxy.CreateS3CCareProviderParticipation(new CareProviderParticipation { CareProviderId = _CareProvider, CostCenterID = _CostCenter, IdentifyingContractName = "S3C_DIAB", Group = "A" });
                    CareProviderParticipation[] read = _Host.Address(new Dorrezo.Evlerio.Security.Security(), "Security").GetAllCareProviderParticipations(_CareProvider);
                    Assert.Equal(new object[] { hzv, "AWH_01_HA", DateTime.Today, ParticipationType.IntegratedCareContract, s3c, "A", ParticipationType.S3C },
                        new object[] { read[0].CareProviderParticipationId, read[0].FeeAnnexIdentifyingName, read[0].ParticipationFrom, read[0].TypeOfParticipation,
                            read[1].CareProviderParticipationId, read[1].Group, read[1].TypeOfParticipation });
                }
            }
            finally
            {
                Cleanup();
            }
        }

        private void Cleanup()
        {
            RoundRobinServiceTests.Run("DELETE FROM HA_CareProviderDocument WHERE CareProviderId = " + _CareProvider
                + "; DELETE FROM HA_Patient_Contract WHERE PatientId = " + _Patient
                + "; DELETE FROM S3C_Patient_Contract WHERE PatientId = " + _Patient
                + "; DELETE FROM HA_CareProvider_Contract WHERE CareProviderId = " + _CareProvider
                + "; DELETE FROM S3C_CareProvider_Contract WHERE CareProviderId = " + _CareProvider);
        }
    }
}
