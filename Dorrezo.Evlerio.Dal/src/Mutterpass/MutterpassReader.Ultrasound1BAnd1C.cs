/*
 * Reads ultrasound examination entries out of a CDA XML document into the lists held by a
 * MutterpassDocument. Each reader method gets its organizer nodes from a list helper, creates one
 * entry object per node, and fills it through observation lookups. Each lookup names an organizer
 * code and an observation code, each paired with a template root. Every entry also gets author and
 * organisation fields from the node's entryRelationship/organizer/author chain and a date from its
 * effectiveTime, and is then appended to the document's list. The intermediate-examination reader
 * can also restore one flag from an older record tree, matched by a key built from the finished
 * entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
  public partial class MutterpassReader
  {
        /// <summary>
        /// Appends one UltraschallZwischenuntersuchung per node found in pCDA. pRootNode is
        /// optional; when it is null, or holds no matching record, ZwischenuntersuchungInCm keeps
        /// the false set at the start of each iteration.
        /// </summary>
        private void ReadDataForUltraschallZwischenuntersuchungOldVersion(MutterpassDocument pMutterpass, XmlNode pRootNode, XmlDocument pCDA)
        {
            // Entries are added to the list instance the property returns, so they land in the
            // document without a separate assignment afterwards.
            List<UltraschallZwischenuntersuchung> listUltraschallZwischenuntersuchung = pMutterpass.UltraschallZwischenuntersuchungList;
            UltraschallZwischenuntersuchung ultraschallZwischenuntersuchung;
            XmlNode recordOldVersion;
            XmlElement startNode;
            XmlNode effectiveTime;

            // If the helper yields no nodes, the loop does not run and the list is left unchanged.
            foreach (XmlNode pNode in GetUltraschallZwischenuntersuchungList(pCDA))
            {
                ultraschallZwischenuntersuchung = new UltraschallZwischenuntersuchung();
                // Set explicitly so every entry has a defined value even when the old-record
                // lookup at the end of the loop finds nothing.
                ultraschallZwischenuntersuchung.ZwischenuntersuchungInCm = false;

                // All lookups in this block use the same pair, organizer code BTWEXM with its
                // template root and an observation template root, and differ only in the
                // observation code. Changing one of the shared roots therefore means changing
                // every call.
                ultraschallZwischenuntersuchung.SetZwischenuntersuchungSswCorrectedFromCda(GetSec1Sec2Org1ObsIntValue(pNode, "BTWEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "GRVWDD", "2.16.840.1.113883.3.37.1.9.11.9.1"));
                ultraschallZwischenuntersuchung.ZwischenuntersuchungEinling = GetSec1Sec2Org1ObsBoolValue(pNode, "BTWEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "ONEYNO", "2.16.840.1.113883.3.37.1.9.11.9.1");
                // The translated fetal-lie text is then reduced to two coarser groups. For
                // example, "vordere Hinterhauptslage" becomes "Schädellage" and "Steißfusslage"
                // becomes "Beckenendlage". Any other translated value passes through unchanged.
                ultraschallZwischenuntersuchung.ZwischenuntersuchungKindslage = CodeTranslator.TranslateFetalLie(GetSec1Sec2Org1ObsCodeValue(pNode, "BTWEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "CHDLIE", "2.16.840.1.113883.3.37.1.9.11.9.1"));
                // Needed because the Equals calls below would throw a NullReferenceException when
                // the translator returns null.
                if (ultraschallZwischenuntersuchung.ZwischenuntersuchungKindslage != null)
                {
                    if (ultraschallZwischenuntersuchung.ZwischenuntersuchungKindslage.Equals("Hinterhauptslage") || ultraschallZwischenuntersuchung.ZwischenuntersuchungKindslage.Equals("vordere Hinterhauptslage") || ultraschallZwischenuntersuchung.ZwischenuntersuchungKindslage.Equals("hintere Hinterhauptslage"))
                    {
                        ultraschallZwischenuntersuchung.ZwischenuntersuchungKindslage = "Schädellage";
                    }
                    // This test runs on the value possibly rewritten just above, but "Schädellage"
                    // is not in this second set, so a value is never remapped twice.
                    if (ultraschallZwischenuntersuchung.ZwischenuntersuchungKindslage.Equals("Steißlage") || ultraschallZwischenuntersuchung.ZwischenuntersuchungKindslage.Equals("Steißfusslage"))
                    {
                        ultraschallZwischenuntersuchung.ZwischenuntersuchungKindslage = "Beckenendlage";
                    }
                }
                ultraschallZwischenuntersuchung.ZwischenuntersuchungLebenszeichen = GetSec1Sec2Org1ObsBoolValue(pNode, "BTWEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "LFESGN", "2.16.840.1.113883.3.37.1.9.11.9.1");
                ultraschallZwischenuntersuchung.ZwischenuntersuchungPlazentalokation = CodeTranslator.TranslatePlacentaValues(GetSec1Sec2Org1ObsCodeValue(pNode, "BTWEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "PLALOC", "2.16.840.1.113883.3.37.1.9.11.9.1"));

                // Locates the PLALOC observation a second time, by hand, because the placenta
                // comment is the inner text of its "text" child rather than the observation's
                // value. If the organizer or observation is missing, the comment stays unset.
                XmlNode observation = LocateObservation("PLALOC", "2.16.840.1.113883.3.37.1.9.11.9.1", LocateEntryRelOrganizer("BTWEXM","2.16.840.1.113883.3.37.1.9.13.1.1", pNode));
                if (observation != null)
                {
                    // LocateNodeByName is called twice, once to test for null and once to read, so
                    // both calls must find the same node for the read to be valid.
                    if (LocateNodeByName("text", observation) != null)
                    {
                        ultraschallZwischenuntersuchung.ZwischenuntersuchungPlazentalokationKommentar = LocateNodeByName("text", observation).InnerText;
                    }
                }

                ultraschallZwischenuntersuchung.ZwischenuntersuchungZeitgerechteEntwicklung = CodeTranslator.TranslateTimelyDevelopment(GetSec1Sec2Org1ObsCodeValue(pNode, "BTWEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "TMLPRG", "2.16.840.1.113883.3.37.1.9.11.9.1"));
                ultraschallZwischenuntersuchung.ZwischenuntersuchungFruchtwassermenge = GetSec1Sec2Org1ObsBoolValue(pNode, "BTWEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "LQAMNT", "2.16.840.1.113883.3.37.1.9.11.9.1");
                ultraschallZwischenuntersuchung.ZwischenuntersuchungKoerperlicheEntwicklung = GetSec1Sec2Org1ObsBoolValue(pNode, "BTWEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "BDYDVL", "2.16.840.1.113883.3.37.1.9.11.9.1");
                ultraschallZwischenuntersuchung.ZwischenuntersuchungKoerperumriss = GetSec1Sec2Org1ObsBoolValue(pNode, "BTWEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "BDYOLN", "2.16.840.1.113883.3.37.1.9.11.9.1");
                ultraschallZwischenuntersuchung.ZwischenuntersuchungFetalerStrukturen = GetSec1Sec2Org1ObsBoolValue(pNode, "BTWEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "FTSTRC", "2.16.840.1.113883.3.37.1.9.11.9.1");
                ultraschallZwischenuntersuchung.ZwischenuntersuchungHerztaetigkeit = GetSec1Sec2Org1ObsBoolValue(pNode, "BTWEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "HBTYNO", "2.16.840.1.113883.3.37.1.9.11.9.1");
                ultraschallZwischenuntersuchung.ZwischenuntersuchungBewegung = GetSec1Sec2Org1ObsBoolValue(pNode, "BTWEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "MOVMNT", "2.16.840.1.113883.3.37.1.9.11.9.1");
                ultraschallZwischenuntersuchung.ZwischenuntersuchungKonsiliaruntersuchungVeranlasst = GetSec1Sec2Org1ObsBoolValue(pNode, "BTWEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "CONCEX", "2.16.840.1.113883.3.37.1.9.11.9.1");
                ultraschallZwischenuntersuchung.ZwischenuntersuchungBemerkung = GetSec1Sec2Org1ObsStrgValue(pNode, "BTWEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "REMARK", "2.16.840.1.113883.3.37.1.9.11.9.1");
                // The numeric measurements are cast to double? before assignment; each one comes
                // from its own observation code under the same BTWEXM organizer.
                ultraschallZwischenuntersuchung.ZwischenuntersuchungBpd1 = (double?)GetSec1Sec2Org1ObsRealValue(pNode, "BTWEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "HDCRDM", "2.16.840.1.113883.3.37.1.9.11.9.1");
                ultraschallZwischenuntersuchung.ZwischenuntersuchungFod1 = (double?)GetSec1Sec2Org1ObsRealValue(pNode, "BTWEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "HDFODM", "2.16.840.1.113883.3.37.1.9.11.9.1");
                ultraschallZwischenuntersuchung.ZwischenuntersuchungKu1 = (double?)GetSec1Sec2Org1ObsRealValue(pNode, "BTWEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "HDALNG", "2.16.840.1.113883.3.37.1.9.11.9.1");
                ultraschallZwischenuntersuchung.ZwischenuntersuchungAtd1 = (double?)GetSec1Sec2Org1ObsRealValue(pNode, "BTWEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "DSCRDM", "2.16.840.1.113883.3.37.1.9.11.9.1");
                ultraschallZwischenuntersuchung.ZwischenuntersuchungApd1 = (double?)GetSec1Sec2Org1ObsRealValue(pNode, "BTWEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "DSALDM", "2.16.840.1.113883.3.37.1.9.11.9.1");
                ultraschallZwischenuntersuchung.ZwischenuntersuchungAu1 = (double?)GetSec1Sec2Org1ObsRealValue(pNode, "BTWEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "ADAREA", "2.16.840.1.113883.3.37.1.9.11.9.1");
                ultraschallZwischenuntersuchung.ZwischenuntersuchungFl1 = (double?)GetSec1Sec2Org1ObsRealValue(pNode, "BTWEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "LGTHFB", "2.16.840.1.113883.3.37.1.9.11.9.1");
                ultraschallZwischenuntersuchung.ZwischenuntersuchungHl1 = (double?)GetSec1Sec2Org1ObsRealValue(pNode, "BTWEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "LGTHHB", "2.16.840.1.113883.3.37.1.9.11.9.1");

                // XmlNode's string indexer returns only the first child element with that name, or
                // null. Only the first entryRelationship is followed, and the chain stops at the
                // first missing step, so startNode can be null when passed to the author helper.
                startNode = pNode["entryRelationship"];
                if (startNode != null)
                {
                    startNode = startNode["organizer"];
                }
                if (startNode != null)
                {
                    startNode = startNode["author"];
                }
                // Each author and organisation field is fetched by a fixed label string from the
                // same startNode. A label that does not match what GetAuthorNodeValue expects is
                // not caught here.
                ultraschallZwischenuntersuchung.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", startNode);
                ultraschallZwischenuntersuchung.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", startNode);
                ultraschallZwischenuntersuchung.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue("author title", startNode);
                ultraschallZwischenuntersuchung.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", startNode);
                ultraschallZwischenuntersuchung.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", startNode);
                ultraschallZwischenuntersuchung.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", startNode);
                ultraschallZwischenuntersuchung.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", startNode);
                ultraschallZwischenuntersuchung.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", startNode);
                ultraschallZwischenuntersuchung.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue("author phone", startNode);
                ultraschallZwischenuntersuchung.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", startNode);
                ultraschallZwischenuntersuchung.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", startNode);
                ultraschallZwischenuntersuchung.OrgName = CDAReaderHelper.GetAuthorNodeValue("org name", startNode);
                ultraschallZwischenuntersuchung.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", startNode);
                ultraschallZwischenuntersuchung.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue("org postal code", startNode);
                ultraschallZwischenuntersuchung.OrgCity = CDAReaderHelper.GetAuthorNodeValue("org city", startNode);
                ultraschallZwischenuntersuchung.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", startNode);

                // Date is assigned only when an effectiveTime element with a value attribute
                // exists; otherwise Date keeps whatever the new entry starts with.
                effectiveTime = pNode["effectiveTime"];
                if (effectiveTime != null)
                {
                    if (effectiveTime.Attributes["value"] != null)
                    {
                        ultraschallZwischenuntersuchung.Date = CDAReaderHelper.ToDateTime(effectiveTime.Attributes["value"].Value);
                    }
                }

                // Runs after every other field is filled because the lookup key is built from the
                // finished entry. It is passed through CleanUpXmlString before matching records
                // under "ZwischenUntersuchung" in the old tree. Moving this block earlier would
                // build the key from a partly filled entry.
                if (pRootNode != null)
                {
                    recordOldVersion = GetRecordByKey("ZwischenUntersuchung", CleanUpXmlString(GetUltraschallZwischenuntersuchungKey(ultraschallZwischenuntersuchung)), pRootNode);
                    if (recordOldVersion != null)
                    {
                        // A null result means the old record has no usable value, so the default
                        // false from the start of the loop is kept. The value is read a second
                        // time for the cast.
                        if(GetBooleanValue("ZwischenuntersuchungInCm", recordOldVersion) != null)
                        {
                            ultraschallZwischenuntersuchung.ZwischenuntersuchungInCm = (bool)GetBooleanValue("ZwischenuntersuchungInCm", recordOldVersion);
                        }
                    }

                }

                // The entry is added whether or not any lookup succeeded, so a node with no
                // matching observations still yields an entry with unset fields.
                listUltraschallZwischenuntersuchung.Add(ultraschallZwischenuntersuchung);
            }
        }

        /// <summary>
        /// Selects organizer nodes through the section code USCTR1B with its template root and the
        /// organizer code US1BEX with its template root. The result is a non-generic ArrayList; the
        /// caller's foreach casts each item to XmlNode and throws InvalidCastException on any other
        /// item type.
        /// </summary>
        private ArrayList GetUltraschall1BList(XmlDocument pCDA)
        {
            return GetAllOrganizersWithinEncounter("USCTR1B", "2.16.840.1.113883.3.37.1.9.10.3.1", "US1BEX", "2.16.840.1.113883.3.37.1.9.13.1.1", pCDA);
        }

        /// <summary>
        /// Follows the same per-node pattern as the intermediate-examination reader, with four
        /// observation fields instead of many, and no old-record step. Entries are appended to the
        /// list the Ultraschall_1B_List property returns.
        /// </summary>
        private void ReadDataForUltraschall1B(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {
            List<Ultraschall_1B> listUltraschall1BEntries = pMutterpass.Ultraschall_1B_List;
            Ultraschall_1B ultraschall1BEntry;
            XmlElement startNode;
            XmlNode effectiveTime;
            foreach (XmlNode pNode in GetUltraschall1BList(pCDA))
            {
                ultraschall1BEntry = new Ultraschall_1B();
                // INDD1B is read twice from the same observation: once as a code passed through
                // TranslateIndication1b, and once as the string under the "text" detail. A node
                // can therefore yield a translated indication, a free-text one, both or neither.
                ultraschall1BEntry.Untersuchungen1bIndikationZurUntersuchung = CodeTranslator.TranslateIndication1b(GetSec1Sec2Org1ObsCodeValue(pNode, "US1BEX", "2.16.840.1.113883.3.37.1.9.13.1.1", "INDD1B", "2.16.840.1.113883.3.37.1.9.11.9.1"));
                ultraschall1BEntry.Untersuchungen1bIndikation = GetSec1Sec2Org1ObsDetStrgValue(pNode, "US1BEX", "2.16.840.1.113883.3.37.1.9.13.1.1", "INDD1B", "2.16.840.1.113883.3.37.1.9.11.9.1", "text");
                // Finding and remark are plain string values from the FNDTXT and REMARK
                // observations under the US1BEX organizer.
                ultraschall1BEntry.Untersuchungen1bBefund = GetSec1Sec2Org1ObsStrgValue(pNode, "US1BEX", "2.16.840.1.113883.3.37.1.9.13.1.1", "FNDTXT", "2.16.840.1.113883.3.37.1.9.11.9.1");
                ultraschall1BEntry.Untersuchungen1bKommentar = GetSec1Sec2Org1ObsStrgValue(pNode, "US1BEX", "2.16.840.1.113883.3.37.1.9.13.1.1", "REMARK", "2.16.840.1.113883.3.37.1.9.11.9.1");

                // Same first-match navigation as in the intermediate reader. startNode stays null
                // when any step is absent.
                startNode = pNode["entryRelationship"];
                if (startNode != null)
                {
                    startNode = startNode["organizer"];
                }
                if (startNode != null)
                {
                    startNode = startNode["author"];
                }
                // The sixteen author and organisation fields are read in the same order and with
                // the same labels as in the other readers, so changing a label here means changing
                // it in all three.
                ultraschall1BEntry.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", startNode);
                ultraschall1BEntry.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", startNode);
                ultraschall1BEntry.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue("author title", startNode);
                ultraschall1BEntry.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", startNode);
                ultraschall1BEntry.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", startNode);
                ultraschall1BEntry.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", startNode);
                ultraschall1BEntry.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", startNode);
                ultraschall1BEntry.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", startNode);
                ultraschall1BEntry.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue("author phone", startNode);
                ultraschall1BEntry.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", startNode);
                ultraschall1BEntry.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", startNode);
                ultraschall1BEntry.OrgName = CDAReaderHelper.GetAuthorNodeValue("org name", startNode);
                ultraschall1BEntry.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", startNode);
                ultraschall1BEntry.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue("org postal code", startNode);
                ultraschall1BEntry.OrgCity = CDAReaderHelper.GetAuthorNodeValue("org city", startNode);
                ultraschall1BEntry.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", startNode);

                // Date is set only when both the effectiveTime element and its value attribute are
                // present.
                effectiveTime = pNode["effectiveTime"];
                if (effectiveTime != null)
                {
                    if (effectiveTime.Attributes["value"] != null)
                    {
                        ultraschall1BEntry.Date = CDAReaderHelper.ToDateTime(effectiveTime.Attributes["value"].Value);
                    }
                }

                // Appended unconditionally, one entry per organizer node returned by
                // GetUltraschall1BList.
                listUltraschall1BEntries.Add(ultraschall1BEntry);
            }
        }

        /// <summary>
        /// Same selection as for 1B, with section code USCTR1C and organizer code US1CEX; the
        /// template roots are identical.
        /// </summary>
        private ArrayList GetUltraschall1CList(XmlDocument pCDA)
        {
            return GetAllOrganizersWithinEncounter("USCTR1C", "2.16.840.1.113883.3.37.1.9.10.3.1", "US1CEX", "2.16.840.1.113883.3.37.1.9.13.1.1", pCDA);
        }

        /// <summary>
        /// Mirrors ReadDataForUltraschall1B line for line, using 1C codes and properties. A change
        /// to one of the two readers usually needs the same change in the other.
        /// </summary>
        private void ReadDataForUltraschall1C(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {
            List<Ultraschall_1C> listUltraschall1CEntries = pMutterpass.Ultraschall_1C_List;
            Ultraschall_1C ultraschall1CEntry;
            XmlElement startNode;
            XmlNode effectiveTime;
            foreach (XmlNode pNode in GetUltraschall1CList(pCDA))
            {
                ultraschall1CEntry = new Ultraschall_1C();
                // As with 1B, INDD1C yields a translated coded indication via
                // TranslateIndication1c and, separately, the string under its "text" detail.
                ultraschall1CEntry.Untersuchungen1cIndikationZurUntersuchung = CodeTranslator.TranslateIndication1c(GetSec1Sec2Org1ObsCodeValue(pNode, "US1CEX", "2.16.840.1.113883.3.37.1.9.13.1.1", "INDD1C", "2.16.840.1.113883.3.37.1.9.11.9.1"));
                ultraschall1CEntry.Untersuchungen1cIndikation = GetSec1Sec2Org1ObsDetStrgValue(pNode, "US1CEX", "2.16.840.1.113883.3.37.1.9.13.1.1", "INDD1C", "2.16.840.1.113883.3.37.1.9.11.9.1", "text");
                ultraschall1CEntry.Untersuchungen1cBefund = GetSec1Sec2Org1ObsStrgValue(pNode, "US1CEX", "2.16.840.1.113883.3.37.1.9.13.1.1", "FNDTXT", "2.16.840.1.113883.3.37.1.9.11.9.1");
                ultraschall1CEntry.Untersuchungen1cKommentar = GetSec1Sec2Org1ObsStrgValue(pNode, "US1CEX", "2.16.840.1.113883.3.37.1.9.13.1.1", "REMARK", "2.16.840.1.113883.3.37.1.9.11.9.1");

                // Follows only the first entryRelationship, organizer and author elements;
                // startNode may reach the author helper as null.
                startNode = pNode["entryRelationship"];
                if (startNode != null)
                {
                    startNode = startNode["organizer"];
                }
                if (startNode != null)
                {
                    startNode = startNode["author"];
                }
                ultraschall1CEntry.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", startNode);
                ultraschall1CEntry.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", startNode);
                ultraschall1CEntry.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue("author title", startNode);
                ultraschall1CEntry.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", startNode);
                ultraschall1CEntry.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", startNode);
                ultraschall1CEntry.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", startNode);
                ultraschall1CEntry.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", startNode);
                ultraschall1CEntry.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", startNode);
                ultraschall1CEntry.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue("author phone", startNode);
                ultraschall1CEntry.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", startNode);
                ultraschall1CEntry.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", startNode);
                ultraschall1CEntry.OrgName = CDAReaderHelper.GetAuthorNodeValue("org name", startNode);
                ultraschall1CEntry.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", startNode);
                ultraschall1CEntry.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue("org postal code", startNode);
                ultraschall1CEntry.OrgCity = CDAReaderHelper.GetAuthorNodeValue("org city", startNode);
                ultraschall1CEntry.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", startNode);

                // Date stays at the entry's starting value unless effectiveTime carries a value
                // attribute.
                effectiveTime = pNode["effectiveTime"];
                if (effectiveTime != null)
                {
                    if (effectiveTime.Attributes["value"] != null)
                    {
                        ultraschall1CEntry.Date = CDAReaderHelper.ToDateTime(effectiveTime.Attributes["value"].Value);
                    }
                }

                // Every node from GetUltraschall1CList yields exactly one appended entry.
                listUltraschall1CEntries.Add(ultraschall1CEntry);
            }
        }

        /// <summary>
        /// Selects 1D organizer nodes with section code USCTR1D and organizer code US1DEX, using
        /// the same template roots as 1B and 1C.
        /// </summary>
        private ArrayList GetUltraschall1DList(XmlDocument pCDA)
        {
            return GetAllOrganizersWithinEncounter("USCTR1D", "2.16.840.1.113883.3.37.1.9.10.3.1", "US1DEX", "2.16.840.1.113883.3.37.1.9.13.1.1", pCDA);
        }

        /// <summary>
        /// Builds a matching key from an Ultraschall_1D entry. When Date has a value, the key is
        /// the date converted to text with the current culture's default format, directly followed
        /// by the finding text with no separator. A null finding contributes nothing, and an entry
        /// without a date always gets string.Empty, so all undated entries share one key. Because
        /// of the culture-dependent formatting, the same date can produce different keys under
        /// different culture settings.
        /// </summary>
        private string GetUltraschall1DKey(Ultraschall_1D pUltraschall1DEntry)
        {
            return pUltraschall1DEntry.Date.HasValue ? pUltraschall1DEntry.Date + pUltraschall1DEntry.Untersuchungen1dBefund : string.Empty;
        }

    }
}
