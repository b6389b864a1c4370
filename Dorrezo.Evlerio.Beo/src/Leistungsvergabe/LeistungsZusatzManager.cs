using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.FormatVerifier;
using Dorrezo.Common.DataContainer;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe
{
    /// <summary>
    /// Wraps one Leistung and keeps its Zusatzangaben list: adds, replaces, groups, formats and
    /// verifies the items. The token maps and value lists are static and shared by all instances;
    /// the managed Leistung is per instance.
    /// </summary>
    public class LeistungsZusatzManager : IDisposable
    {
        #region private static fields

        /// <summary>
        /// Token-to-Zusatzangabe maps, one per fee schedule, keyed case-insensitively, so "org" and
        /// "Org" resolve alike. Filled once in the static constructor.
        /// </summary>
        private static Dictionary<string, GnrZusatzangabe> _ZusatzDef;
        private static Dictionary<string, GnrZusatzangabeGoae> _ZusatzDefGoae;
        private static Dictionary<string, GnrZusatzangabeWELDELOR> _ZusatzDefWeldelor;

        #endregion

        #region private fields

        private ICatalogGnrInfo _CatalogInfo;
        
        private LeistungsZusatzFormatVerifier _VerifierInstance;
        /// <summary>
        /// Created on first use so the verifier receives this manager only after construction is
        /// done.
        /// </summary>
        private LeistungsZusatzFormatVerifier _Verifier
        {
            get
            {
                if (_VerifierInstance == null)
                    _VerifierInstance = new LeistungsZusatzFormatVerifier(this);

                return _VerifierInstance;
            }
        }

        private Leistung _Leistung;

        /// <summary>
        /// Accessor to the managed Leistung instance. Use this accessor instead
        /// of direct access to the member field, because a null check will be done inside.
        /// </summary>
        private Leistung Leistung
        {
            get
            {
                if (_Leistung == null)
                    throw new ArgumentNullException("leistung");

                return _Leistung;
            }
        }

        private static List<TextObjectPair<string>> _ValuesFK5020;
        private static List<TextObjectPair<string>> _ValuesFK5043;

        #endregion

        #region public properties

        public static List<TextObjectPair<string>> ValuesFK5020
        {
            get { return LeistungsZusatzManager._ValuesFK5020; }
        }

        public static List<TextObjectPair<string>> ValuesFK5043
        {
            get { return LeistungsZusatzManager._ValuesFK5043; }
        }

        #endregion

        #region constructors

        /// <summary>
        /// Leaves the Leistung unset; ManagedLeistung must be assigned before any method that reads
        /// the Zusatzangaben list.
        /// </summary>
        public LeistungsZusatzManager()
        {
        }

        public LeistungsZusatzManager(Leistung leistung)
        {
            if (leistung == null)
                throw new ArgumentNullException("leistung");

            _Leistung = leistung;
        }


        /// <summary>
        /// Builds the reverse maps by running every enum value through GetTokenForGnrZusatzangabe.
        /// Every value of the three enums must have a token there, or the type initializer throws
        /// and the whole class becomes unusable.
        /// </summary>
        static LeistungsZusatzManager()
        {
            _ZusatzDef = new Dictionary<string, GnrZusatzangabe>(StringComparer.OrdinalIgnoreCase);
            _ZusatzDefGoae = new Dictionary<string, GnrZusatzangabeGoae>(StringComparer.OrdinalIgnoreCase);
            _ZusatzDefWeldelor = new Dictionary<string, GnrZusatzangabeWELDELOR>(StringComparer.OrdinalIgnoreCase);

            foreach (GnrZusatzangabe zusatz in Enum.GetValues(typeof(GnrZusatzangabe)))
            {
                // When two enum values yield the same token, the later one overwrites the earlier,
                // so a lookup returns only the last.
                _ZusatzDef[GetTokenForGnrZusatzangabe(zusatz, GebuehrenOrdnung.EBM)] = zusatz;
            }

            foreach (GnrZusatzangabeGoae zusatz in Enum.GetValues(typeof(GnrZusatzangabeGoae)))
            {
                // GOAE enum values are cast to GnrZusatzangabe, so they share numbers with it;
                // under GOAE, MeldeID maps to "Doku" and HashValue to "Med".
                _ZusatzDefGoae[GetTokenForGnrZusatzangabe((GnrZusatzangabe)zusatz, GebuehrenOrdnung.GOAE)] = zusatz;
            }

            foreach (GnrZusatzangabeWELDELOR zusatz in Enum.GetValues(typeof(GnrZusatzangabeWELDELOR)))
            {
                _ZusatzDefWeldelor[GetTokenForGnrZusatzangabe((GnrZusatzangabe)zusatz, GebuehrenOrdnung.WELDELOR)] = zusatz;
            }

            // Display text paired with the stored value: "0" and "1" for FK5020, "1" to "3" for
            // the FK5043 unit. GetZusatzToken matches stored text against these values.
            _ValuesFK5020 = new List<TextObjectPair<string>>();
            _ValuesFK5020.Add(new TextObjectPair<string>(SR.Zusatz5020ValueNo, "0"));
            _ValuesFK5020.Add(new TextObjectPair<string>(SR.Zusatz5020ValueYes, "1"));

            _ValuesFK5043 = new List<TextObjectPair<string>>();
            _ValuesFK5043.Add(new TextObjectPair<string>(SR.Zusatz5043ValueMl, "1"));
            _ValuesFK5043.Add(new TextObjectPair<string>(SR.Zusatz5043ValueMg, "2"));
            _ValuesFK5043.Add(new TextObjectPair<string>(SR.Zusatz5043Valueug, "3"));
        }

        #endregion
        
        #region public properties

        public Leistung ManagedLeistung
        {
            get { return _Leistung; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("leistung");

                _Leistung = value;
                // A new Leistung makes old verifier results stale, so they are cleared on every
                // assignment.
                _Verifier.ClearLastVerifyResults();
            }
        }

        public ICatalogGnrInfo CatalogInfo
        {
            get { return _CatalogInfo; }
            set { _CatalogInfo = value; }
        }

        #endregion

        #region public methods

        /// <summary>
        /// True when the catalog info belongs to the managed Leistung, compared by FK5001 ignoring
        /// case, or when both are unset. When only one of the two is set, the result is false.
        /// </summary>
        public bool IsCatalogInfoValid()
        {
            if (_CatalogInfo != null && ManagedLeistung != null)
                return _CatalogInfo.FK5001.Equals(ManagedLeistung.FK5001, StringComparison.InvariantCultureIgnoreCase);
            else if (_CatalogInfo == null && ManagedLeistung == null)
                return true;

            return false;
        }

        /// <summary>
        /// This method searches in a list of <see cref="LeistungsZusatz"/>
        /// for the last added G-Nr.
        /// </summary>
        /// <param name="zusatz">A G-Nr.</param>
        /// <returns>
        /// The <see cref="LeistungsZusatz"/> object for the last added G-Nr in the list.
        /// This member can return <code>null</code> if no item was found.
        /// </returns>
        private LeistungsZusatz FindLastItem(GnrZusatzangabe zusatz)
        {
            Predicate<LeistungsZusatz> predicate = delegate(LeistungsZusatz item)
            {
                return item.Zusatzangabe == zusatz;
            };

            return Leistung.Zusatzangaben.FindLast(predicate);
        }

        /// <summary>
        /// Gets the next group position so an existing group of items
        /// can be extended for a new position in the group.
        /// </summary>
        /// <param name="zusatz">A G-Nr.</param>
        /// <returns>
        /// The next group position for an existing group or
        /// <code>0</code> if it dosen't exist.
        /// </returns>
        private int GetNextGroupPos(GnrZusatzangabe zusatz)
        {
            LeistungsZusatz lastItem = FindLastItem(zusatz);
            // Group positions start at 0 and go one past the last item of this kind, e.g. last
            // Kosten at position 2 gives 3. The position comes from the last item in list order,
            // not from the highest position.
            return (lastItem == null) ? 0 : lastItem.GroupPosition + 1;
        }

        /// <summary>
        /// This static method return for a given <see cref="GnrZusatzangabe"/>
        /// token a parser known string token, e.g. for <see cref="GnrZusatzangabe.Organangabe"/>
        /// the string token "Org" is returned.
        /// </summary>
        /// <param name="zusatz">A <see cref="GnrZusatzangabe"/></param>
        /// <param name="go">GOAE Catalog handling, because some tokens are different from EBM</param>
        /// <returns>The string represantion of the token.</returns>
        /// <exception cref="ArgumentException">
        /// If no tokenstring was found for the given <paramref name="zusatz"/> value.
        /// </exception>
        public static string GetTokenForGnrZusatzangabe(GnrZusatzangabe zusatz, GebuehrenOrdnung go)
        {
            // These strings are parser tokens and the keys of the reverse maps; changing one
            // changes what parsing and searching will match.
            switch (zusatz)
            {
                case GnrZusatzangabe.Undefined:
                    return "Undefined";

                case GnrZusatzangabe.BehandlungstagIVD:
                    return "BtIVD";
                case GnrZusatzangabe.Untersuchungsart:
                    return "ArU";
                case GnrZusatzangabe.TSVG_Arztnummer:
                    return "TAn";
                case GnrZusatzangabe.Multiplikator:
                    return "Mupl";
                case GnrZusatzangabe.Uhrzeit:
                    return "UmU";
                case GnrZusatzangabe.Doppelkilometer:
                    return "DKM";
                case GnrZusatzangabe.Begruendung:
                    return "FBe";
                case GnrZusatzangabe.Sachkostenbezeichnung:
                    return "SaBe";
                case GnrZusatzangabe.Kosten:
                    return "SaMa";
                case GnrZusatzangabe.ProzentLeistung:
                    return "PdL";
                case GnrZusatzangabe.Organangabe:
                    return "Org";
                case GnrZusatzangabe.NameArzt:
                    return "NdA";
                case GnrZusatzangabe.Besuchsort:
                    return "BOrt";
                case GnrZusatzangabe.BesuchsZone:
                    return "Zone";
                case GnrZusatzangabe.Erbringungsort:
                    return "EOrt";
                case GnrZusatzangabe.Wiederholungsuntersuchung:
                    return "WKF";
                case GnrZusatzangabe.JahrLetzteKrebsuntersuchung:
                    return "JIK";
                case GnrZusatzangabe.GONummernZusatz:
                    return "GON";
                case GnrZusatzangabe.PoststationaereLeistung:
                    return "PLei";
                case GnrZusatzangabe.Aufnahmedatum:
                    return "Adat";
                case GnrZusatzangabe.Entlassungsdatum:
                    return "Edat";
                case GnrZusatzangabe.Operationsdatum:
                    return "Odat";
                case GnrZusatzangabe.OpSchluessel:
                    return "OPS";
                case GnrZusatzangabe.BegruendungsGnr:
                    return "BGNR";
                case GnrZusatzangabe.GesamtSchnittNahtZeit:
                    return "GSNZ";
                case GnrZusatzangabe.Komplikation:
                    return "Kom";
                case GnrZusatzangabe.Skelettabschnitt:
                    return "SklA";
                case GnrZusatzangabe.Steigerungsfaktor:
                    return "Stfk";
                case GnrZusatzangabe.PatientennummerFekBogen:
                    return "FEK";
                case GnrZusatzangabe.OpsSeitenlokalisation:
                    return "OpsS";
                case GnrZusatzangabe.MengeangabeKmAm:
                    return "MeKA";
                case GnrZusatzangabe.MasseinheitKmAm:
                    return "MaKA";
                case GnrZusatzangabe.BwPreisInCent:
                    return "BKP";
                case GnrZusatzangabe.OMIMGCode:
                    return "OMIM-G";
                case GnrZusatzangabe.OMIMPCode:
                    return "OMIM-P";
                case GnrZusatzangabe.GenName:
                    return "Gen";
                case GnrZusatzangabe.Erkrankungsart:
                    return "Erkr";
                case GnrZusatzangabe.ArtikelNummer:
                    return "ArtNr";
                case GnrZusatzangabe.HerstellerName:
                    return "HersName";
                case GnrZusatzangabe.Rechnungsnummer:
                    return "RNr";
                case GnrZusatzangabe.Chargennummer:
                    return "ChNr";
                case GnrZusatzangabe.MeldeID:
                    // Only MeldeID and HashValue get different tokens under GOAE; every other kind
                    // has the same token in all fee schedules.
                    if (go == GebuehrenOrdnung.GOAE)
                        return "Doku";
                    else
                        return "MID";
                case GnrZusatzangabe.HashString:
                    return "HStr";
                case GnrZusatzangabe.HashValue:
                    if (go == GebuehrenOrdnung.GOAE)
                        return "Med";
                    else
                        return "HVal";
                case GnrZusatzangabe.HGNCGensymbol:
                    return "HGNC";
                case GnrZusatzangabe.HGNCGenName:
                    return "GenN";
                case GnrZusatzangabe.ArtDerErkrankung:
                    return "ErkrArt";
                // Kinds the parser drops (020's LeistungParser): tokens so it can tell them.
                case GnrZusatzangabe.Independent:
                    return "Indep";
                case GnrZusatzangabe.InvoiceText:
                    return "RTxt";

                // Reached for an enum value with no case here; the static constructor calls this
                // for every enum value, so a new value without a case breaks type initialization.
                default:
                    throw new ArgumentException(String.Format(SR.NoTokenForZusatzangabeException, Enum.GetName(typeof(GnrZusatzangabe), zusatz)));
            }
        }

        /// <summary>
        /// The static function <see cref="GetGnrZusatzangabeForToken"/>
        /// return for a given search string <paramref name="token"/> a <see cref="GnrZusatzangabe"/> token
        /// or when no angabe was found <code>Undefined</code>.
        /// </summary>
        /// <param name="token">A search string to search for a knwon <see cref="GnrZusatzangabe"/> token.</param>
        /// <returns>A token of <see cref="GnrZusatzangabe"/> or <code>Undefined</code>.</returns>
        public static GnrZusatzangabe GetGnrZusatzangabeForToken(string token, GebuehrenOrdnung go)
        {
            // SwissDRG uses the GOAE table. Any fee schedule not listed here falls through to the
            // EBM table.
            switch (go)
            {
                case GebuehrenOrdnung.GOAE:
                case GebuehrenOrdnung.SwissDRG:
                    if (_ZusatzDefGoae.ContainsKey(token))
                        return (GnrZusatzangabe)_ZusatzDefGoae[token];
                    else
                        return GnrZusatzangabe.Undefined;
                case GebuehrenOrdnung.WELDELOR:
                    if (_ZusatzDefWeldelor.ContainsKey(token))
                        return _ZusatzDef[token];
                    else
                        return GnrZusatzangabe.Undefined;
            }

            // A null token makes the dictionary lookup throw an ArgumentNullException; it is never
            // mapped to Undefined.
            if (_ZusatzDef.ContainsKey(token))
                return _ZusatzDef[token];
            else
                return GnrZusatzangabe.Undefined;
        }

        #region AddOrUpdate Methods

        /// <summary>
        /// Clears the whole list of Zusatzangaben.
        /// </summary>
        public void ClearAllItems()
        {
            Leistung.Zusatzangaben.Clear();
        }

        /// <summary>
        /// Deletes all items from the list of <see cref="LeistungsZusatz"/>
        /// that correspond to the tokens in <paramref name="zusatz"/>.
        /// </summary>
        /// <param name="zusatz">A <see cref="GnrZusatzangabe"/> token.</param>
        public void DeleteItemsWith(GnrZusatzangabe zusatz)
        {
            Predicate<LeistungsZusatz> predicate = delegate(LeistungsZusatz item)
            {
                return item.Zusatzangabe == zusatz;
            };

            Leistung.Zusatzangaben.RemoveAll(predicate);
        }

        /// <summary>
        /// This method searches in a list of <see cref="LeistungsZusatz"/>
        /// for the first added G-Nr.
        /// </summary>
        /// <param name="zusatz">A G-Nr.</param>
        /// <returns>
        /// The <see cref="LeistungsZusatz"/> object for the first added G-Nr in the list.
        /// This member can return <code>null</code> if no item was found.
        /// </returns>

        public LeistungsZusatz FindFirstItem(GnrZusatzangabe zusatz)
        {
            Predicate<LeistungsZusatz> predicate = delegate(LeistungsZusatz item)
            {
                return item.Zusatzangabe == zusatz;
            };

            return Leistung.Zusatzangaben.Find(predicate);
        }

        /// <summary>
        /// Finds all items with the specified <paramref name="zusatz"/> and
        /// returns a new list of <see cref="LeistungsZusatz"/> items.
        /// </summary>
        /// <param name="zusatz">A <see cref="GnrZusatzangabe"/> token.</param>
        /// <returns>A new list of <c>LeistungsZusatz</c> items.</returns>
        public List<LeistungsZusatz> FindAllItems(GnrZusatzangabe zusatz)
        {
            Predicate<LeistungsZusatz> predicate = delegate(LeistungsZusatz item)
            {
                return item.Zusatzangabe == zusatz;
            };

            return Leistung.Zusatzangaben.FindAll(predicate);
        }

        /// <summary>
        /// Adds or replaces a <see cref="LeistungsZusatz"/> with the <see cref="GnrZusatzangabe"/> 
        /// <paramref name="zusatz"/> and the text <paramref name="value"/> to an existing
        /// list of <see cref="LeistungsZusatz"/> items with the same token.
        /// When the list already contain an item with this <see cref="GnrZusatzangabe"/>, this
        /// item will be updated with the new value and returned to the caller.
        /// The <see cref="LeistungsZusatz.GroupPosition"/> of this item is set to <code>0</code>.
        /// Otherwise a new item is added to the end of the list.
        /// </summary>
        /// <param name="zusatz">A <see cref="GnrZusatzangabe"/> token.</param>
        /// <param name="value">A text value corresponding to the <see cref="GnrZusatzangabe"/>.</param>
        /// <returns>
        /// The first item found with the specified token. If no item was found then
        /// a new item for the <paramref name="zusatz"/> and <paramref name="value"/> is created.
        /// </returns>
        public LeistungsZusatz AddOrReplaceItem(GnrZusatzangabe zusatz, string value)
        {
            // Undefined is rejected because its token is not meant to be stored as a real detail.
            if (zusatz == GnrZusatzangabe.Undefined)
                throw new ArgumentOutOfRangeException("zusatz");

            // Empty values are rejected, so every stored item has non-empty text.
            if (String.IsNullOrEmpty(value))
                throw new ArgumentOutOfRangeException("value");

            // Only the first item of this kind is updated; any further items with the same kind
            // stay as they are.
            LeistungsZusatz item = FindFirstItem(zusatz);
            if (item == null)
            {
                item = new LeistungsZusatz(Leistung.LeistungId, zusatz, value);
                Leistung.Zusatzangaben.Add(item);
            }
            else
            {
                item.Zusatzangabe = zusatz;
                item.Zusatztext = value;
                item.LeistungId = Leistung.LeistungId;
                // Resets the group to 0 even when the item belonged to a later group.
                item.GroupPosition = 0;
            }

            return item;
        }

        /// <summary>
        /// Adds a <see cref="LeistungsZusatz"/> with the <see cref="GnrZusatzangabe"/> 
        /// <paramref name="zusatz"/> and the text <paramref name="value"/> to an existing
        /// list of <see cref="LeistungsZusatz"/> items.
        /// </summary>
        /// <param name="zusatz">A <see cref="GnrZusatzangabe"/> token.</param>
        /// <param name="value">A text value corresponding to the <see cref="GnrZusatzangabe"/>.</param>
        /// <returns>A new added <see cref="LeistungsZusatz"/> object.</returns>
        public LeistungsZusatz AddItem(GnrZusatzangabe zusatz, string value)
        {
            if (zusatz == GnrZusatzangabe.Undefined)
                throw new ArgumentOutOfRangeException("zusatz");

            if (String.IsNullOrEmpty(value))
                throw new ArgumentOutOfRangeException("value");

            // A repeated kind gets the next group position, so items of the same kind stay
            // distinct in their order.
            int groupPos = GetNextGroupPos(zusatz);
            LeistungsZusatz item = new LeistungsZusatz(Leistung.LeistungId, zusatz, value, groupPos);

            Leistung.Zusatzangaben.Add(item);

            return item;
        }

        /// <summary>
        /// Adds the sachkosten including material information (charge, name, ...)
        /// to an existing list of <see cref="LeistungsZusatz"/> items. 
        /// </summary>
        /// <param name="name">Name des Materials</param>
        /// <param name="charge">Chargennummer</param>
        public void AddSachMaterialKosten(string name, string charge)
        {
            AddSachMaterialKosten(name, charge, null, null, null);
        }

        /// <summary>
        /// Adds the sachkosten including material information (charge, name, ...)
        /// to an existing list of <see cref="LeistungsZusatz"/> items. 
        /// </summary>
        /// <param name="name">Name des Materials.</param>
        /// <param name="charge">Chargennummer.</param>
        /// <param name="herstellername">Herstellername.</param>
        /// <param name="artikelnummer">Artikelnummer</param>
        /// <param name="rechnungsnummer">Rechnungsnummer</param>
        public void AddSachMaterialKosten(string name, string charge, string herstellername, string artikelnummer, string rechnungsnummer)
        {
            if (String.IsNullOrEmpty(name))
                throw new ArgumentOutOfRangeException("name");

            if (String.IsNullOrEmpty(charge))
                throw new ArgumentOutOfRangeException("charge");

            // The group is counted on Kosten, and name and charge share one position, so each
            // material forms one group.
            int groupPos = GetNextGroupPos(GnrZusatzangabe.Kosten);

            LeistungsZusatz itemMatName =
                        new LeistungsZusatz(Leistung.LeistungId,
                        GnrZusatzangabe.Sachkostenbezeichnung,
                        name,
                        groupPos);

            LeistungsZusatz itemMatCharge =
                new LeistungsZusatz(Leistung.LeistungId,
                GnrZusatzangabe.Kosten,
                charge,
                groupPos);

            Leistung.Zusatzangaben.Add(itemMatName);
            Leistung.Zusatzangaben.Add(itemMatCharge);

            //Manufacturer name, article number and invoice number are optional
            if ((!String.IsNullOrWhiteSpace(herstellername)) && (!String.IsNullOrWhiteSpace(artikelnummer)))
            {
                LeistungsZusatz itemManufName =
                    new LeistungsZusatz(Leistung.LeistungId,
                        GnrZusatzangabe.HerstellerName,
                        herstellername,
                        groupPos);

                LeistungsZusatz itemArtNr =
                    new LeistungsZusatz(Leistung.LeistungId,
                        GnrZusatzangabe.ArtikelNummer,
                        artikelnummer,
                        groupPos);

                Leistung.Zusatzangaben.Add(itemManufName);
                Leistung.Zusatzangaben.Add(itemArtNr);

                if (!String.IsNullOrWhiteSpace(rechnungsnummer))
                {
                    LeistungsZusatz itemInvNr =
                        new LeistungsZusatz(Leistung.LeistungId,
                            GnrZusatzangabe.Rechnungsnummer,
                            rechnungsnummer,
                            groupPos);

                    Leistung.Zusatzangaben.Add(itemInvNr);
                }
            }
        }


        /// <summary>
        /// Fügt die Felder für die Implantateregister-Angaben (Meldungsnummern und Zifferniden) hinzu.
        /// </summary>
        /// <param name="meldeID">Meldungsnummern</param>
        /// <param name="hashString">Ziffernidentifikation eindeutiger Bestandteil 
        /// "20 Ziffernidentifikation" der Implantateregister Datensatzbeschreibung</param>
        /// <param name="hashValue">Ziffernidentifikation Prüfsumme.</param>
        public void AddImplantateRegisterAngaben(string meldeID, string hashString, string hashValue)
        {
            if (String.IsNullOrEmpty(meldeID))
                throw new ArgumentOutOfRangeException("meldeID");

            if (String.IsNullOrEmpty(hashString))
                throw new ArgumentOutOfRangeException("hashString");

            if (String.IsNullOrEmpty(hashValue))
                throw new ArgumentOutOfRangeException("hashValue");

            // MeldeID, HashString and HashValue share one group position, so one register entry
            // stays together as one set.
            int groupPos = GetNextGroupPos(GnrZusatzangabe.MeldeID);

            LeistungsZusatz itemMId =
                        new LeistungsZusatz(Leistung.LeistungId,
                        GnrZusatzangabe.MeldeID,
                        meldeID,
                        groupPos);

            LeistungsZusatz itemHStr =
                new LeistungsZusatz(Leistung.LeistungId,
                GnrZusatzangabe.HashString,
                hashString,
                groupPos);

            LeistungsZusatz itemHVal =
                new LeistungsZusatz(Leistung.LeistungId,
                GnrZusatzangabe.HashValue,
                hashValue,
                groupPos);

            Leistung.Zusatzangaben.Add(itemMId);
            Leistung.Zusatzangaben.Add(itemHStr);
            Leistung.Zusatzangaben.Add(itemHVal);
        }

        /// <summary>
        /// Creates and adds an ops code with a side according to eem Fk5010 structure
        /// to the list of <see cref="LeistungsZusatz"/> items.
        /// </summary>
        /// <param name="opsKey">The ops key.</param>
        /// <param name="opsSide">The side.</param>
        /// <returns><see cref="KeyValuePair{LeistungsZusatz,LeistungsZusatz}"/> </returns>
        public KeyValuePair<LeistungsZusatz, LeistungsZusatz> AddOpsAndSidelocalization(string opsKey, char opsSide)
        {
            if (String.IsNullOrEmpty(opsKey))
                throw new ArgumentOutOfRangeException("opsKey");

            // The OPS key and its side share one group position, which pairs them. The side is
            // stored as a one-character string.
            int groupPos = GetNextGroupPos(GnrZusatzangabe.OpSchluessel);

            LeistungsZusatz opsItem =
                        new LeistungsZusatz(Leistung.LeistungId,
                        GnrZusatzangabe.OpSchluessel,
                        opsKey,
                        groupPos);

            LeistungsZusatz sideItem =
                new LeistungsZusatz(Leistung.LeistungId,
                GnrZusatzangabe.OpsSeitenlokalisation,
                opsSide.ToString(),
                groupPos);


            Leistung.Zusatzangaben.Add(opsItem);
            Leistung.Zusatzangaben.Add(sideItem);

            return new KeyValuePair<LeistungsZusatz, LeistungsZusatz>(opsItem, sideItem);
        }

        #endregion

        /// <summary>
        /// Gets a string representation of the given zusatz, where some
        /// values are converted.
        /// Currently handled conversions are:
        /// $HHMM$ = time format (":" will be inserted between HH and MM)
        /// $VALUE$ = special value transformation
        /// </summary>
        private string GetZusatzToken(LeistungsZusatz zusatz, GebuehrenOrdnung go)
        {
            string zusatzText = null;

            //$HHMM$ = Uhrzeit
            if (zusatz.Zusatzangabe == GnrZusatzangabe.Uhrzeit)
            {
                //this should convert the string "0530" into "05:30"
                if (zusatz.Zusatztext.Length == 4)
                    zusatzText = zusatz.Zusatztext.Insert(zusatz.Zusatztext.Length - 2, ":");
            }
            else if (zusatz.Zusatzangabe == GnrZusatzangabe.MasseinheitKmAm)
            {
                //$VALUE$: is only for the FK5043 values
                foreach (TextObjectPair<string> value in LeistungsZusatzManager.ValuesFK5043)
                {
                    // A stored value not found in the list falls back to its raw text below.
                    if (value.Tag == zusatz.Zusatztext)
                    {
                        zusatzText = value.Text;
                        break;
                    }
                }
            }
            else if (zusatz.Zusatzangabe == GnrZusatzangabe.Wiederholungsuntersuchung)
            {
                foreach (TextObjectPair<string> value in LeistungsZusatzManager.ValuesFK5020)
                {
                    if (value.Tag == zusatz.Zusatztext)
                    {
                        zusatzText = value.Text;
                        break;
                    }
                }
            }

            // Line breaks are replaced with spaces so that each token stays on one line.
            if (zusatzText == null)
                zusatzText = zusatz.Zusatztext.Replace(System.Environment.NewLine, " ");

            // Every token has the form " Tok: text " with a space at each end.
            return String.Format(" {0}: {1} ", GetTokenForGnrZusatzangabe(zusatz.Zusatzangabe, go), zusatzText);
        }

        /// <summary>
        /// Builds a string with all zusatz infos.
        /// </summary>
        public string BuildTotalZusatzTokenForItems()
        {
            StringBuilder result = new StringBuilder();

            foreach (LeistungsZusatz item in Leistung.Zusatzangaben)
            {
                result.Append(GetZusatzToken(item, Leistung.FK4121));
            }

            // Only the trailing space of the last token is removed; the leading space of the first
            // token stays.
            if (result.Length > 0)
                result.Remove(result.Length - 1, 1);

            return result.ToString();
        }

        /// <summary>
        /// Baut einen String bestehend aus allen G-Nr-Zusätzen zusammen, so dass diese
        /// in eine Pattern-Suche (mittels Regex) verwendet werden kann.
        /// </summary>
        /// <returns>Der resultierende Suchstring.</returns>
        public string BuildTotalZusatzTokenForItemsSearch()
        {
            string result = string.Empty;

            foreach (LeistungsZusatz item in Leistung.Zusatzangaben)
            {
                // Each token is wrapped in braces and followed by a space, e.g. "{ Org: x } {
                // SaBe: y }"; only the last space is removed. The braces are not escaped for Regex
                // use.
                result += '{' + GetZusatzToken(item, Leistung.FK4121) + "} ";
            }

            if (result.Length > 0)
                result = result.Remove(result.Length - 1, 1);

            return result.ToString();
        }

        /// <summary>
        /// Verifies all <see cref="LeistungsZusatz"/> items. If errors are detected the
        /// a technical exception is thrown (implies a programming error and not a user error
        /// since all LeistungsZusatz items are checked earlier in the Input-dialog.
        /// </summary>
        /// <returns><code>true</code> all <c>LeistungsZusatz</c> items inclusive the handling is ok,
        /// otherwise <code>false</code>. On an internal error a <see cref="VerifierException"/> is thrown
        /// with a detailed list of <see cref="VerifierResult"/>s.</returns>
        public bool VerifyZusatzItems()
        {
            // Checks only the single managed Leistung and throws when none is set.
            return _Verifier.VerifyLeistungZusatzItems(new Leistung[] { Leistung });
        }

        /// <summary>
        /// Returns the results from the last verify call. 
        /// Note that if there are no results empty List is returned.
        /// </summary>
        /// <returns>A <see cref="VerifierResult"/> Array.</returns>
        public VerifierResult[] GetResultsFromLastVerifyCall()
        {
            return _Verifier.GetLastVerifyResults();
        }

        #endregion


        #region IDisposable Members

        /// <summary>
        /// Holds no resources; it exists only to satisfy the IDisposable contract.
        /// </summary>
        public void Dispose()
        {
        }
        #endregion
    }
}
