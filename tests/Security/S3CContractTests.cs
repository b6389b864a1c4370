using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.S3C;
using Dorrezo.Evlerio.Security.Wrapper;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Security
{
    /// <summary>A practice's S3C contracts (S3CContracts): by its KV region, its patients' insurers and ages, and the contract's functions.</summary>
    public class S3CContractTests
    {
        private static readonly DateTime Today = new DateTime(2026, 12, 13);

        /// <summary>A cost center of the BSNR (its KV region is the BSNR's), without the world it is loaded into.</summary>
        private static CostCenter Practice(string bsnr)
        {
            CostCenter cc = (CostCenter)FormatterServices.GetUninitializedObject(typeof(CostCenter));
            typeof(CostCenter).GetField("_Data", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(cc, new CostCenterData { BSNR = bsnr });
            return cc;
        }

        /// <summary>Contract 4711 of KV region 20, offered this year, for the AOK (IK 108018007, with 108018121 assigned) and insurants from 18 to 65.</summary>
        private static S3CContracts Contracts()
        {
            S3CDataContainer contract = new S3CDataContainer
            {
                ContractNumber = "4711", ContractRegionNumber = "20",
                ContractDataValidFrom = new DateTime(2026, 1, 1), ContractDataValidUntil = DateTime.MaxValue,
                ContractValidFrom = new DateTime(2026, 1, 1), ContractValidUntil = new DateTime(2026, 12, 31),
                CriteriasInsurant = new List<S3CCriteriaContainer> { new S3CCriteriaContainer(new kriterien
                {
                    kassen_ik_zuordung = new kassen_ik_zuordnung_typ { V = "108018007", zugeordnete_ik = new[] { new kassen_ik_zuordnung_typZugeordnete_ik { V = "108018121" } } },
                    formel = new bedingung_typ { ItemElementName = ItemChoiceType.and, Item = new logik_typ
                    {
                        ItemsElementName = new[] { ItemsChoiceType2.ge, ItemsChoiceType2.le },
                        Items = new object[] { new vp_alter_typ { V = "18" }, new vp_alter_typ { V = "65" } }
                    } }
                }, new dokument_verweis_typ { V = enum_dokumentenverweis_typ.kriterien_versicherte, service_tmr = new service_tmr_typ { V = "2026-01-01..2026-12-31" } }) },
                Functions = new SoftwareContractFunctionContainer()
            };
            contract.Functions.Add(new SoftwareContractFunction { Id = "F-AM-22", ValidFrom = new DateTime(2026, 1, 1) });
            contract.Functions.Add(new SoftwareContractFunction { Id = "F-BQ-13", ValidFrom = new DateTime(2025, 1, 1), ValidUntil = new DateTime(2025, 12, 31) });
            S3CContracts contracts = new S3CContracts();
            contracts.Contracts.Add(contract);
            return contracts;
        }

        [Fact]
        public void PracticeGetsTheContractsOfItsRegionWhileTheyAreOffered()
        {
            S3CContracts contracts = Contracts();
            Assert.Single(contracts.GetContracts(Practice("201234500"), Today));
            Assert.Empty(contracts.GetContracts(Practice("381234500"), Today));
            Assert.Empty(contracts.GetContracts(Practice("201234500"), new DateTime(2027, 1, 4)));
        }

        [Fact]
        public void ContractIsForTheInsurersItsInsurantCriteriaListAndTheirAges()
        {
            S3CContracts contracts = Contracts();
            CostCenter practice = Practice("201234500");
            Assert.True(contracts.IsIkOf(practice, "4711", "108018007", Today));
            Assert.True(contracts.IsIkOf(practice, "4711", "108018121", Today));
            Assert.False(contracts.IsIkOf(practice, "4711", "104212505", Today));
            Assert.False(contracts.IsIkOf(Practice("381234500"), "4711", "108018007", Today));

            S3CDataContainer contract = contracts.GetContract(practice, "4711", Today);
            Assert.True(contract.ContractMatchesToPatient(practice, "108018121", Today, 40));
            Assert.False(contract.ContractMatchesToPatient(practice, "108018121", Today, 17));
            Assert.False(contract.ContractMatchesToPatient(practice, "108018121", Today, 66));
            Assert.False(contract.ContractMatchesToPatient(practice, "104212505", Today, 40));
        }

        [Fact]
        public void ContractHasTheFunctionsValidOnTheDay()
        {
            S3CContracts contracts = Contracts();
            CostCenter practice = Practice("201234500");
            Assert.True(contracts.HasFunction(practice, "4711", Today, "F-AM-22"));
            Assert.False(contracts.HasFunction(practice, "4711", Today, "F-BQ-13"));
            Assert.False(contracts.HasFunction(practice, "4711", Today, "F-AM-49"));
        }

        [Fact]
        public void AFunctionWithoutConditionsHoldsOnlyWhileItIsValid()
        {
            SoftwareContractFunction function = new SoftwareContractFunction { Id = "F-BQ-13", ValidFrom = new DateTime(2025, 1, 1), ValidUntil = new DateTime(2025, 12, 31) };
            Assert.True(function.Exists("F-BQ-13", 20, new DateTime(2025, 6, 30)));
            Assert.False(function.Exists("F-BQ-13", 20, Today));
            Assert.False(function.Exists("F-BQ-13", null, 20, Today));
        }
    }
}
