/*
 * Evaluates the conditions of a BQ rule against the patient, diagnoses, cyphers, care provider and
 * check date held by the container, and turns a rule into an S3CResult. CheckRuleCriterias looks
 * at the top-level condition element. For and, or and not it passes each child to CheckForMatch,
 * which either combines the children of a nested logic node or compares the patient's age. An eq
 * condition goes straight to CheckDiagnosis or CheckCypher. The leaf checks read Diagnoses,
 * Cyphers, CareProvider, Patient and DateToCheck; Diagnoses and Cyphers are dereferenced without
 * null checks, so they must be set before a condition reaches such a leaf. GetResult is separate
 * from the checks and copies a rule's texts, alternatives, interval or time range, and document
 * links into the result.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Beo.Common;


namespace Dorrezo.Evlerio.Security.S3C
{
    public partial class S3CBQContainer : S3CDocumentLinkContainer
    {
        /// <summary>
        /// Checks if the defined criterias of a rule are true regarding to the 
        /// container's patient and care provider assignments.
        /// </summary>
        /// <param name="rule">a rule from a BQ document rule</param>
        /// <returns>true/false</returns>
        public bool CheckRuleCriterias(bq_sub_regelung_typ rule)
        {
            // Stays false for any condition element other than and, or, not and eq, and for item
            // types none of the branches handle.
            bool result = false;

            // A rule without a condition counts as matching (see the else branch).
            if (rule.bedingung != null)
            {
                switch(rule.bedingung.ItemElementName)
                {
                    case ItemChoiceType.and:
                        // For and, every child must match; a null or empty child list leaves the
                        // result false.
                        if (rule.bedingung.Item is logik_typ)
                        {
                            logik_typ ctype = rule.bedingung.Item as logik_typ;

                            if (ctype.ItemsElementName != null && ctype.ItemsElementName.Length > 0)
                            {
                                bool match = true;

                                // ItemsElementName and Items are parallel arrays: the element name
                                // at index i is the operator for Items[i]. The loop stops at the
                                // first child that fails.
                                for (int i = 0; i < ctype.ItemsElementName.Length; i++)
                                {
                                    match = match && this.CheckForMatch(ctype.ItemsElementName[i], ctype.Items[i], false);
                                    if (!match) break;
                                }
                                result = match;
                            }
                        }
                        break;
                    case ItemChoiceType.or:
                        // For or, the result is true as soon as one child matches; a null or empty
                        // child list gives false.
                        if (rule.bedingung.Item is logik_typ)
                        {
                            logik_typ ctype = rule.bedingung.Item as logik_typ;

                            if (ctype.ItemsElementName != null && ctype.ItemsElementName.Length > 0)
                            {
                                bool match = false;

                                for (int i = 0; i < ctype.ItemsElementName.Length; i++)
                                {
                                    if (this.CheckForMatch(ctype.ItemsElementName[i], ctype.Items[i], false))
                                    {
                                        match = true;
                                        break;
                                    }
                                }
                                result = match;
                            }
                        }
                        break;
                    case ItemChoiceType.not:
                        // This case is reached only for not, so the flag is set whenever Item is
                        // not null. A non-null ctype1 implies a non-null Item, so whenever the
                        // loop below runs, its outcome is negated.
                        bool maxNotCount1 = false; // max dig = 1
                        logik_typ ctype1 = rule.bedingung.Item as logik_typ;

                        if (rule.bedingung.ItemElementName == ItemChoiceType.not && rule.bedingung.Item != null)
                        {
                            maxNotCount1 = true;
                        }

                        if (ctype1 != null)
                        {
                            if (ctype1.ItemsElementName != null && ctype1.ItemsElementName.Length > 0)
                            {
                                bool match = false;

                                for (int i = 0; i < ctype1.ItemsElementName.Length; i++)
                                {
                                    if (this.CheckForMatch(ctype1.ItemsElementName[i], ctype1.Items[i], false))
                                    {
                                        match = true;
                                        break;
                                    }
                                }
                                // Example: not over [A, B]. If neither child matches, match is
                                // false and becomes true; if B matches, the result is false. An
                                // empty child list skips this step and stays false.
                                if (maxNotCount1) match = !match;

                                result = match;
                            }
                        }
                        break;
                    case ItemChoiceType.eq:
                        // A top-level eq holds a single leaf; item types other than ICD or EBM
                        // leave the result false.
                        if (rule.bedingung.Item is vp_icd_typ)
                        {
                            result = this.CheckDiagnosis((vp_icd_typ)rule.bedingung.Item, ItemsChoiceType2.eq);
                        }
                        else if (rule.bedingung.Item is vp_ebm_typ)
                        {
                            result = this.CheckCypher((vp_ebm_typ)rule.bedingung.Item, ItemsChoiceType2.eq);
                        }
                        break;
                }
            }
            else
            {
                result = true;
            }


            return result;
        }

        /// <summary>
        /// Returns true if at least one of the container's diagnoses matches the ICD code, DS and
        /// SL of val and also passes val's optional time window. Any operator other than eq gives
        /// false without looking at the list.
        /// </summary>
        private bool CheckDiagnosis(vp_icd_typ val,ItemsChoiceType2 checkFor)
        {
            bool result = false;
            
            string icd = val.icd.V;
            bool isLike = false;
            // A percent sign turns the code into a prefix: "E11%" becomes "E11" and matches both
            // "E11" and "E11.9". Everything after the first percent sign is dropped, so "E1%9"
            // also becomes the prefix "E1".
            if (icd.Contains("%"))
            {
                icd = icd.Substring(0, icd.IndexOf("%"));
                isLike = true;
            }


            // DS is compared only when val's DS text is non-empty, and SL only when SLSpecified is
            // set; otherwise any value passes. Exists only gates the loop, which filters the list
            // again with the same predicate.
            if (checkFor == ItemsChoiceType2.eq && this.Diagnoses.Exists(delegate(S3CDiagnosis p) { return ((!isLike && p.ICD.Equals(icd)) || (isLike && p.ICD.StartsWith(icd))) && (string.IsNullOrEmpty(val.icd.DS.ToString()) || p.DS.Equals(val.icd.DS.ToString())) && ((val.icd.SLSpecified && p.SL.Equals(val.icd.SL.ToString())) || !val.icd.SLSpecified); }))
            {
                // heck for the time criterias
                foreach (S3CDiagnosis currDiag in this.Diagnoses.FindAll(delegate(S3CDiagnosis p) { return ((!isLike && p.ICD.Equals(icd)) || (isLike && p.ICD.StartsWith(icd))) && (string.IsNullOrEmpty(val.icd.DS.ToString()) || p.DS.Equals(val.icd.DS.ToString())) && ((val.icd.SLSpecified && p.SL.Equals(val.icd.SL.ToString())) || !val.icd.SLSpecified); }))
                {
                    // The reference date comes from GetNecessaryDatetime, using the window's
                    // bezug, this diagnosis's own date and the patient; IsDateTimeRangeMatch then
                    // tests it against the window. Without a window, any matching diagnosis is
                    // enough.
                    if (currDiag != null && val.zeitraum != null)
                    {
                        result = S3CTools.IsDateTimeRangeMatch(S3CTools.GetNecessaryDatetime(val.zeitraum.bezug, currDiag.Date, this.Patient), val.zeitraum);
                    }
                    else if (currDiag != null)
                    {
                        result = true;
                    }

                    // Stops at the first diagnosis that passes the time check, so later diagnoses
                    // with the same code are not evaluated.
                    if (result)
                    {
                        break;
                    }
                }
            }


            return result;
        }

        /// <summary>
        /// True if val.V is one of the care provider's speciality digits (an exact list entry) and,
        /// when a time window is given, DateToCheck falls inside it. A null CareProvider gives
        /// false.
        /// </summary>
        private bool CheckDoctorSpeciality(le_fachgruppen_typ val, ItemsChoiceType2 checkFor)
        {
            bool result = false;

            if (this.CareProvider != null)
            {
                if (this.CareProvider.SpecialityDigits.Contains(val.V))
                {
                    // Unlike diagnoses and cyphers, the reference date here is the container's
                    // DateToCheck rather than an item date.
                    if (val.zeitraum != null)
                        result = S3CTools.IsDateTimeRangeMatch(S3CTools.GetNecessaryDatetime(val.zeitraum.bezug, this.DateToCheck, this.Patient), val.zeitraum);
                    else
                        result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Works like CheckDiagnosis, but against the container's Cyphers and compares only the EBM
        /// code, with no DS or SL filter.
        /// </summary>
        private bool CheckCypher(vp_ebm_typ val, ItemsChoiceType2 checkFor)
        {
            bool result = false;

            string cypher = val.ebm;
            bool isLike = false;
            // Same prefix rule as for ICD codes: "0300%" becomes "0300" and matches "03000" or
            // "03001".
            if (cypher.Contains("%"))
            {
                cypher = cypher.Substring(0, cypher.IndexOf("%"));
                isLike = true;
            }


            if (checkFor == ItemsChoiceType2.eq && this.Cyphers.Exists(delegate(S3CCypher p) { return ((!isLike && p.Cypher.Equals(cypher)) || (isLike && p.Cypher.StartsWith(cypher))); }))
            {
                // check for the time criterias
                foreach (S3CCypher currCypher in this.Cyphers.FindAll(delegate(S3CCypher p) { return ((!isLike && p.Cypher.Equals(cypher)) || (isLike && p.Cypher.StartsWith(cypher))); }))
                {
                    if (currCypher != null && val.zeitraum != null)
                    {
                        // The time window is measured from the date of each matching cypher, and
                        // the first cypher that passes ends the loop.
                        result = S3CTools.IsDateTimeRangeMatch(S3CTools.GetNecessaryDatetime(val.zeitraum.bezug, currCypher.Date, this.Patient), val.zeitraum);
                    }
                    else if (currCypher != null)
                    {
                        result = true;
                    }

                    if (result)
                    {
                        break;
                    }
                }
            }


            return result;
        }

        /// <summary>
        /// Evaluates one child of a logic node. If o is a logic node, its children are combined
        /// under conjunction; if o is an age element, the patient's age is compared using
        /// conjunction as the operator. Any other object gives false.
        /// </summary>
        private bool CheckForMatch(ItemsChoiceType2 conjunction, object o ,bool useIndicatorDiagnosis = false)
        {
            bool result = false;
            if (o is logik_typ)
            {
                logik_typ ctype = o as logik_typ;
                bool maxNotCount = false; // max dig = 1
                // A not node with exactly one child is unwrapped: conjunction takes that child's
                // operator and the result is negated at the end. If the child is itself a logic
                // node, its children are evaluated; otherwise the not node's single child is
                // evaluated directly. Example: not → eq ICD "I10" gives conjunction eq, checks
                // I10, and a match yields false.
                if (conjunction == ItemsChoiceType2.not && ctype != null && ctype.ItemsElementName.Length == 1)
                {
                    conjunction = ctype.ItemsElementName[0];
                    maxNotCount = true;
                    if (ctype.Items[0] is logik_typ) ctype = ctype.Items[0] as logik_typ;
                }
                // After the loop, this holds the result of the last child evaluated, and the final
                // switch uses only that value.
                bool subResult = false;
                // once icd is matched, also check the other criterias
                for (int i = 0; i < ctype.ItemsElementName.Length; i++)
                {
                    subResult = false;

                    // Each ICD or EBM leaf is checked with its own operator; child types other
                    // than these three leave subResult false.
                    if (ctype.Items[i] is vp_icd_typ)
                    {
                        // Every child is checked with its own operator.
                        subResult = CheckDiagnosis((vp_icd_typ)ctype.Items[i], ctype.ItemsElementName[i]);
                    }
                    else if (ctype.Items[i] is vp_ebm_typ)
                    {
                        subResult = CheckCypher((vp_ebm_typ)ctype.Items[i], ctype.ItemsElementName[i]);
                    }
                    else if (ctype.Items[i] is le_fachgruppen_typ)
                    {
                        subResult = CheckDoctorSpeciality((le_fachgruppen_typ)ctype.Items[i], ctype.ItemsElementName[0]);
                    }
                    bool SubConjunctionMatch = false;
                    // Short-circuit: and and the comparison operators stop at the first false
                    // child, or stops at the first true one, and not never stops. So for and,
                    // subResult is false if any child failed; for or, it is true if any child
                    // matched; an empty list leaves it false.
                    switch (conjunction)
                    {
                        case ItemsChoiceType2.and:
                        case ItemsChoiceType2.eq:
                        case ItemsChoiceType2.ge:
                        case ItemsChoiceType2.gt:
                        case ItemsChoiceType2.le:
                        case ItemsChoiceType2.lt:
                        case ItemsChoiceType2.ne:
                            if (!subResult) SubConjunctionMatch = true;
                            break;
                        case ItemsChoiceType2.or:
                            if (subResult) SubConjunctionMatch = true;
                            break;
                        case ItemsChoiceType2.not:
                            break;
                    }

                    if (SubConjunctionMatch)
                    {
                        break;
                    }
                }
                // Negates the outcome when a single-child not was unwrapped. A not conjunction
                // that was not unwrapped (zero or several children) matches no case here, so the
                // result stays false. Example: not → and → [A, B] with A failing gives subResult
                // false and a result of true.
                switch (conjunction)
                {
                    case ItemsChoiceType2.and:
                    case ItemsChoiceType2.eq:
                    case ItemsChoiceType2.ge:
                    case ItemsChoiceType2.gt:
                    case ItemsChoiceType2.le:
                    case ItemsChoiceType2.lt:
                    case ItemsChoiceType2.ne:
                        if (maxNotCount && subResult) result = false;
                        else if (maxNotCount && !subResult) result = true;
                        else result = subResult;
                        break;
                    case ItemsChoiceType2.or:
                        if (maxNotCount && !subResult) result = true;
                        else if (maxNotCount && subResult) result = false;
                        else result = subResult;
                        break;
                }
            }
            else if (o is vp_alter_typ)
            {
                vp_alter_typ vpAlter = o as vp_alter_typ;
                int i;
                // If parsing fails, i stays 0, so a non-numeric age value is compared against 0.
                int.TryParse(vpAlter.V, out i);
                // Age is taken at DateToCheck, so Patient must be set before an age condition is
                // evaluated.
                int age = this.Patient.GetAgeAtSpecificDate(this.DateToCheck);

                // Conjunctions and, or and not match no case, so an age leaf placed under them
                // evaluates to false.
                switch (conjunction)
                {
                    case ItemsChoiceType2.eq:
                        result = age == i;
                        break;
                    case ItemsChoiceType2.ge:
                        result = age >= i;
                        break;
                    case ItemsChoiceType2.gt:
                        result = age > i;
                        break;
                    case ItemsChoiceType2.le:
                        result = age <= i;
                        break;
                    case ItemsChoiceType2.lt:
                        result = age < i;
                        break;
                    case ItemsChoiceType2.ne:
                        result = age != i;
                        break;
                }

                // The time window can only narrow a comparison that already passed; its reference
                // date comes from DateToCheck.
                if (result)
                {
                    // check for time restrictions
                    if (vpAlter.zeitraum != null)
                        result = S3CTools.IsDateTimeRangeMatch(S3CTools.GetNecessaryDatetime(vpAlter.zeitraum.bezug, this.DateToCheck, this.Patient), vpAlter.zeitraum);
                }
            }

            return result;
        }

        /// <summary>
        /// Get the result of a rule
        /// </summary>
        /// <param name="rule">a rule sub rule type element of a bq document</param>
        /// <param name="val">a regulation element of a given bq document</param>
        /// <returns>an S3CResult-object with the collected data of a rule (including text, element and the attribute values like ord, modal, etc...)</returns>
        public S3CResult GetResult(bq_sub_regelung_typ rule, bq_regelung_typ val)
        {
            // Returns null only for a null rule; otherwise a result is built even if the rule has
            // no texts, alternatives or links.
            S3CResult result = null;

            if (rule != null)
            {
                result = new S3CResult();

                //Texts
                if (rule.text != null)
                {
                    foreach (bq_sub_regelung_typText currText in rule.text)
                    {
                        S3CRuleText txt = new S3CRuleText();
                        // Ord and Modal are copied only when their Specified flags are set;
                        // otherwise the S3CRuleText keeps its defaults.
                        if (currText.ordSpecified)
                            txt.Ord = currText.ord;
                        if (currText.modalSpecified)
                            txt.Modal = currText.modal;
                        txt.Text = currText.Value;

                        result.Texts.Add(txt);
                    }
                }
                //Alternatives:
                if (rule.alternativen != null)
                {
                    foreach (bq_sub_regelung_typAlternativen currAlternatives in rule.alternativen)
                    {
                        S3CRuleAlternatives alternatives = new S3CRuleAlternatives();

                        // A modus value not listed here leaves Mode at its default.
                        switch (currAlternatives.modus)
                        {
                            case enum_modus_typ.indikator_ergaenzend:
                                alternatives.Mode = S3CAlternativeType.Add;
                                break;
                            case enum_modus_typ.indikator_ergaenzend_mehrfach:
                                alternatives.Mode = S3CAlternativeType.AddMultiple;
                                break;
                            case enum_modus_typ.indikator_pzn_atc_ersetzen:
                                alternatives.Mode = S3CAlternativeType.ReplacePCNATC;
                                break;
                        }
                        alternatives.Hint = currAlternatives.alternativen_hinweis;
                        alternatives.Ord = currAlternatives.ord;
                        foreach (medicine_form_imm_type currAlternative in currAlternatives.Items)
                        {
                            S3CRuleAlternative alt = new S3CRuleAlternative();
                            // Only ATC5 and PZN entries are accepted; any other item type throws,
                            // and no result is returned for the whole rule.
                            if (currAlternative is atc5)
                            {
                                alt.Kind = S3CAlternatives.ATC5;
                                alt.Alternative = currAlternative.V;
                            }
                            else if (currAlternative is pzn)
                            {
                                alt.Kind = S3CAlternatives.PZN;
                                alt.Alternative = currAlternative.V;
                            }
                            else
                            {
                                throw new Exception("unbekannter medicine_form_imm_Type");
                            }

                            alternatives.Alternatives.Add(alt);
                        }

                        result.Alternatives.Add(alternatives);
                    }
                }

                //Time Range & Interval:
                if (val is bq_intervall_regel_typ)
                {
                    bq_intervall_regel_typ rInt = (bq_intervall_regel_typ)val as bq_intervall_regel_typ;
                    result.RuleID = rInt.ID;
                    if (rInt.Item != null)
                    {
                        if (rInt.Item is bq_intervall_regel_typIntervall)
                        {

                            bq_intervall_regel_typIntervall interval = (bq_intervall_regel_typIntervall)rInt.Item;

                            result.Interval = new S3CInterval();
                            // Unit D sets TimeUnit to None and then throws, which ends GetResult;
                            // days are mapped from T.
                            switch (interval.einheit)
                            {
                                case zeit_einheit_typ.D:
                                    result.Interval.TimeUnit = S3CTimeUnit.None;
                                    throw new Exception("Unbekannte Einheit beim Regel-Intervall");
                                case zeit_einheit_typ.J:
                                    result.Interval.TimeUnit = S3CTimeUnit.Year;
                                    break;
                                case zeit_einheit_typ.M:
                                    result.Interval.TimeUnit = S3CTimeUnit.Month;
                                    break;
                                case zeit_einheit_typ.Q:
                                    result.Interval.TimeUnit = S3CTimeUnit.Quarter;
                                    break;
                                case zeit_einheit_typ.T:
                                    result.Interval.TimeUnit = S3CTimeUnit.Day;
                                    break;
                                case zeit_einheit_typ.U:
                                    result.Interval.TimeUnit = S3CTimeUnit.Endless;
                                    break;
                                case zeit_einheit_typ.W:
                                    result.Interval.TimeUnit = S3CTimeUnit.Week;
                                    break;
                            }

                            // A counted interval always reports a message count of 1, while a time
                            // span takes its count from anzahl_nachrichten.
                            result.Interval.Count = interval.V;
                            result.Interval.MessageCount = 1;

                        }
                        else if (rInt.Item is bq_intervall_regel_typZeitspanne)
                        {
                            bq_intervall_regel_typZeitspanne tRange = (bq_intervall_regel_typZeitspanne)rInt.Item;

                            result.TimeRange = new S3CTimeRange();
                            result.TimeRange.From = tRange.von;
                            result.TimeRange.Until = tRange.bis;
                            result.TimeRange.MessageCount = tRange.anzahl_nachrichten;
                        }
                    }
                }

                //Document Links
                if (rule.dokumentenverweis != null && rule.dokumentenverweis.Length > 0)
                {
                    foreach (dokumentenverweisElement_typ currDocument in rule.dokumentenverweis)
                    {
                        S3CRuleDocument doc = new S3CRuleDocument();
                        doc.Author = currDocument.Autor;
                        int i = 0;
                        // An ord that is missing or not numeric becomes 0.
                        int.TryParse(currDocument.ord, out i);
                        doc.Ord = i;
                        doc.ShortText = currDocument.kurztext;
                        doc.Title = currDocument.Titel;
                        DateTime d = DateTime.MinValue;
                        // A failed parse leaves d at MinValue, so Date is assigned only for a
                        // parsed date after MinValue.
                        DateTime.TryParse(currDocument.Datum, out d);
                        if (d > DateTime.MinValue)
                            doc.Date = d;

                        // The URL may arrive as a node array (the first node's text is used), a
                        // single node or a string. Other forms leave URL unset, and the document
                        // is added in every case.
                        if (currDocument.ItemElementName == ItemChoiceType2.url)
                        {
                            if (currDocument.Item is XmlNode[])
                            {
                                doc.URL = ((XmlNode[])currDocument.Item)[0].InnerText;
                            }
                            else if (currDocument.Item is XmlNode)
                            {
                                doc.URL = ((XmlNode)currDocument.Item).InnerText;
                            }
                            else if (currDocument.Item is String)
                            {
                                doc.URL = (string)currDocument.Item;
                            }
                        }
                        result.Documents.Add(doc);
                    }
                }
            }
            return result;
        }
    }
}
