/*
 * Checks the additional details (Zusatzangaben) attached to each Leistung in two passes and
 * collects every violation in one shared result list. The first pass, CheckRule, counts each kind
 * of detail per Leistung and runs the format verifier registered for that kind. The second pass,
 * CheckOccurence, uses those counts to apply the cross-item rules: repeat limits, the
 * cancer-screening pair, cost pairs, OPS side details and group positions. The current GNR, the
 * per-Leistung counts and the predicate parameters live in instance fields rather than locals, so
 * calls on one instance must not overlap. Results stay available through GetLastVerifyResults
 * until the next verification or an explicit clear.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.FormatVerifier;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe
{
    /// <summary>
    /// Verifies Zusatzangaben of leistungen (EBM and GOÄ) on the business rule level.
    /// </summary>
    internal class LeistungsZusatzFormatVerifier
    {
        /// <summary>
        /// Handed to OpsVerifier and GnrVerifier during registration, so it has to be assigned
        /// before RegisterTextVerifier runs.
        /// </summary>
        private LeistungsZusatzManager _ZusatzManager;
        /// <summary>
        /// Maps each kind of detail to the verifier that checks its text; kinds with no entry, such
        /// as Begruendung or NameArzt, are counted but never format-checked.
        /// </summary>
        private Dictionary<GnrZusatzangabe, IFormatVerifier> _Verifier = new Dictionary<GnrZusatzangabe, IFormatVerifier>();        
        /// <summary>
        /// Collects results from all Leistungen of one VerifyLeistungZusatzItems call; it is
        /// emptied at the start of each call.
        /// </summary>
        private List<VerifierResult> _VerifyResults = new List<VerifierResult>();
        /// <summary>
        /// False means the kind may appear at most once per Leistung; CheckOccurence reads this
        /// table with the indexer, so every kind that can occur needs an entry here or a
        /// KeyNotFoundException follows.
        /// </summary>
        private Dictionary<GnrZusatzangabe, bool> _Occurence = new Dictionary<GnrZusatzangabe, bool>();
        /// <summary>
        /// The FK5001 value of the Leistung being checked, stamped into every result created while
        /// that Leistung is processed.
        /// </summary>
        private string _ActualGnr = "";
        /// <summary>
        /// Per-Leistung count of each kind seen; DoZusatzCheck clears it before each Leistung so
        /// counts never carry over.
        /// </summary>
        private Dictionary<GnrZusatzangabe, int> _ActualZusaetze = new Dictionary<GnrZusatzangabe, int>();
        /// <summary>
        /// Acts as the hidden argument of MatchZusatzangabe and must be set immediately before each
        /// Find or FindAll that uses that predicate.
        /// </summary>
        private GnrZusatzangabe _MatchZusatzParam = GnrZusatzangabe.Undefined;
        /// <summary>
        /// Hidden argument of MatchGroupPosition, set for each position probed in
        /// CheckGroupPosition.
        /// </summary>
        private int _MatchPositionParam = 0;

        /// <summary>
        /// Initializes a new instance of the <see cref="LeistungsZusatzFormatVerifier"/> class.
        /// </summary>
        /// <param name="manager">The ZusatzManager instance.</param>
        public LeistungsZusatzFormatVerifier(LeistungsZusatzManager manager)
        {
            Guard.ArgumentNotNull(manager, "manager");
            // Assigned first because the OPS and GNR verifiers built in RegisterTextVerifier
            // receive this manager; reversing the order would hand them null.
            _ZusatzManager = manager;
            RegisterTextVerifier();
            RegisterOccurence();
        }

        /// <summary>
        /// Registers the occurence of Zusatzangabe. If the value is true, then the zusatzangabe can occure multiple.
        /// </summary>
        void RegisterOccurence()
        {
            // Kinds marked true may repeat; every kind that is marked false and counted more than
            // once yields one occurrence result for that Leistung.
            _Occurence[GnrZusatzangabe.Untersuchungsart] = false; // GOÄ:64201
            _Occurence[GnrZusatzangabe.TSVG_Arztnummer] = false;
            _Occurence[GnrZusatzangabe.Multiplikator] = false;
            _Occurence[GnrZusatzangabe.Uhrzeit] = false;
            _Occurence[GnrZusatzangabe.Doppelkilometer] = false;
            _Occurence[GnrZusatzangabe.Begruendung] = true;
            _Occurence[GnrZusatzangabe.Sachkostenbezeichnung] = true;
            _Occurence[GnrZusatzangabe.Kosten] = true;
            _Occurence[GnrZusatzangabe.ProzentLeistung] = false;
            _Occurence[GnrZusatzangabe.Organangabe] = true;
            _Occurence[GnrZusatzangabe.NameArzt] = true;
            _Occurence[GnrZusatzangabe.Besuchsort] = false;
            _Occurence[GnrZusatzangabe.BesuchsZone] = false;
            _Occurence[GnrZusatzangabe.Erbringungsort] = false;
            _Occurence[GnrZusatzangabe.Wiederholungsuntersuchung] = false; //GOÄ::64051 
            _Occurence[GnrZusatzangabe.JahrLetzteKrebsuntersuchung] = false; //GOÄ::64051
            _Occurence[GnrZusatzangabe.GONummernZusatz] = false;
            _Occurence[GnrZusatzangabe.PoststationaereLeistung] = false;
            _Occurence[GnrZusatzangabe.Aufnahmedatum] = false;
            _Occurence[GnrZusatzangabe.Entlassungsdatum] = false;
            _Occurence[GnrZusatzangabe.Operationsdatum] = false;
            _Occurence[GnrZusatzangabe.OpSchluessel] = true;
            _Occurence[GnrZusatzangabe.OpsSeitenlokalisation] = true;
            _Occurence[GnrZusatzangabe.BegruendungsGnr] = true;
            _Occurence[GnrZusatzangabe.GesamtSchnittNahtZeit] = false;
            _Occurence[GnrZusatzangabe.Komplikation] = true;
            _Occurence[GnrZusatzangabe.Skelettabschnitt] = true;
            _Occurence[GnrZusatzangabe.Steigerungsfaktor] = true; //EBM::32059
            _Occurence[GnrZusatzangabe.PatientennummerFekBogen] = false;
            _Occurence[GnrZusatzangabe.MengeangabeKmAm] = false; //EBM::00440
            _Occurence[GnrZusatzangabe.MasseinheitKmAm] = false; //EBM::00440
            _Occurence[GnrZusatzangabe.BwPreisInCent] = false; // GOÄ::74110
            _Occurence[GnrZusatzangabe.OMIMGCode] = true;
            _Occurence[GnrZusatzangabe.OMIMPCode] = true;
            _Occurence[GnrZusatzangabe.GenName] = true;
            _Occurence[GnrZusatzangabe.Erkrankungsart] = true;
            _Occurence[GnrZusatzangabe.HerstellerName] = true;
            _Occurence[GnrZusatzangabe.ArtikelNummer] = true;
            _Occurence[GnrZusatzangabe.Rechnungsnummer] = true;
            _Occurence[GnrZusatzangabe.Chargennummer] = false;
            _Occurence[GnrZusatzangabe.BehandlungstagIVD] = false;
            _Occurence[GnrZusatzangabe.MeldeID] = true; // EBM::01100
            _Occurence[GnrZusatzangabe.HashString] = true;
            _Occurence[GnrZusatzangabe.HashValue] = true;
            _Occurence[GnrZusatzangabe.HGNCGenName] = true;
            _Occurence[GnrZusatzangabe.HGNCGensymbol] = true;
            _Occurence[GnrZusatzangabe.ArtDerErkrankung] = true;
        }

        /// <summary>
        /// Registers the standard text verifiers.
        /// </summary>
        void RegisterTextVerifier()
        {
            // Dictionary.Add throws on a duplicate key, so each kind may be registered only once
            // in this list.
            _Verifier.Add(GnrZusatzangabe.Untersuchungsart, new StringVerifier(60)); // GOÄ:64201
            _Verifier.Add(GnrZusatzangabe.TSVG_Arztnummer, new BSNRVerifier());
            _Verifier.Add(GnrZusatzangabe.Multiplikator, new NumericVerifier(2, 1, true));
            _Verifier.Add(GnrZusatzangabe.Uhrzeit, new DateTimeVerifier(DateTimeVerifier.CheckKind.time));
            _Verifier.Add(GnrZusatzangabe.Doppelkilometer, new NumericVerifier(3, 1, true));
            _Verifier.Add(GnrZusatzangabe.Kosten, new NumericVerifier(10, 0, true));
            _Verifier.Add(GnrZusatzangabe.ProzentLeistung, new NumericVerifier(3, 0, true));
            _Verifier.Add(GnrZusatzangabe.Besuchsort, new StringVerifier(60)); // EBM:32005,32006,32012,32013
            _Verifier.Add(GnrZusatzangabe.BesuchsZone, new StringVerifier("Z1", "Z2", "Z3", "Z4")); // EBM:32005,32006,32012,32013
            _Verifier.Add(GnrZusatzangabe.Erbringungsort, new StringVerifier(60)); // EBM:01511
            _Verifier.Add(GnrZusatzangabe.Wiederholungsuntersuchung, new StringVerifier("0", "1")); // GOÄ:64051
            _Verifier.Add(GnrZusatzangabe.JahrLetzteKrebsuntersuchung, new DateTimeVerifier(DateTimeVerifier.CheckKind.year)); // GOÄ:64051
            _Verifier.Add(GnrZusatzangabe.GONummernZusatz, new StringVerifier(1)); // EBM:01437,01438
            _Verifier.Add(GnrZusatzangabe.PoststationaereLeistung, new StringVerifier(1)); // EBM:03360 - 03366
            _Verifier.Add(GnrZusatzangabe.Aufnahmedatum, new DateTimeVerifier(DateTimeVerifier.CheckKind.date));
            _Verifier.Add(GnrZusatzangabe.Entlassungsdatum, new DateTimeVerifier(DateTimeVerifier.CheckKind.date));
            _Verifier.Add(GnrZusatzangabe.Operationsdatum, new DateTimeVerifier(DateTimeVerifier.CheckKind.date));
            _Verifier.Add(GnrZusatzangabe.OpSchluessel, new OpsVerifier(_ZusatzManager));
            _Verifier.Add(GnrZusatzangabe.OpsSeitenlokalisation, new StringVerifier("L", "R", "B")); // EBM:02632; GOÄ:61610
            _Verifier.Add(GnrZusatzangabe.BegruendungsGnr, new GnrVerifier(_ZusatzManager)); // EBM:(01432,01433,01601-01609,02642-02652,03003),01435 GOÄ:61585
            _Verifier.Add(GnrZusatzangabe.GesamtSchnittNahtZeit, new NumericVerifier(3, 1, true)); // EBM:02357,02360,02361
            _Verifier.Add(GnrZusatzangabe.PatientennummerFekBogen, new StringVerifier(8)); // EBM:01783,01784
            _Verifier.Add(GnrZusatzangabe.MengeangabeKmAm, new NumericVerifier(5, 0, true)); // EBM:00440
            _Verifier.Add(GnrZusatzangabe.MasseinheitKmAm, new StringVerifier("1", "2", "3")); // EBM:00440 1=KM,2=Tage,3=Stück
            _Verifier.Add(GnrZusatzangabe.BwPreisInCent, new NumericVerifier(6, 0, true)); // GOÄ::74110
            _Verifier.Add(GnrZusatzangabe.OMIMGCode, new NumericVerifier(6, 0, true));
            _Verifier.Add(GnrZusatzangabe.OMIMPCode, new NumericVerifier(6, 0, true));
            _Verifier.Add(GnrZusatzangabe.Chargennummer, new StringVerifier(60));
            _Verifier.Add(GnrZusatzangabe.BehandlungstagIVD, new DateTimeVerifier(DateTimeVerifier.CheckKind.date));
        }

        /// <summary>
        /// Registers a new text verifier.
        /// </summary>
        /// <param name="zusatz">The GnrZusatzangabe.</param>
        /// <param name="verifier">The verifier.</param>
        void RegisterTextVerifier(GnrZusatzangabe zusatz, IFormatVerifier verifier)
        {
            // Rejects Undefined and already registered kinds with ArgumentException instead of
            // replacing an existing verifier.
            if (zusatz == GnrZusatzangabe.Undefined) throw new ArgumentException("zusatz");
            if (_Verifier.ContainsKey(zusatz)) throw new ArgumentException("zusatz");
            _Verifier.Add(zusatz, verifier);
        }

        /// <summary>
        /// Un registers the text verifier for zusatzangabe given.
        /// </summary>
        /// <param name="zusatz">The zusatzangabe to unregister.</param>
        void UnRegisterTextVerifier(GnrZusatzangabe zusatz)
        {
            // Removing a kind that has no verifier is harmless, because Dictionary.Remove simply
            // returns false.
            if (zusatz != GnrZusatzangabe.Undefined)
            {
                _Verifier.Remove(zusatz);
            }
        }

        /// <summary>
        /// Runs once per detail item through List.ForEach, first bumping that kind's count and then
        /// checking its text format.
        /// </summary>
        void CheckRule(LeistungsZusatz zusatz)
        {
            int n = 0;
            // Counting happens before the verifier lookup, so kinds without a verifier are still
            // counted for the occurrence rules; for example, two Begruendung items end with a
            // count of 2.
            if (_ActualZusaetze.ContainsKey(zusatz.Zusatzangabe)) n = _ActualZusaetze[zusatz.Zusatzangabe];
            _ActualZusaetze[zusatz.Zusatzangabe] = ++n;

            if (_Verifier.ContainsKey(zusatz.Zusatzangabe))
            {
                IFormatVerifier verifier = _Verifier[zusatz.Zusatzangabe];
                // A failing item adds exactly one result carrying the verifier's own hint, and the
                // remaining items are still checked.
                if (!verifier.VerifyTextFormat(zusatz.Zusatztext))
                {
                    _VerifyResults.Add(
                        new VerifierResult(_ActualGnr, zusatz, verifier.VerifierHint));
                }
            }
        }

        /// <summary>
        /// Must run after every item has passed through CheckRule, since all rules here read the
        /// finished counts in _ActualZusaetze.
        /// </summary>
        void CheckOccurence(List<LeistungsZusatz> zusatzItems)
        {
            foreach (var kvp in _ActualZusaetze)
            {
                GnrZusatzangabe ga = kvp.Key;
                // Example: two Uhrzeit items give a count of 2 while the table says false, so one
                // result is added and it points at the first Uhrzeit item found; a third item adds
                // nothing more.
                if (!_Occurence[ga] && kvp.Value > 1)
                {
                    _MatchZusatzParam = ga;
                    // The token for the message is always looked up for EBM, even when the
                    // Leistung is GOÄ.
                    _VerifyResults.Add(
                        new VerifierResult(_ActualGnr, zusatzItems.Find(MatchZusatzangabe),
                        string.Format(SR.VerifierOccurenceMsg, LeistungsZusatzManager.GetTokenForGnrZusatzangabe(ga, GebuehrenOrdnung.EBM))));
                }
            }

            // The remaining rules work independently of one another and each may add its own
            // results for the same Leistung.
            CheckKrebsUntersuchung(zusatzItems, _ActualZusaetze);
            CheckKostenOccurence(_ActualZusaetze);
            CheckOpsSeitenOccurence(zusatzItems, _ActualZusaetze);
            CheckGroupPosition(zusatzItems, _ActualZusaetze);
        }

        /// <summary>
        /// Predicate for List.Find and List.FindAll; its comparison value comes from
        /// _MatchZusatzParam rather than from a parameter.
        /// </summary>
        bool MatchZusatzangabe(LeistungsZusatz zusatz)
        {
            return zusatz.Zusatzangabe == _MatchZusatzParam;
        }

        /// <summary>
        /// Predicate comparing an item's GroupPosition with _MatchPositionParam.
        /// </summary>
        bool MatchGroupPosition(LeistungsZusatz zusatz)
        {
            return zusatz.GroupPosition == _MatchPositionParam;
        }

        /// <summary>
        /// For every kind counted at least twice, except OPS side details (handled in
        /// CheckOpsSeitenOccurence), requires that the items of that kind cover the group positions
        /// 0 through count minus 1.
        /// </summary>
        void CheckGroupPosition(List<LeistungsZusatz> zusatzItems, Dictionary<GnrZusatzangabe, int> actualZusaetze)
        {
            foreach (var kvp in actualZusaetze)
            {
                if (kvp.Value < 2 || kvp.Key == GnrZusatzangabe.OpsSeitenlokalisation) continue;
                _MatchZusatzParam = kvp.Key;
                var SameZusatz = zusatzItems.FindAll(MatchZusatzangabe);

                // Example: three OpSchluessel items at positions 0, 1 and 3 pass positions 0 and
                // 1, then find nothing at 2, add one result and stop; duplicated positions such as
                // 0, 0 likewise leave position 1 empty.
                for (int pos = 0; pos < kvp.Value; pos++)
                {
                    _MatchPositionParam = pos;
                    if (SameZusatz.Find(MatchGroupPosition) == null)
                    {
                        _VerifyResults.Add(new VerifierResult(
                            _ActualGnr,
                            kvp.Key,
                            string.Format(SR.VerifierGroupPosMsg, LeistungsZusatzManager.GetTokenForGnrZusatzangabe(kvp.Key, GebuehrenOrdnung.EBM))));
                        // Only the first missing position is reported for each kind.
                        break;
                    }                    
                }
            }
        }
        
        /// <summary>
        /// A year of the last cancer screening without the repeat-examination flag adds two
        /// results, one for the year item and one for the missing flag kind; a flag without a year
        /// passes.
        /// </summary>
        void CheckKrebsUntersuchung(List<LeistungsZusatz> zusatzItems, Dictionary<GnrZusatzangabe, int> actualZusaetze)
        {
            // GOÄ:64051
            if (actualZusaetze.ContainsKey(GnrZusatzangabe.JahrLetzteKrebsuntersuchung) &&
                !actualZusaetze.ContainsKey(GnrZusatzangabe.Wiederholungsuntersuchung))
            {
                _MatchZusatzParam = GnrZusatzangabe.JahrLetzteKrebsuntersuchung;
                LeistungsZusatz z = zusatzItems.Find(MatchZusatzangabe);

                _VerifyResults.Add(
                        new VerifierResult(_ActualGnr, 
                        z,
                        SR.VerifierOccurenceKrebsMsg));
                _VerifyResults.Add(
                        new VerifierResult(_ActualGnr, 
                        GnrZusatzangabe.Wiederholungsuntersuchung,
                        SR.VerifierOccurenceKrebsMsg));
            }
        }

        // GOÄ:74005
        void CheckKostenOccurence(Dictionary<GnrZusatzangabe, int> actualZusaetze)
        {
            // Cost names and cost amounts must occur together and equally often; for example, two
            // Sachkostenbezeichnung with one Kosten, or only a Kosten, both fail.
            if (actualZusaetze.ContainsKey(GnrZusatzangabe.Sachkostenbezeichnung) ||
                actualZusaetze.ContainsKey(GnrZusatzangabe.Kosten))
            {
                bool bErr = false;
                if (actualZusaetze.ContainsKey(GnrZusatzangabe.Sachkostenbezeichnung) &&
                    actualZusaetze.ContainsKey(GnrZusatzangabe.Kosten))
                {
                    if (actualZusaetze[GnrZusatzangabe.Sachkostenbezeichnung] !=
                        actualZusaetze[GnrZusatzangabe.Kosten]) bErr = true;
                }
                else bErr = true;
            
                // The result is always filed under Sachkostenbezeichnung, even when only Kosten
                // items are present.
                if (bErr)
                    _VerifyResults.Add(
                        new VerifierResult(_ActualGnr,
                        GnrZusatzangabe.Sachkostenbezeichnung,
                        SR.VerifierOccurenceSachkostenMsg));
            }
        }

        /// <summary>
        /// Each OPS side detail must share its GroupPosition with an OpSchluessel and must be the
        /// only side detail at that position.
        /// </summary>
        void CheckOpsSeitenOccurence(List<LeistungsZusatz> zusatzItems, Dictionary<GnrZusatzangabe, int> actualZusaetze)
        {
            if (actualZusaetze.ContainsKey(GnrZusatzangabe.OpsSeitenlokalisation))
            {
                bool error = false;
                LeistungsZusatz error_zusatz = null;
                int numOfOccurences = 0;
                foreach (var z in zusatzItems)
                {
                    if (z.Zusatzangabe == GnrZusatzangabe.OpsSeitenlokalisation)
                    {
                        // Starts out as an error and is cleared only when a matching OpSchluessel
                        // is found in the inner scan.
                        error = true;
                        numOfOccurences = 0;
                        foreach (var z1 in zusatzItems)
                        {
                            if (z1.Zusatzangabe == GnrZusatzangabe.OpSchluessel &&
                                z1.GroupPosition == z.GroupPosition)
                            {
                                error = false;
                            }

                            if (z1.Zusatzangabe == GnrZusatzangabe.OpsSeitenlokalisation &&
                                z1.GroupPosition == z.GroupPosition)
                            {
                                numOfOccurences++;
                            }
                        }

                        // A second side detail at the same position makes it an error even if an
                        // OpSchluessel is present, for example two side details at position 1.
                        if (numOfOccurences > 1) error = true;
                    }
                    // Items that are not side details leave error false, so the loop stops only at
                    // the first failing side detail.
                    if (error)
                    {
                        error_zusatz = z;
                        break;
                    }
                }

                // At most one result is produced per Leistung, pointing at the first failing item.
                if (error) _VerifyResults.Add(new VerifierResult(_ActualGnr, error_zusatz, SR.VerifierOccurenceOpsSeite));
            }
        }

        void DoZusatzCheck(List<LeistungsZusatz> zusatzItems)
        {
            // The assertion is active only in debug builds; release builds continue even with no
            // registered verifiers.
            Debug.Assert(_Verifier.Count > 0, "No registred verifiers.");
            // Resetting here keeps the counts of the previous Leistung out of this Leistung's
            // occurrence rules.
            _ActualZusaetze.Clear();
            zusatzItems.ForEach(CheckRule);
            CheckOccurence(zusatzItems);
        }

        /// <summary>
        /// Verifies the Zusatzangabe of a leistung collection. Only works with leistungen from EBM and GOÄ!
        /// Use the method GetLastVerifyResults to retieve any errors. With ClearLastVerifyResults() the last results removed.
        /// </summary>
        /// <param name="items">The list with leistungen items.</param>
        /// <returns>True, the list match all rules, else false, more see method GetLastVerifyResults.</returns>
        public bool VerifyLeistungZusatzItems(IList<Leistung> items)
        {
            // Earlier results are discarded, so results from a previous call are lost unless they
            // were read first.
            _VerifyResults.Clear();
            foreach (Leistung item in items)
            {
                // Set before the checks so that every result for this Leistung carries its FK5001
                // value.
                _ActualGnr = item.FK5001;
                DoZusatzCheck(item.Zusatzangaben);
            }
            // True only when no Leistung in the list produced a result.
            return _VerifyResults.Count == 0;
        }

        /// <summary>
        /// Gets the last verify results.
        /// </summary>
        /// <returns>If an error occured, an VerifierResult array will be returned.
        /// Else the returned array will contain no items.</returns>
        public VerifierResult[] GetLastVerifyResults()
        {
            // Returns a fresh array, so later verifications do not change what the caller already
            // holds.
            return _VerifyResults.ToArray();
        }

        /// <summary>
        /// Clears the last verify results.
        /// </summary>
        public void ClearLastVerifyResults()
        {
            // Rarely required, because VerifyLeistungZusatzItems clears the list itself when it
            // starts.
            _VerifyResults.Clear();
        }
    }
}
