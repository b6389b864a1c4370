/*
 * Reads serology examinations out of a CDA XmlDocument and appends one business object per
 * examination to the matching list on a MutterpassDocument, for varicella, cytomegaly,
 * toxoplasmosis (two variants) and streptococcus. Each method asks GetSerologieList for the nodes
 * carrying one test code under the shared template OID, then, node by node, fills a fresh record
 * from the node's own result code, optional antibody entries, protocol number, author element and
 * examination date. Records are added to whatever list the document already holds, and nothing is
 * cleared first. Both toxoplasmosis readers query the same test code and fill the same list, so
 * running both for one document yields two records per node.
 */
namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Xml;

    using Dorrezo.Common;

    using Dorrezo.Evlerio.Beo;
    using Dorrezo.Evlerio.Beo.MutterKindPaket;
    using Dorrezo.Evlerio.Dal.MutterKindPaket;

    public partial class MutterpassReader
    {
        /// ---------------------------------------------------------------------------------
        /// <summary>
        /// Methode, die die Untersuchungsnachweise Varicella
        /// </summary>
        /// ---------------------------------------------------------------------------------
        private void ReadDataForVarizellazoster(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {
            // Records are added straight to the list object returned by SerologieVarizellaList
            // rather than a local copy, so the method has no return value and its effect is seen
            // only through pMutterpass.
            List<SerologieVarizella> varizellaList = pMutterpass.SerologieVarizellaList;
            SerologieVarizella varizella;

            ArrayList nodes;
            XmlNode node;

            // Locate the start of examinations and assessments
            nodes = GetSerologieList("VCZTST", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            // With no matching nodes the method leaves the list untouched; the loop below would do
            // the same, so this return only skips the setup.
            if (0 == nodes.Count) return;

            for (int i = 0; i < nodes.Count; i++)
            {
                node = (XmlNode)nodes[i];
                varizella = new SerologieVarizella();

                // The overall result comes from the coded value of the examination node itself,
                // and TranslateSerology maps that code to the stored text.
                varizella.VarizellaErgebnis = CodeTranslator.TranslateSerology(GetSec1ObsCodeValue(node));

                // Each antibody class is read by the same helper with only the entry code changed
                // (IGAABD, IGGABD, IGMABD); the coded result is passed through TranslateSerology,
                // while the matching comment on the next line is stored as read, without
                // translation.
                varizella.VarizellaIga = CodeTranslator.TranslateSerology(GetSec1ObsEntryDetCodeValue(node, "IGAABD", "2.16.840.1.113883.3.37.1.9.11.9.1", "code", "value"));
                varizella.VarizellaKommentarIga = GetSec1ObsEntryDetStrgValue(node, "IGAABD", "2.16.840.1.113883.3.37.1.9.11.9.1", "text", "text");

                varizella.VarizellaIgg = CodeTranslator.TranslateSerology(GetSec1ObsEntryDetCodeValue(node, "IGGABD", "2.16.840.1.113883.3.37.1.9.11.9.1", "code", "value"));
                varizella.VarizellaKommentarIgg = GetSec1ObsEntryDetStrgValue(node, "IGGABD", "2.16.840.1.113883.3.37.1.9.11.9.1", "text", "text");

                varizella.VarizellaIgm = CodeTranslator.TranslateSerology(GetSec1ObsEntryDetCodeValue(node, "IGMABD", "2.16.840.1.113883.3.37.1.9.11.9.1", "code", "value"));
                varizella.VarizellaKommentarIgm = GetSec1ObsEntryDetStrgValue(node, "IGMABD", "2.16.840.1.113883.3.37.1.9.11.9.1", "text", "text");

                // Protocol number, author data and date are read the same way for every serology
                // type in this class, so a change here usually has to be repeated in each of the
                // five methods.
                varizella.VarizellaProtokollNr = GetProtokollNummer(node);

                // The author node is searched for inside the current examination node, not in the
                // whole document. Casting with a direct cast means a node that is not an
                // XmlElement throws InvalidCastException, while a null result stays null and is
                // handed on to GetAuthorNodeValue.
                XmlElement author = (XmlElement)LocateNodeByName("author", node);
                // Every author and organisation field comes from the one author element, picked by
                // a text key; the keys must match what GetAuthorNodeValue expects exactly,
                // including spaces.
                varizella.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", author);
                varizella.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", author);
                varizella.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue("author title", author);
                varizella.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", author);
                varizella.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", author);
                varizella.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", author);
                varizella.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", author);
                varizella.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", author);
                varizella.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue("author phone", author);

                // Organisation fields are read from the same author element as the person fields,
                // so both halves describe whoever is named in that author node.
                varizella.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", author);
                varizella.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", author);
                varizella.OrgName = CDAReaderHelper.GetAuthorNodeValue("org name", author);
                varizella.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", author);
                varizella.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue("org postal code", author);
                varizella.OrgCity = CDAReaderHelper.GetAuthorNodeValue("org city", author);
                varizella.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", author);

                varizella.Date = GetExaminationDate(node);

                // The record is added only after all fields are set, so an exception in any lookup
                // above leaves that node out of the list, while records added for earlier nodes
                // stay in it.
                varizellaList.Add(varizella);
            }
        }

        /// <summary>
        /// Follows the varicella reader for test code CMVTST, but reads only IgG and IgM entries;
        /// there is no IgA lookup, and the comments land in properties named with a Kommentar
        /// suffix.
        /// </summary>
        private void ReadDataForCytomegalie(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {
            List<SerologieCytomegalie> cytomegalieList = pMutterpass.SerologieCytomegalieList;
            SerologieCytomegalie cytomegalie;

            ArrayList nodes;
            XmlNode node;

            // Locate the start of examinations and assessments
            nodes = GetSerologieList("CMVTST", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            if (0 == nodes.Count) return;

            for (int i = 0; i < nodes.Count; i++)
            {
                node = (XmlNode)nodes[i];
                cytomegalie = new SerologieCytomegalie();

                // Overall cytomegaly result, translated from the examination node's own code like
                // the other serology types.
                cytomegalie.CytomegalieVirusErgebnis = CodeTranslator.TranslateSerology(GetSec1ObsCodeValue(node));

                cytomegalie.CytomegalieVirusIgg = CodeTranslator.TranslateSerology(GetSec1ObsEntryDetCodeValue(node, "IGGABD", "2.16.840.1.113883.3.37.1.9.11.9.1", "code", "value"));
                cytomegalie.CytomegalieVirusIggKommentar = GetSec1ObsEntryDetStrgValue(node, "IGGABD", "2.16.840.1.113883.3.37.1.9.11.9.1", "text", "text");

                cytomegalie.CytomegalieVirusIgm = CodeTranslator.TranslateSerology(GetSec1ObsEntryDetCodeValue(node, "IGMABD", "2.16.840.1.113883.3.37.1.9.11.9.1", "code", "value"));
                cytomegalie.CytomegalieVirusIgmKommentar = GetSec1ObsEntryDetStrgValue(node, "IGMABD", "2.16.840.1.113883.3.37.1.9.11.9.1", "text", "text");

                cytomegalie.CytomegalieVirusProtokollNr = GetProtokollNummer(node);

                XmlElement author = (XmlElement)LocateNodeByName("author", node);
                cytomegalie.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", author);
                cytomegalie.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", author);
                cytomegalie.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue("author title", author);
                cytomegalie.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", author);
                cytomegalie.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", author);
                cytomegalie.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", author);
                cytomegalie.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", author);
                cytomegalie.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", author);
                cytomegalie.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue("author phone", author);

                cytomegalie.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", author);
                cytomegalie.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", author);
                cytomegalie.OrgName = CDAReaderHelper.GetAuthorNodeValue("org name", author);
                cytomegalie.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", author);
                cytomegalie.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue("org postal code", author);
                cytomegalie.OrgCity = CDAReaderHelper.GetAuthorNodeValue("org city", author);
                cytomegalie.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", author);

                cytomegalie.Date = GetExaminationDate(node);

                cytomegalieList.Add(cytomegalie);
            }
        }

        /// <summary>
        /// Fills toxoplasmosis records from numeric titers instead of coded results: the
        /// denominator of each TITER entry is sorted into "positiv", "grenzwertig" or "negativ"
        /// against fixed limits, and the resulting words are stored directly without
        /// CodeTranslator.
        /// </summary>
        private void ReadDataForToxoplasmoseOldVersion(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {
            // IgG uses the first pair of limits (16 and 32) and IgM uses the second pair (256 and
            // 512); in each pair the lower value is inclusive for "grenzwertig" and the higher is
            // exclusive for "positiv".
            const Int32 limitGrenzwertig = 16;
            const Int32 limitPositiv = 32;
            const Int32 limitQuoPositiv = 512;
            const Int32 limitQuoGrenzwertig = 256;

            
            List<SerologieToxoplasmose> toxoList = pMutterpass.SerologieToxoplasmoseList;
            SerologieToxoplasmose toxo;

            ArrayList nodes;
            XmlNode node;

            // Locate the start of examinations and assessments
            nodes = GetSerologieList("TXPTST", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            if (0 == nodes.Count) return;

            for (int i = 0; i < nodes.Count; i++)
            {
                node = (XmlNode)nodes[i];
                toxo = new SerologieToxoplasmose();

                // Only the overall result goes through TranslateSerology here; the IgG and IgM
                // fields below get their text from the titer thresholds.
                toxo.ToxoplasmoseErgebnis = CodeTranslator.TranslateSerology(GetSec1ObsCodeValue(node));

                //Antikörper gegen Toxoplasmose IgG
                decimal? iggTiter = GetSec1ObsEntryDetRealValue(node, "IGGABD", "2.16.840.1.113883.3.37.1.9.11.9.1", "TITER", "denominator");
                // A missing or unreadable IgG titer stays null instead of being classed. Worked
                // values: 64 is above 32 and gives "positiv"; 32 is not above 32 but is at least
                // 16 and gives "grenzwertig"; 8 gives "negativ".
                if (iggTiter == null)
                {
                    toxo.ToxoplasmoseIggTiter = null;
                }
                else if (0 == iggTiter)
                {
                    // Zero is tested before the thresholds, so a denominator of 0 becomes
                    // "positiv" rather than falling into "negativ".
                    toxo.ToxoplasmoseIggTiter = "positiv";
                }
                else if (iggTiter > limitPositiv)
                {
                    toxo.ToxoplasmoseIggTiter = "positiv";
                }
                else if (iggTiter >= limitGrenzwertig)
                {
                    toxo.ToxoplasmoseIggTiter = "grenzwertig";
                }
                else
                {
                    // Every other value below 16 ends here, negative denominators included.
                    toxo.ToxoplasmoseIggTiter = "negativ";
                }

                // The comment is read whether or not a titer was found, so a record can carry an
                // IgG comment with a null titer.
                toxo.ToxoplasmoseIggTiterKommentar = GetSec1ObsEntryDetStrgValue(node, "IGGABD", "2.16.840.1.113883.3.37.1.9.11.9.1", "text", "text");
                
                //Antikörper gegen Toxoplasmose IgM
                decimal? igmTiter = GetSec1ObsEntryDetRealValue(node, "IGMABD", "2.16.840.1.113883.3.37.1.9.11.9.1", "TITER", "denominator");
                // Same ladder as IgG with the IgM limits. Worked values: 1024 gives "positiv"; 512
                // is not above 512 and gives "grenzwertig", as does 256; 128 gives "negativ"; null
                // stays null.
                if (igmTiter == null)
                {
                    toxo.ToxoplasmoseIgmTiter = null;
                }
                else if (0 == igmTiter)
                {
                    // As with IgG, a zero denominator is caught before the limits and reported as
                    // "positiv".
                    toxo.ToxoplasmoseIgmTiter = "positiv";
                }
                else if (igmTiter > limitQuoPositiv)
                {
                    toxo.ToxoplasmoseIgmTiter = "positiv";
                }
                else if (igmTiter >= limitQuoGrenzwertig)
                {
                    toxo.ToxoplasmoseIgmTiter = "grenzwertig";
                }
                else
                {
                    toxo.ToxoplasmoseIgmTiter = "negativ";
                }
                // The IgM comment is read independently of the titer outcome, just like the IgG
                // comment.
                toxo.ToxoplasmoseIgmTiterKommentar = GetSec1ObsEntryDetStrgValue(node, "IGMABD", "2.16.840.1.113883.3.37.1.9.11.9.1", "text", "text");

                toxo.ToxoplasmoseProtokollNr = GetProtokollNummer(node);

                XmlElement author = (XmlElement)LocateNodeByName("author", node);
                toxo.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", author);
                toxo.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", author);
                toxo.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue("author title", author);
                toxo.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", author);
                toxo.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", author);
                toxo.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", author);
                toxo.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", author);
                toxo.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", author);
                toxo.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue("author phone", author);

                toxo.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", author);
                toxo.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", author);
                toxo.OrgName = CDAReaderHelper.GetAuthorNodeValue("org name", author);
                toxo.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", author);
                toxo.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue("org postal code", author);
                toxo.OrgCity = CDAReaderHelper.GetAuthorNodeValue("org city", author);
                toxo.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", author);

                toxo.Date = GetExaminationDate(node);

                toxoList.Add(toxo);
            }
        }

        /// <summary>
        /// Reads the same TXPTST nodes into the same list as the numeric-titer reader, but takes
        /// IgG and IgM as coded values. The properties named Titer therefore hold TranslateSerology
        /// output here and threshold words there, so code that consumes them has to accept both
        /// forms.
        /// </summary>
        private void ReadDataForToxoplasmose(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {
            List<SerologieToxoplasmose> toxoList = pMutterpass.SerologieToxoplasmoseList;
            SerologieToxoplasmose toxo;

            ArrayList nodes;
            XmlNode node;

            // Locate the start of examinations and assessments
            nodes = GetSerologieList("TXPTST", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            // No toxoplasmosis nodes means no records and no change to the list.
            if (0 == nodes.Count) return;

            for (int i = 0; i < nodes.Count; i++)
            {
                node = (XmlNode)nodes[i];
                toxo = new SerologieToxoplasmose();

                toxo.ToxoplasmoseErgebnis = CodeTranslator.TranslateSerology(GetSec1ObsCodeValue(node));

                // The IgG code is translated with the same mapping as the overall result, so this
                // field holds the same kind of text as ToxoplasmoseErgebnis.
                toxo.ToxoplasmoseIggTiter = CodeTranslator.TranslateSerology(GetSec1ObsEntryDetCodeValue(node, "IGGABD", "2.16.840.1.113883.3.37.1.9.11.9.1", "code", "value"));
                toxo.ToxoplasmoseIggTiterKommentar = GetSec1ObsEntryDetStrgValue(node, "IGGABD", "2.16.840.1.113883.3.37.1.9.11.9.1", "text", "text");

                // The IgM code is translated the same way and stored in the IgM titer property,
                // with its comment kept as plain text.
                toxo.ToxoplasmoseIgmTiter = CodeTranslator.TranslateSerology(GetSec1ObsEntryDetCodeValue(node, "IGMABD", "2.16.840.1.113883.3.37.1.9.11.9.1", "code", "value"));
                toxo.ToxoplasmoseIgmTiterKommentar = GetSec1ObsEntryDetStrgValue(node, "IGMABD", "2.16.840.1.113883.3.37.1.9.11.9.1", "text", "text");

                toxo.ToxoplasmoseProtokollNr = GetProtokollNummer(node);

                XmlElement author = (XmlElement)LocateNodeByName("author", node);
                toxo.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", author);
                toxo.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", author);
                toxo.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue("author title", author);
                toxo.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", author);
                toxo.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", author);
                toxo.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", author);
                toxo.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", author);
                toxo.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", author);
                toxo.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue("author phone", author);

                toxo.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", author);
                toxo.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", author);
                toxo.OrgName = CDAReaderHelper.GetAuthorNodeValue("org name", author);
                toxo.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", author);
                toxo.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue("org postal code", author);
                toxo.OrgCity = CDAReaderHelper.GetAuthorNodeValue("org city", author);
                toxo.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", author);

                toxo.Date = GetExaminationDate(node);

                toxoList.Add(toxo);
            }
        }

        /// <summary>
        /// Reads streptococcus findings for test code STBVAG. Unlike the serology readers there are
        /// no antibody entries or comments, only the overall result plus the shared protocol,
        /// author and date fields.
        /// </summary>
        private void ReadDataForStreptokokken(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {
            List<SerologieStreptokokken> strepoList = pMutterpass.SerologieStreptokokkenList;
            SerologieStreptokokken strepo;

            ArrayList nodes;
            XmlNode node;

            // Locate the start of examinations and assessments
            nodes = GetSerologieList("STBVAG", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            if (0 == nodes.Count) return;

            for (int i = 0; i < nodes.Count; i++)
            {
                node = (XmlNode)nodes[i];
                strepo = new SerologieStreptokokken();

                // The result is mapped with TranslateQuality rather than TranslateSerology, so its
                // text set can differ from that of the other records in this class.
                strepo.StreptokokkenErgebnis = CodeTranslator.TranslateQuality(GetSec1ObsCodeValue(node));

                // Protocol number and author data follow the same lookups as the serology methods
                // above.
                strepo.StreptokokkenProtokollNr = GetProtokollNummer(node);

                XmlElement author = (XmlElement)LocateNodeByName("author", node);
                strepo.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", author);
                strepo.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", author);
                strepo.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue("author title", author);
                strepo.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", author);
                strepo.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", author);
                strepo.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", author);
                strepo.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", author);
                strepo.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", author);
                strepo.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue("author phone", author);

                strepo.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", author);
                strepo.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", author);
                strepo.OrgName = CDAReaderHelper.GetAuthorNodeValue("org name", author);
                strepo.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", author);
                strepo.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue("org postal code", author);
                strepo.OrgCity = CDAReaderHelper.GetAuthorNodeValue("org city", author);
                strepo.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", author);

                // Date is filled last from the examination node, after which the record is added
                // to the streptococcus list.
                strepo.Date = GetExaminationDate(node);

                strepoList.Add(strepo);
            }
        }

    }
}
