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
        public void NestedConditionChecksEachChildWithItsOwnOperator()
        {
            // and( or( ne J45, eq I10 ) ): the patient has I10, so the DMP rule holds
            S3CRequest request = Request(new DateTime(1950, 1, 1), "I10");
            request.IndicatorDiagnosis = new S3CDiagnosis("2", Today, "E11.9", "G", string.Empty, false);
            ((S3CBQContainer)request.Contract.BQ[0]).BQ.body.bq_regelungen.bq_regelung[1].regelung[0].bedingung = new bedingung_typ { ItemElementName = ItemChoiceType.and,
                Item = new logik_typ { ItemsElementName = new[] { ItemsChoiceType2.or }, Items = new object[] { new logik_typ {
                    ItemsElementName = new[] { ItemsChoiceType2.ne, ItemsChoiceType2.eq },
                    Items = new object[] { new vp_icd_typ { icd = new diagnose_typ { V = "J45" } }, new vp_icd_typ { icd = new diagnose_typ { V = "I10" } } } } } } };
            Assert.Equal("DMP", request.Contract.CheckRuleForDiagnosis(request).GetAllMessages.Trim());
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
        private static S3CRequest AMRequest(S3CGender gender)
        {
            // women only: for the me-too PCN 01234567 prescribe 07654321; an info measure on the statins (ATC C10AA05)
            bedingung_typBedingung women = new bedingung_typBedingung { geschlecht = geschlecht_typ.w, geschlechtSpecified = true, einschluss = true };
            geltungsbereich_kvArzneimittelvereinbarungen lists = new geltungsbereich_kvArzneimittelvereinbarungen
            {
                me_too_liste = new[] { new geltungsbereich_kvArzneimittelvereinbarungenMe_too_liste { prioritaet = "1", me_too_regelung = new[] { new me_too_regelung_typ {
                    bedingungs_liste = new[] { women },
                    me_too = new[] { new me_too_regelung_typMe_too { ItemsElementName = new[] { ItemsChoiceType5.pzn }, Items = new medicine_form_imm_type[] { new pzn { V = "01234567", color = "red" } },
                        text = new text_typ { V = "Me-too", textart = new text_typTextart { V = text_typTextartV.H } },
                        verordnungsalternative = new[] { new me_too_regelung_typMe_tooVerordnungsalternative { ItemsElementName = new[] { ItemsChoiceType6.pzn }, Items = new object[] { new pzn { V = "07654321" } } } } } } } } } },
                infomassnahmen_liste = new[] { new geltungsbereich_kvArzneimittelvereinbarungenInfomassnahmen_liste { prioritaet = "2", infomassnahmenregelung = new[] { new verweis_dokument_typ {
                    service_tmr = new service_tmr_typ { V = "2026-01-01..2026-12-31" },
                    ItemsElementName = new[] { ItemsChoiceType26.atc5 }, Items = new[] { new verweis_dokument_typArzneimittel { V = "C10AA05", einschluss = true } },
                    warnhinweis_pvs = new warnhinweis_pvs { V = "Statin", textart = new text_typTextart { V = text_typTextartV.I } } } } } }
            };
            S3CDataContainer contract = new S3CDataContainer { ContractName = "AMV", AM = new List<object> { new S3CAMContainer {
                AM = new Dorrezo.Evlerio.Client.ARV.arv_root_typ { body = new Dorrezo.Evlerio.Client.ARV.arv_root_typBody { geltungsbereich_kv = new geltungsbereich_kv { arzneimittelvereinbarungen = lists } } } } } };
            return new S3CRequest { Contract = contract, Date = Today, Patient = new S3CPatient { BirthDate = new DateTime(1960, 1, 1), Gender = gender } };
        }

        [Fact]
        public void DrugAgreementRulesNameTheirDrugAndHoldForTheirPatients()
        {
            S3CRequest request = AMRequest(S3CGender.f);
            request.AMContext = S3CAMContext.MeToo;
            request.IndicatorPCN = new S3CPCN("-1", Today, "01234567");
            request.PCNs.Add(request.IndicatorPCN);
            S3CResult meToo = Assert.Single(request.Contract.CheckRuleForPCN(request).Results);
            Assert.Equal("Me-too", Assert.Single(meToo.Texts).Text);
            Assert.Equal("07654321", Assert.Single(meToo.PCNAlternatives).PCN);
            S3CPCN details = Assert.Single(request.Contract.GetPCNDetails(request));
            Assert.True(details.MeToo);
            Assert.Equal("red", details.Color);

            request.IndicatorPCN = new S3CPCN("-1", Today, "09999999");
            Assert.Empty(request.Contract.CheckRuleForPCN(request).Results);
            S3CRequest man = AMRequest(S3CGender.m);
            man.AMContext = S3CAMContext.MeToo;
            man.IndicatorPCN = request.PCNs[0];
            man.PCNs.Add(man.IndicatorPCN);
            Assert.Empty(man.Contract.CheckRuleForPCN(man).Results);

            request.AMContext = S3CAMContext.InformationList;
            request.IndicatorATC = new S3CATC("-1", Today, "C10AA05");
            request.ATCs.Add(request.IndicatorATC);
            Assert.Equal("Statin", request.Contract.CheckRuleForATC(request).GetAllMessages.Trim());
            request.Date = new DateTime(2027, 1, 1);
            Assert.Empty(request.Contract.CheckRuleForATC(request).Results);
        }

        [Fact]
        public void AClonedResultKeepsItsDrugSuggestions()
        {
            S3CResult result = new S3CResult();
            result.PCNAlternatives.Add(new S3CPCN("-1", Today, "07654321"));
            result.ATCAlternatives.Add(new S3CATC("-1", Today, "C10AA05"));
            S3CResult clone = result.Clone();
            Assert.Equal("07654321", Assert.Single(clone.PCNAlternatives).PCN);
            Assert.Equal("C10AA05", Assert.Single(clone.ATCAlternatives).ATC);
        }
    }
}
