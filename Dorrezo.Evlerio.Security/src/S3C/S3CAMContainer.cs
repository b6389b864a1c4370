/*
 * Holds one parsed drug-agreement document together with the prescription context it is checked
 * against: patient, drug codes (ATC and PZN), diagnoses and a reference date. HasRuleFor answers
 * yes or no for one rule context (MeToo, information, rebate or IMM lists) on a given date.
 * GetRulesFor collects the lists of that context that contain a qualifying rule.
 * CheckRuleCriterias tests single rules, and it combines gender, age and diagnosis conditions
 * through CheckForMatch. The GetResult overloads turn a list and one of its entries into an
 * S3CResult with priority, texts, documents and alternatives. The methods share only the object's
 * properties, so AM, Patient, DateToCheck, Diagnoses and the code properties must be set before
 * the methods that read them are called.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Dorrezo.Evlerio.Client.ARV;

namespace Dorrezo.Evlerio.Security.S3C
{
    /// <summary>
    /// Marked [Serializable] so the runtime serializers can write the container; every object it
    /// reaches, including the held agreement document and the context lists, must then be
    /// serializable as well.
    /// </summary>
    [Serializable]
    public class S3CAMContainer : S3CDocumentLinkContainer
    {
        #region Fields (1) 

        /// <summary>
        /// Backing field for AM. Every rule lookup reaches the agreement lists through this
        /// document's body.geltungsbereich_kv.
        /// </summary>
        private arv_root_typ _AM;

        #endregion Fields 

        #region Constructors (2) 

        /// <summary>
        /// Leaves AM null. HasRuleFor and GetRulesFor dereference AM.body without a check, so AM
        /// must be assigned before either is called.
        /// </summary>
        public S3CAMContainer()
            : base()
        {
        }

        /// <summary>
        /// Stores the agreement document and passes criteriaType on to the base link container.
        /// Patient, the code properties, Diagnoses and DateToCheck are not set here; they must be
        /// assigned before conditions are evaluated.
        /// </summary>
        public S3CAMContainer(arv_root_typ am, dokument_verweis_typ criteriaType)
            : base(criteriaType)
        {
            _AM = am;
        }

        #endregion Constructors 

        #region Properties (10) 

        /// <summary>
        /// Replacing the document changes what later calls to HasRuleFor and GetRulesFor search;
        /// nothing cached depends on it.
        /// </summary>
        public arv_root_typ AM
        {
            get { return _AM; }
            set { _AM = value; }
        }

        public S3CCareProvider CareProvider
        {
            get;
            set;
        }

        /// <summary>
        /// Read without null checks by CheckGender, CheckAge and CheckATC, so it must be set before
        /// any rule with gender, age or time-range conditions is evaluated.
        /// </summary>
        public S3CPatient Patient
        {
            get;
            set;
        }

        /// <summary>
        /// HasPCN uses this list as a fallback, and CheckATC searches it with Exists and FindAll,
        /// which requires it to be non-null there.
        /// </summary>
        public List<S3CPCN> PCNs
        {
            get;
            set;
        }

        /// <summary>
        /// Consulted by HasATC only when ATCToCheck carries no code.
        /// </summary>
        public List<S3CATC> ATCs
        {
            get;
            set;
        }

        /// <summary>
        /// Reference date for CheckAge. It is separate from the date argument that HasRuleFor and
        /// GetRulesFor use to filter rule validity periods, so the two can differ.
        /// </summary>
        public DateTime DateToCheck
        {
            get;
            set;
        }

        /// <summary>
        /// The single PZN that CheckRuleCriterias(verweis_dokument_typ) compares against rule
        /// entries by exact string equality.
        /// </summary>
        public S3CPCN PCNToCheck
        {
            get;
            set;
        }

        /// <summary>
        /// The single ATC code that CheckRuleCriterias(verweis_dokument_typ) compares against atc4
        /// and atc5 entries by exact string equality.
        /// </summary>
        public S3CATC ATCToCheck
        {
            get;
            set;
        }

        public Boolean HasATC
        {
            get
            {
                // The conditional operator binds loosest, so this reads as: a non-empty ATCToCheck
                // code gives true; otherwise the result is true only when ATCs is non-null and has
                // at least one entry. Example: ATCToCheck null and ATCs with two entries gives
                // true; ATCToCheck with an empty code and an empty ATCs gives false.
                return ATCToCheck != null && !string.IsNullOrEmpty(ATCToCheck.ATC) ? true : ATCs != null && ATCs.Count>0;
            }
        }

        public Boolean HasPCN
        {
            get
            {
                // Same precedence as HasATC: a non-empty PCNToCheck code wins; otherwise PCNs must
                // be non-null and non-empty. Example: PCNToCheck null and PCNs null gives false.
                return PCNToCheck != null && !string.IsNullOrEmpty(PCNToCheck.PCN) ? true : PCNs != null && PCNs.Count > 0;
            }
        }

        /// <summary>
        /// Searched by CheckDiagnosis with Exists, so it must be non-null as soon as a condition
        /// carries a non-empty diagnosis list.
        /// </summary>
        public List<S3CDiagnosis> Diagnoses
        {
            get;
            set;
        }

        public List<S3CCypher> Cyphers
        {
            get;
            set;
        }

        #endregion Properties 

        #region Methods (14) 

        /// <summary>
        /// Returns true when one list of the chosen context contains a rule that applies on date
        /// and has at least one entry tagged atc4 or atc5 while HasATC is true, or tagged pzn while
        /// HasPCN is true. Only the presence of container codes is tested here; the code values are
        /// compared in CheckRuleCriterias. A missing geltungsbereich_kv or
        /// arzneimittelvereinbarungen, an unknown context, or lists without rules all give false.
        /// </summary>
        public bool HasRuleFor(S3CAMContext context, DateTime date)
        {
            // Set only on a hit. Each loop level tests it after its inner loop, so a single hit
            // ends every enclosing loop and the method returns at once.
            bool b_ret = false;


            // Both nodes may be absent in a document and are checked. AM and AM.body themselves
            // are dereferenced without a check.
            if (this.AM.body.geltungsbereich_kv != null &&
            this.AM.body.geltungsbereich_kv.arzneimittelvereinbarungen != null)
            {
                // This local shadows the AM property for the rest of the block: inside the switch,
                // AM means the agreement node, not the root document.
                geltungsbereich_kvArzneimittelvereinbarungen AM = this.AM.body.geltungsbereich_kv.arzneimittelvereinbarungen;
                switch (context)
                {
                    case S3CAMContext.MeToo:
                        // A null or empty me_too_liste skips this context entirely, leaving b_ret
                        // false.
                        if (AM.me_too_liste != null && AM.me_too_liste.Length > 0)
                        {
                            foreach (geltungsbereich_kvArzneimittelvereinbarungenMe_too_liste MeTooListe in AM.me_too_liste)
                            {
                                if (MeTooListe.me_too_regelung != null && MeTooListe.me_too_regelung.Length > 0)
                                {
                                    foreach (me_too_regelung_typ MeTooRule in MeTooListe.me_too_regelung)
                                    {
                                        // A rule without service_tmr applies on every date;
                                        // otherwise S3CTools.DateInRange decides whether the
                                        // requested date lies in the rule's period.
                                        if ((MeTooRule.service_tmr == null ||
                                             S3CTools.DateInRange(MeTooRule.service_tmr.V, date)))
                                        {

                                            // me_too and ItemsElementName are iterated without
                                            // null checks, so any rule that passes the date filter
                                            // must carry both arrays.
                                            foreach (me_too_regelung_typMe_too MeTooRuleItem in MeTooRule.me_too)
                                            {
                                                // ItemsElementName tags what kind of code each entry
                                                // holds. Only the atc5, atc4 and pzn tags can set
                                                // the result; entries with any other tag are passed
                                                // over.
                                                foreach (ItemsChoiceType5 ict in MeTooRuleItem.ItemsElementName)
                                                {
                                                    switch (ict)
                                                    {
                                                        case ItemsChoiceType5.atc5:
                                                            if (HasATC)
                                                                b_ret = true;
                                                            break;
                                                        case ItemsChoiceType5.atc4:
                                                            if (HasATC)
                                                                b_ret = true;
                                                            break;
                                                        case ItemsChoiceType5.pzn:
                                                            if (HasPCN)
                                                                b_ret = true;
                                                            break;
                                                    }
                                                    // These checks cascade outward: once b_ret is true,
                                                    // the tag, item, rule and list loops each stop in
                                                    // turn.
                                                    if (b_ret) break;
                                                }
                                                if (b_ret) break;
                                            }
                                        }
                                        if (b_ret) break;
                                    }
                                }
                                if (b_ret) break; 
                            }
                        }
                        break;
                    // Information-measure rules are verweis_dokument_typ entries tagged directly
                    // by ItemsElementName, so this branch has one loop level fewer than the MeToo
                    // branch.
                    case S3CAMContext.InformationList:
                        if (AM.infomassnahmen_liste != null &&
               AM.infomassnahmen_liste.Length > 0)
                        {
                            foreach (geltungsbereich_kvArzneimittelvereinbarungenInfomassnahmen_liste IML in AM.infomassnahmen_liste)
                            {
                                if (IML.infomassnahmenregelung != null && IML.infomassnahmenregelung.Length > 0)
                                {
                                    foreach (verweis_dokument_typ IMLRule in IML.infomassnahmenregelung)
                                    {
                                        // The same validity filter as for MeToo rules: no
                                        // service_tmr means the rule applies on any date.
                                        if ((IMLRule.service_tmr == null || S3CTools.DateInRange(IMLRule.service_tmr.V, date)))
                                        {
                                            foreach (ItemsChoiceType26 ict in IMLRule.ItemsElementName)
                                            {
                                                switch (ict)
                                                {
                                                    case ItemsChoiceType26.atc5:
                                                        if (HasATC)
                                                            b_ret = true;
                                                        break;
                                                    case ItemsChoiceType26.atc4:
                                                        if (HasATC)
                                                            b_ret = true;
                                                        break;
                                                    case ItemsChoiceType26.pzn:
                                                        if (HasPCN)
                                                            b_ret = true;
                                                        break;
                                                }
                                                if (b_ret) break;
                                            }

                                            
                                        }

                                        if (b_ret) break;
                                    }
                                }
                                if (b_ret) break; 
                            }
                        }
                        break;
                    // Rebate rules keep their codes inside verordnungen entries, each with its own
                    // ItemsElementName array, which adds one loop level.
                    case S3CAMContext.RebateList:
                        if (AM.rabatt_liste != null &&
                AM.rabatt_liste.Length > 0)
                        {
                            foreach (geltungsbereich_kvArzneimittelvereinbarungenRabatt_liste RL in AM.rabatt_liste)
                            {
                                if (RL.rabattliste != null && RL.rabattliste.Length > 0)
                                {
                                    foreach (rabattlisten_regelung_typ RLRule in RL.rabattliste)
                                    {
                                        if ((RLRule.service_tmr == null || S3CTools.DateInRange(RLRule.service_tmr.V, date)))
                                        {
                                            // verordnungen is iterated without a null check, so a
                                            // rebate rule valid on the date must have it.
                                            foreach (rabattlisten_regelung_typVerordnungen RLRuleValues in RLRule.verordnungen)
                                            {
                                                foreach (ItemsChoiceType7 ict in RLRuleValues.ItemsElementName)
                                                {
                                                    switch (ict)
                                                    {
                                                        case ItemsChoiceType7.atc5:
                                                            if (HasATC)
                                                                b_ret = true;
                                                            break;
                                                        case ItemsChoiceType7.atc4:
                                                            if (HasATC)
                                                                b_ret = true;
                                                            break;
                                                        case ItemsChoiceType7.pzn:
                                                            if (HasPCN)
                                                                b_ret = true;
                                                            break;
                                                    }
                                                    if (b_ret) break;
                                                }

                                                if (b_ret) break;
                                            }
                                        }

                                        if (b_ret) break;
                                    }
                                }
                                if (b_ret) break; 
                            }
                        }
                        break;
                    // Same shape as the rebate branch, using imm_regelung_typ and its verordnungen
                    // entries.
                    case S3CAMContext.IMM:
                        if (AM.imm_liste != null && AM.imm_liste.Length > 0)
                        {
                            foreach (geltungsbereich_kvArzneimittelvereinbarungenImm_liste IMMList in AM.imm_liste)
                            {
                                if (IMMList.immliste != null && IMMList.immliste.Length > 0)
                                {
                                    foreach (imm_regelung_typ IMMReg in IMMList.immliste)
                                    {
                                        if ((IMMReg.service_tmr == null || S3CTools.DateInRange(IMMReg.service_tmr.V, date)))
                                        {
                                            foreach (imm_regelung_typVerordnungen IMMRegVal in IMMReg.verordnungen)
                                            {
                                                foreach (ItemsChoiceType13 ict in IMMRegVal.ItemsElementName)
                                                {
                                                    switch (ict)
                                                    {
                                                        case ItemsChoiceType13.atc5:
                                                            if (HasATC)
                                                                b_ret = true;
                                                            break;
                                                        case ItemsChoiceType13.atc4:
                                                            if (HasATC)
                                                                b_ret = true;
                                                            break;
                                                        case ItemsChoiceType13.pzn:
                                                            if (HasPCN)
                                                                b_ret = true;
                                                            break;
                                                    }
                                                    if (b_ret) break;
                                                }

                                                if (b_ret) break;
                                            }
                                        }

                                        if (b_ret) break;
                                    }
                                }
                                if (b_ret) break; 
                            }
                        }
                        break;
                    // Any other context value leaves b_ret false.
                    default:
                        break;
                }

            }


            return b_ret;
        }

        /// <summary>
        /// Walks the same structure as HasRuleFor, but visits every list of the chosen context
        /// instead of stopping at the first hit. Each list whose first qualifying rule entry is
        /// found goes into the matching S3CRules collection (MTL, IML, RL or IMM). The list node is
        /// added, not the rule that matched, so callers pick the rule inside it themselves. A
        /// missing agreement node or an unknown context leaves the returned object as freshly
        /// constructed.
        /// </summary>
        public S3CRules GetRulesFor(S3CAMContext context, DateTime date)
        {
            // Created before any check so that every path returns an object, never null.
            S3CRules s3cRet = new S3CRules();

            if (this.AM.body.geltungsbereich_kv != null &&
                this.AM.body.geltungsbereich_kv.arzneimittelvereinbarungen != null)
            {
                geltungsbereich_kvArzneimittelvereinbarungen AM = this.AM.body.geltungsbereich_kv.arzneimittelvereinbarungen;
                switch (context)
                {
                    case S3CAMContext.MeToo:
                        if (AM.me_too_liste != null && AM.me_too_liste.Length > 0)
                        {
                            foreach (geltungsbereich_kvArzneimittelvereinbarungenMe_too_liste MeTooListe in AM.me_too_liste)
                            {
                                // Reset for each list, so lists are judged independently and each
                                // is added at most once. The breaks below end the scan of the
                                // current list right after it is added; the outer foreach then
                                // continues with the next list.
                                Boolean bFound = false;
                                if (MeTooListe.me_too_regelung != null && MeTooListe.me_too_regelung.Length > 0)
                                {
                                    foreach (me_too_regelung_typ MeTooRule in MeTooListe.me_too_regelung)
                                    {
                                        // No service_tmr means the rule applies on every date;
                                        // otherwise the period must contain date.
                                        if ((MeTooRule.service_tmr == null ||
                                             S3CTools.DateInRange(MeTooRule.service_tmr.V, date)))
                                        {

                                            foreach (me_too_regelung_typMe_too MeTooRuleItem in MeTooRule.me_too)
                                            {
                                                foreach (ItemsChoiceType5 ict in MeTooRuleItem.ItemsElementName)
                                                {
                                                    switch (ict)
                                                    {
                                                        case ItemsChoiceType5.atc5:
                                                            if (HasATC)
                                                                bFound = true;
                                                            break;
                                                        case ItemsChoiceType5.atc4:
                                                            if (HasATC)
                                                                bFound = true;
                                                            break;
                                                        case ItemsChoiceType5.pzn:
                                                            if (HasPCN)
                                                                bFound = true;
                                                            break;
                                                    }
                                                    // The list is added the moment the first qualifying
                                                    // tag is seen. Example: a list with two valid rules,
                                                    // both tagged pzn, while HasPCN is true, is added
                                                    // once, when the first tag of the first rule is
                                                    // reached.
                                                    if (bFound)
                                                    {
                                                        s3cRet.MTL.Add(MeTooListe);
                                                        break;
                                                    }
                                                }
                                                if (bFound) break;
                                            }
                                        }
                                        if (bFound) break;
                                    }
                                }
                            }
                        }
                        break;
                    case S3CAMContext.InformationList:
                        if (AM.infomassnahmen_liste != null &&
               AM.infomassnahmen_liste.Length > 0)
                        {
                            foreach (geltungsbereich_kvArzneimittelvereinbarungenInfomassnahmen_liste IML in AM.infomassnahmen_liste)
                            {
                                // Per-list flag, as in the MeToo branch.
                                Boolean bFound = false;
                                if (IML.infomassnahmenregelung != null && IML.infomassnahmenregelung.Length > 0)
                                {
                                    // This foreach has no braces; its body is the if block that
                                    // follows. The break at the end of that block therefore leaves
                                    // the rule loop, not the list loop.
                                    foreach (verweis_dokument_typ IMLRule in IML.infomassnahmenregelung)
                                        if ((IMLRule.service_tmr == null || S3CTools.DateInRange(IMLRule.service_tmr.V, date)))
                                        {
                                            foreach (ItemsChoiceType26 ict in IMLRule.ItemsElementName)
                                            {
                                                switch (ict)
                                                {
                                                    case ItemsChoiceType26.atc5:
                                                        if (HasATC)
                                                            bFound = true;
                                                        break;
                                                    case ItemsChoiceType26.atc4:
                                                        if (HasATC)
                                                            bFound = true;
                                                        break;
                                                    case ItemsChoiceType26.pzn:
                                                        if (HasPCN)
                                                            bFound = true;
                                                        break;
                                                }
                                                if (bFound)
                                                {
                                                    // Adds the information list node itself; a caller
                                                    // pairs it with one of its rules when calling
                                                    // GetResult.
                                                    s3cRet.IML.Add(IML);
                                                    break;
                                                }
                                            }
                                            if (bFound) break;
                                        }
                                }
                            }
                        }
                        break;
                    case S3CAMContext.RebateList:
                        if (AM.rabatt_liste != null &&
                AM.rabatt_liste.Length > 0)
                        {
                            foreach (geltungsbereich_kvArzneimittelvereinbarungenRabatt_liste RL in AM.rabatt_liste)
                            {
                                // Per-list flag: each rebate list is added at most once.
                                Boolean bFound = false;
                                if (RL.rabattliste != null && RL.rabattliste.Length > 0)
                                {
                                    foreach (rabattlisten_regelung_typ RLRule in RL.rabattliste)
                                    {
                                        if ((RLRule.service_tmr == null || S3CTools.DateInRange(RLRule.service_tmr.V, date)))
                                        {
                                            foreach (rabattlisten_regelung_typVerordnungen RLRuleValues in RLRule.verordnungen)
                                            {
                                                foreach (ItemsChoiceType7 ict in RLRuleValues.ItemsElementName)
                                                {
                                                    switch (ict)
                                                    {
                                                        case ItemsChoiceType7.atc5:
                                                            if (HasATC)
                                                                bFound = true;
                                                            break;
                                                        case ItemsChoiceType7.atc4:
                                                            if (HasATC)
                                                                bFound = true;
                                                            break;
                                                        case ItemsChoiceType7.pzn:
                                                            if (HasPCN)
                                                                bFound = true;
                                                            break;
                                                    }
                                                    if (bFound)
                                                    {
                                                        // The rebate list is added on its first qualifying
                                                        // entry, and the breaks then move on to the next
                                                        // rebate list.
                                                        s3cRet.RL.Add(RL);
                                                        break;
                                                    }
                                                }
                                                if (bFound) break;
                                            }
                                        }

                                        if (bFound) break;
                                    }
                                }
                            }
                        }
                        break;
                    case S3CAMContext.IMM:
                        if (AM.imm_liste != null && AM.imm_liste.Length > 0)
                        {
                            foreach (geltungsbereich_kvArzneimittelvereinbarungenImm_liste IMMList in AM.imm_liste)
                            {
                                // Per-list flag: each IMM list is added at most once.
                                Boolean bFound = false;
                                if (IMMList.immliste != null && IMMList.immliste.Length > 0)
                                {
                                    foreach (imm_regelung_typ IMMReg in IMMList.immliste)
                                    {
                                        if ((IMMReg.service_tmr == null || S3CTools.DateInRange(IMMReg.service_tmr.V, date)))
                                        {
                                            foreach (imm_regelung_typVerordnungen IMMRegVal in IMMReg.verordnungen)
                                            {
                                                foreach (ItemsChoiceType13 ict in IMMRegVal.ItemsElementName)
                                                {
                                                    switch (ict)
                                                    {
                                                        case ItemsChoiceType13.atc5:
                                                            if (HasATC)
                                                                bFound = true;
                                                            break;
                                                        case ItemsChoiceType13.atc4:
                                                            if (HasATC)
                                                                bFound = true;
                                                            break;
                                                        case ItemsChoiceType13.pzn:
                                                            if (HasPCN)
                                                                bFound = true;
                                                            break;
                                                    }
                                                    if (bFound) {
                                                        // The IMM list node is added on its first qualifying
                                                        // entry; remaining rules of that list are not
                                                        // inspected.
                                                        s3cRet.IMM.Add(IMMList); 
                                                        break;
                                                    }
                                                }
                                                if (bFound) break;
                                            }
                                        }

                                        if (bFound) break;
                                    }
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }
            }

            return s3cRet;
        }


        /// <summary>
        /// Prüft, ob eine Rule für den im Container verfügbaren Kontext zutrifft
        /// </summary>
        /// <param name="rule"></param>
        /// <returns></returns>
        public Boolean CheckRuleCriterias(verweis_dokument_typ rule)
        {
            // Works in two stages. First a positive code entry equal to the container's code must
            // be found; only then must every condition in bedingungs_liste hold.
            Boolean bRetVal = false;

            // Items and ItemsElementName are parallel arrays indexed by i, and the tag says
            // whether Items[i] holds an ATC (atc4 or atc5) or a PZN. An entry counts only when its
            // value equals ATCToCheck.ATC or PCNToCheck.PCN exactly and its einschluss flag is
            // true. Example: ATCToCheck.ATC "C07AB" and an atc5 entry with V "C07AB" and
            // einschluss true sets bRetVal and stops the scan.
            for (int i = 0; i < rule.Items.Length; i++)
            {
                if (rule.ItemsElementName[i].Equals(ItemsChoiceType26.atc4))
                    if ((ATCToCheck != null && !string.IsNullOrEmpty(ATCToCheck.ATC) && rule.Items[i].V.Equals(ATCToCheck.ATC) && rule.Items[i].einschluss))
                        bRetVal = true;
                if (rule.ItemsElementName[i].Equals(ItemsChoiceType26.atc5))
                    if ((ATCToCheck != null && !string.IsNullOrEmpty(ATCToCheck.ATC) && rule.Items[i].V.Equals(ATCToCheck.ATC) && rule.Items[i].einschluss))
                        bRetVal = true;
                if (rule.ItemsElementName[i].Equals(ItemsChoiceType26.pzn))
                    if ((PCNToCheck != null && !string.IsNullOrEmpty(PCNToCheck.PCN) && rule.Items[i].V.Equals(PCNToCheck.PCN) && rule.Items[i].einschluss))
                        bRetVal = true;
                if (bRetVal) break;
            }

            // Without a code hit the conditions are never examined and the result stays false.
            if (bRetVal)
            {
                if (rule.bedingungs_liste != null)
                {
                    // Starts true and is ANDed with each condition's outcome. The first failing
                    // condition ends the loop, so every condition must pass. An empty list leaves
                    // it true.
                    Boolean tmp_val =true; ;
                    foreach (bedingung_typBedingung val in rule.bedingungs_liste)
                    {
                        tmp_val &= CheckForMatch(val);
                        if (!tmp_val)
                            break;
                    }
                    bRetVal = tmp_val;
                } else
                {
                    // A rule with no condition list passes as soon as a code matched.
                    bRetVal = true;
                }
            }


            return bRetVal;
        }

        public Boolean CheckRuleCriterias(me_too_regelung_typ rule)
        {
            // Unlike the verweis_dokument_typ overload, this one evaluates only conditions, never
            // codes. Code matching for MeToo rules happens in HasRuleFor and GetRulesFor.
            Boolean bRetVal = false;
            if (rule.bedingungs_liste != null)
            {
                // All conditions must pass, and the first failure stops the loop. A null list
                // gives true, and so does an empty list, because the loop body never runs.
                Boolean tmp_val = true; ;
                foreach (bedingung_typBedingung val in rule.bedingungs_liste)
                {
                    tmp_val &= CheckForMatch(val);
                    if (!tmp_val)
                        break;
                }
                bRetVal = tmp_val;
            }
            else
            {
                bRetVal = true;
            }

            return bRetVal;
        }

        public Boolean CheckRuleCriterias(rabattlisten_regelung_typ rule)
        {
            // Same condition-only evaluation as the MeToo overload, applied to rebate rules.
            Boolean bRetVal = false;
            if (rule.bedingungs_liste != null)
            {
                Boolean tmp_val = true; ;
                foreach (bedingung_typBedingung val in rule.bedingungs_liste)
                {
                    tmp_val &= CheckForMatch(val);
                    if (!tmp_val)
                        break;
                }
                bRetVal = tmp_val;
            }
            else
            {
                bRetVal = true;
            }

            return bRetVal;
        }

        public Boolean CheckRuleCriterias(imm_regelung_typ rule)
        {
            // Both branches produce true, so for IMM rules the result does not depend on the
            // contents of bedingungs_liste.
            Boolean bRetVal = false;
            if (rule.bedingungs_liste != null)
            {
                Boolean tmp_val = true; ;
                bRetVal = tmp_val;
            }
            else
            {
                bRetVal = true;
            }

            return bRetVal;
        }

        private Boolean CheckGender(bedingung_typBedingung val)
        {
            // Maps the document's gender code to S3CGender (w to f, X to x, the others to the same
            // letter) and compares it with Patient.Gender. An unspecified gender, or an enum value
            // outside the five cases, gives false.
            Boolean bRetVal = false;
            if (val.geschlechtSpecified)
            {
                switch (val.geschlecht)
                {
                    case geschlecht_typ.d:
                        bRetVal = this.Patient.Gender.Equals(S3CGender.d);
                        break;
                    case geschlecht_typ.m:
                        bRetVal = this.Patient.Gender.Equals(S3CGender.m);
                        break;
                    case geschlecht_typ.u:
                        bRetVal = this.Patient.Gender.Equals(S3CGender.u);
                        break;
                    case geschlecht_typ.w:
                        bRetVal = this.Patient.Gender.Equals(S3CGender.f);
                        break;
                    case geschlecht_typ.X:
                        bRetVal = this.Patient.Gender.Equals(S3CGender.x);
                        break;
                }
                // After a match, einschluss false turns the result to false. A non-match is
                // already false, so for an exclusion condition this method returns false either
                // way.
                if (bRetVal)
                    if (!val.einschluss)
                        bRetVal = false;
            }
            return bRetVal;
        }

        private Boolean CheckAge(bedingung_typBedingung val)
        {
            // Tests the patient's age against each altersgrenze range and returns true on the
            // first range that fits. Only ranges whose bezug is GEBURT can fit; KALENDER and
            // VERTRAGSBEGINN leave the flag false. Example: von "18" and an empty bis give the
            // range 18..999, so age 40 matches and age 12 does not.
            Boolean bRetVal = false;
            if (val.altersgrenze != null && val.altersgrenze.Length > 0)
            {
                // Patient and DateToCheck must be set. The age is computed once and reused for
                // every range.
                int iAge = this.Patient.GetAgeAtSpecificDate(DateToCheck);

                Boolean tmp_val = false;
                foreach (zeitraum_complex_typ value in val.altersgrenze)
                {
                    // Min Age
                    int iMinAge = 0;
                    // Max Age
                    int iMaxAge = 999;

                    // int.TryParse writes 0 to its out argument on failure, so a non-numeric von
                    // becomes 0. A non-numeric bis also becomes 0, which leaves only ages of 0 or
                    // below in range.
                    if (!string.IsNullOrEmpty(value.von))
                        int.TryParse(value.von, out iMinAge);
                    if (!string.IsNullOrEmpty(value.bis))
                        int.TryParse(value.bis, out iMaxAge);

                    switch (value.bezug)
                    {
                        case bezug_typ.GEBURT:
                            tmp_val = iAge >= iMinAge && iAge <= iMaxAge;
                            break;
                        case bezug_typ.KALENDER:
                            break;
                        case bezug_typ.VERTRAGSBEGINN:
                            break;
                    }
                    // With einschluss false a fitting range becomes a non-match, so an exclusion
                    // condition never makes this method return true.
                    if (tmp_val && !val.einschluss)
                        tmp_val = false;
                    // A fitting range ends the loop. A non-fitting one leaves tmp_val false, so
                    // each range starts from false.
                    if (tmp_val) break;
                }
                bRetVal = tmp_val;
            }
            return bRetVal;
        }

        private Boolean CheckDiagnosis(bedingung_typBedingung val)
        {
            // Each diagnose_oder_liste entry is an OR group of diagnoses, and all groups must be
            // satisfied. With einschluss true a group is satisfied when one of its diagnoses is in
            // Diagnoses; with einschluss false it is satisfied when none is. A null or empty outer
            // list gives false.
            Boolean bRetVal = false;
            if (val.diagnose_oder_liste != null && val.diagnose_oder_liste.Length > 0)
            {
                Boolean tmp_val = true;
                foreach (bedingung_typBedingungDiagnose_oder_liste item in val.diagnose_oder_liste)
                {
                    Boolean Found = false;
                    // A group whose diagnose array is null keeps Found false and so makes the
                    // whole check fail.
                    if (item.diagnose != null)
                    {
                        foreach (diagnose_typ diagnose in item.diagnose)
                        {
                            // A container diagnosis matches when its ICD equals the document's V,
                            // its DD and SL agree whenever the document specifies them (SL
                            // compared in its string form), and its DS equals the document's DS as
                            // a string. Example: a document entry with V "J45" and no DD or SL
                            // matches a container diagnosis with ICD "J45" and the same DS,
                            // whatever its DD.
                            if (Diagnoses.Exists(p =>
                                    p.ICD.Equals(diagnose.V) &&
                                    (!diagnose.DDSpecified || (diagnose.DDSpecified && p.DD.Equals(diagnose.DD))) &&
                                     (!diagnose.SLSpecified || (diagnose.SLSpecified && p.SL.Equals(diagnose.SL.ToString()))) &&
                                     p.DS.Equals(diagnose.DS.ToString())))
                            {
                                Found = true;
                                break;
                            }
                        }


                        // Turns the raw hit into the group's outcome: inclusion keeps the hit as
                        // it is, exclusion inverts it. Example: einschluss false and no hit gives
                        // Found true; einschluss false and a hit gives false.
                        if (Found)
                        {
                            if(item.einschluss)
                            {
                            } else if (!item.einschluss)
                            {
                                Found = false;
                            }
                        }
                        else
                        {
                            if (item.einschluss)
                            {
                                Found = false;
                            }
                            else if (!item.einschluss)
                            {
                                Found = true;
                            }
                        }
                    }

                    // ANDs this group in; the first unsatisfied group ends the loop and the check
                    // returns false.
                    tmp_val &= Found;
                    if (!tmp_val)
                        break;
                }

                bRetVal = tmp_val;
            }
            return bRetVal;
        }
        private Boolean CheckATC(vp_icd_typ val, ItemsChoiceType2 checkFor)
        {
            // Compares the code in val.icd.V against the PCN codes in PCNs, where a "%" acts as a
            // wildcard. Only the eq operator is handled; any other checkFor value returns false.
            // With a zeitraum, a matching PCN also needs its date, mapped through
            // GetNecessaryDatetime for the range's bezug, to lie in that range. Without a
            // zeitraum, any matching PCN suffices.
            Boolean bRetVal = false;
            string atc = val.icd.V;
            Boolean isLike = false;
            // Everything from the first "%" on is cut, and the rest becomes a prefix. Example:
            // "AB%" turns into prefix "AB" and matches a PCN "AB123"; "AB" without "%" matches
            // only "AB" exactly.
            if (atc.Contains("%"))
            {
                atc = atc.Substring(0, atc.IndexOf("%"));
                isLike = true;
            }

            // && binds tighter than ||, so each predicate reads as an exact comparison when isLike
            // is false, or a prefix comparison when it is true. FindAll below repeats the same
            // predicate to visit every match.
            if (checkFor == ItemsChoiceType2.eq && (this.PCNs.Exists(p => !isLike && p.PCN.Equals(atc) || isLike && p.PCN.StartsWith(atc))))
            {
                foreach (S3CPCN pcn in this.PCNs.FindAll(p => !isLike && p.PCN.Equals(atc) || isLike && p.PCN.StartsWith(atc)))
                {
                    if (pcn != null && val.zeitraum != null)
                    {
                        // The range's bezug chooses which date GetNecessaryDatetime derives from
                        // the PCN date and Patient, and IsDateTimeRangeMatch then checks that date
                        // against the zeitraum.
                        bRetVal = S3CTools.IsDateTimeRangeMatch(S3CTools.GetNecessaryDatetime(val.zeitraum.bezug, pcn.Date, this.Patient), val.zeitraum);
                    }
                    else if (pcn != null)
                    {
                        bRetVal = true;
                    }
                    // Stops at the first PCN that satisfies the range; later PCNs with the same
                    // code are not checked.
                    if (bRetVal) break;
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Prüft, ob die Bedingungen (Geschlecht, Alter, Diagnosen) einer Regel zutreffen.
        /// </summary>
        /// <param name="require"></param>
        /// <returns></returns>
        private Boolean CheckForMatch(bedingung_typBedingung require)
        {
            // Only the conditions present in the document are evaluated. Each outcome is recorded
            // so that an absent part can be told apart from a failed one when the results are
            // combined.
            int isGenderCheck = 0;
            int isAgeCheck = 0;
            int isDiagCheck = 0;

            // 0 = notcheckt
            // 1 = false
            // 2 = true

            if (require.geschlechtSpecified)
                if (CheckGender(require))
                    isGenderCheck = 2;
                else
                    isGenderCheck = 1;

            // The age check runs only for a non-empty altersgrenze array, matching the guard
            // inside CheckAge.
            if (require.altersgrenze != null && require.altersgrenze.Length > 0)
            {
                if (CheckAge(require))
                    isAgeCheck = 2;
                else
                    isAgeCheck = 1;
            }
            if (require.diagnose_oder_liste != null && require.diagnose_oder_liste.Length > 0)
            {
                if (CheckDiagnosis(require))
                    isDiagCheck = 2;
                else
                    isDiagCheck = 1;
            }

            // Combining the outcomes: any recorded failure sets the result to false, a pass leaves
            // it unchanged (&= true has no effect), and an absent check is ignored. Example:
            // gender passed (2), age absent (0), diagnosis failed (1) gives false; gender passed
            // with the rest absent gives true.
            Boolean bRetVal = true;

            switch (isGenderCheck)
            {
                case 0:
                    break;
                case 1:
                    bRetVal = false;
                    break;
                case 2:
                    bRetVal &= true;
                    break;
            }
            switch (isAgeCheck)
            {
                case 0:
                    break;
                case 1:
                    bRetVal = false;
                    break;
                case 2:
                    bRetVal &= true;
                    break;
            }
            switch (isDiagCheck)
            {
                case 0:
                    break;
                case 1:
                    bRetVal = false;
                    break;
                case 2:
                    bRetVal &= true;
                    break;
            }

            // A condition with none of the three parts sums to 0 and is rejected. An empty
            // bedingung therefore never matches and makes the CheckRuleCriterias overloads that
            // use it return false.
            if (isGenderCheck + isAgeCheck + isDiagCheck == 0)
                bRetVal = false;
            return bRetVal;
        }

        #endregion Methods 



        /// <summary>
        /// Returns null when rule is null. The priority defaults to 999999 when the field is
        /// absent or its prioritaet string fails to parse.
        /// </summary>
        public S3CResult GetResult(geltungsbereich_kvArzneimittelvereinbarungenInfomassnahmen_liste rule, verweis_dokument_typ val)
        {
            // Builds the result for an information-list rule. The priority comes from the list,
            // one text from warnhinweis_pvs, and one S3CRuleDocument per verweis_dokument entry
            // with that entry's V as its title.
            S3CResult ret = null;

            if (rule != null)
            {
                ret = new S3CResult();
                ret.Priority = S3CTools.ParsePriority(rule.prioritaet);
                if (val != null)
                {
                    if (val.warnhinweis_pvs != null)
                    {
                        S3CRuleText sxt = new S3CRuleText();
                        // Keywords are copied in document order. A null or empty schlagwort array
                        // leaves KeyWords as S3CRuleText created it.
                        if (val.warnhinweis_pvs.schlagwort != null && val.warnhinweis_pvs.schlagwort.Length > 0)
                        {
                            foreach (text_typSchlagwort sw in val.warnhinweis_pvs.schlagwort)
                                sxt.KeyWords.Add(sw.V);
                        }
                        sxt.Text = val.warnhinweis_pvs.V;

                        switch (val.warnhinweis_pvs.textart.V)
                        {
                            case text_typTextartV.F:
                                sxt.KindOfInfo = S3CKindOfInfo.Error;
                                break;
                            case text_typTextartV.H:
                                sxt.KindOfInfo = S3CKindOfInfo.Hint;
                                break;
                            case text_typTextartV.I:
                                sxt.KindOfInfo = S3CKindOfInfo.Info;
                                break;
                            case text_typTextartV.S:
                                sxt.KindOfInfo = S3CKindOfInfo.SilentQuestion;
                                break;
                        }
                        ret.Texts.Add(sxt);
                    }
                }
                // Documents are added even when warnhinweis_pvs is absent, because this block
                // depends only on val and its verweis_dokument array.
                if (val != null && val.verweis_dokument != null && val.verweis_dokument.Length > 0)
                {
                    foreach (verweis_dokument dok in val.verweis_dokument)
                    {
                        S3CRuleDocument docs = new S3CRuleDocument();
                        docs.Title = dok.V;
                        ret.Documents.Add(docs);
                    }
                }
            }

            return ret;
        }

        // Erzeuge ein S3CResult-Ergebnis aus den Einzelregelelementen eines MeToo-List-Dokumentes
        public S3CResult GetResult(geltungsbereich_kvArzneimittelvereinbarungenMe_too_liste rule, me_too_regelung_typMe_too val)
        {
            // Returns null when rule is null. Otherwise the priority comes from the MeToo list,
            // and the text, keywords and kind come from val.text, mapped the same way as in the
            // information-list overload.
            S3CResult ret = null;

            if (rule != null)
            {
                ret = new S3CResult();
                ret.Priority = S3CTools.ParsePriority(rule.prioritaet);
                if (val != null)
                {
                    if (val.text != null)
                    {
                        S3CRuleText sxt = new S3CRuleText();
                        if (val.text.schlagwort != null && val.text.schlagwort.Length > 0)
                        {
                            foreach (text_typSchlagwort sw in val.text.schlagwort)
                                sxt.KeyWords.Add(sw.V);
                        }
                        sxt.Text = val.text.V;

                        switch (val.text.textart.V)
                        {
                            case text_typTextartV.F:
                                sxt.KindOfInfo = S3CKindOfInfo.Error;
                                break;
                            case text_typTextartV.H:
                                sxt.KindOfInfo = S3CKindOfInfo.Hint;
                                break;
                            case text_typTextartV.I:
                                sxt.KindOfInfo = S3CKindOfInfo.Info;
                                break;
                            case text_typTextartV.S:
                                sxt.KindOfInfo = S3CKindOfInfo.SilentQuestion;
                                break;
                        }
                        ret.Texts.Add(sxt);
                    }
                    // Alternatives are gathered from every verordnungsalternative: pzn entries go
                    // to PCNAlternatives and atc5 entries to ATCAlternatives. Any other tag is
                    // skipped.
                    if (val.verordnungsalternative != null && val.verordnungsalternative.Length > 0)
                    {
                        foreach (me_too_regelung_typMe_tooVerordnungsalternative va in val.verordnungsalternative)
                        {
                            // Items and ItemsElementName are parallel arrays. The tag selects the
                            // branch, and the is check guards the cast, so an entry whose item has
                            // a different type is skipped rather than throwing.
                            for (int i = 0; i < va.ItemsElementName.Length; i++)
                            {
                                if (va.ItemsElementName[i].Equals(ItemsChoiceType6.pzn))
                                {
                                    if (va.Items[i] is pzn)
                                    {
                                        pzn pcn = (pzn)va.Items[i];
                                        if (pcn != null)
                                        {
                                            S3CTools.AddPCNDetails(ret.PCNAlternatives, pcn, 0, 0);
                                        }
                                    }
                                }
                                else if (va.ItemsElementName[i].Equals(ItemsChoiceType6.atc5))
                                {
                                    if (va.Items[i] is atc5)
                                    {
                                        atc5 atc = (atc5)va.Items[i];
                                        if (atc != null)
                                        {
                                            S3CTools.AddATCDetails(ret.ATCAlternatives, atc, 0, 0);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return ret;
        }


        // Erzeuge ein S3CResult-Ergebnis aus den Einzelregelelementen einer Rabatt-List-Datei
        public S3CResult GetResult(geltungsbereich_kvArzneimittelvereinbarungenRabatt_liste rule, rabattlisten_regelung_typVerordnungen val)
        {
            // Returns null when rule is null. Otherwise it builds the same text as the MeToo
            // overload, taking the priority from the rebate list.
            S3CResult ret = null;

            if (rule != null)
            {
                ret = new S3CResult();
                ret.Priority = S3CTools.ParsePriority(rule.prioritaet);
                if (val != null)
                {
                    if (val.text != null)
                    {
                        S3CRuleText sxt = new S3CRuleText();
                        if (val.text.schlagwort != null && val.text.schlagwort.Length > 0)
                        {
                            foreach (text_typSchlagwort sw in val.text.schlagwort)
                                sxt.KeyWords.Add(sw.V);
                        }
                        sxt.Text = val.text.V;

                        switch (val.text.textart.V)
                        {
                            case text_typTextartV.F:
                                sxt.KindOfInfo = S3CKindOfInfo.Error;
                                break;
                            case text_typTextartV.H:
                                sxt.KindOfInfo = S3CKindOfInfo.Hint;
                                break;
                            case text_typTextartV.I:
                                sxt.KindOfInfo = S3CKindOfInfo.Info;
                                break;
                            case text_typTextartV.S:
                                sxt.KindOfInfo = S3CKindOfInfo.SilentQuestion;
                                break;
                        }
                        ret.Texts.Add(sxt);
                    }
                    // Only pzn alternatives are collected for rebate rules; entries with other
                    // tags are passed over.
                    if (val.verordnungsalternative != null && val.verordnungsalternative.Length > 0)
                    {
                        foreach (rabattlisten_regelung_typVerordnungenVerordnungsalternative va in val.verordnungsalternative)
                        {
                            for (int i = 0; i < va.ItemsElementName.Length; i++)
                            {
                                if (va.ItemsElementName[i].Equals(ItemsChoiceType8.pzn))
                                {
                                    if (va.Items[i] is pzn)
                                    {
                                        pzn pcn = (pzn)va.Items[i];
                                        if (pcn != null)
                                        {
                                            S3CTools.AddPCNDetails(ret.PCNAlternatives, pcn, 0, 0);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return ret;
        }


        // Erzeuge ein S3CResult-Ergebnis aus den Einzelregelelementen einer IMM-List-Datei
        public S3CResult GetResult(geltungsbereich_kvArzneimittelvereinbarungenImm_liste rule, imm_regelung_typVerordnungen val)
        {
            // Returns null when rule is null. Otherwise it builds the same text as the MeToo
            // overload, taking the priority from the IMM list.
            S3CResult ret = null;

            if (rule != null)
            {
                ret = new S3CResult();
                ret.Priority = S3CTools.ParsePriority(rule.prioritaet);
                if (val != null)
                {
                    if (val.text != null)
                    {
                        S3CRuleText sxt = new S3CRuleText();
                        if (val.text.schlagwort != null && val.text.schlagwort.Length > 0)
                        {
                            foreach (text_typSchlagwort sw in val.text.schlagwort)
                                sxt.KeyWords.Add(sw.V);
                        }
                        sxt.Text = val.text.V;

                        switch (val.text.textart.V)
                        {
                            case text_typTextartV.F:
                                sxt.KindOfInfo = S3CKindOfInfo.Error;
                                break;
                            case text_typTextartV.H:
                                sxt.KindOfInfo = S3CKindOfInfo.Hint;
                                break;
                            case text_typTextartV.I:
                                sxt.KindOfInfo = S3CKindOfInfo.Info;
                                break;
                            case text_typTextartV.S:
                                sxt.KindOfInfo = S3CKindOfInfo.SilentQuestion;
                                break;
                        }
                        ret.Texts.Add(sxt);
                    }
                    // Only pzn alternatives, tagged through ItemsChoiceType14, are collected for
                    // IMM rules.
                    if (val.verordnungsalternative != null && val.verordnungsalternative.Length > 0)
                    {
                        foreach (imm_regelung_typVerordnungenVerordnungsalternative va in val.verordnungsalternative)
                        {
                            for (int i = 0; i < va.ItemsElementName.Length; i++)
                            {
                                if (va.ItemsElementName[i].Equals(ItemsChoiceType14.pzn))
                                {
                                    if (va.Items[i] is pzn)
                                    {
                                        pzn pcn = (pzn)va.Items[i];
                                        if (pcn != null)
                                        {
                                            S3CTools.AddPCNDetails(ret.PCNAlternatives, pcn, 0, 0);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return ret;
        }


    }
}
