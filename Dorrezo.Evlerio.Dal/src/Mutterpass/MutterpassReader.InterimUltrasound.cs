/*
 * Turns each interim ultrasound entry found in a CDA document into an
 * UltraschallZwischenuntersuchung and appends it to the mutterpass list. For each entry node, the
 * method reads the general findings from the entry's organizer, maps some coded values to display
 * text, and then collects up to three sets of measurements from the child organizers beneath it.
 * It then copies author and organisation details, reads the examination date, and uses stored form
 * data to restore the ZwischenuntersuchungInCm flag. That flag lookup needs the filled-in object,
 * because the record key is built from it.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    public partial class MutterpassReader
    {
        #region Private methods for Ultraschallzwischenuntersuchungstab - reading data

        /// <summary>
        /// Reads the data for Ultraschallzwischenuntersuchung.
        /// </summary>
        /// <param name="pMutterpass">The mutterpass.</param>
        /// <param name="pRootNode">The root node of the stored form data.</param>
        /// <param name="pCDA">The cda.</param>
        private void ReadDataForUltraschallZwischenuntersuchung(MutterpassDocument pMutterpass,
                                                                XmlNode pRootNode, XmlDocument pCDA)
        {
            // This is a reference to the list held by the document, not a copy, so each Add at the
            // end of the loop shows up in pMutterpass. Entries already in the list are kept, and
            // new ones are added after them.
            List<UltraschallZwischenuntersuchung> ultraschallZwischenuntersuchungListe =
                pMutterpass.UltraschallZwischenuntersuchungList;
            // Declared once outside the loop, but a new instance is assigned at the top of every
            // iteration, so each entry node gets its own object.
            UltraschallZwischenuntersuchung ultraschallZwischenuntersuchung;
            //Read-in element
            XmlNode eintrag;
            // Walks down the entry's entryRelationship/organizer/author chain. It ends up as the
            // author element, or null if any step is missing.
            XmlElement subgroup;
            // Holds the child organizer nodes of the current entry. It is assigned again for every
            // entry before it is iterated.
            IList node = null;
            // These 24 locals hold the measurements read from each child organizer. Every one is
            // reassigned before it is tested, so a value never carries over from an earlier child
            // or entry.
            double? bpd1 = null;
            double? fod1 = null;
            double? ku1 = null;
            double? atd1 = null;
            double? apd1 = null;
            double? au1 = null;
            double? fl1 = null;
            double? hl1 = null;
            double? bpd2 = null;
            double? fod2 = null;
            double? ku2 = null;
            double? atd2 = null;
            double? apd2 = null;
            double? au2 = null;
            double? fl2 = null;
            double? hl2 = null;
            double? bpd3 = null;
            double? fod3 = null;
            double? ku3 = null;
            double? atd3 = null;
            double? apd3 = null;
            double? au3 = null;
            double? fl3 = null;
            double? hl3 = null;

            // The observation element of the placenta location finding. It is looked up a second
            // time so that its free-text child can be read.
            XmlNode onset;

            // Entries are handled in the order the list returns them, and each yields exactly one
            // appended object. If there are no entries, nothing is added.
            foreach (XmlNode eintragNode in GetUltraschallZwischenuntersuchungList(pCDA))
            {
                // The new object starts with the type's defaults. Any field whose CDA value is
                // missing keeps that default.
                ultraschallZwischenuntersuchung = new UltraschallZwischenuntersuchung();
                //Nach Einleseroutine überschreiben.
                ultraschallZwischenuntersuchung.ZwischenuntersuchungInCm = false;
                // The integer observation value is cast to decimal? before it is handed to the
                // setter. A missing value stays null instead of becoming zero.
                ultraschallZwischenuntersuchung.SetZwischenuntersuchungSswCorrectedFromCda((decimal?)GetSec1Sec2Org1ObsIntValue(eintragNode, "BTWEXM", 
                    "2.16.840.1.113883.3.37.1.9.13.1.1", "GRVWDD", "2.16.840.1.113883.3.37.1.9.11.9.1"));
                // Every finding below uses the same organizer code and OID pair and differs only
                // in the observation code, so adding a field means copying one of these calls and
                // changing that code.
                ultraschallZwischenuntersuchung.ZwischenuntersuchungEinling = GetSec1Sec2Org1ObsBoolValue(eintragNode, "BTWEXM", 
                    "2.16.840.1.113883.3.37.1.9.13.1.1", "ONEYNO", "2.16.840.1.113883.3.37.1.9.11.9.1");
                // TranslateFetalLie turns the coded fetal lie into text. The checks that follow
                // then collapse some of those texts into broader groups.
                ultraschallZwischenuntersuchung.ZwischenuntersuchungKindslage =
                    CodeTranslator.TranslateFetalLie(GetSec1Sec2Org1ObsCodeValue(eintragNode, "BTWEXM",
                                                                                 "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                                 "CHDLIE",
                                                                                 "2.16.840.1.113883.3.37.1.9.11.9.1"));
                // The translator can return null, and Equals on a null reference would throw, so
                // the grouping runs only when there is a value.
                if (ultraschallZwischenuntersuchung.ZwischenuntersuchungKindslage != null)
                {
                    // The three Hinterhauptslage variants all become "Schädellage". For example,
                    // "hintere Hinterhauptslage" is stored as "Schädellage". Any text not listed
                    // here is kept as translated.
                    if (ultraschallZwischenuntersuchung.ZwischenuntersuchungKindslage.Equals("Hinterhauptslage") ||
                        ultraschallZwischenuntersuchung.ZwischenuntersuchungKindslage.Equals("vordere Hinterhauptslage") ||
                        ultraschallZwischenuntersuchung.ZwischenuntersuchungKindslage.Equals("hintere Hinterhauptslage"))
                    {
                        ultraschallZwischenuntersuchung.ZwischenuntersuchungKindslage = "Schädellage";
                    }
                    // This second test sees the value after the first one may have rewritten it.
                    // "Schädellage" matches none of these strings, so at most one of the two
                    // rewrites applies.
                    if (ultraschallZwischenuntersuchung.ZwischenuntersuchungKindslage.Equals("Steißlage") ||
                        ultraschallZwischenuntersuchung.ZwischenuntersuchungKindslage.Equals("Steißfusslage"))
                    {
                        ultraschallZwischenuntersuchung.ZwischenuntersuchungKindslage = "Beckenendlage";
                    }
                }
                // Bool findings come from the same helper. Whether an absent observation gives
                // null or false depends on that helper.
                ultraschallZwischenuntersuchung.ZwischenuntersuchungLebenszeichen =
                    GetSec1Sec2Org1ObsBoolValue(eintragNode, "BTWEXM", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                "LFESGN", "2.16.840.1.113883.3.37.1.9.11.9.1");
                // The placenta location code is translated to text here. Any free-text comment on
                // the same observation is picked up separately just below.
                ultraschallZwischenuntersuchung.ZwischenuntersuchungPlazentalokation =
                    CodeTranslator.TranslatePlacentaValues(GetSec1Sec2Org1ObsCodeValue(eintragNode, "BTWEXM",
                                                                                       "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                                       "PLALOC",
                                                                                       "2.16.840.1.113883.3.37.1.9.11.9.1"));
                // LocateEntryRelOrganizer finds the entry's organizer first, and LocateObservation
                // then searches it for the PLALOC observation. Either step can end in null, which
                // the check below handles.
                onset = LocateObservation("PLALOC", "2.16.840.1.113883.3.37.1.9.11.9.1", LocateEntryRelOrganizer("BTWEXM",
                                                   "2.16.840.1.113883.3.37.1.9.13.1.1", eintragNode));
                if (onset != null)
                {
                    // The comment is set only when a text child exists. Otherwise
                    // ZwischenuntersuchungPlazentalokationKommentar keeps its default.
                    if (LocateNodeByName("text", onset) != null)
                    {
                        // InnerText joins the text of all descendants of the text element, so any
                        // markup inside it is flattened into one string.
                        ultraschallZwischenuntersuchung.ZwischenuntersuchungPlazentalokationKommentar =
                            LocateNodeByName("text", onset).InnerText;
                    }
                }
                // As with the fetal lie and placenta codes, the timely development value is stored
                // as the translator's text and not as the raw code.
                ultraschallZwischenuntersuchung.ZwischenuntersuchungZeitgerechteEntwicklung =
                    CodeTranslator.TranslateTimelyDevelopment(GetSec1Sec2Org1ObsCodeValue(eintragNode, "BTWEXM",
                                                                                          "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                                          "TMLPRG",
                                                                                          "2.16.840.1.113883.3.37.1.9.11.9.1"));
                // The next eight findings are all yes/no observations, read from the same
                // organizer with different observation codes.
                ultraschallZwischenuntersuchung.ZwischenuntersuchungFruchtwassermenge =
                    GetSec1Sec2Org1ObsBoolValue(eintragNode, "BTWEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", 
                    "LQAMNT", "2.16.840.1.113883.3.37.1.9.11.9.1");
                ultraschallZwischenuntersuchung.ZwischenuntersuchungKoerperlicheEntwicklung =
                    GetSec1Sec2Org1ObsBoolValue(eintragNode, "BTWEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", 
                        "BDYDVL", "2.16.840.1.113883.3.37.1.9.11.9.1");
                ultraschallZwischenuntersuchung.ZwischenuntersuchungKoerperumriss =
                    GetSec1Sec2Org1ObsBoolValue(eintragNode, "BTWEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", 
                        "BDYOLN", "2.16.840.1.113883.3.37.1.9.11.9.1");
                ultraschallZwischenuntersuchung.ZwischenuntersuchungFetalerStrukturen =
                    GetSec1Sec2Org1ObsBoolValue(eintragNode, "BTWEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", 
                        "FTSTRC", "2.16.840.1.113883.3.37.1.9.11.9.1");
                ultraschallZwischenuntersuchung.ZwischenuntersuchungHerztaetigkeit =
                    GetSec1Sec2Org1ObsBoolValue(eintragNode, "BTWEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", 
                        "HBTYNO", "2.16.840.1.113883.3.37.1.9.11.9.1");
                ultraschallZwischenuntersuchung.ZwischenuntersuchungBewegung =
                    GetSec1Sec2Org1ObsBoolValue(eintragNode, "BTWEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", 
                        "MOVMNT", "2.16.840.1.113883.3.37.1.9.11.9.1");
                ultraschallZwischenuntersuchung.ZwischenuntersuchungKonsiliaruntersuchungVeranlasst =
                    GetSec1Sec2Org1ObsBoolValue(eintragNode, "BTWEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", 
                    "CONCEX", "2.16.840.1.113883.3.37.1.9.11.9.1");
                // The remark is the only finding here read as a plain string rather than as a
                // code, a bool or an integer.
                ultraschallZwischenuntersuchung.ZwischenuntersuchungBemerkung =
                    GetSec1Sec2Org1ObsStrgValue(eintragNode, "BTWEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", 
                    "REMARK", "2.16.840.1.113883.3.37.1.9.11.9.1");
                // Returns the child data organizers beneath this entry's organizer. The
                // measurement loop below reads each one in turn.
                node =
                    LocateSonographyBetweenExamChildDataOrgNodes("USSCRCHLD",  "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                 LocateEntryRelOrganizer("BTWEXM",  "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                                         eintragNode));
                // Each child organizer is searched for all 24 measurement codes. The codes without
                // a suffix fill the set ending in 1, codes ending in 2 fill the second set, and
                // codes ending in 3 fill the third. A field is written only when a value is found,
                // so across several children the last non-null value wins. If child A gives Bpd1 =
                // 9.1 and child B has none, 9.1 stays; if B gives 9.3, the result is 9.3.
                foreach (XmlNode schallzwischenkind in node)
                {
                    //Bpd1
                    bpd1 =
                        (double?)
                        GetObsRealValueFromOrganiser("HDCRDM",
                                                     "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                     schallzwischenkind);
                    // Without this guard, a later child that has no such observation would set the
                    // field back to null.
                    if (bpd1.HasValue)
                    {
                        ultraschallZwischenuntersuchung.ZwischenuntersuchungBpd1 = bpd1;
                    }
                    //Fod1
                    fod1 =
                        (double?)
                        GetObsRealValueFromOrganiser("HDFODM",
                                                     "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                     schallzwischenkind);
                    if (fod1.HasValue)
                    {
                        ultraschallZwischenuntersuchung.ZwischenuntersuchungFod1 = fod1;
                    }
                    //Ku1
                    ku1 =
                        (double?)
                        GetObsRealValueFromOrganiser("HDALNG",
                                                     "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                     schallzwischenkind);
                    if (ku1.HasValue)
                    {
                        ultraschallZwischenuntersuchung.ZwischenuntersuchungKu1 = ku1;
                    }
                    //Atd1
                    atd1 =
                        (double?)
                        GetObsRealValueFromOrganiser("DSCRDM",
                                                     "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                     schallzwischenkind);
                    if (atd1.HasValue)
                    {
                        ultraschallZwischenuntersuchung.ZwischenuntersuchungAtd1 = atd1;
                    }
                    //Apd1
                    apd1 =
                        (double?)
                        GetObsRealValueFromOrganiser("DSALDM",
                                                     "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                     schallzwischenkind);
                    if (apd1.HasValue)
                    {
                        ultraschallZwischenuntersuchung.ZwischenuntersuchungApd1 = apd1;
                    }
                    //Au1
                    au1 =
                        (double?)
                        GetObsRealValueFromOrganiser("ADAREA",
                                                     "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                     schallzwischenkind);
                    if (au1.HasValue)
                    {
                        ultraschallZwischenuntersuchung.ZwischenuntersuchungAu1 = au1;
                    }
                    //Fl1
                    fl1 =
                        (double?)
                        GetObsRealValueFromOrganiser("LGTHFB",
                                                     "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                     schallzwischenkind);
                    if (fl1.HasValue)
                    {
                        ultraschallZwischenuntersuchung.ZwischenuntersuchungFl1 = fl1;
                    }
                    //Hl1
                    hl1 =
                        (double?)
                        GetObsRealValueFromOrganiser("LGTHHB",
                                                     "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                     schallzwischenkind);
                    if (hl1.HasValue)
                    {
                        ultraschallZwischenuntersuchung.ZwischenuntersuchungHl1 = hl1;
                    }
                    //Bpd2
                    bpd2 =
                        (double?)
                        GetObsRealValueFromOrganiser("HDCRDM2",
                                                     "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                     schallzwischenkind);
                    // The second measurement set uses the same codes with a trailing 2 and is
                    // handled the same way as the first.
                    if (bpd2.HasValue)
                    {
                        ultraschallZwischenuntersuchung.ZwischenuntersuchungBpd2 = bpd2;
                    }
                    //Fod2
                    fod2 =
                        (double?)
                        GetObsRealValueFromOrganiser("HDFODM2",
                                                     "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                     schallzwischenkind);
                    if (fod2.HasValue)
                    {
                        ultraschallZwischenuntersuchung.ZwischenuntersuchungFod2 = fod2;
                    }
                    //Ku2
                    ku2 =
                        (double?)
                        GetObsRealValueFromOrganiser("HDALNG2",
                                                     "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                     schallzwischenkind);
                    if (ku2.HasValue)
                    {
                        ultraschallZwischenuntersuchung.ZwischenuntersuchungKu2 = ku2;
                    }
                    //Atd2
                    atd2 =
                        (double?)
                        GetObsRealValueFromOrganiser("DSCRDM2",
                                                     "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                     schallzwischenkind);
                    if (atd2.HasValue)
                    {
                        ultraschallZwischenuntersuchung.ZwischenuntersuchungAtd2 = atd2;
                    }
                    //Apd2
                    apd2 =
                        (double?)
                        GetObsRealValueFromOrganiser("DSALDM2",
                                                     "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                     schallzwischenkind);
                    if (apd2.HasValue)
                    {
                        ultraschallZwischenuntersuchung.ZwischenuntersuchungApd2 = apd2;
                    }
                    //Au2
                    au2 =
                        (double?)
                        GetObsRealValueFromOrganiser("ADAREA2",
                                                     "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                     schallzwischenkind);
                    if (au2.HasValue)
                    {
                        ultraschallZwischenuntersuchung.ZwischenuntersuchungAu2 = au2;
                    }
                    //Fl2
                    fl2 =
                        (double?)
                        GetObsRealValueFromOrganiser("LGTHFB2",
                                                     "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                     schallzwischenkind);
                    if (fl2.HasValue)
                    {
                        ultraschallZwischenuntersuchung.ZwischenuntersuchungFl2 = fl2;
                    }
                    //Hl2
                    hl2 =
                        (double?)
                        GetObsRealValueFromOrganiser("LGTHHB2",
                                                     "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                     schallzwischenkind);
                    if (hl2.HasValue)
                    {
                        ultraschallZwischenuntersuchung.ZwischenuntersuchungHl2 = hl2;
                    }
                    //Bpd3
                    bpd3 =
                        (double?)
                        GetObsRealValueFromOrganiser("HDCRDM3",
                                                     "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                     schallzwischenkind);
                    // The third set uses a trailing 3. Codes and fields must stay paired by
                    // suffix, or values end up in the wrong set.
                    if (bpd3.HasValue)
                    {
                        ultraschallZwischenuntersuchung.ZwischenuntersuchungBpd3 = bpd3;
                    }
                    //Fod3
                    fod3 =
                        (double?)
                        GetObsRealValueFromOrganiser("HDFODM3",
                                                     "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                     schallzwischenkind);
                    if (fod3.HasValue)
                    {
                        ultraschallZwischenuntersuchung.ZwischenuntersuchungFod3 = fod3;
                    }
                    //Ku3
                    ku3 =
                        (double?)
                        GetObsRealValueFromOrganiser("HDALNG3",
                                                     "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                     schallzwischenkind);
                    if (ku3.HasValue)
                    {
                        ultraschallZwischenuntersuchung.ZwischenuntersuchungKu3 = ku3;
                    }
                    //Atd3
                    atd3 =
                        (double?)
                        GetObsRealValueFromOrganiser("DSCRDM3",
                                                     "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                     schallzwischenkind);
                    if (atd3.HasValue)
                    {
                        ultraschallZwischenuntersuchung.ZwischenuntersuchungAtd3 = atd3;
                    }
                    //Apd3
                    apd3 =
                        (double?)
                        GetObsRealValueFromOrganiser("DSALDM3",
                                                     "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                     schallzwischenkind);
                    if (apd3.HasValue)
                    {
                        ultraschallZwischenuntersuchung.ZwischenuntersuchungApd3 = apd3;
                    }
                    //Au3
                    au3 =
                        (double?)
                        GetObsRealValueFromOrganiser("ADAREA3",
                                                     "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                     schallzwischenkind);
                    if (au3.HasValue)
                    {
                        ultraschallZwischenuntersuchung.ZwischenuntersuchungAu3 = au3;
                    }
                    //Fl3
                    fl3 =
                        (double?)
                        GetObsRealValueFromOrganiser("LGTHFB3",
                                                     "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                     schallzwischenkind);
                    if (fl3.HasValue)
                    {
                        ultraschallZwischenuntersuchung.ZwischenuntersuchungFl3 = fl3;
                    }
                    //Hl3
                    hl3 =
                        (double?)
                        GetObsRealValueFromOrganiser("LGTHHB3",
                                                     "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                     schallzwischenkind);
                    if (hl3.HasValue)
                    {
                        ultraschallZwischenuntersuchung.ZwischenuntersuchungHl3 = hl3;
                    }
                }
                // The XmlNode string indexer returns the first child element with that name, or
                // null. Each step is guarded, so a missing link leaves subgroup null for the calls
                // below.
                subgroup = eintragNode["entryRelationship"];
                if (subgroup != null)
                {
                    subgroup = subgroup["organizer"];
                }
                if (subgroup != null)
                {
                    subgroup = subgroup["author"];
                }
                // The author and organisation fields below all come from the same subgroup node,
                // each picked out by a fixed label. subgroup is passed as it is, even when it is
                // null.
                ultraschallZwischenuntersuchung.AuthorID_Root =
                    CDAReaderHelper.GetAuthorNodeValue("author id root", subgroup);
                ultraschallZwischenuntersuchung.AuthorID_Ext =
                    CDAReaderHelper.GetAuthorNodeValue("author id ext", subgroup);
                ultraschallZwischenuntersuchung.AuthorTitle =
                    CDAReaderHelper.GetAuthorNodeValue("author title", subgroup);
                ultraschallZwischenuntersuchung.AuthorFirstName =
                    CDAReaderHelper.GetAuthorNodeValue("author first name", subgroup);
                ultraschallZwischenuntersuchung.AuthorLastName =
                    CDAReaderHelper.GetAuthorNodeValue("author last name", subgroup);
                ultraschallZwischenuntersuchung.AuthorAddress =
                    CDAReaderHelper.GetAuthorNodeValue("author address", subgroup);
                ultraschallZwischenuntersuchung.AuthorPostalCode =
                    CDAReaderHelper.GetAuthorNodeValue("author postal code", subgroup);
                ultraschallZwischenuntersuchung.AuthorCity =
                    CDAReaderHelper.GetAuthorNodeValue("author city", subgroup);
                ultraschallZwischenuntersuchung.AuthorPhone =
                    CDAReaderHelper.GetAuthorNodeValue("author phone", subgroup);
                // Organisation details are read from the same author node as the person fields
                // above. No separate organizer lookup is done for them.
                ultraschallZwischenuntersuchung.OrgID_Root =
                    CDAReaderHelper.GetAuthorNodeValue("org id root", subgroup);
                ultraschallZwischenuntersuchung.OrgID_Ext =
                    CDAReaderHelper.GetAuthorNodeValue("org id ext", subgroup);
                ultraschallZwischenuntersuchung.OrgName =
                    CDAReaderHelper.GetAuthorNodeValue("org name", subgroup);
                ultraschallZwischenuntersuchung.OrgAddress =
                    CDAReaderHelper.GetAuthorNodeValue("org address", subgroup);
                ultraschallZwischenuntersuchung.OrgPostalCode =
                    CDAReaderHelper.GetAuthorNodeValue("org postal code", subgroup);
                ultraschallZwischenuntersuchung.OrgCity =
                    CDAReaderHelper.GetAuthorNodeValue("org city", subgroup);
                ultraschallZwischenuntersuchung.OrgPhone =
                    CDAReaderHelper.GetAuthorNodeValue("org phone", subgroup);

                //Ermitteln des DatumExamination
                eintrag = eintragNode["effectiveTime"];
                // The date is set only when the entry has an effectiveTime element with a value
                // attribute. Otherwise Date keeps the default of the new object.
                if (eintrag != null)
                {
                    if (eintrag.Attributes["value"] != null)
                    {
                        // The raw attribute text goes to CDAReaderHelper.ToDateTime, and the
                        // result is stored as the examination date.
                        ultraschallZwischenuntersuchung.Date =
                            CDAReaderHelper.ToDateTime(eintrag.Attributes["value"].Value);
                    }
                }

                // Without stored form data, ZwischenuntersuchungInCm keeps the false set at the
                // start of the loop.
                if (pRootNode != null)
                {
                    // The record key is computed from the filled-in object and passed through
                    // CleanUpXmlString. This lookup has to stay after the reads above, since the
                    // key may use any of the fields they set.
                    XmlNode eintragLesenXml = GetRecordByKey("ZwischenUntersuchung",
                                                     CleanUpXmlString(GetUltraschallZwischenuntersuchungKey(ultraschallZwischenuntersuchung)),
                                                     pRootNode);
                    if (eintragLesenXml != null)
                    {
                        // The stored flag replaces the default only when GetBooleanValue returns a
                        // value. A stored record without a usable value leaves it false.
                        if (GetBooleanValue("ZwischenuntersuchungInCm", eintragLesenXml).HasValue)
                        {
                            ultraschallZwischenuntersuchung.ZwischenuntersuchungInCm =
                                GetBooleanValue("ZwischenuntersuchungInCm", eintragLesenXml).Value;
                        }
                    }
                }
                // The object is added even when most fields could not be read, so the number of
                // results always equals the number of entry nodes.
                ultraschallZwischenuntersuchungListe.Add(ultraschallZwischenuntersuchung);
            }
        }
        #endregion
    }
}
