using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Services.Legacy.Contract.Leistungsvergabe;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model
{
    /// <summary>
    /// A GOÄ rule cypher of the own-cypher dialog's rule lists together with the reference area
    /// (Bezugsraum) of its rule.
    /// </summary>
    internal class GoaeRuleCypherReferenceAreaPair
    {
        public GoaeRuleCypherReferenceAreaPair(GoaeCypherRule ruleCypher, KeytabEntryGoae referenceArea)
        {
            RuleCypher = ruleCypher;
            ReferenceArea = referenceArea;
        }

        public GoaeCypherRule RuleCypher { get; private set; }
        public KeytabEntryGoae ReferenceArea { get; private set; }
    }

    /// <summary>
    /// Holds the editing state of one own GOÄ cypher for the dialog: a new cypher of the cost
    /// centre, or an existing one (a catalogue cypher, which belongs to no party, or an own one).
    /// Rules are kept per reference area; removals delete catalogue entries outright and only
    /// mark own ones deleted.
    /// </summary>
    internal class GoaeEigeneZiffernManager
    {
        private static readonly Regex _CypherPattern = new Regex(@"^[A-Za-z0-9]+[A-Za-z0-9.\-]*$");

        private readonly long _CostCenterId;

        /// <summary>A new own cypher of the cost centre.</summary>
        internal GoaeEigeneZiffernManager(LeistungContext context, long costCenterId)
        {
            Context = context;
            _CostCenterId = costCenterId;
            IsNewZiffer = true;
        }

        /// <summary>An existing cypher; its whole data (factors, valuations, rules ...) is loaded.</summary>
        internal GoaeEigeneZiffernManager(GoaeCypher cypher, LeistungContext context, long costCenterId)
        {
            Context = context;
            _CostCenterId = costCenterId;
            Cypher = cypher;
            IsCatalogZiffer = cypher.PartyId == 0;
            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                GoaeCypher full = service.GoaeGetCypher(context.GetGOMainType(), context.DateOfPlacing, cypher.Cypher, cypher.CypherId, GoaeDataTo.Complete);
                if (full != null)
                    Cypher = full;
            }
        }

        public GoaeCypher Cypher { get; private set; }
        public LeistungContext Context { get; private set; }
        public bool IsNewZiffer { get; private set; }
        public bool IsCatalogZiffer { get; private set; }

        /// <summary>
        /// Splits the typed cyphers (separated by commas, semicolons or blanks); false when one of
        /// them is no cypher, which are then in invalidCyphers.
        /// </summary>
        internal bool ParseCypherInput(string input, out List<string> cyphers, out List<string> invalidCyphers)
        {
            cyphers = new List<string>();
            invalidCyphers = new List<string>();
            foreach (string part in (input ?? string.Empty).Split(new char[] { ',', ';', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string cypher = part.Trim().ToUpperInvariant();
                if (_CypherPattern.IsMatch(cypher))
                {
                    if (!cyphers.Contains(cypher))
                        cyphers.Add(cypher);
                }
                else
                {
                    invalidCyphers.Add(part);
                }
            }
            return invalidCyphers.Count == 0;
        }

        /// <summary>Looks the cyphers up in the catalogue; false when one is not there (then in invalidCyphers).</summary>
        internal bool CheckAndGetCyphers(List<string> cyphers, out List<string> invalidCyphers, out List<GoaeCypherBase> entries)
        {
            entries = new List<GoaeCypherBase>();
            invalidCyphers = new List<string>();
            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                GoaeCypherBase[] found = service.GoaeGetSimpleCyphersByNumber(Context.GetGOMainType(), Context.StammdateiID, cyphers.ToArray()) ?? new GoaeCypherBase[0];
                entries.AddRange(found);
            }
            foreach (string cypher in cyphers)
            {
                if (!entries.Exists(e => String.Equals(e.Cypher, cypher, StringComparison.OrdinalIgnoreCase)))
                    invalidCyphers.Add(cypher);
            }
            return invalidCyphers.Count == 0;
        }

        /// <summary>Adds the cypher to the exclusion (Ausschluss) or benefit rule of the reference area, creating the rule.</summary>
        internal GoaeCypherRule InsertRuleCypher(RegelType type, string referenceAreaCode, GoaeCypherRule ruleCypher)
        {
            List<GoaeRule> rules = RulesOf(type);
            GoaeRule rule = rules.Find(r => r.ReferenceArea != null && r.ReferenceArea.Code == referenceAreaCode);
            if (rule == null)
            {
                rule = new GoaeRule { ReferenceArea = new KeytabEntryGoae(referenceAreaCode, null), QuantityReferenceArea = 1 };
                rules.Add(rule);
            }
            rule.Deleted = false;
            ruleCypher.Allowed = type != RegelType.Ausschluss;
            rule.AddRuleCypher(ruleCypher);
            return ruleCypher;
        }

        /// <summary>Takes the cypher out of its rule; a rule left without cyphers goes too.</summary>
        internal void DeleteRuleCypher(RegelType type, GoaeRuleCypherReferenceAreaPair pair)
        {
            List<GoaeRule> rules = RulesOf(type);
            GoaeRule rule = rules.Find(r => r.Cyphers.Contains(pair.RuleCypher));
            if (rule == null)
                return;
            if (IsCatalogZiffer)
                rule.Cyphers.Remove(pair.RuleCypher);
            else
                pair.RuleCypher.Deleted = true;
            if (!rule.Cyphers.Exists(c => !c.Deleted))
            {
                if (IsCatalogZiffer)
                    rules.Remove(rule);
                else
                    rule.Deleted = true;
            }
        }

        private List<GoaeRule> RulesOf(RegelType type)
        {
            return type == RegelType.Ausschluss ? Cypher.Exclusions : Cypher.Benefits;
        }

        /// <summary>Sets the valuation of the unit, replacing one of the same unit.</summary>
        internal void AddOrReplaceBewertung(Bewertungseinheit unit, double value)
        {
            GoaeCypherValuation valuation = Cypher.Valuations.Find(v => v.ValuationTyp == unit && !v.Deleted);
            if (valuation != null)
                valuation.Value = value;
            else
                Cypher.AddValuation(new GoaeCypherValuation(0, unit, value));
        }

        /// <summary>
        /// Whether the typed number can become a new own cypher: a cypher of its form that the
        /// catalogue does not hold yet.
        /// </summary>
        internal CheckNewZifferResult CheckNewCypher(string cypher, out string errorMessage)
        {
            errorMessage = null;
            string number = (cypher ?? string.Empty).Trim().ToUpperInvariant();
            if (!_CypherPattern.IsMatch(number))
            {
                errorMessage = number;
                return CheckNewZifferResult.FormatError;
            }
            List<string> invalid;
            List<GoaeCypherBase> existing;
            if (CheckAndGetCyphers(new List<string> { number }, out invalid, out existing))
            {
                errorMessage = number;
                return CheckNewZifferResult.AlreadyExists;
            }
            return CheckNewZifferResult.OK;
        }

        /// <summary>Starts the new own cypher of the cost centre in the context's catalogue.</summary>
        internal GoaeCypher CreateNewCypher(string cypher)
        {
            Cypher = new GoaeCypher
            {
                Cypher = cypher.Trim().ToUpperInvariant(),
                StammDateiId = Context.StammdateiID,
                PartyId = _CostCenterId,
                Type = Context.GO,
                ModifyDate = DateTime.Now
            };
            return Cypher;
        }

        /// <summary>Saves the cypher; true when the service stored it.</summary>
        internal bool SaveCustomizedCypher()
        {
            Cypher.ModifyDate = DateTime.Now;
            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                long id = service.GoaeSaveCypher(Cypher);
                if (id <= 0)
                    return false;
                Cypher.CypherId = id;
            }
            IsNewZiffer = false;
            return true;
        }

        /// <summary>Deletes the own cypher: 0 failed, 1 removed, 2 no such cypher, 3 in use and kept.</summary>
        internal int RemoveCustomizedCypher()
        {
            using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
            {
                return service.GoaeDeleteCypher(Cypher.Cypher, Cypher.CypherId, Context.GO);
            }
        }
    }
}
