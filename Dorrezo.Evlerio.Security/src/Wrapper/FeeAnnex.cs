/*
 * Holds request parameters and in-memory lookup containers for fee annexes, documentation types
 * and insurer conditions. Each container wraps a public list and checks for duplicates in Add,
 * asking the stored entries' own Exists methods whether an equal key and start date is already
 * present. Date-based lookups treat DateTime.MinValue as an open end, so unset validity bounds
 * match any date. CypherRequest is the only member that reaches outside the file: reading its
 * FeeAnnexIdentifyingName can trigger a CareProvider lookup whose result is cached in the request.
 */
using System;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Collections.Generic;
using Dorrezo.Evlerio.Client;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    /// <summary>
    /// Parameter zum Auffinden von Nummern
    /// </summary>
    public class CypherRequest
    {
        private string _FeeAnnexIdentifyingName;
        private List<string> _Cyphers;

        /// <summary>
        /// The default request asks for four cypher kinds, starts with an empty Cyphers list and an
        /// Undefined participation context, and leaves Date at DateTime.MinValue until a caller
        /// sets it.
        /// </summary>
        public CypherRequest ()
        {
            _Cyphers = new List<string>();
            CypherType = Wrapper.CypherType.Leistung | Wrapper.CypherType.Impfziffer | Wrapper.CypherType.Informationsziffer | Wrapper.CypherType.DMPZiffer;
            ParticipationContext = CypherParticipationContext.Undefined;
        }

        /// <summary>
        /// Chains to the default constructor for the empty Cyphers list, then narrows CypherType to
        /// three kinds, leaving out DMPZiffer.
        /// </summary>
        public CypherRequest (long costCenterId)
            :this()
        {
            CostCenterId = costCenterId;
            CypherType   = Wrapper.CypherType.Leistung | Wrapper.CypherType.Impfziffer | Wrapper.CypherType.Informationsziffer;
            ParticipationContext = CypherParticipationContext.Undefined;
        }

        public long CareProviderId { get; set; }

        public long CostCenterId { get; set; }

        public CypherType CypherType { get; set; }

        public CypherParticipationContext ParticipationContext { get; set; }

        public DateTime Date { get; set; }

        public bool ExactSearch { get; set; }

        /// <summary>
        /// Anlagenidentifikator. Falls noch nicht gefüllt, wird er aus den bereits gefüllten 
        /// Attributen LeistungserbringerId und Kennung ermittelt.
        /// </summary>
        public string FeeAnnexIdentifyingName
        {
            // Resolves lazily and caches. The lookup runs only while no value is stored,
            // CareProviderId is positive and IdentifyingName is non-empty, so those properties
            // plus CostCenterId and Date must be set before the first read. If the provider or
            // participation is not found, nothing is cached and the next read tries again; an
            // explicit set skips the lookup entirely.
            get
            {
                if (string.IsNullOrEmpty(_FeeAnnexIdentifyingName) && CareProviderId > 0 && !string.IsNullOrEmpty(IdentifyingName))
                {
                    CareProvider cp = CareProvider.FindByID(CareProviderId);
                    if (cp != null)
                    {
                        // The participation is chosen by identifying name, cost center and request
                        // date, so the same provider can yield different annex names on different
                        // dates.
                        CareProviderParticipation cpp = cp.getCareProviderParticipation(IdentifyingName, CostCenterId, Date);
                        if (cpp != null)
                            _FeeAnnexIdentifyingName = cpp.FeeAnnexIdentifyingName;
                    }
                }
                return _FeeAnnexIdentifyingName;
            }
            set { _FeeAnnexIdentifyingName = value; }
        }

        public string Ik { get; set; }

        public string IdentifyingName { get; set; }

        public string SearchFor { get; set; }

        public bool WithModulContracts { get; set; }

        public List<string> Cyphers { get { return _Cyphers; }  set { _Cyphers = value; } }
    }

    [Serializable]
    [DebuggerDisplay("FeeAnnexContainer: Count = {FeeAnnexes.Count}")]
    public class FeeAnnexContainer
    {
        public List<FeeAnnex> FeeAnnexes { get; set; }

        public FeeAnnexContainer()
        {
            FeeAnnexes = new List<FeeAnnex>();
        }

        /// <summary>
        /// Compares IdentifyingName with string.Equals, which is ordinal and case-sensitive, and
        /// ignores validity dates; the first overload of FindBy uses the same match.
        /// </summary>
        public bool Exists(string identifier)
        {
            return FeeAnnexes.Exists(p => p.IdentifyingName.Equals(identifier));
        }

        public bool Exists(string identifier, DateTime dt)
        {
            return FindBy(identifier, dt) != null;
        }

        public FeeAnnex FindBy(string identifier)
        {
            return FeeAnnexes.Find(p => p.IdentifyingName.Equals(identifier));
        }

        /// <summary>
        /// Keeps every annex whose own Exists accepts the name and date, sorts them ascending by
        /// ValidFrom and returns the last one, which is the match that started most recently.
        /// Example: two matches starting one year apart give the later one. Returns null when
        /// nothing matches.
        /// </summary>
        public FeeAnnex FindBy(string identifier, DateTime dt)
        {
            FeeAnnex result = null;
            List<FeeAnnex> matchedValues = FeeAnnexes.FindAll(p => p.Exists(identifier, dt));
            if (matchedValues != null && matchedValues.Count > 0)
            {
                matchedValues.Sort(delegate (FeeAnnex p1, FeeAnnex p2) { return DateTime.Compare(p1.ValidFrom, p2.ValidFrom); });
                result = matchedValues[matchedValues.Count - 1];
            }
            return result;
        }

        /// <summary>
        /// Returns the annexes valid on dt in ascending ValidFrom order; FindAll returns an empty
        /// list rather than null when nothing is valid.
        /// </summary>
        public List<FeeAnnex> FindBy(DateTime dt)
        {
            List<FeeAnnex> matchedValues = FeeAnnexes.FindAll(p => p.Exists(dt));
            if (matchedValues != null && matchedValues.Count > 0)
                matchedValues.Sort(delegate (FeeAnnex p1, FeeAnnex p2) { return DateTime.Compare(p1.ValidFrom, p2.ValidFrom); });
            return matchedValues;
        }

        /// <summary>
        /// An annex is dropped without notice when any stored entry's Exists reports it as already
        /// present, so callers cannot tell from this method whether it was added.
        /// </summary>
        public void Add(FeeAnnex fa)
        {
            if (!FeeAnnexes.Exists(p => p.Exists(fa)))
                FeeAnnexes.Add(fa);
        }
    }

    /// <summary>
    /// Carries two parallel validity ranges, a reference range and a day-date range;
    /// DocumentationType decides which one applies.
    /// </summary>
    [Serializable]
    public class BaseInformation
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public DateTime ReferenceValidFrom { get; set; }

        public DateTime ReferenceValidUntil { get; set; }

        public DateTime DayDateValidFrom { get; set; }

        public DateTime DayDateValidUntil { get; set; }

        public BaseInformation()
        {
        }

        /// <summary>
        /// Copies the name and all four validity dates but not Id, then returns the target so the
        /// call can be chained; overrides can extend the copy.
        /// </summary>
        public virtual BaseInformation CopyReferenceDataTo(BaseInformation bi)
        {
            bi.DayDateValidFrom = DayDateValidFrom;
            bi.DayDateValidUntil = DayDateValidUntil;
            bi.Name = Name;
            bi.ReferenceValidFrom = ReferenceValidFrom;
            bi.ReferenceValidUntil = ReferenceValidUntil;
            return bi;
        }
    }

    [Serializable]
    public class ContractsToSkip
    {
        /// <summary>
        /// Filled once by the static constructor; Contains matches only the exact, case-sensitive
        /// names listed there.
        /// </summary>
        private static List<string> _Contracts;

        static ContractsToSkip() 
        {
            _Contracts = new List<string>();
            _Contracts.Add("VALRODEX_MV_KV");
        }

        public static bool Contains (string identifyingName)
        {
            bool result = false;
            if (_Contracts != null)
                result = _Contracts.Contains(identifyingName);

            return result;
        }
    }

    [Serializable]
    [DebuggerDisplay("DocumentationType -> Name: {Name}, ValidFrom: {ValidFrom}, IsRequiredForAccounting: {IsRequiredForAccounting}, IsRequiredForDocumentation: {IsRequiredForDocumentation}")]
    public class DocumentationType : BaseInformation
    {
        public Boolean IsRequiredForAccounting { get; set; }

        public Boolean IsRequiredForDocumentation { get; set; }

        [XmlIgnore]
        public DateTime ValidFrom
        {
            // A day-date start later than DateTime.MinValue takes precedence; otherwise the
            // reference start is used. ValidUntil follows the same rule. Both are computed from
            // stored values and are not serialized.
            get { return DayDateValidFrom > DateTime.MinValue ? DayDateValidFrom : ReferenceValidFrom; }
        }

        [XmlIgnore]
        public DateTime ValidUntil
        { 
            get { return DayDateValidUntil > DateTime.MinValue ? DayDateValidUntil : ReferenceValidUntil; }
        }

        public DocumentationType()
        {
        }
        /// <summary>
        /// Requires an exact name match and checks dt against both ranges at once, not against the
        /// derived ValidFrom. A start of DateTime.MinValue always passes, and an end of
        /// DateTime.MinValue counts as open. Example: day-date range open on both ends and
        /// reference range ending before dt gives false.
        /// </summary>
        public bool Exists (string name, DateTime dt)
        {
            return (Name.Equals(name) && DayDateValidFrom <= dt && ReferenceValidFrom <= dt && (DayDateValidUntil.Equals(DateTime.MinValue) || DayDateValidUntil >= dt) && (ReferenceValidUntil.Equals(DateTime.MinValue) || ReferenceValidUntil >= dt));
        }
    }

    public class MetaInformationText
    {
        /// <summary>
        /// Undefined maps to the German "Undefiniert"; every other listed value maps to its own
        /// member name, and a value not listed gives an empty string.
        /// </summary>
        public static string GetText (MetaInformationType t)
        {
            switch (t) 
            {
                case MetaInformationType.Arzneimittelmodul:                 return "Arzneimittelmodul";
                case MetaInformationType.KrankheitsbildAuswertung:          return "KrankheitsbildAuswertung";
                case MetaInformationType.Teilnahmepruefung:                 return "Teilnahmepruefung";
                case MetaInformationType.UebermittlungAbrechnungsdaten:     return "UebermittlungAbrechnungsdaten";
                case MetaInformationType.UebermittlungArribaDaten:          return "UebermittlungArribaDaten";
                case MetaInformationType.UebermittlungEDMPDaten:            return "UebermittlungEDMPDaten";
                case MetaInformationType.UebermittlungPracManDaten:         return "UebermittlungPracManDaten";
                case MetaInformationType.UebermittlungVerordnungsdaten:     return "UebermittlungVerordnungsdaten";
                case MetaInformationType.Undefined:                         return "Undefiniert";
                case MetaInformationType.VersichertenEinschreibungAIS:      return "VersichertenEinschreibungAIS";
                case MetaInformationType.ITVernetzung:                      return "ITVernetzung";
                case MetaInformationType.UnterstuetztDETE:                  return "UnterstuetztDETE";
                case MetaInformationType.Arriba:                            return "Arriba";
                default: return string.Empty;
            }
        }
        
        /// <summary>
        /// Inverse of GetText for the listed strings, so those round-trip; any other string,
        /// including empty, gives Undefined.
        /// </summary>
        public static MetaInformationType GetType (string t)
        {
            switch (t)
            {
                case "Arzneimittelmodul":               return MetaInformationType.Arzneimittelmodul;
                case "KrankheitsbildAuswertung":        return MetaInformationType.KrankheitsbildAuswertung;
                case "Teilnahmepruefung":               return MetaInformationType.Teilnahmepruefung;
                case "UebermittlungAbrechnungsdaten":   return MetaInformationType.UebermittlungAbrechnungsdaten;
                case "UebermittlungArribaDaten":        return MetaInformationType.UebermittlungArribaDaten;
                case "UebermittlungEDMPDaten":          return MetaInformationType.UebermittlungEDMPDaten;
                case "UebermittlungPracManDaten":       return MetaInformationType.UebermittlungPracManDaten;
                case "UebermittlungVerordnungsdaten":   return MetaInformationType.UebermittlungVerordnungsdaten;
                case "Undefiniert":                     return MetaInformationType.Undefined;
                case "VersichertenEinschreibungAIS":    return MetaInformationType.VersichertenEinschreibungAIS;
                case "ITVernetzung":                    return MetaInformationType.ITVernetzung;
                case "UnterstuetztDETE":                return MetaInformationType.UnterstuetztDETE;
                case "Arriba":                          return MetaInformationType.Arriba;
                default: return MetaInformationType.Undefined;
            }
        }
    }

    [Serializable]
    [DebuggerDisplay("ConditionContainer -> HasIKGroups: {HasIKGroups}, HasKVRegions: {HasKVRegions}, HasMainIks: {HasMainIks}")]
    public class ConditionContainer
    {
        public List<IKCondition> IKConditions { get; set; }

        public List<IKConditionGroup> IKGroupConditions { get; set; }

        public List<KVRegion> KVRegions { get; set; }

        public ConditionContainer()
        {
            IKConditions = new List<IKCondition>();
            IKGroupConditions = new List<IKConditionGroup>();
            KVRegions = new List<KVRegion>();
        }

        /// <summary>
        /// Duplicates are judged by key and ValidFrom through the stored entry's Exists, so the
        /// same key with a different start date is kept as a separate period. The other two Add
        /// overloads follow the same rule.
        /// </summary>
        public void Add(IKCondition v)
        {
            if (!IKConditions.Exists(p => p.Exists(v.IK, v.ValidFrom)))
                IKConditions.Add(v);
        }

        public void Add(IKConditionGroup v)
        {
            if (!IKGroupConditions.Exists(p => p.Exists(v.IKGroup, v.ValidFrom)))
                IKGroupConditions.Add(v);
        }

        public void Add(KVRegion v)
        {
            if (!KVRegions.Exists(p => p.Exists(v.Region, v.ValidFrom)))
                KVRegions.Add(v);
        }

        public bool ExistsMainIK(string v)
        {
            return IKConditions.Exists(p => p.Exists(v));
        }

        public bool ExistsMainIK(string v, DateTime dt)
        {
            return IKConditions.Exists(p => p.Exists(v, dt));
        }

        public bool ExistsKVRegion (long v)
        {
            return KVRegions.Exists(p => p.Exists(v));
        }

        public bool ExistsKVRegion(long v, DateTime dt)
        {
            return KVRegions.Exists(p => p.Exists(v, dt));
        }

        public bool ExistsIKGroup (long v)
        {
            return IKGroupConditions.Exists(p => p.Exists(v));
        }

        public bool ExistsIKGroup (List<IKGroupReference> list)
        {
            return ExistsIKGroup(list, DateTime.Today);
        }

        /// <summary>
        /// Returns true as soon as any reference's group id is valid on dt and stops looking; an
        /// empty list gives false.
        /// </summary>
        public bool ExistsIKGroup(List<IKGroupReference> list, DateTime dt)
        {
            bool result = false;
            foreach (IKGroupReference ikgr in list)
            {
                result = IKGroupConditions.Exists(p => p.Exists(ikgr.IKGroup.Id, dt));
                if (result)
                    break;
            }
            return result;

        }

        public bool ExistsIKGroup(long v, DateTime dt)
        {
            return IKGroupConditions.Exists(p => p.Exists(v, dt));
        }
        
        [XmlIgnore]
        public bool HasConditions
        {
            get 
            {
                // Only the IK-group check is limited to today's date; any KV region or main IK
                // entry counts whether or not it is currently valid.
                return ((HasIKGroups(DateTime.Today) || HasKVRegions) || HasMainIks);
            }
        }

        [XmlIgnore]
        public bool HasKVRegions
        {
            get { return KVRegions.Count > 0; }
        }

        [XmlIgnore]
        public bool HasMainIks
        {
            get { return IKConditions.Count > 0; }
        }

        public bool HasIKGroupsGenerally()
        {
            return IKGroupConditions.Count > 0;
        }

        public bool HasIKGroups (DateTime date)
        {
            // False when there are no groups. A date of DateTime.MinValue means any date, so any
            // group counts; otherwise at least one group must have started on or before the date
            // and either have no end, marked by DateTime.MinValue, or end on or after it.
            return ((IKGroupConditions.Count > 0) && (date.Equals(DateTime.MinValue) || IKGroupConditions.Exists(p => p.ValidFrom <= date && (p.ValidUntil.Equals(DateTime.MinValue) || p.ValidUntil >= date))));
        }

        /// <summary>
        /// Builds a new container from per-entry clones and adds them through the Add methods, so
        /// entries that match an earlier one by key and ValidFrom are not copied twice.
        /// </summary>
        public ConditionContainer Clone()
        {
            ConditionContainer result = new ConditionContainer();
            foreach (IKCondition ik in IKConditions)
                result.Add((IKCondition)ik.Clone());
            foreach (IKConditionGroup ikg in IKGroupConditions)
                result.Add((IKConditionGroup)ikg.Clone());
            foreach (KVRegion kv in KVRegions)
                result.Add((KVRegion)kv.Clone());

            return result;
        }
    }

    [Serializable]
    [DebuggerDisplay("MainHealthInsuranceContainer: Count = {MainHealthInsurances.Count}")]
    public class MainHealthInsuranceContainer
    {
        public List<MainHealthInsurance> MainHealthInsurances { get; set; }

        public MainHealthInsuranceContainer()
        {
            MainHealthInsurances = new List<MainHealthInsurance>();
        }

        /// <summary>
        /// Checks the incoming entry's main IK and start date against existing entries; with region
        /// 0 the check applies to all regions.
        /// </summary>
        public void Add(MainHealthInsurance mhi)
        {
            // kvRegionId = 0 meint ohne Einschränkung nach kvRegion
            if (!MainHealthInsurances.Exists(p => p.ExistsMain(0, mhi.MainInsurance.Ik, mhi.MainInsurance.ValidFrom)))
                MainHealthInsurances.Add(mhi);
        }

        public bool ExistsMain(long kvRegion, string ik)
        {
            return MainHealthInsurances.Exists(p => p.Exists(ik));
        }

        public bool ExistsMain (long kvRegion, string ik, DateTime date)
        {
            return MainHealthInsurances.Exists(p => p.Exists(ik, date));
        }

        /// <summary>
        /// Returns the first entry, in insertion order, that reports the region and IK as its own,
        /// or null.
        /// </summary>
        public MainHealthInsurance FindBy (long kvRegion, string ik)
        {
            return MainHealthInsurances.Find (p => p.ExistsMain(kvRegion, ik));
        }

        public MainHealthInsurance FindBy(long kvRegion, string ik, DateTime dt)
        {
            return MainHealthInsurances.Find(p => p.ExistsMain(kvRegion, ik, dt));
        }

        /// <summary>
        /// Adds the health insurances of every main entry that has no region restriction or that
        /// lists kvRegion. Entries with regions that do not include kvRegion add nothing.
        /// </summary>
        public List<HealthInsurance> GetList (long kvRegion)
        {
            List<HealthInsurance> result = new List<HealthInsurance>();
            foreach (MainHealthInsurance mhi in MainHealthInsurances)
            {
                if (!mhi.Conditions.HasKVRegions || mhi.Conditions.ExistsKVRegion(kvRegion))
                {
                    foreach (HealthInsurance hi in mhi.HealthInsurances)
                        result.Add(hi);
                }
            }
            return result;
        }

        /// <summary>
        /// True when any main entry reports the IK as belonging to it for the region on dt; the
        /// check itself is left to MainHealthInsurance.IsIkOf.
        /// </summary>
        public bool IsIkOf (long kvRegion, string ik, DateTime dt)
        {
            return MainHealthInsurances.Exists(p => p.IsIkOf(kvRegion, ik, dt));
        }
    }
}
