/*
 * Presents a single fee-catalogue entry to the rest of the module through ICatalogGnrInfo, so
 * callers can read its number, text, valuation, units and flags without knowing which catalogue it
 * came from. Valuations for GOÄ-family entries also depend on the cypher's schedule type and on
 * the Schein currently selected in the LeistungContext, which is read again on every access.
 * Mandatory additional details and the justification lists are loaded lazily from the catalogue
 * access classes on first request and cached in instance lists. The BegruendungGnrList and
 * BegruendungOpsList getters trigger that load themselves, so callers need no particular call
 * order.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Weldelor;
using Dorrezo.Evlerio.Beo.Ops;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Client.Services;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model
{
    /// <summary>
    /// Wraps exactly one catalogue entry: an EBM Gebuehrennummer, a GOAE-family cypher or a WELDELOR
    /// cypher. Each constructor sets only one of the three, and every member checks the WELDELOR and
    /// GOAE cyphers for null before falling back to _Gnr, so that order decides which source wins.
    /// </summary>
    internal class CatalogGnrInfo : Dorrezo.Evlerio.Beo.Leistungsvergabe.ICatalogGnrInfo
    {
        /// <summary>
        /// Set only for EBM entries; several members read it without a null check once both cyphers
        /// are null.
        /// </summary>
        private Gebuehrennummer _Gnr;
        private GoaeCypher _Cypher;
        private WeldelorCypher _WeldelorCypher;
        /// <summary>
        /// Cache for mandatory additional details; it starts as an empty list so the Count checks
        /// that decide whether to load work before any load has happened.
        /// </summary>
        List<PflichtZusatzangabe> _PflichtItems = new List<PflichtZusatzangabe>();
        /// <summary>
        /// Cache for GetBegruendungZusatzangaben, filled on the first call while it is still empty.
        /// </summary>
        List<PflichtZusatzangabe> _ReasonItems = new List<PflichtZusatzangabe>();
        /// <summary>
        /// This list and _BegruendungGnrList are replaced only by the EBM branch of
        /// GetPflichtZusatzangaben; for other entries they stay the empty lists created here.
        /// </summary>
        List<BegruendungOps> _BegruendungOpsList = new List<BegruendungOps>();
        List<string> _BegruendungGnrList = new List<string>();
        /// <summary>
        /// Consulted on each valuation and each load to get the selected Schein and the fee
        /// schedule.
        /// </summary>
        private LeistungContext _Context;
        private List<string> _ValidOps = new List<string>();
        private List<string> _ValidGnr = new List<string>();

        public CatalogGnrInfo(LeistungContext context, Gebuehrennummer gnr)
        {
            // The entry is checked before the context, so when both are null the exception names
            // the entry.
            if (gnr == null)
                throw new ArgumentNullException("gnr");

            if (context == null)
                throw new ArgumentNullException("context");

            _Gnr = gnr;
            _Context = context;
        }

        public CatalogGnrInfo(LeistungContext context, GoaeCypher cy)
        {
            if (cy == null)
                throw new ArgumentNullException("cypher");

            if (context == null)
                throw new ArgumentNullException("context");

            _Cypher = cy;
            _Context = context;
        }

        public CatalogGnrInfo(LeistungContext context, WeldelorCypher cy)
        {
            if (cy == null)
                throw new ArgumentNullException("cypher");

            if (context == null)
                throw new ArgumentNullException("context");

            _WeldelorCypher = cy;
            _Context = context;
        }

        #region ICatalogGnrInfo Members

        /// <summary>
        /// Only GOÄ-family entries have a factor, taken from the cypher per private contract type;
        /// EBM and WELDELOR entries return 0.
        /// </summary>
        public double GetSteigerungsfaktor(VertragsartPrivat vap)
        {
            if (_Cypher != null)
            {
                return _Cypher.GetFactor(vap);
            }

            return 0;
        }

        /// <summary>
        /// Same rule keyed by invoice factor type: 0 for any entry without a GOÄ cypher.
        /// </summary>
        public double GetSteigerungsfaktor(RechnungsfaktorTyp rft)
        {
            if (_Cypher != null)
            {
                return _Cypher.GetFactor(rft);
            }

            return 0;
        }

        /// <summary>
        /// Each Is...Leistung flag compares the cypher's Leistungstyp with one LeistungsTyp value;
        /// EBM and WELDELOR entries report false for all of them.
        /// </summary>
        public bool IsMedizinischeLeistung
        {
            get
            {
                if (_Cypher == null)
                    return false;

                return _Cypher.Leistungstyp.Equals(LeistungsTyp.MedizinischeLeistung);
            }
        }

        public bool IsLaborLeistung
        {
            get
            {
                if (_Cypher == null)
                    return false;

                return _Cypher.Leistungstyp.Equals(LeistungsTyp.LaborLeistung);
            }
        }

        public bool IsTechnischeLeistung
        {
            get
            {
                if (_Cypher == null)
                    return false;

                return _Cypher.Leistungstyp.Equals(LeistungsTyp.TechnischeLeistung);
            }
        }

        public bool IsZusatzLeistung
        {
            get
            {
                if (_Cypher == null)
                    return false;

                return _Cypher.Leistungstyp.Equals(LeistungsTyp.Zusatzleistung);
            }
        }

        public bool IsKostenerstattungLeistung
        {
            get
            {
                if (_Cypher == null)
                    return false;

                return _Cypher.Leistungstyp.Equals(LeistungsTyp.KELeistung);
            }
        }

        /// <summary>
        /// FK 5001
        /// </summary>
        public string FK5001
        {
            get
            {
                // This number is also the key passed to the EBM catalogue when mandatory details
                // are loaded.
                if (_WeldelorCypher != null)
                    return _WeldelorCypher.Cypher;

                if (_Cypher != null)
                    return _Cypher.Cypher;

                return _Gnr.Gebuehrenziffer;
            }
        }

        /// <summary>
        /// Gesamtpunktzahl
        /// </summary>
        public double? Bewertung
        {
            get
            {
                // WELDELOR entries return their stored value unchanged, whatever the schedule or
                // Schein.
                if (_WeldelorCypher != null)
                    return _WeldelorCypher.Value;

                if (_Cypher != null)
                {
                    // The result depends on the schedule type; for example a UvGoae cypher while a
                    // BGSchein with BHB_CASE is selected returns BgBhbCost, while the same cypher
                    // on a non-BG Schein returns its Euro valuation, or 0 if it has none.
                    switch (_Cypher.Type)
                    {
                        case GebuehrenOrdnung.GOAE:
                            if (_Cypher.hasValuations())
                                return _Cypher.GetValuation(Bewertungseinheit.Euro).Value;
                            else
                                return 0;

                        case GebuehrenOrdnung.UvGoae:
                            // GetCurrentSelectedSchein is called twice, once for the type test and
                            // once for the cast, and an Abrechnungsart other than AHB or BHB
                            // yields 0.
                            if (_Context.GetCurrentSelectedSchein() is BGSchein)
                            {
                                switch (((BGSchein)_Context.GetCurrentSelectedSchein()).Abrechnungsart)
                                {
                                    case AbrechnungsArt.AHB_CASE:
                                        return _Cypher.BgAhbCost;
                                    case AbrechnungsArt.BHB_CASE:
                                        return _Cypher.BgBhbCost;
                                    default:
                                        return 0;
                                }
                            }
                            else
                            {
                                if (_Cypher.hasValuations())
                                    return _Cypher.GetValuation(Bewertungseinheit.Euro).Value;
                                else
                                    return 0;
                            }

                        case GebuehrenOrdnung.GoaeDkgnt:
                            {
                                // Unlike UvGoae, a GoaeDkgnt cypher on a non-BG Schein returns 0
                                // rather than a Euro valuation.
                                if (_Context.GetCurrentSelectedSchein() is BGSchein)
                                {
                                    switch (((BGSchein)_Context.GetCurrentSelectedSchein()).Abrechnungsart)
                                    {
                                        case AbrechnungsArt.AHB_CASE:
                                            return _Cypher.BgAhbCost;
                                        case AbrechnungsArt.BHB_CASE:
                                            return _Cypher.BgBhbCost;
                                        default:
                                            return 0;
                                    }
                                }
                                else
                                    return 0;
                            }
                        // Any other schedule type on a cypher yields 0, never the EBM valuation.
                        default:
                            return 0;
                    }
                }

                // EBM entries use the valuation stored on the Gebuehrennummer, whose unit
                // BewertungEinheit reports.
                return _Gnr.Bewertung;
            }
        }

        /// <summary>
        /// Bewertungseinheit
        /// </summary>
        public Bewertungseinheit BewertungEinheit
        {
            get
            {
                // Every cypher-based entry is priced in euro; only EBM entries carry their own
                // unit.
                if (_Cypher != null || _WeldelorCypher != null)
                    return Bewertungseinheit.Euro;

                return _Gnr.Bewertungseinheit;
            }
        }

        /// <summary>
        /// Gesamtpunktzahl für die besonderen Kosten
        /// </summary>
        public double? BesondereKosten
        {
            get
            {
                // WELDELOR entries fall through to 0 because only _Cypher is checked here.
                if (_Cypher != null)
                {
                    switch (_Cypher.Type)
                    {
                        case GebuehrenOrdnung.GOAE:
                        case GebuehrenOrdnung.UvGoae:
                        case GebuehrenOrdnung.GoaeDkgnt:
                            // All three GOÄ-family types read the cypher's special cost, so the
                            // default case is reached only by other types.
                            return _Cypher.SpecialCost;
                        default:
                            return 0;
                    }
                }

                return 0;

            }
        }

        /// <summary>
        /// Bewertungseinheit für die besonderen Kosten
        /// </summary>
        public Bewertungseinheit BesondereKostenEinheit
        {
            get
            {
                if (_WeldelorCypher != null)
                    return Bewertungseinheit.Euro;

                // The cypher's stored unit code is cast directly to Bewertungseinheit; a code
                // outside the enum passes through as an undefined value.
                if (_Cypher != null)
                    return (Bewertungseinheit)_Cypher.SpecialCostUnit;

                // EBM entries reuse the unit of their main valuation.
                return _Gnr.Bewertungseinheit;
            }
        }

        /// <summary>
        /// Kurztext
        /// </summary>
        public string GnrText
        {
            get
            {
                if (_WeldelorCypher != null)
                    return _WeldelorCypher.ShortText;

                if (_Cypher != null)
                    return _Cypher.ShortText;

                return _Gnr.Kurztext;
            }
        }

        public double? Steigerungsfaktor
        {
            get
            {
                // Gives a base factor of 1 for GOÄ-family entries and 0 otherwise; the contract-
                // or invoice-specific factors come from GetSteigerungsfaktor.
                if (_Cypher != null)
                    return 1L;

                return 0;
            }
        }

        public string Begruendung
        {
            get
            {
                return string.Empty;
            }
        }

        public bool ExistsPflichtZusatzangabe
        {
            get
            {
                // WELDELOR entries never report mandatory details, so GetPflichtZusatzangaben
                // returns an empty array for them.
                if (_WeldelorCypher != null)
                    return false;

                // For GOÄ-family entries, the presence of accountings on the cypher counts as
                // mandatory details.
                if (_Cypher != null)
                    return _Cypher.hasAccountings();

                return _Gnr.HasZusatzangaben;
            }
        }

        public bool ExistsBegruendungZusatzangabe
        {
            get
            {
                if (_Cypher != null)
                    return _Cypher.hasAdditionalInformations();

                // EBM entries always report that justification details exist; WELDELOR entries fall
                // here too, because only _Cypher is checked.
                return true;
            }
        }

        public List<string> BegruendungGnrList
        {
            get
            {
                // Loads on first read so the list is filled; if the loaded mandatory list turns
                // out empty, the load repeats on every later read.
                if (this.ExistsPflichtZusatzangabe && _PflichtItems.Count == 0)
                    GetPflichtZusatzangaben();

                return _BegruendungGnrList;
            }
        }

        public List<BegruendungOps> BegruendungOpsList
        {
            get
            {
                // Same lazy load as BegruendungGnrList; both lists come from the same EBM
                // container.
                if (this.ExistsPflichtZusatzangabe && _PflichtItems.Count == 0)
                    GetPflichtZusatzangaben();

                return _BegruendungOpsList;
            }
        }

        public bool IsOpsValid(string opsKey)
        {
            // The lookup ignores this entry and asks the diagnosis service; any non-null result
            // counts as valid.
            IDiagnosisService diagnosisService = ServiceManager.GetService<IDiagnosisService>();
            if (diagnosisService.GetOpsByKey(opsKey) == null)
                return false;

            return true;
        }

        public bool IsGnrValid(string gnr)
        {
            // Each call creates a new catalogue access and queries it; the number is valid when at
            // least one cypher or Gebuehrennummer matches.
            if (_WeldelorCypher != null)
            {
                WeldelorCatalogueAccess accessWELDELOR = new WeldelorCatalogueAccess();
                List<WeldelorCypher> cypherWeldelorList = accessWELDELOR.GetCyphersByNumber(_Context, new List<string>() { gnr });

                if (cypherWeldelorList.Count == 0)
                    return false;
            }

            // A WELDELOR entry is checked against its own catalogue only, a GOÄ entry against
            // GOÄ, and any other entry against EBM.
            else if (_Cypher != null)
            {
                GoaeCatalogueAccess accessGOÄ = new GoaeCatalogueAccess();
                List<GoaeCypher> cypherList = accessGOÄ.GetCyphersByNumber(_Context, gnr);

                if (cypherList.Count == 0)
                    return false;
            }
            else
            {
                EbmCatalogueAccess access = new EbmCatalogueAccess();
                List<Gebuehrennummer> gnrList = access.GetGnrsByNumber(_Context, gnr);

                if (gnrList.Count == 0)
                    return false;
            }

            return true;
        }

        public IList<PflichtZusatzangabe> GetPflichtZusatzangaben()
        {
            // Entries without mandatory details get a fresh empty array and leave the caches
            // untouched.
            if (this.ExistsPflichtZusatzangabe)
            {
                // Loading happens only while the cache is empty, so a load that returns no items
                // is retried on the next call.
                if (_PflichtItems.Count == 0)
                {
                    // The branch follows the context's fee schedule, not which of the three fields
                    // this entry has set.
                    if (_Context.GetGebuehrenordnung() == GebuehrenOrdnung.GOAE ||
                        _Context.GetGebuehrenordnung() == GebuehrenOrdnung.UvGoae ||
                        _Context.GetGebuehrenordnung() == GebuehrenOrdnung.GoaeDkgnt)
                    {
                        GoaeCatalogueAccess access = new GoaeCatalogueAccess();
                        // GOÄ-family details come from the cypher's accountings; the justification
                        // lists are not filled in this branch.
                        _PflichtItems = GoaeCatalogueAccess.ConvertTo(_Cypher.Accountings);

                    }
                    else if (_Context.GetGebuehrenordnung() == GebuehrenOrdnung.WELDELOR)
                    {
                        // No mandatory entries are loaded for WELDELOR; _PflichtItems stays empty.
                        WeldelorCatalogueAccess access = new WeldelorCatalogueAccess();
                    }
                    else
                    {
                        ICatalogueAccessExt access = new EbmCatalogueAccess();

                        // One EBM call returns the mandatory details together with both
                        // justification lists, keyed by FK5001.
                        PflichtZusatzBegruendungContainer container = access.GetPflichtZusaetzePlusBegruendungen(_Context, this.FK5001);

                        _PflichtItems = container.ZusatzangabeList;
                        _BegruendungGnrList = container.BegruendungGnrList;
                        _BegruendungOpsList = container.BegruendungOpsList;
                    }
                }

                // The cached list itself is returned, so changes made by a caller show up in later
                // calls and in the Count checks.
                return _PflichtItems;
            }
            else
            {
                return new PflichtZusatzangabe[0];
            }
        }

        public IList<PflichtZusatzangabe> GetBegruendungZusatzangaben()
        {
            // Loaded once while empty, from the cypher's additional informations when the context
            // uses a GOÄ-family schedule.
            if (_ReasonItems.Count == 0)
            {
                if (_Context.GetGebuehrenordnung() == GebuehrenOrdnung.GOAE ||
                    _Context.GetGebuehrenordnung() == GebuehrenOrdnung.UvGoae ||
                    _Context.GetGebuehrenordnung() == GebuehrenOrdnung.GoaeDkgnt)
                {
                    GoaeCatalogueAccess access = new GoaeCatalogueAccess();
                    _ReasonItems = GoaeCatalogueAccess.ConvertTo(_Cypher.AdditionalInformations);
                }
                else
                {
                    throw new Exception("Not yet implemented");
                }
            }

            return _ReasonItems;
        }


        public bool IsAssignable
        {
            get
            {
                // WELDELOR entries follow their Billable flag, GOÄ-family entries are always
                // assignable, and EBM entries follow their Arztpraxis flag.
                if (_WeldelorCypher != null)
                    return _WeldelorCypher.Billable;

                if (_Cypher != null)
                    return true;

                return _Gnr.Arztpraxis;
            }
        }

        /// <summary>
        /// Gibt true zurück wenn der GNR Leistungen enthält die mit den Pflichtzusatznoten anderen Leistungen zugeordnet werden sollen
        /// </summary>
        /// <returns> Boolean </returns>
        public bool IsAccountable
        {
            get
            {
                // Every cypher-based entry counts as accountable; only EBM entries consult the
                // Gebuehrennummer.
                if (_WeldelorCypher != null)
                    return true;

                if (_Cypher != null)
                    return true;

                return _Gnr.IsAccountable;
            }
        }

        public bool IsIVD
        {
            get
            {
                // Only EBM entries can be IVD; cypher-based entries return false.
                if (_Gnr == null)
                    return false;

                return _Gnr.IsIVD;
            }
        }
        #endregion
    }
}
