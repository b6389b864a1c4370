/*
 * Turns CDA and local XML content into parts of a MutterpassDocument: one SerologieErsttrimester
 * per triple-diagnostic serology node found in the CDA, one SerologieHIV per matching child of a
 * local XML node, and the single first-screening ultrasound record. That record is filled from the
 * CDA first and then completed from local XML. Each method changes the document it is given,
 * either appending to its lists or writing into its existing UltraschallS1Instance, so those
 * collections and instances must already exist. Every CDA lookup pairs a code with an OID string
 * and leaves the XML navigation to helper methods of this partial class. A separate static method
 * sets the cm/mm flag on all three screenings, and the order in which it runs against the local
 * read of that flag decides which value survives.
 */
namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    using System;
    using System.Linq;
    using System.Xml;
    using Dorrezo.Evlerio.Beo.MutterKindPaket;
    using Dorrezo.Evlerio.Dal.MutterKindPaket;

    /// <summary>
    /// MutterpassReader reads 'MutterpassDocument' instances from CDA and local XML data.
    /// </summary>
    public partial class MutterpassReader
    {
        #region Data for Triple-Diagnostik

        /// <summary>
        /// The read data for triple diagnostik.
        /// </summary>
        /// <param name="pMutterpass">
        /// The p mutterpass.
        /// </param>
        /// <param name="pCDA">
        /// The p cda.
        /// </param>
        private void ReadDataForTripleDiagnostik(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {
            // Entries are appended, not replaced, so reading the same CDA into the same document
            // twice would add every serology entry twice.
            var serologies = pMutterpass.SerologieErsttrimesterList;
            // One serology object is built for each node the helper returns for the TRIDIA code;
            // if no node matches, the list is left unchanged.
            foreach (XmlNode serologyNode in this.GetSerologieList(
                       "TRIDIA",
                       "2.16.840.1.113883.3.37.1.9.11.9.1",
                       pCDA))
            {
                var serology = new SerologieErsttrimester();
                serology.ErsttrimesterProtokollNr = this.GetProtokollNummer(serologyNode);
                // Absolute values come from the generic value reader using the value attribute,
                // while the MoM values go through the real-valued reader and are cast to double?.
                // A null read therefore stays null instead of turning into zero.
                serology.ErsttrimesterAfpAbs = this.GetSec1ObsEntryDetValue(
                    serologyNode,
                    "AFP",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "value",
                    "value");
                serology.ErsttrimesterAfpMoM = (double?)this.GetSec1ObsEntryDetRealValue(
                    serologyNode,
                    "AFPM",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "immuyn",
                    "value");
                serology.ErsttrimesterBetaHcgAbs = this.GetSec1ObsEntryDetValue(
                    serologyNode,
                    "BHCG",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "value",
                    "value");
                serology.ErsttrimesterBetaHcgMoM = (double?)this.GetSec1ObsEntryDetRealValue(
                    serologyNode,
                    "BHCGM",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "immuyn",
                    "value");
                serology.ErsttrimesterPappaAbs = this.GetSec1ObsEntryDetValue(
                    serologyNode,
                    "PAPPA",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "value",
                    "value");
                serology.ErsttrimesterPappaMoM = (double?)this.GetSec1ObsEntryDetRealValue(
                    serologyNode,
                    "PAPPAM",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "immuyn",
                    "value");
                serology.ErsttrimesterNackentransparenzAbs = this.GetSec1ObsEntryDetValue(
                    serologyNode,
                    "NT",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "value",
                    "value");
                serology.ErsttrimesterNackentransparenzMoM = (double?)this.GetSec1ObsEntryDetRealValue(
                    serologyNode,
                    "NTM",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "immuyn",
                    "value");
                // The calculated risk takes only the denominator attribute of the TITER detail and
                // is cast to int?, so the stored risk is that single number, or null when nothing
                // was read.
                serology.ErsttrimesterBerechnetesRisiko = (int?)this.GetSec1ObsEntryDetRealValue(
                    serologyNode,
                    "CLCRSK",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "TITER",
                    "denominator");
                // The remark is read as a string, unlike the numeric details above, so free text
                // is kept as written.
                serology.ErsttrimesterBemerkung = this.GetSec1ObsEntryDetStrgValue(
                    serologyNode,
                    "REMARK",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "value",
                    "value");
                // Author and organisation fields come from an 'author' node under this serology
                // node. The node is cast to XmlElement, so a match that is not an element would
                // throw InvalidCastException. Each field is then looked up by a fixed key string
                // through CDAReaderHelper.
                var author = (XmlElement)this.LocateNodeByName("author", serologyNode);
                serology.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", author);
                serology.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", author);
                serology.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue("author title", author);
                serology.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", author);
                serology.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", author);
                serology.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", author);
                serology.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", author);
                serology.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", author);
                serology.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue("author phone", author);
                serology.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", author);
                serology.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", author);
                serology.OrgName = CDAReaderHelper.GetAuthorNodeValue("org name", author);
                serology.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", author);
                serology.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue("org postal code", author);
                serology.OrgCity = CDAReaderHelper.GetAuthorNodeValue("org city", author);
                serology.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", author);
                // The date is read from the serology node itself, so each entry carries its own
                // examination date rather than one shared document date.
                serology.Date = this.GetExaminationDate(serologyNode);
                serologies.Add(serology);
            }
        }
        #endregion

        #region Local Data for HIV

        /// <summary>
        /// The read local data for h i v.
        /// </summary>
        /// <param name="pMutterpass">
        /// The p mutterpass.
        /// </param>
        /// <param name="pLocalXml">
        /// The p local xml.
        /// </param>
        private void ReadLocalDataForHIV(MutterpassDocument pMutterpass, XmlNode pLocalXml)
        {
            // Local entries are appended to the same list that the CDA reader may already have
            // filled.
            var serologieHivList = pMutterpass.SerologieHivList;

            var nodes = pLocalXml.ChildNodes;
            // The name prefix is taken from the Code of a freshly created SerologieHIV, so it
            // always matches whatever that type defines. Every child whose name starts with the
            // prefix becomes one HIV entry; with a code 'K', for example, both 'K' and 'K2' would
            // match.
            var hivKey = new SerologieHIV().Code;
            if (nodes != null)
            {
                foreach (var childNode in nodes.Cast<XmlNode>().Where(x => x.Name.StartsWith(hivKey)))
                {
                    var serologyHiv = new SerologieHIV();
                    // Element names do not always match property names: the search and
                    // confirmation tests are read from the HivHiv2Eia and HivHiv2Immunoblot
                    // elements.
                    serologyHiv.HivProtokollNr = (string)this.GetElementValue("HivProtokollNr", childNode);
                    serologyHiv.HivStatus = this.GetBooleanValue("HivStatus", childNode);
                    serologyHiv.HivSuchtest = (string)this.GetElementValue("HivHiv2Eia", childNode);
                    serologyHiv.HivBestimmungstest = (string)this.GetElementValue("HivHiv2Immunoblot", childNode);
                    // For local entries, author and organisation data come from the child node
                    // through the shared helper, not from a CDA author element.
                    this.ReadLocalAuthorOrgAttributes(serologyHiv, childNode);
                    serologieHivList.Add(serologyHiv);
                }
            }
        }
        #endregion

        #region Data for Screening1

        /// <summary>
        /// The set sonography measurement values.
        /// </summary>
        /// <param name="pMutterpass">
        /// The p mutterpass.
        /// </param>
        private static void SetSonographyMeasurementValues(MutterpassDocument pMutterpass)
        {
            // there is no in cm or mm indicator in CDA?! - defaulting to false (mm)
            pMutterpass.UltraschallS1Instance.Screening1InCm = false;
            // All three screenings are set to millimetres here. If ReadDataForScreening1 runs
            // afterwards with a local root node, it replaces the first screening's flag with the
            // local value, while the second and third screenings keep false.
            pMutterpass.UltraschallS2Instance.Screening2InCm = false;
            pMutterpass.UltraschallS3Instance.Screening3InCm = false;
        }

        /// <summary>
        /// The read data for screening 1.
        /// </summary>
        /// <param name="pMutterpass">
        /// The p mutterpass.
        /// </param>
        /// <param name="pRootNode">
        /// The p root node.
        /// </param>
        /// <param name="pCda">
        /// The p cda.
        /// </param>
        private void ReadDataForScreening1(MutterpassDocument pMutterpass, XmlNode pRootNode, XmlDocument pCda)
        {
            // ussc1 is the document's existing first-screening instance; every assignment below
            // writes into it in place.
            var ussc1 = pMutterpass.UltraschallS1Instance;

            // *******************
            // Beginn Screening 1
            // *******************
            ussc1.SetScreening1SswCorrectedFromCdaValue(
                this.GetSec1Sec2Org1ObsRealValue(
                    "USMEXS",
                    "2.16.840.1.113883.3.37.1.9.10.3.1",
                    "USSCR1",
                    "2.16.840.1.113883.3.37.1.9.13.1.1",
                    "GRVWDD",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    pCda));

            // Each flag below is found by the same path (section USMEXS, organizer USSCR1, then an
            // observation code), and only the observation code changes from one call to the next.
            ussc1.Screening1IntrauterinerSitz = this.GetSec1Sec2Org1ObsBoolValue(
                "USMEXS",
                "2.16.840.1.113883.3.37.1.9.10.3.1",
                "USSCR1",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                "INTLOC",
                "2.16.840.1.113883.3.37.1.9.11.9.1",
                pCda);

            ussc1.Screening1EmbryoDarstellbar = this.GetSec1Sec2Org1ObsBoolValue(
                "USMEXS",
                "2.16.840.1.113883.3.37.1.9.10.3.1",
                "USSCR1",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                "EMBEDC",
                "2.16.840.1.113883.3.37.1.9.11.9.1",
                pCda);

            ussc1.Screening1Herzaktion = this.GetSec1Sec2Org1ObsBoolValue(
                "USMEXS",
                "2.16.840.1.113883.3.37.1.9.10.3.1",
                "USSCR1",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                "HBTYNO",
                "2.16.840.1.113883.3.37.1.9.11.9.1",
                pCda);

            ussc1.Screening1Mehrlinge = this.GetSec1Sec2Org1ObsBoolValue(
                "USMEXS",
                "2.16.840.1.113883.3.37.1.9.10.3.1",
                "USSCR1",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                "MULTYN",
                "2.16.840.1.113883.3.37.1.9.11.9.1",
                pCda);

            ussc1.Screening1Monochronial = this.GetSec1Sec2Org1ObsBoolValue(
                "USMEXS",
                "2.16.840.1.113883.3.37.1.9.10.3.1",
                "USSCR1",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                "MONOCH",
                "2.16.840.1.113883.3.37.1.9.11.9.1",
                pCda);

            ussc1.Screening1Auffaelligkeiten = this.GetSec1Sec2Org1ObsBoolValue(
                "USMEXS",
                "2.16.840.1.113883.3.37.1.9.10.3.1",
                "USSCR1",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                "NOTCBL",
                "2.16.840.1.113883.3.37.1.9.11.9.1",
                pCda);

            // The NOTCBL observation is located a second time, this time as a node, because its
            // free text is held in a 'text' attribute that the boolean reader above does not
            // return.
            XmlNode node = this.LocateSec2Org1Obs(
                "USMEXS",
                "2.16.840.1.113883.3.37.1.9.10.3.1",
                "USSCR1",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                "NOTCBL",
                "2.16.840.1.113883.3.37.1.9.11.9.1",
                pCda);
            if (node != null)
            {
                // The text is copied only when the attribute exists. A missing attribute leaves
                // the Oedem field empty, so the local fallback near the end of this method can
                // fill it.
                if (node.Attributes["text"] != null)
                {
                    ussc1.Screening1AuffaelligkeitenOedem = node.Attributes["text"].InnerText;
                }
            }

            // The timely-development value is read as a raw code and mapped by CodeTranslator,
            // unlike the neighbouring flags, which are read directly as booleans.
            ussc1.Screening1ZeitgerechteEntwicklung = CodeTranslator.TranslateTimelyDevelopmentScreening1(
                this.GetSec2Org1ObsCodeValue(
                    "USMEXS",
                    "2.16.840.1.113883.3.37.1.9.10.3.1",
                    "USSCR1",
                    "2.16.840.1.113883.3.37.1.9.13.1.1",
                    "TMLPRG",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    pCda));

            ussc1.Screening1KonsiliaruntersuchungVeranlasst = this.GetSec1Sec2Org1ObsBoolValue(
                "USMEXS",
                "2.16.840.1.113883.3.37.1.9.10.3.1",
                "USSCR1",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                "CONCEX",
                "2.16.840.1.113883.3.37.1.9.11.9.1",
                pCda);

            // The screening remark is read as a string from the REMARK observation on the same
            // path as the flags.
            ussc1.Screening1Bemerkung = this.GetSec1Sec2Org1ObsStrgValue(
                "USMEXS",
                "2.16.840.1.113883.3.37.1.9.10.3.1",
                "USSCR1",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                "REMARK",
                "2.16.840.1.113883.3.37.1.9.11.9.1",
                pCda);

            // CHILD Organiser
            var childNodes = this.LocateSec1Sec2Org1Org2Nodes(
                "USMEXS",
                "2.16.840.1.113883.3.37.1.9.10.3.1",
                "USSCR1",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                "USSCRCHLD",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                pCda);
            // These locals only carry each read into its HasValue check; the values that are kept
            // are those written into ussc1.
            double? fs1 = null;
            double? ssl1 = null;
            double? bpd1 = null;
            double? fs2 = null;
            double? ssl2 = null;
            double? bpd2 = null;
            double? fs3 = null;
            double? ssl3 = null;
            double? bpd3 = null;

            // Values are merged across all child organisers. A field is written only when the
            // current child has it, so a later child overwrites an earlier one, but a child
            // without the field leaves an earlier value in place. For example, if the first child
            // gives EMBSAC 12 and the second has no EMBSAC, Screening1Fs1 stays 12; if the second
            // gives 14, it becomes 14.
            foreach (XmlNode childNode in childNodes)
            {
                fs1 = (double?)this.GetObsRealValueFromOrganiser("EMBSAC", "2.16.840.1.113883.3.37.1.9.11.9.1", childNode);
                if (fs1.HasValue)
                {
                    ussc1.Screening1Fs1 = fs1;
                }

                ssl1 = (double?)this.GetObsRealValueFromOrganiser("RUAPLG", "2.16.840.1.113883.3.37.1.9.11.9.1", childNode);
                if (ssl1.HasValue)
                {
                    ussc1.Screening1Ssl1 = ssl1;
                }

                bpd1 = (double?)this.GetObsRealValueFromOrganiser("HDCRDM", "2.16.840.1.113883.3.37.1.9.11.9.1", childNode);
                if (bpd1.HasValue)
                {
                    ussc1.Screening1Bpd1 = bpd1;
                }

                // Codes ending in 2 and 3 fill the second and third measurement sets, which map to
                // the Fs, Ssl and Bpd fields with the same number.
                fs2 = (double?)this.GetObsRealValueFromOrganiser("EMBSAC2", "2.16.840.1.113883.3.37.1.9.11.9.1", childNode);
                if (fs2.HasValue)
                {
                    ussc1.Screening1Fs2 = fs2;
                }

                ssl2 = (double?)this.GetObsRealValueFromOrganiser("RUAPLG2", "2.16.840.1.113883.3.37.1.9.11.9.1", childNode);
                if (ssl2.HasValue)
                {
                    ussc1.Screening1Ssl2 = ssl2;
                }

                bpd2 = (double?)this.GetObsRealValueFromOrganiser("HDCRDM2", "2.16.840.1.113883.3.37.1.9.11.9.1", childNode);
                if (bpd2.HasValue)
                {
                    ussc1.Screening1Bpd2 = bpd2;
                }

                fs3 = (double?)this.GetObsRealValueFromOrganiser("EMBSAC3", "2.16.840.1.113883.3.37.1.9.11.9.1", childNode);
                if (fs3.HasValue)
                {
                    ussc1.Screening1Fs3 = fs3;
                }

                ssl3 = (double?)this.GetObsRealValueFromOrganiser("RUAPLG3", "2.16.840.1.113883.3.37.1.9.11.9.1", childNode);
                if (ssl3.HasValue)
                {
                    ussc1.Screening1Ssl3 = ssl3;
                }

                bpd3 = (double?)this.GetObsRealValueFromOrganiser("HDCRDM3", "2.16.840.1.113883.3.37.1.9.11.9.1", childNode);
                if (bpd3.HasValue)
                {
                    ussc1.Screening1Bpd3 = bpd3;
                }
            }

            // Author
            XmlNode sec1Node = this.LocateSection(
                "USMEXS",
                "2.16.840.1.113883.3.37.1.9.10.3.1",
                pCda);
            // The author is found under the USSCR1 organizer of section USMEXS through the
            // non-standard path lookup that names the element 'organizer', not under a serology
            // node as in the triple-diagnostic reader.
            XmlElement author = (XmlElement)this.LocateNodeByName(
                "author",
                this.LocateSec1NonStandardPath(
                    "USSCR1",
                    "2.16.840.1.113883.3.37.1.9.13.1.1",
                    sec1Node,
                    "organizer"));
            // The author and organisation fields use the same key strings as the serology reader,
            // so both record types fill their author data in the same way.
            ussc1.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", author);
            ussc1.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", author);
            ussc1.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue("author title", author);
            ussc1.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue(
                "author first name",
                author);
            ussc1.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", author);
            ussc1.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", author);
            ussc1.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", author);
            ussc1.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", author);
            ussc1.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue("author phone", author);
            ussc1.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", author);
            ussc1.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", author);
            ussc1.OrgName = CDAReaderHelper.GetAuthorNodeValue("org name", author);
            ussc1.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", author);
            ussc1.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue("org postal code", author);
            ussc1.OrgCity = CDAReaderHelper.GetAuthorNodeValue("org city", author);
            ussc1.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", author);

            // The same organizer is located again so that the screening date can be read from it.
            var organiserNode = this.LocateSec1NonStandardPath(
                "USSCR1",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                sec1Node,
                "organizer");
            // The date is taken from the organizer rather than from the section, so it belongs to
            // this screening only.
            ussc1.Date = this.GetExaminiationDateOfScreening(organiserNode);

            // local
            if (pRootNode != null)
            {
                // oedem
                if (string.IsNullOrEmpty(ussc1.Screening1AuffaelligkeitenOedem))
                {
                    // CDA data takes precedence: local XML supplies the Oedem text only when the
                    // CDA attribute left it null or empty. GetValue is called twice, once for the
                    // null test and once for the value, which is turned into text with ToString.
                    if (this.GetValue("Screening1AuffaelligkeitenScreening1Oedem", pRootNode.ChildNodes) != null)
                    {
                        ussc1.Screening1AuffaelligkeitenOedem = this.GetValue(
                            "Screening1AuffaelligkeitenScreening1Oedem",
                            pRootNode.ChildNodes).ToString();
                    }
                }

                // When a root node is given, the cm flag is always overwritten from local XML.
                // Convert.ToBoolean returns false for a null object, so a missing element means
                // millimetres. A string value must be 'true' or 'false' text, or the conversion
                // throws a FormatException.
                ussc1.Screening1InCm = Convert.ToBoolean(this.GetValue("Screening1InCm", pRootNode.ChildNodes));
            }
        }
        #endregion
    }
}
