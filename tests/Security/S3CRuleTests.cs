using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Security.S3C;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Security
{
    /// <summary>The S3C rule checks of a contract: a BQ document's rules, their indicators and conditions.</summary>
    public class S3CRuleTests
    {
        private static readonly DateTime Today = new DateTime(2026, 12, 13);

        private static bq_regelung_typ Rule(ItemChoiceType1 kind, object indicator, bedingung_typ condition, string text)
        {
            return new bq_regelung_typ
            {
                indikator = new bq_regelung_typIndikator { ItemElementName = kind, Item = indicator },
                regelung = new[] { new bq_sub_regelung_typ { bedingung = condition, text = new[] { new bq_sub_regelung_typText { Value = text } } } }
            };
        }

        private static S3CRequest Request(DateTime birthDate, params string[] icds)
        {
            S3CDataContainer contract = new S3CDataContainer { ContractName = "HZV", BQ = new List<object> { new S3CBQContainer { BQ = new bq_root_typ { body = new bq_root_typBody { bq_regelungen = new bq_root_typBodyBq_regelungen { bq_regelung = new[] {
                // from 60 on
                Rule(ItemChoiceType1.Alter, new vp_alter_typ { V = "60" }, new bedingung_typ { ItemElementName = ItemChoiceType.and,
                    Item = new logik_typ { ItemsElementName = new[] { ItemsChoiceType2.ge }, Items = new object[] { new vp_alter_typ { V = "60" } } } }, "Impfung"),
                // diabetes together with hypertension
                Rule(ItemChoiceType1.icd, new diagnose_typ { V = "E11%" }, new bedingung_typ { ItemElementName = ItemChoiceType.eq,
                    Item = new vp_icd_typ { icd = new diagnose_typ { V = "I10" } } }, "DMP"),
                Rule(ItemChoiceType1.kbv_muster, "16", null, "Muster 16")
            } } } } } } };
            S3CRequest request = new S3CRequest { Contract = contract, Date = Today, Patient = new S3CPatient { BirthDate = birthDate } };
            foreach (string icd in icds) request.Diagnoses.Add(new S3CDiagnosis("1", Today, icd, "G", string.Empty, false));
            return request;
        }

        [Fact]
        public void AgeRuleHoldsFromItsAgeOn()
        {
            S3CRequest sixty = Request(new DateTime(1966, 12, 13));
            S3CResults results = sixty.Contract.CheckRuleForAge(sixty);
            Assert.Equal("Impfung", results.GetAllMessages.Trim());
            Assert.Same(sixty.Contract, results.Results[0].Contract);

            S3CRequest oneDayShort = Request(new DateTime(1966, 12, 14));
            Assert.Empty(oneDayShort.Contract.CheckRuleForAge(oneDayShort).Results);
        }

        [Fact]
        public void DiagnosisRuleNeedsItsIndicatorAndItsCondition()
        {
            S3CRequest request = Request(new DateTime(1950, 1, 1), "I10");
            request.IndicatorDiagnosis = new S3CDiagnosis("2", Today, "E11.9", "G", string.Empty, false);
            Assert.Equal("DMP", request.Contract.CheckRuleForDiagnosis(request).GetAllMessages.Trim());

            request.IndicatorDiagnosis.ICD = "J45";
            Assert.Empty(request.Contract.CheckRuleForDiagnosis(request).Results);

            S3CRequest withoutI10 = Request(new DateTime(1950, 1, 1), "E78");
            withoutI10.IndicatorDiagnosis = new S3CDiagnosis("2", Today, "E11.9", "G", string.Empty, false);
            Assert.Empty(withoutI10.Contract.CheckRuleForDiagnosis(withoutI10).Results);
        }

        [Fact]
        public void FormularRuleMatchesItsForm()
        {
            S3CRequest request = Request(new DateTime(1950, 1, 1));
            request.Indicator = "16";
            Assert.Single(request.Contract.CheckRuleForFormular(request).Results);
            request.Indicator = "13";
            Assert.Empty(request.Contract.CheckRuleForFormular(request).Results);
        }
    }
}
