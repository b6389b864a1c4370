using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    public partial class S3CDataContainer
    {
        public System.Collections.Generic.List<object> AM { get; set; }
        public System.Collections.Generic.List<object> BQ { get; set; }
        public Dorrezo.Evlerio.Security.S3C.S3CResults CheckRuleForAge(Dorrezo.Evlerio.Security.S3C.S3CRequest p0)
        {
            // The Alter indicator marks an age rule; its conditions compare the patient's age.
            return CheckBQRules(p0, ItemChoiceType1.Alter, item => true);
        }
        public Dorrezo.Evlerio.Security.S3C.S3CResults CheckRuleForATC(Dorrezo.Evlerio.Security.S3C.S3CRequest p0) { throw new NotImplementedException(); }
        public Dorrezo.Evlerio.Security.S3C.S3CResults CheckRuleForDiagnosis(Dorrezo.Evlerio.Security.S3C.S3CRequest p0)
        {
            return CheckBQRules(p0, ItemChoiceType1.icd, item => p0.IndicatorDiagnosis != null && IcdMatches(((diagnose_typ)item).V, p0.IndicatorDiagnosis.ICD));
        }
        public Dorrezo.Evlerio.Security.S3C.S3CResults CheckRuleForFormular(Dorrezo.Evlerio.Security.S3C.S3CRequest p0)
        {
            return CheckBQRules(p0, ItemChoiceType1.kbv_muster, item => string.Equals((string)item, p0.Indicator));
        }
        public Dorrezo.Evlerio.Security.S3C.S3CResults CheckRuleForPCN(Dorrezo.Evlerio.Security.S3C.S3CRequest p0) { throw new NotImplementedException(); }
        public Dorrezo.Evlerio.Security.S3C.S3CResults CheckRuleForRemedy(Dorrezo.Evlerio.Security.S3C.S3CRequest p0)
        {
            return CheckBQRules(p0, ItemChoiceType1.Heilmittel, item => string.Equals((string)item, p0.Indicator));
        }
        public string ContractContent { get; set; }
        public System.DateTime ContractDataValidFrom { get; set; }
        public System.DateTime ContractDataValidUntil { get; set; }
        public object ContractForCareProvider { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Security.S3C.S3CPatient> ContractForPatient { get; set; }
        public bool ContractMatchesToPatient(Dorrezo.Evlerio.Security.CostCenterBase p0, object p1, System.DateTime p2, object p3) { throw new NotImplementedException(); }
        public string ContractName { get; set; }
        public string ContractNumber { get; set; }
        public object ContractReference { get; set; }
        public object ContractRegionNumber { get; set; }
        public bool ContractRulesRegistration(System.DateTime p0, object p1, object p2) { throw new NotImplementedException(); }
        public object ContractText(System.DateTime p0, Dorrezo.Evlerio.Security.S3C.enum_dokumentenverweis_typ p1) { throw new NotImplementedException(); }
        public System.DateTime ContractValidFrom { get; set; }
        public System.DateTime ContractValidUntil { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Security.S3C.S3CCriteriaContainer> CriteriasInsurant { get; set; }
        public object GetAM(object p0, System.DateTime p1) { throw new NotImplementedException(); }
        public object GetBQ(object p0, System.DateTime p1) { throw new NotImplementedException(); }
        public Dorrezo.Evlerio.Security.S3C.kriterien GetCareProviderCriterias(object p0, System.DateTime p1) { throw new NotImplementedException(); }
        public object GetCareProviderGroup() { throw new NotImplementedException(); }
        public object GetKVRegion(Dorrezo.Evlerio.Security.CostCenterBase p0) { throw new NotImplementedException(); }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Security.S3C.S3CPCN> GetPCNDetails(Dorrezo.Evlerio.Security.S3C.S3CRequest p0) { throw new NotImplementedException(); }
        public System.DateTime GetRegistrationDate(string p0, object p1, bool p2) { throw new NotImplementedException(); }
        public bool HasCareProviderCriterias(object p0, System.DateTime p1) { throw new NotImplementedException(); }
        public bool HasFunction(string p0, System.DateTime p1) { throw new NotImplementedException(); }
        public bool IsIkOf(Dorrezo.Evlerio.Security.CostCenterBase p0, string p1, System.DateTime p2) { throw new NotImplementedException(); }
        public bool IsInRegion(Dorrezo.Evlerio.Security.CostCenterBase p0, System.DateTime p1) { throw new NotImplementedException(); }
        public object VD { get; set; }

        /// <summary>
        /// Runs the rules of the BQ documents that apply to the request's group and date and whose
        /// indicator is of the given kind and fits the request: each sub rule whose conditions hold
        /// for the request's patient, diagnoses and cyphers gives one result.
        /// </summary>
        private S3CResults CheckBQRules(S3CRequest request, ItemChoiceType1 kind, Func<object, bool> indicatorMatches)
        {
            S3CResults results = new S3CResults(ContractName);
            if (BQ == null) return results;
            foreach (S3CBQContainer bq in BQ.OfType<S3CBQContainer>())
            {
                if (bq.DocumentLink != null && !S3CTools.DocumentLinkIsMatching(bq.DocumentLink, enum_dokumentenverweis_typ.behandlungsqualitaet, request.Group, request.Date))
                    continue;
                bq.Patient = request.Patient;
                bq.CareProvider = request.CareProvider;
                bq.Diagnoses = request.Diagnoses;
                bq.Cyphers = request.Cyphers;
                bq.Remedies = request.Remedies;
                bq.DateToCheck = request.Date;
                bq.DiagnosisToCheck = request.IndicatorDiagnosis;
                foreach (bq_regelung_typ rule in bq.GetRulesFor(kind))
                {
                    if (rule.regelung == null || !indicatorMatches(rule.indikator.Item)) continue;
                    foreach (bq_sub_regelung_typ sub in rule.regelung)
                    {
                        if (!bq.CheckRuleCriterias(sub)) continue;
                        S3CResult result = bq.GetResult(sub, rule);
                        result.Contract = this;
                        results.Results.Add(result);
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// An ICD of a rule matches the code equally, or as a prefix where the rule's ICD holds a '%'.
        /// </summary>
        private static bool IcdMatches(string ruleIcd, string icd)
        {
            if (string.IsNullOrEmpty(ruleIcd) || icd == null) return false;
            int like = ruleIcd.IndexOf('%');
            return like < 0 ? icd.Equals(ruleIcd) : icd.StartsWith(ruleIcd.Substring(0, like));
        }
    }
}
