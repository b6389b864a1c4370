/*
 * Reads serology entries from a CDA XmlDocument into the list properties of a MutterpassDocument
 * as SerologieAntikoerper, SerologieParvovirus and SerologieGlukosetoleranz objects. Each reader
 * asks GetSerologieList for the entries with one code and the shared OID. For each entry it builds
 * one object from the entry's coded, numeric and text detail observations, fills author and
 * organisation fields from the entry's author element, sets the examination date and adds the
 * object to the list taken from the document. Nothing is cleared, so the readers only ever append.
 * ReadDataForOGTTOldVersion differs: it takes its values from a record under a separate root node,
 * matched by protocol number, and can add two objects for one CDA entry.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    public partial class MutterpassReader
    {
        /// <summary>
        /// Adds one SerologieAntikoerper per ABDSET entry; when GetSerologieList yields no entries,
        /// nothing is added.
        /// </summary>
        private void ReadDataForAKSuchtest(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {
            // The list comes from the document's property and is only appended to, so entries
            // already in it stay in front of the new ones.
            List<SerologieAntikoerper> tAkSuchtestList = pMutterpass.SerologieAntikoerperList;
            SerologieAntikoerper tSuchentryData;
            XmlElement tAuthorNode;

            foreach (XmlNode tNodeSerologyEntry in GetSerologieList("ABDSET", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA))
            {
                tSuchentryData = new SerologieAntikoerper();
                // The entry's own observation code goes through TranslateQuality here, whereas the
                // parvovirus and OGTT readers translate their codes with TranslateSerology.
                tSuchentryData.AkSuchtestErgebnis = CodeTranslator.TranslateQuality(GetSec1ObsCodeValue(tNodeSerologyEntry));
                // The titer comes from the denominator part of the TITER detail observation and is
                // narrowed by an explicit cast to a nullable 16-bit integer, so a fractional part
                // is not kept.
                tSuchentryData.AkSuchtestTiter = (Int16?)GetSec1ObsEntryDetRealValue(tNodeSerologyEntry, "TITER", "2.16.840.1.113883.3.37.1.9.11.9.1", "TITER", "denominator");
                tSuchentryData.AkSuchtestTiterkommentar = GetSec1ObsEntryDetStrgValue(tNodeSerologyEntry, "TITER", "2.16.840.1.113883.3.37.1.9.11.9.1", "text", "text");
                tSuchentryData.AkSuchtestProtokollNr = GetProtokollNummer(tNodeSerologyEntry);
                // The author element is looked up from this entry, so each entry gets its own
                // author data. A null result passes through the cast as null, while a located node
                // that is not an element would make the cast throw.
                tAuthorNode = (XmlElement)LocateNodeByName("author", tNodeSerologyEntry);

                // Each of the sixteen author and organisation fields is read by a literal key from
                // the same author element. A mistyped key is not caught by the compiler; the field
                // gets whatever CDAReaderHelper returns for that key.
                tSuchentryData.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", tAuthorNode);
                tSuchentryData.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", tAuthorNode);
                tSuchentryData.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue("author title", tAuthorNode);
                tSuchentryData.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", tAuthorNode);
                tSuchentryData.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", tAuthorNode);
                tSuchentryData.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", tAuthorNode);
                tSuchentryData.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", tAuthorNode);
                tSuchentryData.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", tAuthorNode);
                tSuchentryData.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue("author phone", tAuthorNode);
                tSuchentryData.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", tAuthorNode);
                tSuchentryData.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", tAuthorNode);
                tSuchentryData.OrgName = CDAReaderHelper.GetAuthorNodeValue("org name", tAuthorNode);
                tSuchentryData.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", tAuthorNode);
                tSuchentryData.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue("org postal code", tAuthorNode);
                tSuchentryData.OrgCity = CDAReaderHelper.GetAuthorNodeValue("org city", tAuthorNode);
                tSuchentryData.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", tAuthorNode);
                // The date is taken from the entry node, not from the author element.
                tSuchentryData.Date = GetExaminationDate(tNodeSerologyEntry);

                // Entries are added in the order GetSerologieList returns them; no duplicate check
                // is made on protocol number.
                tAkSuchtestList.Add(tSuchentryData);
            }
        }

        /// <summary>
        /// Adds one SerologieParvovirus per B19TST entry, following the same steps as
        /// ReadDataForAKSuchtest but with three coded results instead of a titer.
        /// </summary>
        private void ReadDataForParvovirus(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {
            List<SerologieParvovirus> tParvovirusList = pMutterpass.SerologieParvovirusList;
            SerologieParvovirus tParvoEntryData;

            foreach (XmlNode tNodeSerologyEntry in GetSerologieList("B19TST", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA))
            {
                tParvoEntryData = new SerologieParvovirus();
                // The overall result comes from the entry's own observation code, while Igg and
                // Igm come from the IGGABD and IGMABD detail codes. Each of these detail
                // observations also supplies its own text comment.
                tParvoEntryData.ParvovirusErgebnis = CodeTranslator.TranslateSerology(GetSec1ObsCodeValue(tNodeSerologyEntry));
                tParvoEntryData.ParvovirusIgg = CodeTranslator.TranslateSerology(GetSec1ObsEntryDetCodeValue(tNodeSerologyEntry, "IGGABD", "2.16.840.1.113883.3.37.1.9.11.9.1", "code", "value"));
                tParvoEntryData.ParvovirusKommentarIgg = GetSec1ObsEntryDetStrgValue(tNodeSerologyEntry, "IGGABD", "2.16.840.1.113883.3.37.1.9.11.9.1", "text", "text");
                tParvoEntryData.ParvovirusIgm = CodeTranslator.TranslateSerology(GetSec1ObsEntryDetCodeValue(tNodeSerologyEntry, "IGMABD", "2.16.840.1.113883.3.37.1.9.11.9.1", "code", "value"));
                tParvoEntryData.ParvovirusKommentarIgm = GetSec1ObsEntryDetStrgValue(tNodeSerologyEntry, "IGMABD", "2.16.840.1.113883.3.37.1.9.11.9.1", "text", "text");
                tParvoEntryData.ParvovirusProtokollNr = GetProtokollNummer(tNodeSerologyEntry);
                // Declared inside the loop here, unlike the AKSuchtest reader, but it is likewise
                // reassigned for every entry.
                XmlElement tAuthorNode = (XmlElement)LocateNodeByName("author", tNodeSerologyEntry);

                tParvoEntryData.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", tAuthorNode);
                tParvoEntryData.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", tAuthorNode);
                tParvoEntryData.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue("author title", tAuthorNode);
                tParvoEntryData.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", tAuthorNode);
                tParvoEntryData.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", tAuthorNode);
                tParvoEntryData.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", tAuthorNode);
                tParvoEntryData.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", tAuthorNode);
                tParvoEntryData.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", tAuthorNode);
                tParvoEntryData.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue("author phone", tAuthorNode);
                tParvoEntryData.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", tAuthorNode);
                tParvoEntryData.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", tAuthorNode);
                tParvoEntryData.OrgName = CDAReaderHelper.GetAuthorNodeValue("org name", tAuthorNode);
                tParvoEntryData.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", tAuthorNode);
                tParvoEntryData.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue("org postal code", tAuthorNode);
                tParvoEntryData.OrgCity = CDAReaderHelper.GetAuthorNodeValue("org city", tAuthorNode);
                tParvoEntryData.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", tAuthorNode);
                tParvoEntryData.Date = GetExaminationDate(tNodeSerologyEntry);

                tParvovirusList.Add(tParvoEntryData);
            }
        }

        /// <summary>
        /// Builds SerologieGlukosetoleranz objects for OGTTLB entries, but takes only the protocol
        /// number, author data and date from the CDA. All measured values come from a record under
        /// pRootNode that carries the same protocol number.
        /// </summary>
        private void ReadDataForOGTTOldVersion(MutterpassDocument pMutterpass, XmlNode pRootNode, XmlDocument pCDA)
        {
            List<SerologieGlukosetoleranz> tOGTTList = pMutterpass.SerologieGlukosetoleranzList;
            SerologieGlukosetoleranz tOGTTData;
            SerologieGlukosetoleranz tOGTTDataExtended;

            // Each CDA entry yields one object, or two when the record holds both a 50 g value and
            // a 1 h or 2 h value.
            foreach (XmlNode tNodeSerologyEntry in GetSerologieList("OGTTLB", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA))
            {
                tOGTTData = new SerologieGlukosetoleranz();
                // The protocol number must be read before the record lookup below, which uses it
                // as the key.
                tOGTTData.GlukosetoleranzProtokollNr = GetProtokollNummer(tNodeSerologyEntry);
                XmlElement tAuthorNode = (XmlElement)LocateNodeByName("author", tNodeSerologyEntry);

                tOGTTData.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", tAuthorNode);
                tOGTTData.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", tAuthorNode);
                tOGTTData.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue("author title", tAuthorNode);
                tOGTTData.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", tAuthorNode);
                tOGTTData.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", tAuthorNode);
                tOGTTData.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", tAuthorNode);
                tOGTTData.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", tAuthorNode);
                tOGTTData.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", tAuthorNode);
                tOGTTData.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue("author phone", tAuthorNode);
                tOGTTData.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", tAuthorNode);
                tOGTTData.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", tAuthorNode);
                tOGTTData.OrgName = CDAReaderHelper.GetAuthorNodeValue("org name", tAuthorNode);
                tOGTTData.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", tAuthorNode);
                tOGTTData.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue("org postal code", tAuthorNode);
                tOGTTData.OrgCity = CDAReaderHelper.GetAuthorNodeValue("org city", tAuthorNode);
                tOGTTData.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", tAuthorNode);
                tOGTTData.Date = GetExaminationDate(tNodeSerologyEntry);

                // The object is listed before the record lookup. An entry therefore appears even
                // when pRootNode is null or no record matches, and it then carries only protocol
                // number, author data and date.
                tOGTTList.Add(tOGTTData);

                if (pRootNode != null)
                {
                    // The record is matched by the test name Ogtt together with this entry's
                    // protocol number. If no record matches, the method moves on to the next CDA
                    // entry.
                    XmlNode tRecordData = GetRecordByTestID("Ogtt", tOGTTData.GlukosetoleranzProtokollNr, pRootNode);

                    if (tRecordData != null)
                    {
                        // The screening value is set first as a default result; the 75 g branch
                        // below replaces it only when OgttNuechtern is present.
                        tOGTTData.GlukosetoleranzErgebnis = (string)GetElementValue("OgttScreeningNichtNuechtern", tRecordData);

                        // When the 50 g value is absent, the 75 g value is taken, or the record 1 h
                        // value if that is absent, and the 75 g flag is set even if both are absent.
                        // Exactly one of the two method flags is therefore always set on the first entry.
                        if (GetInt16Value("OgttErgebnis50g", tRecordData) != null)
                        {
                            // On this path the first object gets no 2 h value; a 2 h value in the
                            // record can only reach the second object built below.
                            tOGTTData.GlukosetoleranzOgttNach1h = GetInt16Value("OgttErgebnis50g", tRecordData);
                            tOGTTData.GlukosetoleranzMethodeOgtt50 = true;
                        }
                        else
                        {
                            tOGTTData.GlukosetoleranzOgttNach1h = GetInt16Value("OgttErgebnis75g", tRecordData) ?? GetInt16Value("OgttNach1h", tRecordData);
                            tOGTTData.GlukosetoleranzOgttNach2h = GetInt16Value("OgttNach2h", tRecordData);
                            tOGTTData.GlukosetoleranzErgebnis = (string)GetElementValue("OgttNuechtern", tRecordData) ?? tOGTTData.GlukosetoleranzErgebnis;
                            tOGTTData.GlukosetoleranzMethodeOgtt75 = true;
                        }

                        // A record holding the 50 g value plus a 1 h or 2 h value is split into
                        // two objects. For example, OgttErgebnis50g 140 and OgttNach1h 180 give a
                        // first object with 1 h value 140 and the 50 g flag, and a second with 1 h
                        // value 180 and the 75 g flag. A record with OgttErgebnis75g 150 and
                        // OgttNach2h 120 and no 50 g value stays one object: 150 at 1 h, 120 at 2
                        // h, and the lab values below.
                        if (GetInt16Value("OgttErgebnis50g", tRecordData) != null && (GetInt16Value("OgttNach1h", tRecordData) != null || GetInt16Value("OgttNach2h", tRecordData) != null))
                        {
                            // The second object reads its 1 h and 2 h values straight from
                            // OgttNach1h and OgttNach2h, ignoring OgttErgebnis75g.
                            tOGTTDataExtended = new SerologieGlukosetoleranz();
                            tOGTTDataExtended.GlukosetoleranzMethodeOgtt75 = true;
                            tOGTTDataExtended.GlukosetoleranzOgttNach1h = GetInt16Value("OgttNach1h", tRecordData);
                            tOGTTDataExtended.GlukosetoleranzOgttNach2h = GetInt16Value("OgttNach2h", tRecordData);
                            tOGTTDataExtended.GlukosetoleranzCPeptidSerum = GetDoubleValue("OgttCPeptidSerum", tRecordData);
                            tOGTTDataExtended.GlukosetoleranzInsulin = GetDoubleValue("OgttInsulin", tRecordData);
                            tOGTTDataExtended.GlukosetoleranzGlukoseNuechtern = GetDoubleValue("OgttGlucoseNuechtern", tRecordData);
                            // Unlike the first object's 75 g branch, this result has no fallback
                            // to the screening value, so it is null when OgttNuechtern is absent.
                            tOGTTDataExtended.GlukosetoleranzErgebnis = (string)GetElementValue("OgttNuechtern", tRecordData);

                            // Protocol number and author fields are copied from the first object
                            // so both objects point back to the same CDA entry and record.
                            tOGTTDataExtended.GlukosetoleranzProtokollNr = tOGTTData.GlukosetoleranzProtokollNr;
                            tOGTTDataExtended.AuthorID_Root = tOGTTData.AuthorID_Root;
                            tOGTTDataExtended.AuthorID_Ext = tOGTTData.AuthorID_Ext;
                            tOGTTDataExtended.AuthorTitle = tOGTTData.AuthorTitle;
                            tOGTTDataExtended.AuthorFirstName = tOGTTData.AuthorFirstName;
                            tOGTTDataExtended.AuthorLastName = tOGTTData.AuthorLastName;
                            tOGTTDataExtended.AuthorAddress = tOGTTData.AuthorAddress;
                            tOGTTDataExtended.AuthorPostalCode = tOGTTData.AuthorPostalCode;
                            tOGTTDataExtended.AuthorCity = tOGTTData.AuthorCity;
                            tOGTTDataExtended.AuthorPhone = tOGTTData.AuthorPhone;
                            tOGTTDataExtended.OrgID_Root = tOGTTData.OrgID_Root;
                            tOGTTDataExtended.OrgID_Ext = tOGTTData.OrgID_Ext;
                            tOGTTDataExtended.OrgName = tOGTTData.OrgName;
                            tOGTTDataExtended.OrgAddress = tOGTTData.OrgAddress;
                            tOGTTDataExtended.OrgPostalCode = tOGTTData.OrgPostalCode;
                            tOGTTDataExtended.OrgCity = tOGTTData.OrgCity;
                            tOGTTDataExtended.OrgPhone = tOGTTData.OrgPhone;
                            // The date is read again from the same CDA entry rather than copied
                            // from the first object.
                            tOGTTDataExtended.Date = GetExaminationDate(tNodeSerologyEntry);

                            // The second object follows the first in the list, so the two stay
                            // next to each other.
                            tOGTTList.Add(tOGTTDataExtended);
                        }
                        else
                        {
                            // C-peptide, insulin and fasting glucose land on the first object only
                            // when no second object was built; otherwise they go only to the
                            // second object.
                            tOGTTData.GlukosetoleranzCPeptidSerum = GetDoubleValue("OgttCPeptidSerum", tRecordData);
                            tOGTTData.GlukosetoleranzInsulin = GetDoubleValue("OgttInsulin", tRecordData);
                            tOGTTData.GlukosetoleranzGlukoseNuechtern = GetDoubleValue("OgttGlucoseNuechtern", tRecordData);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds one SerologieGlukosetoleranz per OGTTLB entry, with every value taken from the
        /// entry's own detail observations rather than from a separate record.
        /// </summary>
        private void ReadDataForOGTT(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {
            List<SerologieGlukosetoleranz> tOGTTList = pMutterpass.SerologieGlukosetoleranzList;
            SerologieGlukosetoleranz tOGTTData;

            foreach (XmlNode tNodeSerologyEntry in GetSerologieList("OGTTLB", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA))
            {
                tOGTTData = new SerologieGlukosetoleranz();
                // Result and method are both coded values translated by TranslateSerology. The
                // method is a single field here, not the two flags that the older reader sets.
                tOGTTData.GlukosetoleranzErgebnis = CodeTranslator.TranslateSerology(GetSec1ObsCodeValue(tNodeSerologyEntry));
                tOGTTData.GlukosetoleranzMethode = CodeTranslator.TranslateSerology(GetSec1ObsEntryDetCodeValue(tNodeSerologyEntry, "OGTTME", "2.16.840.1.113883.3.37.1.9.11.9.1", "code", "value"));
                // The numeric details are all read through GetSec1ObsEntryDetValue with the same
                // value arguments. HbA1c is filled only by this reader, never by the older one.
                tOGTTData.GlukosetoleranzCPeptidSerum = GetSec1ObsEntryDetValue(tNodeSerologyEntry, "CPEPTID", "2.16.840.1.113883.3.37.1.9.11.9.1", "value", "value");
                tOGTTData.GlukosetoleranzGlukoseNuechtern = GetSec1ObsEntryDetValue(tNodeSerologyEntry, "GLUANTI", "2.16.840.1.113883.3.37.1.9.11.9.1", "value", "value");
                tOGTTData.GlukosetoleranzInsulin = GetSec1ObsEntryDetValue(tNodeSerologyEntry, "INSULIN", "2.16.840.1.113883.3.37.1.9.11.9.1", "value", "value");
                tOGTTData.GlukosetoleranzOgttNach1h = GetSec1ObsEntryDetValue(tNodeSerologyEntry, "OGTT1H", "2.16.840.1.113883.3.37.1.9.11.9.1", "value", "value");
                tOGTTData.GlukosetoleranzOgttNach2h = GetSec1ObsEntryDetValue(tNodeSerologyEntry, "OGTT2H", "2.16.840.1.113883.3.37.1.9.11.9.1", "value", "value");
                tOGTTData.GlukosetoleranzHbA1c = GetSec1ObsEntryDetValue(tNodeSerologyEntry, "HBA1C", "2.16.840.1.113883.3.37.1.9.11.9.1", "value", "value");
                tOGTTData.GlukosetoleranzProtokollNr = GetProtokollNummer(tNodeSerologyEntry);
                XmlElement tAuthorNode = (XmlElement)LocateNodeByName("author", tNodeSerologyEntry);

                tOGTTData.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", tAuthorNode);
                tOGTTData.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", tAuthorNode);
                tOGTTData.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue("author title", tAuthorNode);
                tOGTTData.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", tAuthorNode);
                tOGTTData.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", tAuthorNode);
                tOGTTData.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", tAuthorNode);
                tOGTTData.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", tAuthorNode);
                tOGTTData.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", tAuthorNode);
                tOGTTData.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue("author phone", tAuthorNode);
                tOGTTData.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", tAuthorNode);
                tOGTTData.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", tAuthorNode);
                tOGTTData.OrgName = CDAReaderHelper.GetAuthorNodeValue("org name", tAuthorNode);
                tOGTTData.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", tAuthorNode);
                tOGTTData.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue("org postal code", tAuthorNode);
                tOGTTData.OrgCity = CDAReaderHelper.GetAuthorNodeValue("org city", tAuthorNode);
                tOGTTData.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", tAuthorNode);
                tOGTTData.Date = GetExaminationDate(tNodeSerologyEntry);

                // Unlike ReadDataForOGTTOldVersion, each CDA entry yields exactly one object, and
                // it is listed only after all its fields are set.
                tOGTTList.Add(tOGTTData);
            }
        }

    }
}
