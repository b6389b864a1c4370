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

        /// <summary>The number under the name plain fee numbers give it.</summary>
        public string Gebuehrenziffer { get { return Cypher; } }

        /// <summary>The number and short text as a plain fee number.</summary>
        public static implicit operator Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm.SimpleZiffer(GoaeCypherBase cypher)
        {
            return new Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm.SimpleZiffer { Gebuehrenziffer = cypher.Cypher, Kurztext = cypher.ShortText, Source = cypher };
        }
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

        /// <summary>The cypher a plain fee number was taken from, or one of its number and short text.</summary>
        public static explicit operator GoaeCypher(Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm.SimpleZiffer ziffer)
        {
            return ziffer.Source as GoaeCypher ?? new GoaeCypher { Cypher = ziffer.Gebuehrenziffer, ShortText = ziffer.Kurztext };
        }

        // What the service entry (020) reads of a fee number. The kind of service is stored as its
        // code in BenefitType (the catalogue's LeistungTyp column).
        [System.Xml.Serialization.XmlIgnore]
        public LeistungsTyp Leistungstyp
        {
            get
            {
                int code;
                return int.TryParse(BenefitType, out code) ? (LeistungsTyp)code : LeistungsTyp.MedizinischeLeistung;
            }
            set { BenefitType = ((int)value).ToString(); }
        }

        public bool IsMedizinischeLeistung { get { return Leistungstyp == LeistungsTyp.MedizinischeLeistung; } }
        public bool IsTechnischeLeistung { get { return Leistungstyp == LeistungsTyp.TechnischeLeistung; } }
        public bool IsLaborLeistung { get { return Leistungstyp == LeistungsTyp.LaborLeistung; } }
        public bool IsZusatzLeistung { get { return Leistungstyp == LeistungsTyp.Zusatzleistung; } }
        public bool IsKostenerstattungLeistung { get { return Leistungstyp == LeistungsTyp.KELeistung; } }

        /// <summary>A fee number of the practice's own catalogue belongs to a party.</summary>
        public bool IsCustom { get { return PartyId > 0; } }

        /// <summary>Set on a dummy fee number (text and value only) that is accounted as it is.</summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsAccountable { get; set; }

        public string Kurztext { get { return ShortText; } }

        /// <summary>The reasons (additional information) of the fee number's condition.</summary>
        [System.Xml.Serialization.XmlIgnore]
        public List<GoaeAdditionalInfo> AdditionalInformations
        {
            get { return hasConditions() ? Conditions[0].AdditionalInformation : new List<GoaeAdditionalInfo>(); }
        }

        public bool hasValuations() { return Valuations != null && Valuations.Count > 0; }
        public bool hasConditions() { return Conditions != null && Conditions.Count > 0; }
        public bool hasAccountings() { return Accountings != null && Accountings.Count > 0; }
        public bool hasAdditionalInformations() { return AdditionalInformations.Count > 0; }

        /// <summary>The valuation in the given unit, or null.</summary>
        public GoaeCypherValuation GetValuation(Bewertungseinheit unit)
        {
            return Valuations.Find(v => v.ValuationTyp == unit && !v.Deleted);
        }

        /// <summary>The factor of the given kind; 1 where the fee number names none.</summary>
        public double GetFactor(RechnungsfaktorTyp type)
        {
            GoaeFactor factor = Factors.Find(f => f.FactorTyp == type && !f.Deleted);
            return factor != null ? factor.Value : 1d;
        }

        /// <summary>The factor for a private case's contract kind.</summary>
        public double GetFactor(Dorrezo.Evlerio.Beo.ScheinManagement.VertragsartPrivat vertragsart)
        {
            return GetFactor(GetFactorType(vertragsart));
        }

        private static RechnungsfaktorTyp GetFactorType(Dorrezo.Evlerio.Beo.ScheinManagement.VertragsartPrivat vertragsart)
        {
            switch (vertragsart)
            {
                case Dorrezo.Evlerio.Beo.ScheinManagement.VertragsartPrivat.KVB:
                case Dorrezo.Evlerio.Beo.ScheinManagement.VertragsartPrivat.OD_KVB:
                case Dorrezo.Evlerio.Beo.ScheinManagement.VertragsartPrivat.Z_KVB:
                    return RechnungsfaktorTyp.Bahnbeamte;
                case Dorrezo.Evlerio.Beo.ScheinManagement.VertragsartPrivat.BahnUnfall:
                    return RechnungsfaktorTyp.BahnbeamteUnfall;
                case Dorrezo.Evlerio.Beo.ScheinManagement.VertragsartPrivat.PostB:
                    return RechnungsfaktorTyp.PostbeamteB;
                case Dorrezo.Evlerio.Beo.ScheinManagement.VertragsartPrivat.PostUnfall:
                    return RechnungsfaktorTyp.PostbeamteUnfall;
                case Dorrezo.Evlerio.Beo.ScheinManagement.VertragsartPrivat.BundesKnappschaft:
                    return RechnungsfaktorTyp.Knappschaft;
                case Dorrezo.Evlerio.Beo.ScheinManagement.VertragsartPrivat.StudentenDeutsche:
                case Dorrezo.Evlerio.Beo.ScheinManagement.VertragsartPrivat.StudentenAuslaender:
                    return RechnungsfaktorTyp.PkvStudent;
                case Dorrezo.Evlerio.Beo.ScheinManagement.VertragsartPrivat.Basistarif:
                    return RechnungsfaktorTyp.PkvBasis;
                case Dorrezo.Evlerio.Beo.ScheinManagement.VertragsartPrivat.Standard:
                    return RechnungsfaktorTyp.PkvStandard;
                default:
                    return RechnungsfaktorTyp.Privatversicherte;
            }
        }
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
        public GoaeCypherRule() { }

        public GoaeCypherRule(long cypherId, string cypher)
        {
            CypherId = cypherId;
            Cypher = cypher;
        }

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

        public GoaeCypherValuation(Bewertungseinheit type, double value)
            : this(0, type, value)
        {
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
