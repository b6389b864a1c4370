using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae
{
    /// <summary>
    /// A GOÄ/EBM fee number as the catalogue stores it (GOAE procedures of the data layer):
    /// texts, costs with their units, age and gender limits.
    /// </summary>
    [Serializable]
    public class GoaeCypherBase
    {
        public long CypherId { get; set; }
        public string Cypher { get; set; }
        public long StammDateiId { get; set; }
        public long PartyId { get; set; }
        public DateTime ModifyDate { get; set; }
        public GebuehrenOrdnung Type { get; set; }
        public string ShortText { get; set; }
        public string LongText { get; set; }
        public string BenefitType { get; set; }
        public Geschlecht Gender { get; set; }
        public string Chapter { get; set; }
        public bool Deactivated { get; set; }
        public double GeneralCost { get; set; }
        public int GeneralCostUnit { get; set; }
        public double SpecialCost { get; set; }
        public int SpecialCostUnit { get; set; }
        public double MaterialCost { get; set; }
        public int MaterialCostUnit { get; set; }
        public double AbsorbedCost { get; set; }
        public int AbsorbedCostUnit { get; set; }
        public double BgAhbCost { get; set; }
        public int BgAhbUnit { get; set; }
        public double BgBhbCost { get; set; }
        public int BgBhbUnit { get; set; }
        public double KvbAmbulantCost { get; set; }
        public int KvbAmbulantUnit { get; set; }
        public bool ReportingDuty { get; set; }
        public int MinAge { get; set; }
        public KeytabEntryGoae MinAgeUnit { get; set; }
        public int MaxAge { get; set; }
        public KeytabEntryGoae MaxAgeUnit { get; set; }
    }

    /// <summary>A fee number with its valuations, factors, rules, replacements and analogues.</summary>
    [Serializable]
    public class GoaeCypher : GoaeCypherBase
    {
        public List<GoaeFactor> Factors { get; set; } = new List<GoaeFactor>();
        public List<GoaeCypherValuation> Valuations { get; set; } = new List<GoaeCypherValuation>();
        public List<GoaeCypherReplacement> Replacements { get; set; } = new List<GoaeCypherReplacement>();
        public List<GoaeCypherAnalog> Analogs { get; set; } = new List<GoaeCypherAnalog>();
        public List<GoaeAdditionalInfo> Accountings { get; set; } = new List<GoaeAdditionalInfo>();
        public List<GoaeCypherCondition> Conditions { get; set; } = new List<GoaeCypherCondition>();
        public List<GoaeRule> Exclusions { get; set; } = new List<GoaeRule>();
        public List<GoaeRule> Benefits { get; set; } = new List<GoaeRule>();

        public void AddFactor(GoaeFactor factor) { Factors.Add(factor); }
        public void AddValuation(GoaeCypherValuation valuation) { Valuations.Add(valuation); }
        public void AddReplacement(GoaeCypherReplacement replacement) { Replacements.Add(replacement); }
        public void AddAnalog(GoaeCypherAnalog analog) { Analogs.Add(analog); }
        public void AddAccounting(GoaeAdditionalInfo accounting) { Accountings.Add(accounting); }
        public void AddCondition(GoaeCypherCondition condition) { Conditions.Add(condition); }
        public void AddExclusion(GoaeRule exclusion) { Exclusions.Add(exclusion); }
        public void AddBenefit(GoaeRule benefit) { Benefits.Add(benefit); }

        public GoaeCypherCondition GetCondition(long id) { return Conditions.Find(c => c.Id == id); }
        public GoaeRule GetExclusion(long id) { return Exclusions.Find(e => e.Id == id); }
        public GoaeRule GetBenefit(long id) { return Benefits.Find(b => b.Id == id); }
    }

    /// <summary>A fee number another one refers to (analogue, replacement, rule member).</summary>
    [Serializable]
    public class GoaeCypherReference
    {
        public long CypherId { get; set; }
        public string Cypher { get; set; }
        public string ShortText { get; set; }
        public string BenefitType { get; set; }
        public bool Deleted { get; set; }
    }

    [Serializable]
    public class GoaeCypherAnalog : GoaeCypherReference
    {
        public long AnalogId { get; set; }
    }

    [Serializable]
    public class GoaeCypherReplacement : GoaeCypherReference
    {
        public long ReplacementId { get; set; }
    }

    /// <summary>A fee number of a benefit or exclusion rule (BaseId: the rule's id).</summary>
    [Serializable]
    public class GoaeCypherRule : GoaeCypherReference
    {
        public long BaseId { get; set; }
        public bool Allowed { get; set; }
        public string Chapter { get; set; }
    }

    /// <summary>A benefit or exclusion rule: the fee numbers it names within a reference area.</summary>
    [Serializable]
    public class GoaeRule
    {
        public long Id { get; set; }
        public int QuantityReferenceArea { get; set; }
        public KeytabEntryGoae ReferenceArea { get; set; }
        public bool Deleted { get; set; }
        public List<GoaeCypherRule> Cyphers { get; set; } = new List<GoaeCypherRule>();

        public void AddRuleCypher(GoaeCypherRule cypher) { Cyphers.Add(cypher); }
    }

    /// <summary>How often a fee number may be billed within a reference area, and the reasons that lift it.</summary>
    [Serializable]
    public class GoaeCypherCondition
    {
        public long Id { get; set; }
        public int QuantityReferenceArea { get; set; }
        public KeytabEntryGoae ReferenceArea { get; set; }
        public int Quantity { get; set; }
        public bool Deleted { get; set; }
        public List<GoaeAdditionalInfo> AdditionalInformation { get; set; } = new List<GoaeAdditionalInfo>();

        public void AddAdditionalInformation(GoaeAdditionalInfo info) { AdditionalInformation.Add(info); }
    }

    [Serializable]
    public class GoaeAdditionalInfo
    {
        public long Id { get; set; }
        public KeytabEntryGoae AdditionalInfo { get; set; }
        public bool Deleted { get; set; }
    }

    [Serializable]
    public class GoaeFactor
    {
        public GoaeFactor() { }

        public GoaeFactor(long id, RechnungsfaktorTyp type, double value)
        {
            FactorId = id;
            FactorTyp = type;
            Value = value;
        }

        public long FactorId { get; set; }
        public RechnungsfaktorTyp FactorTyp { get; set; }
        public double Value { get; set; }
        public bool Deleted { get; set; }
    }

    [Serializable]
    public class GoaeCypherValuation
    {
        public GoaeCypherValuation() { }

        public GoaeCypherValuation(long id, Bewertungseinheit type, double value)
        {
            ValuationId = id;
            ValuationTyp = type;
            Value = value;
        }

        public long ValuationId { get; set; }
        public Bewertungseinheit ValuationTyp { get; set; }
        public double Value { get; set; }
        public bool Deleted { get; set; }
    }

    /// <summary>A row of the GOÄ search (GOAE_Find) with its place in the catalogue.</summary>
    [Serializable]
    public class GoaeSearchListEntry
    {
        public long CypherId { get; set; }
        public string Cypher { get; set; }
        public GebuehrenOrdnung Type { get; set; }
        public string ShortText { get; set; }
        public string LongText { get; set; }
        public bool ReportingDuty { get; set; }
        public Geschlecht Gender { get; set; }
        public int MinAge { get; set; }
        public KeytabEntryGoae MinAgeUnit { get; set; }
        public int MaxAge { get; set; }
        public KeytabEntryGoae MaxAgeUnit { get; set; }
        public string Chapter { get; set; }
        public string ChapterDescription { get; set; }
        public string ChapterName { get; set; }
        public string Paragraph { get; set; }
        public string ParagraphName { get; set; }
        public string SubParagraph { get; set; }
        public string SubParagraphName { get; set; }
        public string Block { get; set; }
        public string BlockName { get; set; }
        public bool Deactivated { get; set; }
    }

    /// <summary>An entry of the GOÄ key tables (code and its text).</summary>
    [Serializable]
    public class KeytabEntryGoae : KeytabEntry
    {
        public KeytabEntryGoae() { }

        public KeytabEntryGoae(string code, string definition)
        {
            Code = code;
            Definition = definition;
        }

        public KeytabEntryGoaeType Type { get; set; }
    }

    /// <summary>The fee numbers of a chapter with the chapter rows below it.</summary>
    [Serializable]
    public class GoaeCatalogueResult
    {
        public GoaeCatalogueResult() { }

        public GoaeCatalogueResult(List<GoaeCypher> cypherList, List<Kapitel> chapterList)
        {
            CypherList = cypherList;
            ChapterList = chapterList;
        }

        public List<GoaeCypher> CypherList { get; set; }
        public List<Kapitel> ChapterList { get; set; }
    }
}
