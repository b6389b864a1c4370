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
        public Dorrezo.Evlerio.Security.S3C.S3CResults CheckRuleForAge(Dorrezo.Evlerio.Security.S3C.S3CRequest request)
        {
            // The Alter indicator marks an age rule; its conditions compare the patient's age.
            return CheckBQRules(request, ItemChoiceType1.Alter, item => true);
        }
        /// <summary>The rules of the request's AM context that name the request's ATC (atc4/atc5) and whose conditions hold.</summary>
        public Dorrezo.Evlerio.Security.S3C.S3CResults CheckRuleForATC(Dorrezo.Evlerio.Security.S3C.S3CRequest request)
        {
            return CheckAMRules(request, request.IndicatorATC, null);
        }
        public Dorrezo.Evlerio.Security.S3C.S3CResults CheckRuleForDiagnosis(Dorrezo.Evlerio.Security.S3C.S3CRequest request)
        {
            return CheckBQRules(request, ItemChoiceType1.icd, item => request.IndicatorDiagnosis != null && IcdMatches(((diagnose_typ)item).V, request.IndicatorDiagnosis.ICD));
        }
        public Dorrezo.Evlerio.Security.S3C.S3CResults CheckRuleForFormular(Dorrezo.Evlerio.Security.S3C.S3CRequest request)
        {
            return CheckBQRules(request, ItemChoiceType1.kbv_muster, item => string.Equals((string)item, request.Indicator));
        }
        /// <summary>The rules of the request's AM context that name the request's PCN and whose conditions hold.</summary>
        public Dorrezo.Evlerio.Security.S3C.S3CResults CheckRuleForPCN(Dorrezo.Evlerio.Security.S3C.S3CRequest request)
        {
            return CheckAMRules(request, null, request.IndicatorPCN);
        }
        public Dorrezo.Evlerio.Security.S3C.S3CResults CheckRuleForRemedy(Dorrezo.Evlerio.Security.S3C.S3CRequest request)
        {
            return CheckBQRules(request, ItemChoiceType1.Heilmittel, item => string.Equals((string)item, request.Indicator));
        }
        public string ContractContent { get; set; }
        public System.DateTime ContractDataValidFrom { get; set; }
        public System.DateTime ContractDataValidUntil { get; set; }
        /// <summary>The contract's care-provider groups (ID and description of each).</summary>
        public System.Collections.Generic.List<Dorrezo.Evlerio.Security.S3C.S3CCareProvider> ContractForCareProvider { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Security.S3C.S3CPatient> ContractForPatient { get; set; }
        /// <summary>
        /// The contract is open to a patient of the cost center whose card carries the IK and who
        /// has the age at the date: the IK is the contract's in the cost center's region, and the
        /// formula of each insurant criteria document listing the IK holds for that age.
        /// </summary>
        public bool ContractMatchesToPatient(Dorrezo.Evlerio.Security.CostCenterBase cc, string ik, System.DateTime date, int age)
        {
            if (!IsIkOf(cc, ik, date)) return false;
            S3CBQContainer check = new S3CBQContainer { Patient = new S3CPatient { BirthDate = date.Date.AddYears(-age) }, DateToCheck = date, Diagnoses = new List<S3CDiagnosis>(), Cyphers = new List<S3CCypher>() };
            return InsurantCriteriaOf(ik, date).All(criteria => criteria.formel == null || check.CheckRuleCriterias(new bq_sub_regelung_typ { bedingung = criteria.formel }));
        }
        public string ContractName { get; set; }
        public string ContractNumber { get; set; }
        public object ContractReference { get; set; }
        /// <summary>The KV region of the contract (two digits, as a cost center's KV).</summary>
        public string ContractRegionNumber { get; set; }
        public System.DateTime ContractValidFrom { get; set; }
        public System.DateTime ContractValidUntil { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Security.S3C.S3CCriteriaContainer> CriteriasInsurant { get; set; }
        /// <summary>The contract's care-provider criteria documents (each with its document link).</summary>
        public System.Collections.Generic.List<Dorrezo.Evlerio.Security.S3C.S3CCriteriaContainer> CriteriasCareProvider { get; set; }
        /// <summary>The documents of the VD's links of the kind valid at the date (each link and document by its period).</summary>
        public List<dokument_typ> ContractText(System.DateTime date, enum_dokumentenverweis_typ kind)
        {
            List<dokument_typ> documents = new List<dokument_typ>();
            if (VD == null || VD.body == null || VD.body.dokument_verweise == null) return documents;
            foreach (dokument_verweis_typ link in VD.body.dokument_verweise)
            {
                if (link.V != kind || link.dokument_liste == null || (link.service_tmr != null && !S3CTools.DateInRange(link.service_tmr.V, date))) continue;
                documents.AddRange(link.dokument_liste.Where(d => d.service_tmr == null || S3CTools.DateInRange(d.service_tmr.V, date)));
            }
            return documents;
        }
        /// <summary>The criteria of the care-provider group valid at the date (null where the contract names none).</summary>
        public kriterien GetCareProviderCriterias(string careProviderGroup, System.DateTime date)
        {
            if (CriteriasCareProvider == null) return null;
            S3CCriteriaContainer criteria = CriteriasCareProvider.FirstOrDefault(c => c.Criteria != null
                && (c.DocumentLink == null || S3CTools.DocumentLinkIsMatching(c.DocumentLink, enum_dokumentenverweis_typ.kriterien_leistungserbringer, careProviderGroup, date)));
            return criteria == null ? null : criteria.Criteria;
        }
        public bool HasCareProviderCriterias(string careProviderGroup, System.DateTime date)
        {
            return GetCareProviderCriterias(careProviderGroup, date) != null;
        }
        /// <summary>The VD's deadline of the kind for the group (one for every group where the group has none of its own) valid at the date.</summary>
        private vertragsfrist_typ DeadlineOf(string careProviderGroup, vertragFristen_listeV kind, System.DateTime date)
        {
            if (VD == null || VD.body == null || VD.body.vertragsfristen == null) return null;
            IEnumerable<vertragsfrist_typ> deadlines = VD.body.vertragsfristen.Where(f => f.V == kind && (f.service_tmr == null || S3CTools.DateInRange(f.service_tmr.V, date)));
            return deadlines.FirstOrDefault(f => f.leistungserbringer_gruppe == careProviderGroup)
                ?? deadlines.FirstOrDefault(f => string.IsNullOrEmpty(f.leistungserbringer_gruppe));
        }
        /// <summary>
        /// The step of the kind (a registration, ...) may be taken for the group at the date: the
        /// contract is valid then, and where the VD names deadlines of the kind, one holds at the date.
        /// </summary>
        public bool ContractRulesRegistration(System.DateTime date, string careProviderGroup, vertragFristen_listeV kind)
        {
            if (date < ContractValidFrom || (ContractValidUntil > System.DateTime.MinValue && date > ContractValidUntil)) return false;
            bool hasDeadlines = VD != null && VD.body != null && VD.body.vertragsfristen != null && VD.body.vertragsfristen.Any(f => f.V == kind);
            return !hasDeadlines || DeadlineOf(careProviderGroup, kind, date) != null;
        }
        /// <summary>
        /// The first day the step of the kind takes effect for the group: today (or, with
        /// fromToday false, the contract's start) moved by the deadline's days, never before the
        /// contract's start.
        /// </summary>
        public System.DateTime GetRegistrationDate(string careProviderGroup, vertragFristen_listeV kind, bool fromToday)
        {
            System.DateTime reference = fromToday ? System.DateTime.Today : ContractValidFrom.Date;
            vertragsfrist_typ deadline = DeadlineOf(careProviderGroup, kind, reference);
            System.DateTime date = deadline == null ? reference : reference.AddDays(deadline.tage);
            return date < ContractValidFrom.Date ? ContractValidFrom.Date : date;
        }
        /// <summary>The contract's BQ document for the care-provider group at the date (null where there is none).</summary>
        public S3CBQContainer GetBQ(string careProviderGroup, System.DateTime date)
        {
            return BQDocumentsFor(careProviderGroup, date).FirstOrDefault();
        }
        /// <summary>The contract's care-provider group of the ID (null where the contract has none of it).</summary>
        public S3CCareProvider GetCareProviderGroup(string group)
        {
            return ContractForCareProvider == null ? null : ContractForCareProvider.Find(p => p.ID == group);
        }
        /// <summary>The KV region of the cost center (its KV, from the BSNR); 0 where it has none.</summary>
        public long GetKVRegion(Dorrezo.Evlerio.Security.CostCenterBase cc)
        {
            Dorrezo.Common.Guard.ArgumentNotNull(cc, "CostCenter");
            long region;
            long.TryParse(cc.KV, out region);
            return region;
        }
        /// <summary>
        /// The contract's details of the request's PCNs: each PCN that a me-too or rebate rule
        /// valid at the request's date lists, with its colour, price, priority and aut-idem, marked
        /// me-too or rebated by the list that names it.
        /// </summary>
        public System.Collections.Generic.List<Dorrezo.Evlerio.Security.S3C.S3CPCN> GetPCNDetails(Dorrezo.Evlerio.Security.S3C.S3CRequest request)
        {
            List<S3CPCN> details = new List<S3CPCN>();
            if (request.PCNs == null) return details;
            foreach (S3CAMContainer am in AMDocumentsAt(request.Date))
            {
                geltungsbereich_kvArzneimittelvereinbarungen lists = am.AM.body.geltungsbereich_kv.arzneimittelvereinbarungen;
                foreach (var list in lists.me_too_liste ?? new geltungsbereich_kvArzneimittelvereinbarungenMe_too_liste[0])
                    foreach (me_too_regelung_typ rule in (list.me_too_regelung ?? new me_too_regelung_typ[0]).Where(r => IsValid(r.service_tmr, request.Date)))
                        foreach (me_too_regelung_typMe_too drugs in rule.me_too)
                            AddListedPCNs(details, request.PCNs, drugs.Items, 0, 1);
                foreach (var list in lists.rabatt_liste ?? new geltungsbereich_kvArzneimittelvereinbarungenRabatt_liste[0])
                    foreach (rabattlisten_regelung_typ rule in (list.rabattliste ?? new rabattlisten_regelung_typ[0]).Where(r => IsValid(r.service_tmr, request.Date)))
                        foreach (rabattlisten_regelung_typVerordnungen drugs in rule.verordnungen)
                            AddListedPCNs(details, request.PCNs, drugs.Items, 1, 0);
            }
            return details;
        }
        /// <summary>The function (F-AM-22, F-BQ-13, ...) is one of the contract's and valid at the date.</summary>
        public bool HasFunction(string functionNumber, System.DateTime date)
        {
            return Functions != null && Functions.SoftwareContractFunctions.Exists(f => f.Id == functionNumber && f.ValidFrom <= date && (f.ValidUntil == DateTime.MinValue || f.ValidUntil >= date));
        }
        /// <summary>
        /// The IK is one of the contract's insurers: the contract is offered in the cost center's
        /// region at the date, and an insurant criteria document valid then lists the IK (as its
        /// insurer or one of the IKs assigned to it).
        /// </summary>
        public bool IsIkOf(Dorrezo.Evlerio.Security.CostCenterBase cc, string ik, System.DateTime date)
        {
            return !string.IsNullOrEmpty(ik) && IsInRegion(cc, date) && InsurantCriteriaOf(ik, date).Any();
        }
        /// <summary>The contract is offered at the date in the KV region of the cost center.</summary>
        public bool IsInRegion(Dorrezo.Evlerio.Security.CostCenterBase cc, System.DateTime date)
        {
            long region;
            return long.TryParse(ContractRegionNumber, out region) && region == GetKVRegion(cc)
                && ContractValidFrom <= date && date <= ContractValidUntil;
        }
        /// <summary>
        /// The contract's functions (from its contract data), each with the dates it is valid
        /// between (ValidUntil MinValue: open).
        /// </summary>
        public Dorrezo.Evlerio.Security.Wrapper.SoftwareContractFunctionContainer Functions { get; set; }
        public vd_root_typ VD { get; set; }

        /// <summary>
        /// Runs the rules of the BQ documents that apply to the request's group and date and whose
        /// indicator is of the given kind and fits the request: each sub rule whose conditions hold
        /// for the request's patient, diagnoses and cyphers gives one result.
        /// </summary>
        private S3CResults CheckBQRules(S3CRequest request, ItemChoiceType1 kind, Func<object, bool> indicatorMatches)
        {
            S3CResults results = new S3CResults(ContractName);
            foreach (S3CBQContainer bq in BQDocumentsFor(request.Group, request.Date))
            {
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
        /// Runs the AM documents' rules of the request's AM context (me-too, info measure, rebate
        /// and IMM lists, by priority): each rule valid at the request's date that names the ATC or
        /// PCN and whose conditions hold for the request's patient and diagnoses gives one result.
        /// A context that no list of the documents holds gives none.
        /// </summary>
        private S3CResults CheckAMRules(S3CRequest request, S3CATC atc, S3CPCN pcn)
        {
            S3CResults results = new S3CResults(ContractName);
            foreach (S3CAMContainer am in AMDocumentsAt(request.Date))
            {
                am.Patient = request.Patient;
                am.CareProvider = request.CareProvider;
                am.Diagnoses = request.Diagnoses ?? new List<S3CDiagnosis>();
                am.Cyphers = request.Cyphers;
                am.PCNs = request.PCNs;
                am.ATCs = request.ATCs;
                am.DateToCheck = request.Date;
                am.ATCToCheck = atc;
                am.PCNToCheck = pcn;
                if (!am.HasRuleFor(request.AMContext, request.Date)) continue;
                S3CRules rules = am.GetRulesFor(request.AMContext, request.Date);
                List<S3CResult> found = new List<S3CResult>();
                foreach (var list in rules.MTLSortedByPriority)
                    foreach (me_too_regelung_typ rule in list.me_too_regelung.Where(r => IsValid(r.service_tmr, request.Date) && am.CheckRuleCriterias(r)))
                        found.AddRange(rule.me_too.Where(d => Names(d.ItemsElementName, d.Items, atc, pcn)).Select(d => am.GetResult(list, d)));
                foreach (var list in rules.IMLSortedByPriority)
                    found.AddRange(list.infomassnahmenregelung.Where(r => IsValid(r.service_tmr, request.Date) && am.CheckRuleCriterias(r)).Select(r => am.GetResult(list, r)));
                foreach (var list in rules.RLSortedByPriority)
                    foreach (rabattlisten_regelung_typ rule in list.rabattliste.Where(r => IsValid(r.service_tmr, request.Date) && am.CheckRuleCriterias(r)))
                        found.AddRange(rule.verordnungen.Where(d => Names(d.ItemsElementName, d.Items, atc, pcn)).Select(d => am.GetResult(list, d)));
                foreach (var list in rules.IMMSortedByPriority)
                    foreach (imm_regelung_typ rule in list.immliste.Where(r => IsValid(r.service_tmr, request.Date) && am.CheckRuleCriterias(r)))
                        found.AddRange(rule.verordnungen.Where(d => Names(d.ItemsElementName, d.Items, atc, pcn)).Select(d => am.GetResult(list, d)));
                foreach (S3CResult result in found)
                {
                    result.Contract = this;
                    results.Results.Add(result);
                }
            }
            return results;
        }

        /// <summary>The AM documents valid at the date (by their link's period; a document without a link: always).</summary>
        private IEnumerable<S3CAMContainer> AMDocumentsAt(DateTime date)
        {
            if (AM == null) return Enumerable.Empty<S3CAMContainer>();
            return AM.OfType<S3CAMContainer>().Where(am => am.AM != null && am.AM.body != null && am.AM.body.geltungsbereich_kv != null
                && am.AM.body.geltungsbereich_kv.arzneimittelvereinbarungen != null
                && (am.DocumentLink == null || am.DocumentLink.service_tmr == null || S3CTools.DateInRange(am.DocumentLink.service_tmr.V, date)));
        }

        private static bool IsValid(service_tmr_typ period, DateTime date)
        {
            return period == null || S3CTools.DateInRange(period.V, date);
        }

        /// <summary>The drugs of a rule (element kinds beside their codes) name the PCN (pzn) or the ATC (atc4, atc5) equally.</summary>
        private static bool Names(Array kinds, medicine_form_imm_type[] drugs, S3CATC atc, S3CPCN pcn)
        {
            if (kinds == null || drugs == null) return false;
            for (int i = 0; i < kinds.Length && i < drugs.Length; i++)
            {
                string kind = kinds.GetValue(i).ToString();
                if (pcn != null && kind == "pzn" && drugs[i].V == pcn.PCN) return true;
                if (atc != null && (kind == "atc4" || kind == "atc5") && drugs[i].V == atc.ATC) return true;
            }
            return false;
        }

        /// <summary>Adds the details of each pzn of the drugs that is one of the PCNs.</summary>
        private static void AddListedPCNs(List<S3CPCN> details, List<S3CPCN> pcns, medicine_form_imm_type[] drugs, int rebated, int meToo)
        {
            if (drugs == null) return;
            foreach (pzn listed in drugs.OfType<pzn>().Where(p => pcns.Exists(r => r.PCN == p.V)))
                S3CTools.AddPCNDetails(details, listed, rebated, meToo);
        }

        /// <summary>The BQ documents linked for the care-provider group and valid at the date (a document without a link: always).</summary>
        private IEnumerable<S3CBQContainer> BQDocumentsFor(string careProviderGroup, DateTime date)
        {
            if (BQ == null) return Enumerable.Empty<S3CBQContainer>();
            return BQ.OfType<S3CBQContainer>().Where(bq => bq.DocumentLink == null || S3CTools.DocumentLinkIsMatching(bq.DocumentLink, enum_dokumentenverweis_typ.behandlungsqualitaet, careProviderGroup, date));
        }

        /// <summary>
        /// The insurant criteria documents valid at the date (by their link's period) whose insurer
        /// assignment lists the IK.
        /// </summary>
        private IEnumerable<kriterien> InsurantCriteriaOf(string ik, DateTime date)
        {
            if (CriteriasInsurant == null) return Enumerable.Empty<kriterien>();
            return CriteriasInsurant
                .Where(c => c.Criteria != null && (c.DocumentLink == null || c.DocumentLink.service_tmr == null || S3CTools.DateInRange(c.DocumentLink.service_tmr.V, date)))
                .Select(c => c.Criteria)
                .Where(k => k.kassen_ik_zuordung != null && (k.kassen_ik_zuordung.V == ik
                    || (k.kassen_ik_zuordung.zugeordnete_ik != null && k.kassen_ik_zuordung.zugeordnete_ik.Any(assigned => assigned.V == ik))));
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
