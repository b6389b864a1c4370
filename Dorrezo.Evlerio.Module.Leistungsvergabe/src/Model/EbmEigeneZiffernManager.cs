using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Services.Legacy.Contract.Leistungsvergabe;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.UI;
using System.Text.RegularExpressions;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model
{
    // CheckNewZifferResult, the outcome of CheckNewZiffer, is Model/CheckNewZifferResult.cs.
    /// <summary>
    /// Holds the editing state of one own fee code for the dialog. Details and rules are loaded
    /// lazily from the catalogue on first read, unless the ziffer is new.
    /// </summary>
    internal class EbmEigeneZiffernManager
    {
        private EbmCatalogueAccess _Catalog = new EbmCatalogueAccess();

        private LeistungContext _Context;
        private long _CostCenterId;

        private bool _CommonIsInitialized;
        private bool _RulesAreInitialized;
        private bool _IsNewZiffer;
        /// <summary>
        /// Set only in the constructor that takes an existing Gebuehrennummer, and only when it is
        /// not custom. It decides whether removals delete entries outright or only mark them
        /// Deleted.
        /// </summary>
        private readonly bool _IsCatalogZiffer = false;

        private Gebuehrennummer _Gebuehrennummer;
        private List<Bewertung> _BewertungList;
        private Zeitbedarf _Zeitbedarf;
        private List<PflichtZusatzangabe> _PflichtzusatzList;
        private List<AnzahlBedingung> _Anzahlbedingung;
        private List<Regel> _GrundleistungList;
        private List<Regel> _AusschlussList;

        private List<string> _FachgruppenListe;

        #region Wrapperproperties: Information for GnrDialog to interoperate with other managers

        internal bool IsNewZiffer
        {
            get { return _IsNewZiffer; }
        }

        internal bool IsCatalogZiffer
        {
            get { return _IsCatalogZiffer; }
        }

        internal LeistungContext Context
        {
            get { return _Context; }
        }

        internal Gebuehrennummer Gebuehrennummer
        {
            get { return _Gebuehrennummer; }
            set { _Gebuehrennummer = value; }
        }

        public List<string> FachgruppenListe
        {
            get { return _FachgruppenListe; }
            set { _FachgruppenListe = value; }
        }

        internal List<PflichtZusatzangabe> PflichtzusatzList
        {
            get
            {
                // The lazy getters load only when the field is null, the group is not initialized
                // and the ziffer is not new. Any one of them loads all four common lists at once.
                if (_PflichtzusatzList == null && !_CommonIsInitialized && !_IsNewZiffer) LoadCommonInformation();
                return _PflichtzusatzList;
            }
            set
            {
                _PflichtzusatzList = value;
            }
        }

        internal List<Bewertung> BewertungList
        {
            get
            {
                if (_BewertungList == null && !_CommonIsInitialized && !_IsNewZiffer) LoadCommonInformation();
                return _BewertungList;
            }
            set
            {
                _BewertungList = value;
            }
        }

        internal Zeitbedarf Zeitbedarf
        {
            get
            {
                if (_Zeitbedarf == null && !_CommonIsInitialized && !_IsNewZiffer) LoadCommonInformation();
                return _Zeitbedarf;
            }
            set
            {
                _Zeitbedarf = value;
            }
        }

        internal List<AnzahlBedingung> Anzahlbedingung
        {
            get
            {
                if (_Anzahlbedingung == null && !_CommonIsInitialized && !_IsNewZiffer) LoadCommonInformation();
                return _Anzahlbedingung;
            }
            set
            {
                _Anzahlbedingung = value;
            }
        }

        internal List<Regel> GrundleistungList
        {
            get
            {
                // Both rule lists are loaded together here. A new ziffer gets its empty lists from
                // CreateNewZiffer instead.
                if (_GrundleistungList == null && !_RulesAreInitialized && !_IsNewZiffer) LoadRuleInformation();
                return _GrundleistungList;
            }
            set
            {
                _GrundleistungList = value;
            }
        }

        internal List<Regel> AusschlussList
        {
            get
            {
                if (_AusschlussList == null && !_RulesAreInitialized && !_IsNewZiffer) LoadRuleInformation();
                return _AusschlussList;
            }
            set
            {
                _AusschlussList = value;
            }
        }
        #endregion

        /// <summary>
        /// Constructor for a new ziffer. CreateNewZiffer must run before the lists are used,
        /// because the lazy getters skip loading for new ziffern and would return null.
        /// </summary>
        internal EbmEigeneZiffernManager(LeistungContext context, List<string> fachgruppen, long costCenterId)
        {
            _Context = context;
            _CostCenterId = costCenterId;
            _IsNewZiffer = true;
            _FachgruppenListe = fachgruppen;
        }

        /// <summary>
        /// Constructor for an existing ziffer. gnr must not be null, since IsCustom is read here.
        /// </summary>
        internal EbmEigeneZiffernManager(Gebuehrennummer gnr, LeistungContext context, long costCenterId)
        {
            _Gebuehrennummer = gnr;
            if(gnr.IsCustom == false)
                _IsCatalogZiffer = true;
            _Context = context;
            _CostCenterId = costCenterId;
        }

        #region common

        public bool CheckZiffernFormat(string ziffer)
        {
            // Five digits followed by at most one letter, e.g. "01234" or "01234A". Values like
            // "1234" or "01234AB" are rejected. Passing null throws.
            if (Regex.IsMatch(ziffer, "^[0-9]{5}[a-zA-Z]?$"))
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Loads all common information regarding a particular Gebuehrennummer: Anzahlbedingungen, Bewertung, Zeitbedarf and Pflichtzusatzangaben.
        /// </summary>
        private void LoadCommonInformation()
        {
            // With no Gebuehrennummer set, nothing is loaded and the flag stays false, so the
            // getters will try again on the next read.
            if (_Gebuehrennummer != null)
            {
                _Anzahlbedingung = _Catalog.GetAnzahlBedingungForGnr(_Context.CallingWindow, _Gebuehrennummer.Id);
                _BewertungList = _Catalog.GetBewertungForGnr(_Context.CallingWindow, _Gebuehrennummer.Id);
                _PflichtzusatzList = _Catalog.GetPflichtZusatzForGnrs(_Context, new string[] { _Gebuehrennummer.Gebuehrenziffer });
                _Zeitbedarf = _Catalog.GetZeitbedarfForGnr(_Context.CallingWindow, _Gebuehrennummer.Id);
                _CommonIsInitialized = true;
            }
        }

        /// <summary>
        /// Loads Grundleistungen and Ausschlusslisten informations for a particular Gebuehrennummer.
        /// </summary>
        private void LoadRuleInformation()
        {
            if (_Gebuehrennummer != null)
            {
                _AusschlussList = _Catalog.GetAusschlusslisteForGnr(_Context.CallingWindow, _Gebuehrennummer.Id, _Context.StammdateiID);               
                _GrundleistungList = _Catalog.GetGrundleistunglisteForGnr(_Context.CallingWindow, _Gebuehrennummer.Id, _Context.StammdateiID);
                _RulesAreInitialized = true;
            }
        }

        /// <summary>
        /// Returns either the Ausschluss- or Grundleistungenliste depending on the RegelType.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private List<Regel> GetRegelListByType(RegelType type)
        {
            switch (type)
            {
                case RegelType.Ausschluss: return _AusschlussList;
                case RegelType.Grundleistung: return _GrundleistungList;
                // Any other RegelType gives null, and callers that go on to iterate the result
                // would throw.
                default: return null;
            }
        }

        /// <summary>
        /// Loops through a Rule List and returns a Regel to a given BezugsraumId (Null if not exists).
        /// </summary>
        /// <param name="currentRegeln"></param>
        /// <param name="bezugsraumId"></param>
        /// <returns></returns>
        private Regel GetRegelByBezugsraum(List<Regel> currentRegeln, Guid bezugsraumId)
        {
            foreach (Regel r in currentRegeln)
            {
                if (r.BezugsraumId.Equals(bezugsraumId)) return r;
            }
            return null;
        }

        /// <summary>
        /// Gets the Regel belonging to a given BezugsraumId from a Rule List or creates a new one, saves it in the current rule list and returns it.
        /// </summary>
        /// <param name="currentRegeln"></param>
        /// <param name="bezugsraumId"></param>
        /// <returns></returns>
        private Regel GetRegelToBezugsraum(List<Regel> currentRegeln, Guid bezugsraumId)
        {
            foreach (Regel r in currentRegeln)
            {
                if (r.BezugsraumId.Equals(bezugsraumId)) return r;
            }
            // A missing Regel is created and added to the list here, so a lookup made only to
            // insert still changes the list.
            Regel newRegel = new Regel(bezugsraumId);
            currentRegeln.Add(newRegel);
            return newRegel;
        }

        /// <summary>
        /// Returns the amount of Ziffern in a Regel where the deleted-flag is false
        /// </summary>
        /// <param name="regel"></param>
        /// <returns></returns>
        private int GetNotDeletedRegelZiffernCount(Regel regel)
        {
            // Ziffern marked Deleted are still in the list in the customizing case, so only
            // entries with Deleted == false count as live.
            Predicate<RegelZiffer> checkIfNotDeleted = delegate(RegelZiffer item)
            {
                return item.Deleted == false;
            };
            return regel.Ziffern.FindAll(checkIfNotDeleted).Count;
        }

        /// <summary>
        /// Checks if a given Regel already contains a Gebuehrenziffer entry. Returns the related RegelZiffer or null.
        /// </summary>
        /// <param name="regel"></param>
        /// <param name="gebuehrenziffer"></param>
        /// <returns></returns>
        private RegelZiffer RegelContainsGebuehrenziffer(Regel regel, string gebuehrenziffer)
        {
            Predicate<RegelZiffer> checkForGebuehrenziffer = delegate(RegelZiffer item)
            {
                return item.Gebuehrenziffer == gebuehrenziffer;
            };
            return regel.Ziffern.Find(checkForGebuehrenziffer);
        }
        #endregion

        #region CoporalWork: used / called by GnrDialog

        /// <summary>
        /// Checks if a new ziffer is defined for the current catalogue
        /// </summary>
        /// <param name="ziffer"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        internal CheckNewZifferResult CheckNewZiffer(string ziffer, out string errorMessage)
        {
            errorMessage = string.Empty;
            // First a search over all Fachgruppen (null). No hit means the ziffer is free.
            List<Gebuehrennummer> gnrs = _Catalog.SearchGnrs(_Context.CallingWindow, _Context.StammdateiID, GebuehrenOrdnung.NONE, null, ziffer, false);
            if (gnrs.Count == 0)
            {
                return CheckNewZifferResult.OK;
            }
            // There is a hit overall but none for this manager's Fachgruppen, so the ziffer exists
            // only for other Fachgruppen and the user is asked whether to take it over.
            if (_Catalog.SearchGnrs(_Context.CallingWindow, _Context.StammdateiID, GebuehrenOrdnung.NONE, _FachgruppenListe, ziffer, false).Count == 0)
            {
                if (MessageDialog.YesNo(_Context.CallingWindow as Control, SR.MakeZifferAvailableForFachgebietRequest) == DialogResult.Yes)
                {
                    // On yes, the manager switches to the existing ziffer. Clearing _IsNewZiffer
                    // lets the lazy getters load its catalogue data.
                    Gebuehrennummer = gnrs[0];
                    _IsNewZiffer = false;
                    return CheckNewZifferResult.ExistsForOtherFachgruppeOK;
                }
                return CheckNewZifferResult.ExistsForOtherFachgruppeBreak;
            }
            errorMessage = string.Format(SR.CustomizedZifferDialogZifferAlreadyExists, ziffer);
            return CheckNewZifferResult.AlreadyExists;
        }

        /// <summary>
        /// Returns all valid Gebuehrenziffern that can be assigned by simple calculation.
        /// </summary>
        /// <param name="ziffern"></param>
        /// <param name="invalidZiffern"></param>
        /// <param name="validZiffern"></param>
        /// <returns></returns>
        internal bool CheckAndGetZiffern(List<string> ziffern, out List<string> invalidZiffern, out List<SimpleZiffer> validZiffern)
        {
            // The result holds only the ziffern the catalogue found. A shorter result means some
            // inputs are invalid. Duplicate inputs can also make the counts differ.
            validZiffern = _Catalog.GetSimpleZifferByNumber(_Context, ziffern.ToArray());
            invalidZiffern = new List<string>();
            if (validZiffern.Count < ziffern.Count)
            {
                bool found;
                foreach (string ziff in ziffern)
                {
                    found = false;
                    foreach (SimpleZiffer validZiff in validZiffern)
                    {
                        if (validZiff.Gebuehrenziffer.Equals(ziff))
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                        invalidZiffern.Add(ziff);
                }
                // Returns false whenever any input is missing, while validZiffern still holds the
                // ones that were found.
                return invalidZiffern.Count == 0;
            }
            return true;
        }

        /// <summary>
        /// Deletes a RegelZifferBezugsraumPair from a Regel. Either completely (Catalog version) or by 'marking' as deleted (customizing version).
        /// </summary>
        /// <param name="type"></param>
        /// <param name="regBezPair"></param>
        internal void DeleteRegelZiffer(RegelType type, RegelZifferBezugsraumPair regBezPair)
        {
            // The Regel for the pair's Bezugsraum is assumed to exist in the list of the given
            // type, otherwise regelContainer is null.
            Regel regelContainer = GetRegelByBezugsraum(GetRegelListByType(type), regBezPair.Bezugsraum.Id);
            if (_IsCatalogZiffer)
                regelContainer.Ziffern.Remove(regBezPair.RegelZiffer);
            else
                regBezPair.RegelZiffer.Deleted = true;
            // Once no live ziffer remains, the Regel itself goes away: removed for catalog
            // ziffern, marked Deleted for custom ones.
            if (GetNotDeletedRegelZiffernCount(regelContainer) == 0)
            {
                if (_IsCatalogZiffer)
                {
                    if (type == RegelType.Ausschluss)
                        _AusschlussList.Remove(regelContainer);
                    else
                        _GrundleistungList.Remove(regelContainer);
                }
                else
                    regelContainer.Deleted = true;
            }
        }

        /// <summary>
        /// Inserts a RegelZiffer to a Regel. If already existing, it is returned. Bezugsraum and Regelform are sent to get the Regel by the given paben the gebhz or creates one if it does not exist.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="bezugsraumId"></param>
        /// <param name="ziffer"></param>
        /// <returns></returns>
        internal RegelZiffer InsertRegelZiffer(RegelType type, Guid bezugsraumId, RegelZiffer ziffer)
        {
            Regel regelContainer = GetRegelToBezugsraum(GetRegelListByType(type), bezugsraumId);
            // An existing entry with the same Gebuehrenziffer is revived and returned in place of
            // the passed object. This keeps duplicates out and undoes an earlier delete mark.
            RegelZiffer foundRegelZiffer = RegelContainsGebuehrenziffer(regelContainer, ziffer.Gebuehrenziffer);
            if (foundRegelZiffer != null)
            {
                foundRegelZiffer.Deleted = false;
                regelContainer.Deleted = false;
                return foundRegelZiffer;
            }
            regelContainer.Ziffern.Add(ziffer);
            regelContainer.Deleted = false;
            return ziffer;
        }

        /// <summary>
        /// Splits a string to an array of valid GNR's.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="parseResult"></param>
        /// <param name="invalidZiffern"></param>
        /// <returns></returns>
        internal bool ParseZiffernInput(string text, out List<string> parseResult, out List<string> invalidZiffern)
        {
            parseResult = new List<string>();
            invalidZiffern = new List<string>();
            // Inputs are separated by '-', e.g. "01234-05678A" gives two ziffern. Empty parts such
            // as those from "--" fail the format check and are reported as invalid.
            foreach (string ziff in text.Split('-'))
            {
                if (CheckZiffernFormat(ziff))
                    parseResult.Add(ziff);
                else
                    invalidZiffern.Add(ziff);
            }
            // parseResult still holds the valid parts even when false is returned.
            if (invalidZiffern.Count > 0)
                return false;
            return true;
        }

        /// <summary>
        /// Saves a customised Ziffer with the information provided in the managers state.
        /// </summary>
        /// <returns></returns>
        internal bool SaveCustomizedZiffer()
        {
            _Gebuehrennummer.Bearbeitungsdatum = DateTime.Now;
            try
            {
                // A ziffer that already exists may never have had its rules read. Loading them
                // here avoids sending null rule lists. The common lists are not reloaded here.
                if (!_IsNewZiffer && _AusschlussList == null)
                {
                    LoadRuleInformation();
                }
                using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
                {
                    // The whole ziffer is always sent, with every list turned into an array, so
                    // any list still null throws. That exception is caught below and reported as
                    // false.
                    service.SetFullCustomZiffer(Context.StammdateiID, _CostCenterId, _Gebuehrennummer, _BewertungList.ToArray(), _Anzahlbedingung.ToArray(),
                        _Zeitbedarf, _PflichtzusatzList.ToArray(), _AusschlussList.ToArray(), _GrundleistungList.ToArray());
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deletes an existing Ziffer with the information provided in the managers state.
        /// </summary>
        /// <returns></returns>
        internal bool RemoveCustomizedZiffer()
        {
            // Only custom ziffern can be removed. Catalog ziffern return false without any change.
            if (!_Gebuehrennummer.IsCustom)
                return false;
            // Removal is the same full save call with the Deleted flag set and no detail lists.
            // The flag stays set even if the call fails.
            _Gebuehrennummer.Deleted = true;

            try
            {
                using (ILeistungService service = ServiceManager.GetService<ILeistungService>())
                {
                    service.SetFullCustomZiffer(Context.StammdateiID, _CostCenterId, _Gebuehrennummer, null, null, null, null, null, null);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the Bewertung the manager holds for a given Gebuehrenordnung, or null if none exists.
        /// </summary>
        /// <param name="gebuehrenOrdnungId">Use Guid.Empty for Free Number</param>
        /// <returns></returns>
        internal Bewertung GetBewertungByGebuehrenordung(Guid gebuehrenOrdnungId)
        {
            if (_BewertungList == null)
                return null;
            foreach (Bewertung b in _BewertungList)
            {
                // A stored null GebuehrenordnungId stands for Guid.Empty (Free Number). For that
                // request, the first Bewertung without an id matches at once.
                if (!(gebuehrenOrdnungId == Guid.Empty && !b.GebuehrenordnungId.HasValue))//test required because guid.empty in database should equal null, we try to avoid messy code
                {
                    // A Bewertung whose id is null never equals a non-empty Guid, so it is skipped
                    // for any other Gebuehrenordnung.
                    if (!b.GebuehrenordnungId.Equals(gebuehrenOrdnungId)) //test does reach when gruendoung id is null
                        continue;
                }

                return b;
            }
            return null;
        }

        /// <summary>
        /// Adds a Bewertung if none exist for the gebuehrenoorndung given. Uses value -1 to set the state to deleted: added by catalogzifferrule.
        /// </summary>
        /// <param name="gebuehrenOrdnungId">Use Guid.Empty for Free Number</param>
        /// <param name="wert"></param>
        /// <param name="einheitId"></param>
        internal void AddOrReplaceBewertung(Guid gebuehrenOrdnungId, double wert, Guid einheitId)
        {
            Bewertung bewert = GetBewertungByGebuehrenordung(gebuehrenOrdnungId);

            // wert == -1 is a delete request. With no matching Bewertung there is nothing to
            // delete, so nothing is added.
            if (bewert == null && wert != -1)
            {
                // Guid.Empty is stored as a null Gebuehrenordnung, matching the lookup above.
                if (gebuehrenOrdnungId == Guid.Empty)
                    bewert = new Bewertung(wert, einheitId, null);
                else
                    bewert = new Bewertung(wert, einheitId, gebuehrenOrdnungId);

                _BewertungList.Add(bewert);
            }
            else if (bewert != null)
            {
                if (wert != -1)
                {
                    bewert.Wert = wert;
                    bewert.EinheitId = einheitId;
                    bewert.Deleted = false;
                }
                else  //only values -1 reaching here
                {
                    if (_IsCatalogZiffer)  //catalog zifferrule: proper deletion
                    {
                        _BewertungList.Remove(bewert);
                    }
                    else //customize zifferrule: 'mark' predicated to be deleted
                    {
                        bewert.Deleted = true;
                    }
                }
            }
        }

        /// <summary>
        /// Creates a new Blank Gebuehrenziffer with it's gebuehrenziffer property set. Clears all references from the catalog.
        /// </summary>
        /// <param name="ziffer"></param>
        /// <returns></returns>
        internal Gebuehrennummer CreateNewZiffer(string ziffer)
        {
            _Gebuehrennummer = new Gebuehrennummer();
            _Gebuehrennummer.Bearbeitungsdatum = DateTime.Now; //set by Service on Save
            _Gebuehrennummer.Gebuehrenziffer = ziffer;          //copy from gnrDialog
            // Placeholder chapter. Per the comment, the service sets the real value on save.
            _Gebuehrennummer.Kapitelbezeichnung = "0";          //set by Service on Save

            // Starting with empty lists lets the save call's ToArray calls run on a new ziffer.
            _AusschlussList = new List<Regel>();
            _BewertungList = new List<Bewertung>();
            _GrundleistungList = new List<Regel>();
            _PflichtzusatzList = new List<PflichtZusatzangabe>();
            _Anzahlbedingung = new List<AnzahlBedingung>();
            return _Gebuehrennummer;
        }
        #endregion
    }
}
